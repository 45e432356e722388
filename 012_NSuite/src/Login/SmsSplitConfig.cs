/*
 * Holds settings for splitting an SMS message, read from a JSON object by Decode into the backing
 * fields behind its plain get/set properties.
 */
using System;
using System.Text;
using ElraTra.Common.JSON;

namespace NSuite.Login
{
    class SmsSplitConfig
    {
        private int length;
        public Int32 Length
        {
            get { return length; }
            set { length = value; }
        }

        private string encoding;
        public string Encoding
        {
            get { return encoding; }
            set { encoding = value; }
        }

        private bool multiAttached;

        public bool MultiAttached
        {
            get { return multiAttached; }
            set { multiAttached = value; }
        }

        private string attachedRule;
        public string AttachedRule
        {
            get { return attachedRule; }
            set { attachedRule = value; }
        }

        private string attachedContent;
        public string AttachedContent
        {
            get { return attachedContent; }
            set { attachedContent = value; }
        }

        /// <summary>
        /// Returns false only for a null object and true otherwise, even when a value does not
        /// parse.
        /// </summary>
        public bool Decode(JSONObject jsObj)
        {
            if (jsObj == null)
                return false;

            // When the text is not an integer, TryParse sets length to 0.
            int.TryParse(jsObj["length"].ToString(), out length);
            encoding = jsObj["encoding"].ToString();
            // True only when the key is present and its text reads "true" in any letter case, so
            // "True" gives true and "yes" gives false.
            multiAttached = jsObj["multiAttached"] != null && jsObj["multiAttached"].ToString().ToUpper().Equals("TRUE");
            attachedRule = jsObj["attachedRule"].ToString();
            attachedContent = jsObj["attachedContent"].ToString();

            return true;
        }
    }
}
