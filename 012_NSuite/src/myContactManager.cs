/*
 * Holds the details of one contact as plain mutable values: personal data, company data, extra
 * addresses, a memo, a picture and a phone collection. The constructor fills every field except
 * the phone collection. After that, each property reads or replaces its field with no checks or
 * conversion, so other code can change any value at any time.
 */
using System;
using System.Drawing;
using ElraTra.NSuite.Common.Global;

namespace NSuite
{
    public class myContactManager
    {
        private string m_Id = string.Empty;
        private string m_Name = string.Empty;
        private string m_HomeAddress = string.Empty;
        private string m_PersonEmail = string.Empty;
        private string m_PersonNet = string.Empty;
        private string m_PersonIm = string.Empty;
        private EnumGender m_PersonSex;
        private string m_Alias = string.Empty;
        /// <summary>
        /// Starts at midnight on 1 January 1900, but the constructor always replaces it with the
        /// birthday argument.
        /// </summary>
        private DateTime m_Birthday = DateTime.Parse("1900-1-1 0:00:00");
        private string m_CompanyName = string.Empty;
        private string m_CompanyPart = string.Empty;
        private string m_CompanyDuty = string.Empty;
        private string m_CompanyAddress = string.Empty;
        private string m_CompanyEmail = string.Empty;
        private string m_OtherEmail = string.Empty;
        private string m_Otheraddress1 = string.Empty;
        private string m_Otheraddress2 = string.Empty;
        private string m_Memo = string.Empty;
        /// <summary>
        /// This field is public, so callers can reach the picture directly as well as through
        /// myImage. Both paths read and write the same reference.
        /// </summary>
        public System.Drawing.Image m_myImage;
        /// <summary>
        /// Stays null until a caller assigns Phones, because the constructor takes no phone
        /// argument. Code that reads Phones must handle null.
        /// </summary>
        private PhoneInformationManager m_Phones = null;

        /// <summary>
        /// Copies each argument into its field exactly as given. Nothing is checked, so a null
        /// string argument is stored as null and replaces the empty-string default.
        /// </summary>
        public myContactManager(string id, string name, string homeaddress, string personemail, string personnet, string personim, EnumGender sex,
                                string alias, DateTime birthday, string companyname, string companypart, string companyduty, string companyaddress, string companyemail,
                                string otheremail, string otheraddress1, string otheraddress2, string memo, System.Drawing.Image mebyte)
        {
            this.m_Id = id;
            this.m_Name = name;
            this.m_HomeAddress = homeaddress;
            this.m_PersonEmail = personemail;
            this.m_PersonNet = personnet;
            this.m_PersonIm = personim;
            this.m_PersonSex = sex;
            this.m_Alias = alias;
            this.m_Birthday = birthday;
            this.m_CompanyName = companyname;
            this.m_CompanyPart = companypart;
            this.m_CompanyDuty = companyduty;
            this.m_CompanyAddress = companyaddress;
            this.m_CompanyEmail = companyemail;
            this.m_OtherEmail = otheremail;
            this.m_Otheraddress1 = otheraddress1;
            this.m_Otheraddress2 = otheraddress2;
            // Goes through the Memo property rather than the field. The setter only assigns
            // m_Memo, so the result is the same as a direct assignment.
            this.Memo = memo;
            // Stores the caller's Image reference, so the caller and this contact share one Image
            // object. Disposing or changing it elsewhere affects this contact too.
            this.m_myImage = mebyte;
        }

        public string Id
        {
            get { return m_Id; }
            set { m_Id = value; }
        }
        public string Name
        {
            get { return m_Name; }
            set { m_Name = value; }
        }
        public string HomeAddress
        {
            get { return m_HomeAddress; }
            set { m_HomeAddress = value; }
        }
        public string PersonEmail
        {
            get { return m_PersonEmail; }
            set { m_PersonEmail = value; }
        }
        public string PersonNet
        {
            get { return m_PersonNet; }
            set { m_PersonNet = value; }
        }
        public string PersonIm
        {
            get { return m_PersonIm; }
            set { m_PersonIm = value; }
        }
        public EnumGender PersonSex
        {
            get { return m_PersonSex; }
            set { m_PersonSex = value; }
        }
        public string Alias
        {
            get { return m_Alias; }
            set { m_Alias = value; }
        }
        /// <summary>
        /// Returns and stores the value as given. No range is enforced, so dates earlier than the
        /// 1900 default are accepted.
        /// </summary>
        public DateTime Birthday
        {
            get { return m_Birthday; }
            set { m_Birthday = value; }
        }
        public string CompanyName
        {
            get { return m_CompanyName; }
            set { m_CompanyName = value; }
        }
        public string CompanyPart
        {
            get { return m_CompanyPart; }
            set { m_CompanyPart = value; }
        }
        public string CompanyDuty
        {
            get { return m_CompanyDuty; }
            set { m_CompanyDuty = value; }
        }
        public string CompanyAddress
        {
            get { return m_CompanyAddress; }
            set { m_CompanyAddress = value; }
        }
        public string CompanyEmail
        {
            get { return m_CompanyEmail; }
            set { m_CompanyEmail = value; }
        }
        public string OtherEmail
        {
            get { return m_OtherEmail; }
            set { m_OtherEmail = value; }
        }
        public string Otheraddress1
        {
            get { return m_Otheraddress1; }
            set { m_Otheraddress1 = value; }
        }
        public string Otheraddress2
        {
            get { return m_Otheraddress2; }
            set { m_Otheraddress2 = value; }
        }
        public string Memo
        {
            get { return m_Memo; }
            set { m_Memo = value; }
        }
        /// <summary>
        /// The setter replaces the whole collection reference. It accepts null, which leaves the
        /// contact with no phone collection again.
        /// </summary>
        public PhoneInformationManager Phones
        {
            get { return m_Phones; }
            set { m_Phones = value; }
        }
        /// <summary>
        /// Uses the same storage as the public m_myImage field, so a change through either one
        /// shows up in the other.
        /// </summary>
        public Image myImage
        {
            get { return m_myImage; }
            set { m_myImage = value; }
        }
    }



}
