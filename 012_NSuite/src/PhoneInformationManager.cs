/*
 * Holds one record of twelve strings, an identifier and eleven phone or fax numbers, which are all
 * set together through the single constructor and later read or replaced one at a time through
 * public properties. No value is checked, trimmed or formatted anywhere, so callers read back
 * exactly the text that was passed in.
 */
namespace NSuite
{
    public class PhoneInformationManager
    {
        /// <summary>
        /// Each backing field starts as an empty string, but the only constructor overwrites every
        /// one of them, so these defaults never survive construction and a null argument is stored
        /// as null.
        /// </summary>
        private string m_Id = string.Empty;
        private string m_Mobile = string.Empty;
        private string m_Homephone = string.Empty;
        private string m_AssistPhone = string.Empty;
        private string m_BussinisPhone = string.Empty;
        private string m_Bussinis2 = string.Empty;
        private string m_Bussinis_fax = string.Empty;
        private string m_CarPhone = string.Empty;
        private string m_HomePhone2 = string.Empty;
        private string m_HomePhone_fax = string.Empty;
        private string m_OtherPhone = string.Empty;
        private string m_OtherFax = string.Empty;

        /// <summary>
        /// All twelve parameters are strings matched by position alone, so swapping two numbers at
        /// a call site still compiles. Keep the argument order identical to this parameter list.
        /// </summary>
        public PhoneInformationManager(string id, string MobilePhone, string Homephone, string AssistPhone, string BussinisPhone, string Bussinis2, string Bussinis_fax, string CarPhone, string HomePhone2, string HomePhone_fax, string OtherPhone, string OtherFax)
        {
            this.m_Id = id;
            this.m_Mobile = MobilePhone;
            this.m_Homephone = Homephone;
            this.m_AssistPhone = AssistPhone;
            this.m_BussinisPhone = BussinisPhone;
            this.m_Bussinis2 = Bussinis2;
            this.m_Bussinis_fax = Bussinis_fax;
            this.m_CarPhone = CarPhone;
            this.m_HomePhone2 = HomePhone2;
            // Unlike its neighbours, this value goes through the HomePhone_fax property setter
            // instead of straight to its field. The result is the same today, but any logic added
            // to that setter would run here during construction for this one value only.
            this.HomePhone_fax = HomePhone_fax;
            this.m_OtherPhone = OtherPhone;
            this.m_OtherFax = OtherFax;
        }

        /// <summary>
        /// Every property below passes straight through to its own field with no checks, so setting
        /// one never changes another and null or empty input is accepted.
        /// </summary>
        public string Id
        {
            get
            {
                return this.m_Id;
            }
            set
            {
                this.m_Id = value;
            }
        }

        public string Mobile
        {
            get
            {
                return this.m_Mobile;
            }
            set
            {
                this.m_Mobile = value;
            }
        }

        public string Homephone
        {
            get
            {
                return this.m_Homephone;
            }
            set
            {
                this.m_Homephone = value;
            }
        }

        public string AssistPhone
        {
            get
            {
                return this.m_AssistPhone;
            }
            set
            {
                this.m_AssistPhone = value;
            }
        }

        public string BussinisPhone
        {
            get
            {
                return this.m_BussinisPhone;
            }
            set
            {
                this.m_BussinisPhone = value;
            }
        }

        public string Bussinis2
        {
            get
            {
                return this.m_Bussinis2;
            }
            set
            {
                this.m_Bussinis2 = value;
            }
        }

        public string Bussinis_fax
        {
            get
            {
                return this.m_Bussinis_fax;
            }
            set
            {
                this.m_Bussinis_fax = value;
            }
        }

        public string CarPhone
        {
            get
            {
                return this.m_CarPhone;
            }
            set
            {
                this.m_CarPhone = value;
            }
        }

        public string HomePhone2
        {
            get
            {
                return this.m_HomePhone2;
            }
            set
            {
                this.m_HomePhone2 = value;
            }
        }

        public string HomePhone_fax
        {
            get
            {
                return this.m_HomePhone_fax;
            }
            set
            {
                this.m_HomePhone_fax = value;
            }
        }

        public string OtherPhone
        {
            get
            {
                return this.m_OtherPhone;
            }
            set
            {
                this.m_OtherPhone = value;
            }
        }

        public string OtherFax
        {
            get
            {
                return this.m_OtherFax;
            }
            set
            {
                this.m_OtherFax = value;
            }
        }
    }
}
