/*
 * Holds plain string settings for a hang-up SMS period, plus fixed Chinese display texts for
 * resend rules and hang-up policies; HangUpSmsPeriod only stores values and nothing here parses or
 * checks them.
 */
using System.Windows.Forms;
using System.Security.Cryptography;
using System.Web.Services;
using System.Data.OleDb;
using System.Data.SqlServerCe;
using Microsoft.Win32;
using System.Web;

namespace NSuite
{
    /// <summary>
    /// Every value is kept as a string, so the dates and the monthly limit are neither validated
    /// nor converted here; callers must parse them.
    /// </summary>
    public class HangUpSmsPeriod
    {
        private string _agentTel;

        private string m_BindingTel;

        private string _beginDate;

        private string _endDate;

        private string _monthlyLimit;

        public string AgentTel
        {
            get { return _agentTel; }
            set { _agentTel = value; }
        }

        public string BindingTel
        {
            get { return m_BindingTel; }
            set { m_BindingTel = value; }
        }

        public string BeginDate
        {
            get { return _beginDate; }
            set { _beginDate = value; }
        }

        public string EndDate
        {
            get { return _endDate; }
            set { _endDate = value; }
        }

        public string MonthlyLimit
        {
            get { return _monthlyLimit; }
            set { _monthlyLimit = value; }
        }

    }

    static public class HangupSmsConstTable
    {
        /// <summary>
        /// Texts for how often the same content may be resent to one user: no limit, never, daily,
        /// weekly or monthly. These fields are static but not readonly, so any code can reassign
        /// them.
        /// </summary>
        static public class SMSTypeText
        {
            //policy
            public static string NOLIMIT = "无限制";
            //发送周期规则
            public static string NORESEND = "同用户不允许发送重复内容";
            public static string RESEND_PERDAY = "同用户每日发送一次重复内容";
            public static string RESEND_PERWEEK = "同用户每周发送一次重复内容";
            public static string RESEND_PERMONTH = "同用户每月发送一次重复内容";
        }
        /// <summary>
        /// Labels for which hang-ups a policy covers: all calls, connected calls or unconnected
        /// calls.
        /// </summary>
        static public class SmsPolicy
        {
            public static string ALL = "全部";

            public static string HANGUP_CONNECT = "接通挂机";

            public static string HANGUP_UNCONNECT = "未接通挂机";
        }
    }
}
