/*
 * Holds one hang-up SMS configuration as plain strings: agent and bound phone numbers, a begin and
 * end time, an SMS type code, a policy code and the message content. TimeBound, SmsTypeText and
 * SmsPolicyText are recomputed on every read. The two text properties turn the stored codes into
 * constants from HangupSmsConstTable through the private lookups below, so they always reflect the
 * latest setter value.
 */
using System;

namespace NSuite
{
    public class HangUpsmsConfig
    {
        private string _id;
        public string Id
        {
            get { return _id; }
            set { _id = value; }
        }


        private string _agentTel;
        public string AgentTel
        {
            get { return _agentTel; }
            set { _agentTel = value; }
        }

        private string m_BindingTel;
        public string BindingTel
        {
            get { return m_BindingTel; }
            set { m_BindingTel = value; }
        }

        private string _beginTime;
        public string BeginTime
        {
            get { return _beginTime; }
            set { _beginTime = value; }
        }

        private string _endTime;
        public string EndTime
        {
            get { return _endTime; }
            set { _endTime = value; }
        }

        /// <summary>
        /// Built from the current times on each read; a null part shows as empty, so "08:00" and
        /// null give "08:00 - ".
        /// </summary>
        public string TimeBound
        {
            get { return BeginTime + " - " + EndTime; }
        }

        private string _smsType;

        public string SmsType
        {
            get { return _smsType; }
            set { _smsType = value; }
        }

        /// <summary>
        /// Takes its text from the HangupSmsConstTable.SmsPolicy group, through GetPhoneTextByType.
        /// </summary>
        public string SmsTypeText
        {
            get { return GetPhoneTextByType(_smsType); }
        }
        private string _smsPolicy;

        public string SmsPolicy
        {
            get { return _smsPolicy; }
            set { _smsPolicy = value; }
        }

        public string SmsPolicyText
        {
            get { return GetPhoneTextByPolicy(_smsPolicy); }
        }

        private string _content;

        public string Content
        {
            get { return _content; }
            set { _content = value; }
        }


        #region index -> text

        /// <summary>
        /// Codes "0", "1" and "2" map to ALL, HANGUP_CONNECT and HANGUP_UNCONNECT. Null, empty or
        /// any other code keeps the ALL default. Matching is exact, case-sensitive string equality,
        /// so " 1" also falls back to ALL.
        /// </summary>
        private string GetPhoneTextByType(string type)
        {
            string text = HangupSmsConstTable.SmsPolicy.ALL;
            if (string.IsNullOrEmpty(type))
                return text;

            if (type.Equals("0"))
                text = HangupSmsConstTable.SmsPolicy.ALL;
            else if (type.Equals("1"))
                text = HangupSmsConstTable.SmsPolicy.HANGUP_CONNECT;
            else if (type.Equals("2"))
                text = HangupSmsConstTable.SmsPolicy.HANGUP_UNCONNECT;

            return text;
        }

        /// <summary>
        /// Codes "-1" and "1" to "4" map to SMSTypeText entries. Null, empty, "0" or any other code
        /// keeps the NOLIMIT default, so "-1" and unknown codes show the same text.
        /// </summary>
        private string GetPhoneTextByPolicy(string policy)
        {
            string text = HangupSmsConstTable.SMSTypeText.NOLIMIT;
            if (string.IsNullOrEmpty(policy))
                return text;

            if (policy.Equals("-1"))
                text = HangupSmsConstTable.SMSTypeText.NOLIMIT;
            else if (policy.Equals("1"))
                text = HangupSmsConstTable.SMSTypeText.NORESEND;
            else if (policy.Equals("2"))
                text = HangupSmsConstTable.SMSTypeText.RESEND_PERDAY;
            else if (policy.Equals("3"))
                text = HangupSmsConstTable.SMSTypeText.RESEND_PERWEEK;
            else if (policy.Equals("4"))
                text = HangupSmsConstTable.SMSTypeText.RESEND_PERMONTH;

            return text;
        }

        #endregion
    }
}
