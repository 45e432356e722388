/*
 * Reads a return code and message from a JSON object and lets subclasses read further fields
 * through an overridable hook. Parse fills both properties, then calls ExtendParse only for code
 * "0" or "00", or "1" on ResultForUpdateAdminNumber; any other code returns false. Exceptions are
 * printed to the console and also give false.
 */
using ElraTra.Common.JSON;
using System;
using System.ComponentModel;

namespace NSuite
{
    public class ResultBase
    {
        private string m_ReturnCode;
        private string m_ReturnMsg;

        [Description("返回结果.")]
        [Category("Return")]
        public string ReturnCode
        {
            get
            {
                return this.m_ReturnCode;
            }
            set
            {
                this.m_ReturnCode = value;
            }
        }

        [Description("返回结果描述.")]
        [Category("Return")]
        public string ReturnMsg
        {
            get
            {
                return this.m_ReturnMsg;
            }
            set
            {
                this.m_ReturnMsg = value;
            }
        }

        public bool Parse(JSONObject jsonObject)
        {
            bool Result = false;
            try
            {
                if (jsonObject == null)
                    return Result;
                // A missing key becomes an empty string, so the code then matches no success case.
                this.ReturnCode = !jsonObject.ContainsKey("returnCode") ? string.Empty : jsonObject["returnCode"].ToString();
                this.ReturnMsg = !jsonObject.ContainsKey("returnMsg") ? string.Empty : jsonObject["returnMsg"].ToString();
                // Codes compare as exact strings, so "000" or " 0" fail.
                if (this.ReturnCode == "0" || this.ReturnCode == "00")
                    Result = this.ExtendParse(jsonObject);
                else if (this is ResultForUpdateAdminNumber && this.ReturnCode == "1")
                    Result = this.ExtendParse(jsonObject);
            }
            catch (Exception ex)
            {
                Console.WriteLine("Decode exception {0}", (object)ex.Message);
            }
            return Result;
        }

        /// <summary>
        /// Returns true so the base class accepts any success payload; subclasses override it to
        /// read their own fields.
        /// </summary>
        public virtual bool ExtendParse(JSONObject jsonObject)
        {
            return true;
        }
    }
}
