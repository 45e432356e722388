/*
 * A contact record held in public fields, with read-only properties that surface selected values:
 * the ID, name, company, gender, two phone numbers taken from the phone object, the address
 * rendered through its own ToString, and a comma-joined list of label names. The properties read
 * the fields on each access, so changes to the fields show through immediately.
 */
namespace NSuite
{
    using System;
    using System.Collections.Generic;

    public class CLinkMan
    {
        public string Id;
        public T_Phone phone;
        public T_Address address;
        public T_Email email;

        public List<CContactLabel> labelList;

        public string surName;
        public string name;
        public string gender;
        public string company;
        public string department;
        public string duty;
        public string description;

        public string creatTime;
        public string modifyTime;

        public string birthday;

        public string PYM;
        public string Full_PYM;

        public CLinkMan()
        {
        }

        public string ID
        {
            get
            {
                return this.Id;
            }
        }

        public string Name
        {
            get
            {
                return this.name;
            }
        }

        public string Phone1
        {
            get
            {
                return this.phone.p_CompanyPhone;
            }
        }

        public string Phone2
        {
            get
            {
                return this.phone.p_Residential;
            }
        }

        /// <summary>
        /// Labels with a null or empty name are skipped, and each kept name gets a trailing comma
        /// that the final step drops, so labels "A", "", "B" give "A,B" and an empty list gives an
        /// empty string. labelList must be non-null or the loop throws.
        /// </summary>
        public string ContactLabel
        {
            get
            {
                String tabelName = "";
                foreach (CContactLabel cct in this.labelList)
                {
                    if (!String.IsNullOrEmpty(cct.name)) tabelName = tabelName + cct.name + ",";
                }
                if (!String.IsNullOrEmpty(tabelName))
                {
                    tabelName = tabelName.Substring(0, tabelName.Length - 1);
                }
                return tabelName;
            }
        }

        public string Company
        {
            get
            {
                return this.company;
            }
        }

        public string Gender
        {
            get
            {
                return this.gender;
            }
        }

        public string Address
        {
            get
            {
                return address.ToString();
            }
        }
    }
}
