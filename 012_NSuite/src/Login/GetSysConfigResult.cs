/*
 * Decodes the system configuration returned after login into typed settings. DecodeExtInfo
 * overrides the base result's hook and reads one JSON object into private fields, which the
 * properties then expose. It covers feature flags, number-display options, the SMS caller and
 * gateway settings, the password prompt and client upgrade details. It also forwards the upgrade
 * details to AppConfiguration, so a decode changes application-wide state as well as this object.
 */
#region

using ElraTra.Common.JSON;
using NSuite.Sms;

#endregion

namespace NSuite.Login
{
    internal class GetSysConfigResult : BaseHttpResult
    {
        /// <summary>
        /// Starts true, so a response without the callLogClassification key leaves classification
        /// on; DecodeExtInfo overwrites it only when the key exists.
        /// </summary>
        private bool callLogClassification = true;

        private string defaultPwdPrompt;
        /// <summary>
        /// Filled from the nested outboundNoSelect object by int.TryParse, which stores 0 when the
        /// text is not a whole number.
        /// </summary>
        private int displayNumberConfig;
        private SmsGwConfig defaultSmsGw = null;
        private SmsGwConfig packageSmsGw  = null;
        private string clientUpgradeUrl;
        private string clientUpgradeProdut;
        private string clientUpgradeTerminal;
        private string clientUpgradeArea;
        private string wapAddress;
        private CallerConfig smsCaller;

        private bool telSmsSendCustomized;
        private bool hangupSmsBlackListEnabled;
        private SmsCommitLimit smsCommitOnceLimit;

        public GetSysConfigResult()
        {
        }

        public int DisplayNumberConfig
        {
            get { return displayNumberConfig; }
            set { displayNumberConfig = value; }
        }

        private int callbackNumberConfig;

        private bool callbackNumberFilterCellNumbers;

        public int CallbackNumberConfig
        {
            get { return callbackNumberConfig; }
            set { callbackNumberConfig = value; }
        }

        public bool CallbackNumberFilterCellNumbers
        {
            get { return callbackNumberFilterCellNumbers; }
            set { callbackNumberFilterCellNumbers = value; }
        }

        public bool CallLogClassification
        {
            get { return callLogClassification; }
            set { callLogClassification = value; }
        }

        public CallerConfig SmsCaller
        {
            get { return smsCaller; }
            set { smsCaller = value; }
        }

        public bool TelSmsSendCustomized
        {
            get { return telSmsSendCustomized; }
            set { telSmsSendCustomized = value; }
        }

        public bool HangupSmsBlackListEnabled
        {
            get { return hangupSmsBlackListEnabled; }
            set { hangupSmsBlackListEnabled = value; }
        }

        public SmsCommitLimit SmsCommitOnceLimit
        {
            get { return smsCommitOnceLimit; }
            set { smsCommitOnceLimit = value; }
        }

        public string DefaultPwdPrompt
        {
            get { return defaultPwdPrompt; }
            set { defaultPwdPrompt = value; }
        }

        public SmsGwConfig DefaultSmsGw
        {
            get { return defaultSmsGw; }
            set { defaultSmsGw = value; }
        }

        private bool telProdEnabled;
        private bool smsOnAdmin;
        private bool outboundOnAdmin;
        private string needValidateSmsFuncs;

        /// <summary>
        /// Read-only, like SmsOnAdmin, so DecodeExtInfo is the only place its value is set.
        /// </summary>
        public bool TelProdEnabled
        {
            get { return telProdEnabled; }
        }

        public bool SmsOnAdmin
        {
            get { return smsOnAdmin; }
        }

        public bool OutboundOnAdmin
        {
            get { return outboundOnAdmin; }
            set { outboundOnAdmin = value; }
        }

        public string NeedValidateSmsFuncs
        {
            get { return needValidateSmsFuncs; }
            set { needValidateSmsFuncs = value; }
        }

        public SmsGwConfig PackageSmsGw
        {
            get { return packageSmsGw; }
            set { packageSmsGw = value; }
        }

        public string WapAddress
        {
            get { return wapAddress; }
            set { wapAddress = value; }
        }

        protected override bool DecodeExtInfo(JSONObject jsObj)
        {
            // A null object fails the decode before any field is touched, so values from an
            // earlier decode survive.
            if (jsObj == null) return false;
            // Each flag is true only when the key is present and its text equals TRUE ignoring
            // case, so "true" and "True" both pass while "1" or "yes" give false.
            telProdEnabled = jsObj["telProdEnabled"] != null && jsObj["telProdEnabled"].ToString().ToUpper().Equals("TRUE");
            smsOnAdmin = jsObj["smsOnAdmin"] != null && jsObj["smsOnAdmin"].ToString().ToUpper().Equals("TRUE");
            outboundOnAdmin = jsObj["outboundOnAdmin"] != null && jsObj["outboundOnAdmin"].ToString().ToUpper().Equals("TRUE");

            WapAddress = jsObj["wapAddress"].ToString();

            telSmsSendCustomized =  jsObj["telSmsSendCustomized"] != null && jsObj["telSmsSendCustomized"].ToString().ToUpper().Equals("TRUE");
            HangupSmsBlackListEnabled = jsObj["hangupSmsBlackListEnabled"] != null && jsObj["hangupSmsBlackListEnabled"].ToString().ToUpper().Equals("TRUE");
            NeedValidateSmsFuncs = ((JSONArray)jsObj["needValidateSmsFuncs"]).RawContent;


            // A fresh SmsCommitLimit is built on every decode and filled from the nested
            // smsCommitOnceLimit object.
            SmsCommitOnceLimit = new SmsCommitLimit();
            SmsCommitOnceLimit.Decode((JSONObject) jsObj["smsCommitOnceLimit"]);

            // Both the key check and the null check must pass; otherwise the three number settings
            // keep their previous values.
            if (jsObj.ContainsKey("outboundNoSelect"))
            {
                JSONObject numConfObj = (JSONObject) jsObj["outboundNoSelect"];
                if (numConfObj != null)
                {
                    int.TryParse(numConfObj["displayNoConfig"].ToString(), out displayNumberConfig);
                    int.TryParse(numConfObj["callbackNoConfig"].ToString(), out callbackNumberConfig);
                    // Read from the key spelled fiterCellNo, with the same case-insensitive TRUE
                    // test as the top-level flags.
                    callbackNumberFilterCellNumbers = numConfObj["fiterCellNo"].ToString().ToUpper().Equals("TRUE");
                }
            }
            // The caller and both gateway configs are replaced by new instances on every decode,
            // so they are never null after one. Each is filled only when its key exists and its
            // text is not empty, and otherwise keeps its default contents.
            smsCaller = new CallerConfig();
            if (jsObj.ContainsKey("smsCaller") && !string.IsNullOrEmpty(jsObj["smsCaller"].ToString()))
                smsCaller.Decode((JSONObject) jsObj["smsCaller"]);

            DefaultSmsGw = new SmsGwConfig();
            if (jsObj.ContainsKey("defaultSmsgw") && !string.IsNullOrEmpty(jsObj["defaultSmsgw"].ToString()))
                DefaultSmsGw.Decode((JSONObject) jsObj["defaultSmsgw"]);
            PackageSmsGw = new SmsGwConfig();
            if (jsObj.ContainsKey("packageSmsgw") && !string.IsNullOrEmpty(jsObj["packageSmsgw"].ToString()))
                packageSmsGw.Decode((JSONObject) jsObj["packageSmsgw"]);

            if (jsObj.ContainsKey("defaultPwdPrompt"))
                defaultPwdPrompt = jsObj["defaultPwdPrompt"].ToString();

            // The upgrade details are stored and also pushed to AppConfiguration. The call passes
            // url, product, area, terminal, which differs from the order of the assignments above.
            if (jsObj.ContainsKey("clientUpgrade"))
            {
                JSONObject clientUpgradeObj = (JSONObject) jsObj["clientUpgrade"];
                clientUpgradeUrl = clientUpgradeObj["url"].ToString();
                clientUpgradeTerminal = clientUpgradeObj["terminal"].ToString();
                clientUpgradeProdut = clientUpgradeObj["product"].ToString();
                clientUpgradeArea = clientUpgradeObj["area"].ToString();
                AppConfiguration.UpdateAutoUpdateConfig(clientUpgradeUrl, clientUpgradeProdut, clientUpgradeArea, clientUpgradeTerminal);
            }
            // Only an explicit key changes the setting: TRUE in any case sets it, and any other
            // text clears it.
            if (jsObj.ContainsKey("callLogClassification"))
            {
                string result = jsObj["callLogClassification"].ToString();
                if (result != null && result.ToUpper().Equals("TRUE"))
                    callLogClassification = true;
                else
                    callLogClassification = false;
            }
            return true;
        }
    }
}
