/*
 * Maps JSON configuration objects onto two settings holders: SmsGwConfig carries a gateway URL,
 * three per-carrier split settings and hourly, daily and monthly send limits with their messages,
 * and CallerConfig carries caller-selection settings. Each class is filled by its own Decode,
 * which takes a JSONObject, returns false only when that object is null and otherwise returns true
 * after overwriting fields. A caller builds an instance and calls Decode before reading
 * properties, because until then the fields hold only their initial values. The two classes share
 * no state.
 */
using System;
using System.Collections.Generic;
using System.Web.Services.Protocols;
using ElraTra.Common.JSON;
using ElraTra.Common.Tools;

namespace NSuite.Login
{
    /// <summary>
    /// Plain holder whose properties only read and write backing fields; all parsing happens in
    /// Decode, which writes the fields directly rather than through the setters.
    /// </summary>
    class SmsGwConfig
    {
        private string smsGwUrl;
        /// <summary>
        /// Each split setting is replaced by a new SmsSplitConfig on every Decode, so references
        /// taken before a second Decode keep the old objects.
        /// </summary>
        private SmsSplitConfig chinaMobileSplit;
        private SmsSplitConfig chinaUnicomSplit;
        private SmsSplitConfig chinaTelecomeSplit;
        private string smsLimitThisMonthMessage;
        private string smsLimitDailyMessage;
        private string smsLimitRecentHourMessage;
        private string smsLimitNotCTDailyMessage;
        private string smsLimitNotCTInHourMessage;
        private int smsLimitNotCTMonthly;
        /// <summary>
        /// The -1 starting values stay in place whenever the matching limit entry is missing from
        /// the JSON, because Decode writes each limit only inside its ContainsKey branch.
        /// </summary>
        private int smsLimitThisMonth = -1;
        private int smsLimitDaily = -1;
        private int smsLimitRecentHour = -1;
        private int smsLimitNotCTDaily = -1;
        private int smsLimitNotCTMonth = -1;
        /// <summary>
        /// This message starts as an empty string, while the other message fields start as null
        /// until Decode sets them.
        /// </summary>
        private string smsLimitNotCTMonthMessage = string.Empty;
        private int smsLimitNotCTInHour = -1;

        public string SmsGwUrl
        {
            get { return smsGwUrl; }
            set { smsGwUrl = value; }
        }

        public SmsSplitConfig ChinaMobileSplit
        {
            get { return chinaMobileSplit; }
            set { chinaMobileSplit = value; }
        }

        public SmsSplitConfig ChinaUnicomSplit
        {
            get { return chinaUnicomSplit; }
            set { chinaUnicomSplit = value; }
        }

        public SmsSplitConfig ChinaTelecomeSplit
        {
            get { return chinaTelecomeSplit; }
            set { chinaTelecomeSplit = value; }
        }

        public int SmsLimitRecentHour
        {
            get { return smsLimitRecentHour; }
            set { smsLimitRecentHour = value; }
        }

        public string SmsLimitRecentHourMessage
        {
            get { return smsLimitRecentHourMessage; }
            set { smsLimitRecentHourMessage = value; }
        }

        public int SmsLimitThisMonth
        {
            get { return smsLimitThisMonth; }
            set { smsLimitThisMonth = value; }
        }

        public string SmsLimitThisMonthMessage
        {
            get { return smsLimitThisMonthMessage; }
            set { smsLimitThisMonthMessage = value; }
        }

        public int SmsLimitDaily
        {
            get { return smsLimitDaily; }
            set { smsLimitDaily = value; }
        }

        public string SmsLimitDailyMessage
        {
            get { return smsLimitDailyMessage; }
            set { smsLimitDailyMessage = value; }
        }

        /// <summary>
        /// 不限制未开通彩铃的手机号快捷短信每日发送数量
        /// </summary>
        public int SmsLimitNotCTDaily
        {
            get { return smsLimitNotCTDaily; }
            set { smsLimitNotCTDaily = value; }
        }
        /// <summary>
        /// 不限制未开通彩铃的手机号快捷短信每日发送提示
        /// </summary>
        public string SmsLimitNotCTDailyMessage
        {
            get { return smsLimitNotCTDailyMessage; }
            set { smsLimitNotCTDailyMessage = value; }
        }

        /// <summary>
        /// 不限制未开通彩铃的手机号快捷短信每月发送数量
        /// </summary>
        public int SmsLimitNotCTMonth
        {
            get { return smsLimitNotCTMonth; }
            set { smsLimitNotCTMonth = value; }
        }

        /// <summary>
        /// 不限制未开通彩铃的手机号快捷短信每月发送提示
        /// </summary>
        public string SmsLimitNotCTMonthMessage
        {
            get { return smsLimitNotCTMonthMessage; }
            set { smsLimitNotCTMonthMessage = value; }
        }

        /// <summary>
        /// 不限制未开通彩铃的手机号快捷短信小时内发送提示
        /// </summary>
        public string SmsLimitNotCTInHourMessage
        {
            get { return smsLimitNotCTInHourMessage; }
            set { smsLimitNotCTInHourMessage = value; }
        }
        /// <summary>
        /// 不限制未开通彩铃的手机号快捷短信小时内发送数量
        /// </summary>
        public int SmsLimitNotCTInHour
        {
            get { return smsLimitNotCTInHour; }
            set { smsLimitNotCTInHour = value; }
        }

        /// <summary>
        /// Reads the JSON in a fixed order: URL, the three carrier splits, the sendLimit group,
        /// then the optional dnsendLimit group. It returns true once reading finishes, without
        /// reporting whether any limit parsed.
        /// </summary>
        public Boolean Decode(JSONObject jsObj)
        {
            if (null == jsObj) return false;

            // url, splitConfig with its chinaMobile, chinaUnicom and chinaTelecom entries, and
            // sendLimit are read without a ContainsKey check, unlike the limit entries below.
            this.SmsGwUrl = jsObj["url"].ToString();
            JSONObject joSplit = (JSONObject)jsObj["splitConfig"];
            this.chinaMobileSplit = new SmsSplitConfig();
            this.chinaMobileSplit.Decode((JSONObject)joSplit["chinaMobile"]);
            this.chinaUnicomSplit = new SmsSplitConfig();
            this.chinaUnicomSplit.Decode((JSONObject)joSplit["chinaUnicom"]);
            this.chinaTelecomeSplit = new SmsSplitConfig();
            this.chinaTelecomeSplit.Decode((JSONObject)joSplit["chinaTelecom"]);

            // For example, a sendLimit of {"aDay":{"limit":"20","message":"m"}} on a new instance
            // gives SmsLimitDaily 20 and message "m", while SmsLimitThisMonth and
            // SmsLimitRecentHour stay -1.
            JSONObject joSmsLimit = (JSONObject)jsObj["sendLimit"];
            if (joSmsLimit.ContainsKey("aMonth"))
            {
                JSONObject joThisMonth = (JSONObject)joSmsLimit["aMonth"];
                // The limit value is turned into text and then parsed, so its text form must be a
                // whole number. If Int32.TryParse fails, it writes 0 into the field, replacing the
                // -1.
                string limit = joThisMonth["limit"].ToString();
                Int32.TryParse(limit, out this.smsLimitThisMonth);
                // Once a limit entry is present, its message key is read as well, so each entry
                // needs both limit and message.
                this.smsLimitThisMonthMessage = joThisMonth["message"].ToString();
            }

            if (joSmsLimit.ContainsKey("aDay"))
            {
                JSONObject joAday = (JSONObject)joSmsLimit["aDay"];
                String limit = joAday["limit"].ToString();
                Int32.TryParse(limit, out this.smsLimitDaily);
                this.smsLimitDailyMessage = joAday["message"].ToString();
            }

            if (joSmsLimit.ContainsKey("aHour"))
            {
                JSONObject joAHour = (JSONObject)joSmsLimit["aHour"];
                String limit = joAHour["limit"].ToString();
                Int32.TryParse(limit, out this.smsLimitRecentHour);
                this.smsLimitRecentHourMessage = joAHour["message"].ToString();
            }

            // The whole dnsendLimit group is optional. Inside it, each of aMonth, aHour and aDay
            // is applied only if present, with the same limit and message handling as sendLimit.
            if (jsObj.ContainsKey("dnsendLimit"))
            {
                JSONObject joSmsLimitNotCT = (JSONObject)jsObj["dnsendLimit"];
                if (joSmsLimitNotCT.ContainsKey("aMonth"))
                {
                    JSONObject joThisMonth = (JSONObject)joSmsLimitNotCT["aMonth"];
                    string limit = joThisMonth["limit"].ToString();
                    Int32.TryParse(limit, out this.smsLimitNotCTMonth);
                    this.smsLimitNotCTMonthMessage = joThisMonth["message"].ToString();
                }

                // The aHour entry fills smsLimitNotCTInHour and its message, and the aDay entry
                // fills smsLimitNotCTDaily and its message, whatever the local variable names
                // suggest.
                if (joSmsLimitNotCT.ContainsKey("aHour"))
                {
                    JSONObject joAday = (JSONObject)joSmsLimitNotCT["aHour"];
                    String limit = joAday["limit"].ToString();
                    Int32.TryParse(limit, out this.smsLimitNotCTInHour);
                    this.smsLimitNotCTInHourMessage = joAday["message"].ToString();
                }

                if (joSmsLimitNotCT.ContainsKey("aDay"))
                {
                    JSONObject joAHour = (JSONObject)joSmsLimitNotCT["aDay"];
                    String limit = joAHour["limit"].ToString();
                    Int32.TryParse(limit, out this.smsLimitNotCTDaily);
                    this.smsLimitNotCTDailyMessage = joAHour["message"].ToString();
                }
            }

            return true;
        }
    }

    /// <summary>
    /// 主叫配置
    /// </summary>
    class CallerConfig
    {
        private bool selectEnabled;
        private List<string> listRange;
        private string sortRule;
        /// <summary>
        /// This default holds only until Decode runs, since Decode always overwrites it from the
        /// defaultNo key.
        /// </summary>
        private string defaultCaller = "accessNo";

        /// <summary>
        /// 调用方式是否启用
        /// </summary>
        public bool SelectEnabled
        {
            get { return selectEnabled; }
            set { selectEnabled = value; }
        }

        /// <summary>
        /// 点击呼叫，数据来源
        /// </summary>
        public List<string> ListRange
        {
            get { return listRange; }
            set { listRange = value; }
        }

        /// <summary>
        /// 下拉列表排序方式
        /// </summary>
        public string SortRule
        {
            get { return sortRule; }
            set { sortRule = value; }
        }

        /// <summary>
        /// 默认主叫方式
        /// </summary>
        public string DefaultCaller
        {
            get { return defaultCaller; }
            set { defaultCaller = value; }
        }

        /// <summary>
        /// Reads selectEnabled, listRange, sortRule and defaultNo, all without ContainsKey checks,
        /// and returns true once they are read.
        /// </summary>
        public bool Decode(JSONObject jsObj)
        {
            if (null == jsObj) return false;
            string selecEnabled = jsObj["selectEnabled"].ToString();
            // The comparison is exact and case-sensitive, so only the text "true" enables
            // selection. For example, "True", "1" or an empty value all give false.
            this.selectEnabled = !string.IsNullOrEmpty(selecEnabled) && selecEnabled.Equals("true");
            // A fresh list is built on each call, so entries never pile up across repeated Decode
            // calls. Entries keep the JSON array order, and each is stored as its ToString text.
            this.listRange = new List<string>();
            JSONArray jaRangeList = (JSONArray)jsObj["listRange"];
            foreach (object range in jaRangeList)
            {
                this.listRange.Add(range.ToString());
            }
            this.sortRule = jsObj["sortRule"].ToString();
            // The JSON key is defaultNo, while the property it fills is DefaultCaller.
            this.defaultCaller = jsObj["defaultNo"].ToString();
            return true;
        }
    }
}
