/*
 * Wraps one ContactPerson and exposes a fixed set of its fields as read-only properties. Each
 * property reads through to the wrapped contact on every access, so later changes to the contact
 * show up.
 */
using NSuite.ContactEdit;
using ElraTra.NSuite.Common.Global;

namespace NSuite
{
    public class CLinkMan2
    {
        public ContactPerson m_Contact;
        
        public CLinkMan2(ContactPerson cp)
        {
            m_Contact = cp;
        }

        public string ID
        {
            get
            {
                return m_Contact.Id;
            }
        }

        public string Name
        {
            get
            {
                return m_Contact.name;
            }
        }

        /// <summary>
        /// Phone1 reads the mobile number and Phone2 the home number from the contact's Phone
        /// member; Address below reads the company address from its Address member.
        /// </summary>
        public string Phone1
        {
            get
            {
                return m_Contact.Phone.MobilePhone;
            }
        }

        public string Phone2
        {
            get
            {
                return m_Contact.Phone.homePhone;
            }
        }

        public string Address
        {
            get
            {
                return m_Contact.Address.companyAddresss;
            }
        }

        public EnumGender Gender
        {
            get
            {
                return m_Contact.sex;
            }
        }

        public string Company
        {
            get
            {
                return m_Contact.Company;
            }
        }
    }
}
