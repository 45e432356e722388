/*
 * Reads a JSON reply carrying returnCode, returnMsg and extraInfo into fields; subclasses override
 * DecodeExtInfo to read their own data, which Decode calls only when the code is "00".
 */
using System;
using ElraTra.Common.JSON;


namespace NSuite.Login
{
    public class BaseHttpResult
    {
        protected string returnCode;
        protected string returnMsg;
        protected JSONObject extInfo;

        public string ReturnCode
        {
            get { return returnCode; }
            set { returnCode = value; }
        }

        public string ReturnMsg
        {
            get { return returnMsg; }
        }

        public JSONObject ExtInfo 
        {
            get { return extInfo; }
        }

        /// <summary>
        /// Returns false only for null input. A missing key leaves the earlier field value in
        /// place. When extraInfo is present and the code is "00", the result is whatever
        /// DecodeExtInfo returns; otherwise it is true. An empty extraInfo leaves extInfo as it
        /// was, possibly null, and it is still passed on.
        /// </summary>
        public bool Decode(JSONObject jsonResult)
        {
            if (jsonResult == null)
                return false;
            if (jsonResult.ContainsKey("returnCode"))
                returnCode = jsonResult["returnCode"].ToString();

            if (jsonResult.ContainsKey("returnMsg"))
                returnMsg = jsonResult["returnMsg"].ToString();

            if (jsonResult.ContainsKey("extraInfo"))
            {
                if (returnCode.Equals("00"))
                {
                    if(!string.IsNullOrEmpty(jsonResult["extraInfo"].ToString()))
                        extInfo = (JSONObject)jsonResult["extraInfo"];
                    return DecodeExtInfo(extInfo);
                }
            }
            return true;
        }

        /// <summary>
        /// The base version accepts anything; overrides receive extInfo, which may be null.
        /// </summary>
        protected virtual bool DecodeExtInfo(JSONObject extInfo)
        {
            return true;
        }

        

    }


}
