/*
 * Holds an enterprise configuration response decoded from JSON: an SMS signature with its enabled
 * flag, plus a phone-based and an enterprise-wide SMS strategy. DecodeExtInfo reads the nested
 * "smsSignature" object, then hands the "telSmsStrategy" and "entSmsStrategy" sub-objects to new
 * TelSmsStrategy and EntSmsStrategy instances, which parse their own fields.
 */
using System;

using ElraTra.Common.JSON;

namespace NSuite.Login
{
    class EntConfigResult : BaseHttpResult
    {
        private string smsSignature = string.Empty;
        private bool smsSignatureEnabled = false;
        private TelSmsStrategy telSmsStrategy;
        private EntSmsStrategy entSmsStrategy;

        public bool SmsSignatureEnabled
        {
            get { return smsSignatureEnabled; }
            set { smsSignatureEnabled = value; }
        }

        
        public string SmsSignature
        {
            get { return smsSignature; }
            set { smsSignature = value; }
        }

        public TelSmsStrategy TelSmsStrategy
        {
            get { return telSmsStrategy; }
            set { telSmsStrategy = value; }
        }

        public EntSmsStrategy EntSmsStrategy
        {
            get { return entSmsStrategy; }
            set { entSmsStrategy = value; }
        }

        #region 构造方法
        public EntConfigResult()
            : base()
        {
        }
        #endregion 构造方法

        protected override bool DecodeExtInfo(JSONObject jsObj)
        {
            if (jsObj == null) return false;
            JSONObject smsSignatureObj = (JSONObject)jsObj["smsSignature"];
            // If the key is absent, smsSignature keeps its earlier value (empty on a new
            // instance); if it is present but null, it is reset to empty.
            if (smsSignatureObj.ContainsKey("smsSignature_bz"))
            {
                if (smsSignatureObj["smsSignature_bz"] != null)
                    smsSignature = smsSignatureObj["smsSignature_bz"].ToString();
                else
                {
                    smsSignature = string.Empty;
                }
            }
            
            // The flag is true only when the value's text is "true" in any letter case, e.g.
            // "True"; a missing key, null or other text gives false.
            smsSignatureEnabled = smsSignatureObj.ContainsKey("smsSignatureEnabled") && smsSignatureObj["smsSignatureEnabled"] != null && smsSignatureObj["smsSignatureEnabled"].ToString().ToUpper().Equals("TRUE");
            // New strategy objects are made on each decode, so earlier values are replaced rather
            // than merged; their Decode results are not checked.
            telSmsStrategy = new TelSmsStrategy();
            telSmsStrategy.Decode((JSONObject)jsObj["telSmsStrategy"]);

            entSmsStrategy = new EntSmsStrategy();
            entSmsStrategy.Decode((JSONObject)jsObj["entSmsStrategy"]);
            return true;
        }
    }
}
