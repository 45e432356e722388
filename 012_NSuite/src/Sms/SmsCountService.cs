/*
 * Reports how many SMS messages the current agent has sent, using two sources. GetAllSmsCount asks
 * the app node server for hour, today and month totals, each paired with a dnSentNum figure, and
 * stores them in fields. GetUnCommitSmsCount runs six scalar queries against the local SQL Server
 * CE outbox for messages not yet synced, over the same three periods. Both depend on
 * UserData.Instance, so the node URL and agent number must be set before either is called. Two
 * further methods set and read an outside-product mark on the server.
 */
#region

using System;
using System.Collections.Specialized;
using ElraTra.Common.JSON;
using CommonLogger;
using NSuite.Login;
using NSuite.User;

#endregion

namespace NSuite.Sms
{
    public class SmsCountService : BaseHttpService
    {
        /// <summary>
        /// Relative path joined by plain concatenation to UserData.Instance.AppNodeUrl.
        /// </summary>
        public static readonly string ACTION_URL = "sms/getSmsSentNum.action";
        /// <summary>
        /// Server-side totals written by GetAllSmsCount. A field keeps its previous value when the
        /// response has no row for its period.
        /// </summary>
        private int smsCountInHour;
        private int smsCountNotCTInHour;
        private int smsCountNotCTThisMonth;
        private int smsCountNotCTToday;
        private int smsCountThisMonth;
        private int smsCountToday;
        /// <summary>
        /// Local unsynced totals written by GetUnCommitSmsCount, which resets each one to 0 just
        /// before its query.
        /// </summary>
        private int unSyncCountNotCTThisMonth;
        private int unSyncSmsCountInHour;
        private int unSyncSmsCountNotCTToday;
        private int unSyncSmsCountRecentOneHour;
        private int unSyncSmsCountThisMonth;
        private int unSyncSmsCountToday;

        public int SmsCountInHour
        {
            get { return smsCountInHour; }
            set { smsCountInHour = value; }
        }

        public int SmsCountToday
        {
            get { return smsCountToday; }
            set { smsCountToday = value; }
        }

        public int SmsCountThisMonth
        {
            get { return smsCountThisMonth; }
            set { smsCountThisMonth = value; }
        }

        public int SmsCountNotCTInHour
        {
            get { return smsCountNotCTInHour; }
            set { smsCountNotCTInHour = value; }
        }

        public int SmsCountNotCTToday
        {
            get { return smsCountNotCTToday; }
            set { smsCountNotCTToday = value; }
        }

        public int SmsCountNotCTThisMonth
        {
            get { return smsCountNotCTThisMonth; }
            set { smsCountNotCTThisMonth = value; }
        }

        /// <summary>
        /// Returns true only when the server answers returnCode 00 with a non-null resultList. A
        /// null result or any other response gives false, and an error is logged only for a non-00
        /// code that carries returnMsg.
        /// </summary>
        public bool GetAllSmsCount()
        {
            var requestUrl = UserData.Instance.AppNodeUrl + ACTION_URL;
            var postData = new NameValueCollection(1);
            // Requests all three periods in one call; the values match SmsCountSearchType.
            postData.Add("searchType", "0,1,2");
            var error = string.Empty;
            // The 20000 argument is the timeout handed to DoRequest; the error text it reports is
            // not used here.
            var result = DoRequest(requestUrl, postData, 20000, out error);
            if (result != null)
            {
                if (result.ContainsKey("returnCode") && result["returnCode"].ToString().Equals("00"))
                {
                    if (result.ContainsKey("resultList") && result["resultList"] != null)
                    {
                        var list = result["resultList"] as JSONArray;
                        for (var i = 0; i < list.Count; i++)
                        {
                            // Entries that are not JSON objects are skipped.
                            var jsonObj = list[i] as JSONObject;
                            if (jsonObj != null)
                            {
                                // Both counts stay as text and are parsed with TryParse, which
                                // stores 0 for a non-numeric value instead of throwing.
                                var allCount = jsonObj["allSentNum"].ToString();
                                var notCtNum = jsonObj["dnSentNum"].ToString();
                                // Rows are routed by their own searchType, not by position: 0
                                // fills the hour fields, 1 the today fields, and any other value
                                // the month fields.
                                if (jsonObj["searchType"].Equals("0"))
                                {
                                    int.TryParse(allCount, out smsCountInHour);
                                    int.TryParse(notCtNum, out smsCountNotCTInHour);
                                }
                                else if (jsonObj["searchType"].Equals("1"))
                                {
                                    int.TryParse(allCount, out smsCountToday);
                                    int.TryParse(notCtNum, out smsCountNotCTToday);
                                }
                                else
                                {
                                    int.TryParse(allCount, out smsCountThisMonth);
                                    int.TryParse(notCtNum, out smsCountNotCTThisMonth);
                                }
                            }
                        }
                        // Logged only on success, after all rows have been parsed into the fields.
                        Logger.INFO("获取短信条数，" + string.Format(LogFormat, smsCountToday, smsCountNotCTToday, smsCountThisMonth,
                            smsCountNotCTThisMonth, smsCountInHour, smsCountNotCTInHour));
                        return true;
                    }
                }
                else
                {
                    if (result.ContainsKey("returnMsg"))
                    {
                        Logger.ERROR("获取短信条数错误，" + requestUrl + "，" + result["returnMsg"].ToString());
                    }
                }
            }
            return false;
        }

        public int UnSyncSmsCountToday
        {
            get { return unSyncSmsCountToday; }
            set { unSyncSmsCountToday = value; }
        }

        public int UnSyncSmsCountNotCTToday
        {
            get { return unSyncSmsCountNotCTToday; }
            set { unSyncSmsCountNotCTToday = value; }
        }

        public int UnSyncSmsCountThisMonth
        {
            get { return unSyncSmsCountThisMonth; }
            set { unSyncSmsCountThisMonth = value; }
        }

        public int UnSyncSmsCountInHour
        {
            get { return unSyncSmsCountInHour; }
            set { unSyncSmsCountInHour = value; }
        }

        public int UnSyncCountNotCTThisMonth
        {
            get { return unSyncCountNotCTThisMonth; }
            set { unSyncCountNotCTThisMonth = value; }
        }

        public int UnSyncSmsCountRecentOneHour
        {
            get { return unSyncSmsCountRecentOneHour; }
            set { unSyncSmsCountRecentOneHour = value; }
        }

        /// <summary>
        /// Always returns true, because a failed query only leaves its field at 0. All six queries
        /// share the same filters: STATUS not 3, SyncStat 0 or 1, Version 0, and sender empty or
        /// equal to the agent number.
        /// </summary>
        public bool GetUnCommitSmsCount()
        {
            // yyyy-MM-dd matches the first 10 characters of BOUNDTIME converted with SQL Server
            // style 21, which has the form yyyy-mm-dd hh:mi:ss.mmm.
            var date = DateTime.Today.ToString("yyyy-MM-dd");
            var sqlSmsToday = string.Format(SqlSmsToday, date, EscapeSql(UserData.Instance.AgentTel));
            var error = string.Empty;
            unSyncSmsCountToday = 0;
            // The count comes back through the ref string rather than a return value. Any text
            // that does not parse leaves the field at 0.
            if (DAOForSQLServerCE.Instance.ExecuteSql(sqlSmsToday, ref error))
            {
                int.TryParse(error, out unSyncSmsCountToday);
                Logger.DEBUG("未同步短信条数，今日" + unSyncSmsCountToday);
            }

            var sqlSmsNotCTToday = string.Format(SqlSmsNotCTToday, date, EscapeSql(UserData.Instance.AgentTel));
            // error is cleared before each query so that an earlier count cannot be read back as
            // this query's result.
            error = string.Empty;
            unSyncSmsCountNotCTToday = 0;
            if (DAOForSQLServerCE.Instance.ExecuteSql(sqlSmsNotCTToday, ref error))
            {
                int.TryParse(error, out unSyncSmsCountNotCTToday);
                Logger.DEBUG("未同步短信条数，今日异网" + unSyncSmsCountNotCTToday);
            }

            // The current hour as yyyy-MM-dd HH is compared with the first 13 characters of
            // BOUNDTIME. The window is therefore the clock hour, not the last 60 minutes: at 14:05
            // only messages from 14:00 onward count.
            var hourDate = DateTime.Now.ToString("yyyy-MM-dd HH");
            var sqlSmsNotCTInhourt = string.Format(SqlSmsNotCTInHourt, hourDate, EscapeSql(UserData.Instance.AgentTel));
            error = string.Empty;
            unSyncSmsCountInHour = 0;
            if (DAOForSQLServerCE.Instance.ExecuteSql(sqlSmsNotCTInhourt, ref error))
            {
                int.TryParse(error, out unSyncSmsCountInHour);
                Logger.DEBUG("未同步短信条数，一小时异网" + unSyncSmsCountInHour);
            }

            var sqlSmsInhourt = string.Format(SqlSmsInHourt, hourDate, EscapeSql(UserData.Instance.AgentTel));
            error = string.Empty;
            unSyncSmsCountRecentOneHour = 0;
            if (DAOForSQLServerCE.Instance.ExecuteSql(sqlSmsInhourt, ref error))
            {
                int.TryParse(error, out unSyncSmsCountRecentOneHour);
                Logger.DEBUG("未同步短信条数，一小时" + unSyncSmsCountRecentOneHour);
            }

            // yyyy-MM matches the first 7 characters of the style-21 string, which covers the
            // whole calendar month.
            var monthDate = DateTime.Today.ToString("yyyy-MM");

            var sqlSmsCountThisMonth = string.Format(SqlSmsCountThisMonth, monthDate, EscapeSql(UserData.Instance.AgentTel));
            error = string.Empty;
            unSyncSmsCountThisMonth = 0;
            if (DAOForSQLServerCE.Instance.ExecuteSql(sqlSmsCountThisMonth, ref error))
            {
                int.TryParse(error, out unSyncSmsCountThisMonth);
                Logger.DEBUG("未同步短信条数，当月" + unSyncSmsCountThisMonth);
            }

            var sqlSmsNotCTThisMonth = string.Format(SqlSmsNotCTThisMonth, monthDate, EscapeSql(UserData.Instance.AgentTel));
            error = string.Empty;
            unSyncCountNotCTThisMonth = 0;
            if (DAOForSQLServerCE.Instance.ExecuteSql(sqlSmsNotCTThisMonth, ref error))
            {
                int.TryParse(error, out unSyncCountNotCTThisMonth);
                Logger.DEBUG("未同步短信条数，当月异网" + unSyncCountNotCTThisMonth);
            }
            return true;
        }

        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted SQL literal, turning a'b
        /// into a''b. Null passes through, and string.Format then inserts an empty string for it.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Format templates in which {0} is the date, month or hour prefix and {1} is the escaped
        /// agent number. The NotCT variants also exclude numbers that start with 133, 153, 180 or
        /// 189.
        /// </summary>
        public static readonly string SqlSmsToday = "select sum(Count) from t_smsoutbox where STATUS != '3' and substring(convert(nvarchar(10),BOUNDTIME,21),1,10) =  '{0}' and (SyncStat ='0' or SyncStat = '1') and Version = '0' and (sender = '' or sender='{1}')";
        public static readonly string SqlSmsCountThisMonth = "select sum(Count) from t_smsoutbox where STATUS != '3' and  substring(convert(nvarchar(10),BOUNDTIME,21),1,7)  =  '{0}' and (SyncStat ='0' or SyncStat = '1') and Version = '0'  and (sender = '' or sender='{1}')";
        public static readonly string SqlSmsNotCTToday = "select sum(Count) from t_smsoutbox where STATUS != '3' and  substring(convert(nvarchar(10),BOUNDTIME,21),1,10) =  '{0}' and (SyncStat ='0' or SyncStat = '1') and Version = '0' and PHONENUMBER NOT LIKE '133%' and PHONENUMBER NOT LIKE '153%' and PHONENUMBER NOT LIKE '180%' and PHONENUMBER NOT LIKE '189%'  and (sender = '' or sender='{1}')";
        public static readonly string SqlSmsNotCTInHourt = "select sum(Count) from t_smsoutbox where STATUS != '3' and  substring(convert(nvarchar(13),BOUNDTIME,21),1,13) =  '{0}' and (SyncStat ='0' or SyncStat = '1') and Version = '0' and PHONENUMBER NOT LIKE '133%' and PHONENUMBER NOT LIKE '153%' and PHONENUMBER NOT LIKE '180%' and PHONENUMBER NOT LIKE '189%'  and (sender = '' or sender='{1}')";
        public static readonly string SqlSmsNotCTThisMonth = "select sum(Count) from t_smsoutbox where STATUS != '3' and  substring(convert(nvarchar(10),BOUNDTIME,21),1,7) =  '{0}' and (SyncStat ='0' or SyncStat = '1') and Version = '0' and PHONENUMBER NOT LIKE '133%' and PHONENUMBER NOT LIKE '153%' and PHONENUMBER NOT LIKE '180%' and PHONENUMBER NOT LIKE '189%'  and (sender = '' or sender='{1}')";
        public static readonly string SqlSmsInHourt = "select sum(Count) from t_smsoutbox where STATUS != '3' and substring(convert(nvarchar(13),BOUNDTIME,21),1,13) =  '{0}' and (SyncStat ='0' or SyncStat = '1') and Version = '0' and (sender = '' or sender='{1}')";
        /// <summary>
        /// Regex for the same four prefixes, allowing at most one leading 0.
        /// </summary>
        public static readonly string PhoneExpCT = "^0{0,1}(133|153|180|189)";

        private const string SETMARK_URL = "sms/setOutSideProdInfoMark.action";
        private const string GETMARK_URL = "sms/getOutSideProdInfoMark.action";
        /// <summary>
        /// Placeholders 0 to 5 take today, today's dnSentNum, month, month's dnSentNum, hour and
        /// hour's dnSentNum.
        /// </summary>
        private static readonly string LogFormat = "今日总数:{0},异网:{1};本月总数:{2},异网{3};一小时内:{4},异网:{5}";

        /// <summary>
        /// Sends mark as bool.ToString, so the server receives True or False. Returns true only
        /// when the server answers 00 and echoes a mark of TRUE in any case. An exception is logged
        /// by its stack trace and gives false. A new BaseHttpService makes the request instead of
        /// this instance.
        /// </summary>
        public bool SetOutSideProdInfoMark(bool mark)
        {
            try
            {
                var requestUrl = UserData.Instance.AppNodeUrl + SETMARK_URL;
                var postData = new NameValueCollection(1);
                postData.Add("mark", mark.ToString());
                var error = string.Empty;
                var service = new BaseHttpService();
                var result = service.DoRequest(requestUrl, postData, 20000, out error);
                if (result != null)
                {
                    if (result.ContainsKey("returnCode") && result["returnCode"].ToString().Equals("00"))
                    {
                        var resultMark = result["mark"].ToString();
                        if (resultMark != null && resultMark.ToUpper().Equals("TRUE"))
                            return true;
                    }
                }
            }
            catch (Exception e)
            {
                Logger.ERROR(e.StackTrace);
            }
            return false;
        }

        /// <summary>
        /// Returns false only when the server answers 00 with a mark other than TRUE. A null
        /// result, any other code or an exception ends at the final return of true.
        /// </summary>
        public bool GetOutSideProdInfoMark()
        {
            try
            {
                var requestUrl = UserData.Instance.AppNodeUrl + GETMARK_URL;
                NameValueCollection postData = new NameValueCollection(0);
                var service = new BaseHttpService();
                var error = string.Empty;
                var result = service.DoRequest(requestUrl, postData, 20000, out error);
                if (result != null)
                {
                    if (result.ContainsKey("returnCode") && result["returnCode"].ToString().Equals("00"))
                    {
                        var resultMark = result["mark"].ToString();
                        if (resultMark != null && resultMark.ToUpper().Equals("TRUE"))
                            return true;
                        return false;
                    }
                }
            }
            catch (Exception e)
            {
                Logger.ERROR(e.StackTrace);
            }
            return true;
        }

        /// <summary>
        /// The current local month as six digits, year then month.
        /// </summary>
        public string GetMonthStr()
        {
            return DateTime.Now.ToString("yyyyMM");
        }

        /// <summary>
        /// Names the searchType values that GetAllSmsCount sends and routes on.
        /// </summary>
        private enum SmsCountSearchType
        {
            InHour = 0,
            Today = 1,
            ThisMonth = 2
        };
    }
}
