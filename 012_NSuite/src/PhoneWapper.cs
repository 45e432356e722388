/*
 * Pairs a phone number with an optional name and converts to text as the number alone.
 */
namespace NSuite
{
    public class PhoneWapper
    {
        /// <summary>
        /// Stays empty when built with the one-argument constructor.
        /// </summary>
        public string PhoneName = string.Empty;
        public string PhoneNumber = string.Empty;

        public PhoneWapper(string phoneNum)
        {
            this.PhoneNumber = phoneNum;
        }

        public PhoneWapper(string phoneName, string phoneNum)
        {
            this.PhoneName = phoneName;
            this.PhoneNumber = phoneNum;
        }

        /// <summary>
        /// The name never appears in the string form.
        /// </summary>
        public override string ToString()
        {
            return this.PhoneNumber;
        }
    }
}
