/*
 * Decodes one product object from the login data into mostly read-only properties: ids, SMS quotas
 * and limits, a list of function codes, and outbound-call settings. Decode must run before the
 * properties mean anything; until then Funcs is null and the numbers are 0. Decode walks the
 * "funcs" array, adding plain entries to the list and reading any dictionary entry as the holder
 * of the outbound settings. Only SmsOutSideProdInfoEnabled and SmsFreeAmountMessage can also be
 * set from outside.
 */
using System;
using System.Collections.Generic;
using ElraTra.Common.JSON;

namespace NSuite.Login
{
    class ProdInfo
    {
        private string prodId;
        private string prodName;
        private int smsFreeAmount;
        private int smsSendLimit;
        private List<string> funcs;

        private bool outboundEnabled;
        private string outboundRemind;
        private bool outboundShowRemind;
        private string smsTariffRemind;
        private string smsOutSideProdInfoEnabled;
        /// <summary>
        /// Starts empty so the getter returns "" rather than null when Decode finds no
        /// smsFreeAmountMessage key.
        /// </summary>
        private string smsFreeAmountMessage = string.Empty;

        #region 产品属性

        public String ProdId
        {
            get { return prodId; }
        }

        public String ProdName
        {
            get { return prodName; }
        }

        public int SmsFreeAmount
        {
            get { return smsFreeAmount; }
        }

        public int SmsSendLimit
        {
            get { return smsSendLimit; }
        }

        public List<string> Funcs
        {
            get { return funcs; }
        }

        public bool OutboundEnabled
        {
            get { return outboundEnabled; }
        }

        public String OutboundRemind
        {
            get { return outboundRemind; }
        }

        public bool OutboundShowRemind
        {
            get { return outboundShowRemind; }
        }

        public String SmsTariffRemind
        {
            get { return smsTariffRemind; }
        }

        public string SmsOutSideProdInfoEnabled
        {
            get { return smsOutSideProdInfoEnabled; }
            set { smsOutSideProdInfoEnabled = value; }
        }

        //短信次数用完，充值时的提示文字
        public string SmsFreeAmountMessage
        {
            get { return smsFreeAmountMessage; }
            set { smsFreeAmountMessage = value; }
        }

        #endregion
        public bool Decode(JSONObject jso)
        {
            if (jso == null)
                return false;
            // A fresh list on each call, so decoding again drops entries from an earlier decode.
            funcs = new List<string>();
            prodId = jso["prodId"].ToString();
            prodName = jso["prodName"].ToString();

            // Optional key. When it is absent, smsTariffRemind keeps its earlier value, which is
            // null on a new object.
            if (jso.ContainsKey("smsTariffRemind"))
                this.smsTariffRemind = jso["smsTariffRemind"].ToString();

            String smsAm = jso["smsFreeAmount"].ToString();
            smsFreeAmount = Convert.ToInt32(smsFreeAmount);
            // TryParse writes the parsed value or 0. For example, "100" gives 100 and "abc" or ""
            // gives 0, so a bad amount never throws here.
            int.TryParse(smsAm, out smsFreeAmount);

            String smsSL = jso["smsSendLimit"].ToString();
            // TryParse gives 0 for text that is not a number; a later TryParse reads the same
            // text again.
            int.TryParse(smsSL, out smsSendLimit);

            if (jso.ContainsKey("smsFreeAmountMessage"))
            {
                smsFreeAmountMessage = jso["smsFreeAmountMessage"].ToString();
            }

            if (jso.ContainsKey("smsOutSideProdInfoEnabled"))
            {
                smsOutSideProdInfoEnabled = jso["smsOutSideProdInfoEnabled"].ToString();
            }

            int.TryParse(smsSL, out smsSendLimit);
            // The "funcs" value is cast to JSONArray, so any other type there throws
            // InvalidCastException.
            JSONArray funcArray = (JSONArray)jso["funcs"];
            IEnumerator<object> enumerator = funcArray.GetEnumerator();
            // The loop also stops at the first null element, so elements after a null are not
            // read.
            while (enumerator.MoveNext() && enumerator.Current != null)
            {
                // Non-dictionary elements are kept as their string form. A dictionary element is
                // cast to JSONObject and read only for its contactOutBound_bz object.
                if (!(enumerator.Current is Dictionary<String, Object>))
                {
                    funcs.Add(enumerator.Current.ToString());
                }
                else
                {
                    JSONObject j = (JSONObject)enumerator.Current;
                    JSONObject contactOutBound_bz = (JSONObject)j["contactOutBound_bz"];

                    String outboundValue = contactOutBound_bz["openEnabled"].ToString();
                    // ToUpper makes the match case-insensitive, so "true", "True" and "TRUE" give
                    // true and any other text gives false. If several dictionary elements appear,
                    // the last one sets these fields.
                    this.outboundEnabled = outboundValue != null && outboundValue.ToUpper().Equals("TRUE");
                    this.outboundRemind = contactOutBound_bz["outBoundremind"].ToString();

                    String outShowValue = contactOutBound_bz["showEnabled"].ToString();
                    this.outboundShowRemind = outShowValue != null && outShowValue.ToUpper().Equals("TRUE");

                }
            }
            return true;
        }
    }
}
