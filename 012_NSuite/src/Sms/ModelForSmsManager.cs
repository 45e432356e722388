/*
 * Builds SQL text for the SMS outbox screens and runs it through DAOForSQLServerCE.Instance. The
 * four read methods select the same columns from T_SmsOutbox left-joined to T_Linkman. They hide
 * rows flagged by IsDeleted or Deleted or at status 0, limit BoundTime to roughly the last year,
 * and sort newest first. Each returns a DataTable, or null when ExecuteSql reports failure. The
 * static write methods change flags or Status instead of removing rows and set SyncStat to '0'.
 * CancelScheduledSMS asks the remote SMS service first and updates the local row only after it
 * answers. Text values go through EscapeSqlText before being placed in quoted literals.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlServerCe;
using System.Text;
using System.Windows.Forms;

using ElraTra.NSuite.Common;
using ElraTra.Common;
using ElraTra.Common.Tools;
using ElraTra.Common.UI;

using NSuite.User;

namespace NSuite.Sms
{
    /// <summary>
    /// Model, 负责数据库相关的层，分离持久化操作和界面显示
    /// </summary>
    internal class ModelForSmsManager
    {
        #region 已发送短信的增、删、查、改方法

        /// <summary>
        /// 读取已发送短信的历史记录，暂时只按照时间限制条件来读取
        /// </summary>        
        /// <returns></returns>
        public DataTable GetSmsOutboxHistory()
        {
            DataTable table = new DataTable();
            StringBuilder sql = new StringBuilder();
            // endTime here is tomorrow minus one year and serves as the oldest BoundTime accepted;
            // only its date reaches the SQL, so the bound is midnight of that day.
            var endTime = DateTime.Now.AddDays(1).AddYears(-1);
            //先转成字符格式再进行比较,datatime型比较会错
            sql.Append("select TS.ID, TS.OrderID, TS.PhoneNumber as BoundNumber, TS.LinkmanID, TL.lastName as LinkmanName, TL.pym, TL.fullpym, TS.BoundTime as SendTime, TS.Content, TS.Count, case when DATEDIFF(mi,getdate(),CAST(TS.description  AS DATETIME)) < 0 and TS.Status = '4' then 1 else TS.status end as Status, TS.Priority as SmsClass, TS.OwnerID, case  when TL.lastName is null or TL.lastName = '' then TS.PhoneNumber else TL.lastName+'('+TS.PhoneNumber+')' end  as Receiver, TS.Description from T_SmsOutbox as TS left outer join T_Linkman as TL on TS.LinkmanID = TL.ID ");
            // The select just above builds Receiver as the contact name with the number in
            // brackets, e.g. N(P), or the bare number when the name is null or empty. Status uses
            // the same CASE as elsewhere, reporting 4 as 1 once the time in Description has
            // passed.
            sql.Append(" WHERE TS.IsDeleted <> '");
            sql.Append(1);
            sql.Append("' AND TS.Deleted <> '");
            sql.Append(1);
            sql.Append("' AND TS.Status <>'");
            sql.Append(0);
            sql.Append("' AND TS.BoundTime >= CONVERT(datetime, '");
            sql.Append(endTime.ToString("yyyyMMdd"));
            sql.Append("', 112) ");
            // Keeps rows whose DESCRIPTION is empty, null, or not 10 characters long and different
            // from its NVARCHAR(10) conversion; the read methods in this class all apply the same
            // condition.
            sql.Append(" AND (TS.DESCRIPTION ='' OR TS.DESCRIPTION IS NULL OR (LEN(TS.DESCRIPTION) <>10 AND TS.DESCRIPTION <> CONVERT(NVARCHAR(10),TS.DESCRIPTION,120)))");
            sql.Append(" order by TS.BoundTime desc");
            
            string sqlCommand = sql.ToString();

            // table goes to ExecuteSql by ref and is returned only when that call reports success;
            // otherwise callers get null and must check for it.
            if (DAOForSQLServerCE.Instance.ExecuteSql(sqlCommand, ref table))
            {
                return table;
            }
            return null;
        }

        /// <summary>
        /// 根据传进的参数来读取已发送短信的历史记录
        /// </summary>
        /// <param name="phoneNumber">号码</param>
        /// <param name="linkmanName">客户姓名</param>
        /// <param name="smsContent">短信内容</param>
        /// <param name="startTime">起始时间</param>
        /// <param name="endTime">终止时间</param>
        /// <returns></returns>
        public DataTable QuerySmsOutBox(string phoneNumber, string linkmanName, string smsContent, DateTime startTime, DateTime endTime)
        {
            DataTable table = new DataTable();
            StringBuilder sql = new StringBuilder();
            
            //最早时间为现在往前推1年
            var earlistTime = DateTime.Now.AddDays(1).AddYears(-1);

            // A startTime earlier than the one-year cutoff is replaced by the cutoff.
            if (startTime.CompareTo(earlistTime) < 0)
            {
                // After clamping, an endTime that is also before the cutoff makes the two
                // BoundTime bounds cross, so no row matches.
                startTime = earlistTime;
            }
            //先转成字符格式再进行比较,datatime型比较会错
            sql.Append("select TS.ID, TS.OrderID, TS.PhoneNumber as BoundNumber, TS.LinkmanID, TL.lastName as LinkmanName, TL.pym, TL.fullpym, TS.BoundTime as SendTime, TS.Content, TS.Count,  case when DATEDIFF(mi,getdate(),CAST(TS.description  AS DATETIME)) < 0 and TS.Status = '4' then 1 else TS.status end as Status, TS.Priority as SmsClass, TS.OwnerID, case  when TL.lastName is null or TL.lastName = '' then TS.PhoneNumber else TL.lastName+'('+TS.PhoneNumber+')' end  as Receiver, TS.Description from T_SmsOutbox as TS left outer join T_Linkman as TL on TS.LinkmanID = TL.ID ");
            sql.Append(" WHERE TS.IsDeleted <> '");
            sql.Append(1);
            sql.Append("' AND TS.Deleted <> '");
            sql.Append(1);
            sql.Append("' AND TS.Status <>'");
            sql.Append(0);
            // startTime is the lower bound on BoundTime, and the whole day of endTime is the last
            // day included.
            sql.Append("' AND TS.BoundTime < CONVERT(datetime, '").Append(endTime.AddDays(1).ToString("yyyyMMdd")).Append("', 112) ");
            // Only the date of startTime is used, so a start at 15:00 still includes that whole
            // day from midnight.
            sql.Append(" AND TS.BoundTime >= CONVERT(datetime, '").Append(startTime.ToString("yyyyMMdd")).Append("', 112) ");
            if (!string.IsNullOrEmpty(linkmanName))
            {
                // Each non-empty filter adds a LIKE '%text%' condition that matches anywhere in
                // the column; null or empty skips it. Because lastName comes from the joined
                // table, messages with no linkman row drop out whenever a name filter is given.
                sql.Append(" AND TL.lastName Like '%").Append(EscapeSqlText(linkmanName)).Append("%'");
            }
            if (!string.IsNullOrEmpty(phoneNumber))
            {
                sql.Append(" AND TS.PhoneNumber Like '%").Append(EscapeSqlText(phoneNumber)).Append("%'");
            }
            if (!string.IsNullOrEmpty(smsContent))
            {
                sql.Append(" AND ");
                // Filters are combined with AND, so a row must match every non-empty argument.
                sql.Append("TS.CONTENT LIKE '%").Append(EscapeSqlText(smsContent)).Append("%'");
            }
            sql.Append(" AND (TS.DESCRIPTION ='' OR TS.DESCRIPTION IS NULL OR (LEN(TS.DESCRIPTION) <>10 AND TS.DESCRIPTION <> CONVERT(NVARCHAR(10),TS.DESCRIPTION,120)))");
            sql.Append(" order by TS.BoundTime desc");

            string sqlCommand = sql.ToString();

            if (DAOForSQLServerCE.Instance.ExecuteSql(sqlCommand, ref table))
            {
                return table;
            }
            return null;
        }
        /// <summary>
        /// 读取已发送短信的历史记录，暂时只按照时间限制条件来读取
        /// </summary>        
        /// <returns></returns>
        public DataTable GetSmsOutboxHistoryBySmsClass(SMSApplication.SmsManager.SmsClass smsClass)
        {
            DataTable table = new DataTable();
            StringBuilder sql = new StringBuilder();
            // Same one-year cutoff as GetSmsOutboxHistory, taken from tomorrow's date.
            var endTime = DateTime.Now.AddDays(1).AddYears(-1);
            //先转成字符格式再进行比较,datatime型比较会错
            sql.Append("select TS.ID, TS.OrderID, TS.PhoneNumber as BoundNumber, TS.LinkmanID, TL.lastName as LinkmanName, TL.pym, TL.fullpym, TS.BoundTime as SendTime, TS.Content, TS.Count,  case when DATEDIFF(mi,getdate(),CAST(TS.description  AS DATETIME)) < 0 and TS.Status = '4' then 1 else TS.status end as Status, TS.Priority as SmsClass, TS.OwnerID, case  when TL.lastName is null or TL.lastName = '' then TS.PhoneNumber else TL.lastName+'('+TS.PhoneNumber+')' end  as Receiver, TS.Description from T_SmsOutbox as TS left outer join T_Linkman as TL on TS.LinkmanID = TL.ID ");
            sql.Append(" WHERE TS.IsDeleted <> '");
            sql.Append(1);
            sql.Append("' AND TS.Deleted <> '");
            sql.Append(1);
            sql.Append("' AND TS.Status <>'");
            sql.Append(0);
            // Priority holds the class as its integer value, so the enum is cast and quoted; the
            // same column is returned as SmsClass.
            sql.Append("'  AND TS.Priority='");
            sql.Append((int)smsClass);
            sql.Append("'");
            sql.Append(" AND TS.BoundTime >= CONVERT(datetime, '");
            sql.Append(endTime.ToString("yyyyMMdd"));
            sql.Append("', 112)");
            sql.Append(" AND (TS.DESCRIPTION ='' OR TS.DESCRIPTION IS NULL OR (LEN(TS.DESCRIPTION) <>10 AND TS.DESCRIPTION <> CONVERT(NVARCHAR(10),TS.DESCRIPTION,120)))");
            sql.Append(" order by TS.BoundTime desc");

            string sqlCommand = sql.ToString();

            if (DAOForSQLServerCE.Instance.ExecuteSql(sqlCommand, ref table))
            {
                return table;
            }
            return null;
        }

        /// <summary>
        /// 根据传进的参数来读取已发送短信的历史记录
        /// </summary>
        /// <param name="phoneNumber">号码</param>
        /// <param name="linkmanName">客户姓名</param>
        /// <param name="smsContent">短信内容</param>
        /// <param name="startTime">起始时间</param>
        /// <param name="endTime">终止时间</param>
        /// <returns></returns>
        public DataTable QuerySmsOutBoxBySmsClass(string phoneNumber, string linkmanName, string smsContent, DateTime startTime, DateTime endTime,SMSApplication.SmsManager.SmsClass smsClass)
        {
            DataTable table = new DataTable();
            StringBuilder sql = new StringBuilder();
            // 暂定被查询的最终时间是一年前,如果起始时间大于此一年前，应该过滤，因为只能查询近一年以内的记录
            var earlistTime = DateTime.Now.AddDays(1).AddYears(-1);
            // A startTime earlier than the one-year cutoff is replaced by the cutoff, as in
            // QuerySmsOutBox.
            if (startTime.CompareTo(earlistTime) < 0)
            {
                // The lower bound can only be raised here, never lowered, so no caller reaches
                // records older than the one-year window.
                startTime = earlistTime;
            }
            //先转成字符格式再进行比较,datatime型比较会错
            sql.Append("select TS.ID, TS.OrderID, TS.PhoneNumber as BoundNumber, TS.LinkmanID, TL.lastName as LinkmanName, TL.pym, TL.fullpym, TS.BoundTime as SendTime, TS.Content, TS.Count,  case when DATEDIFF(mi,getdate(),CAST(TS.description  AS DATETIME)) < 0 and TS.Status = '4' then 1 else TS.status end as Status, TS.Priority as SmsClass, TS.OwnerID, case  when TL.lastName is null or TL.lastName = '' then TS.PhoneNumber else TL.lastName+'('+TS.PhoneNumber+')' end  as Receiver, TS.Description from T_SmsOutbox as TS left outer join T_Linkman as TL on TS.LinkmanID = TL.ID ");
            sql.Append(" WHERE TS.IsDeleted <> '");
            sql.Append(1);
            sql.Append("' AND TS.Deleted <> '");
            sql.Append(1);
            sql.Append("' AND TS.Status <>'");
            sql.Append(0);
            // The class filter is added before the date bounds; the order of AND terms does not
            // change the result.
            sql.Append("' AND TS.Priority='").Append((int)smsClass).Append("'");
            // startTime is the lower bound; the whole day of endTime is the last day included.
            sql.Append(" AND TS.BoundTime < CONVERT(datetime, '").Append(endTime.AddDays(1).ToString("yyyyMMdd")).Append("', 112) ");
            sql.Append(" AND TS.BoundTime >= CONVERT(datetime, '").Append(startTime.ToString("yyyyMMdd")).Append("', 112) ");
            if (!string.IsNullOrEmpty(linkmanName))
            {
                sql.Append(" AND TL.lastName Like '%").Append(EscapeSqlText(linkmanName)).Append("%'");
            }
            if (!string.IsNullOrEmpty(phoneNumber))
            {
                sql.Append(" AND TS.PhoneNumber Like '%").Append(EscapeSqlText(phoneNumber)).Append("%'");
            }
            if (!string.IsNullOrEmpty(smsContent))
            {
                sql.Append(" AND ");
                sql.Append("TS.CONTENT LIKE '%").Append(EscapeSqlText(smsContent)).Append("%'");
            }
            sql.Append(" AND (TS.DESCRIPTION ='' OR TS.DESCRIPTION IS NULL OR (LEN(TS.DESCRIPTION) <>10 AND TS.DESCRIPTION <> CONVERT(NVARCHAR(10),TS.DESCRIPTION,120)))");
            sql.Append(" order by TS.BoundTime desc");

            string sqlCommand = sql.ToString();

            if (DAOForSQLServerCE.Instance.ExecuteSql(sqlCommand, ref table))
            {
                return table;
            }
            return null;
        }
        /// <summary>
        /// 通过Id删除某条短信
        /// </summary>
        /// <param name="id">短信Id</param>
        public static bool DeleteSmsByID(string id)
        {
            // Sets Deleted, while BatchDeleteSms and FDeleteSmsByID set IsDeleted; the read
            // queries hide rows with either flag.
            string sqlCommand = "update T_SmsOutbox set Deleted ='1',SyncStat = '0' where ID = '{0}' ";

            string sql = string.Format(sqlCommand, EscapeSqlText(id));

            return DAOForSQLServerCE.Instance.ExecuteSql(sql);
        }

        /// <summary>
        /// 批量删除短信
        /// </summary>
        /// <param name="idList"></param>
        /// <returns></returns>
        public static bool BatchDeleteSms(List<string> idList)
        {
            // A null list returns false without touching the database.
            if (idList == null) return false;
            StringBuilder sb = new StringBuilder();
            foreach (string msgId in idList)
            {
                sb.Append("'");
                sb.Append(EscapeSqlText(msgId));
                sb.Append("',");
            }
            string ids = sb.ToString();
            // An empty list gives an empty string and also returns false before any SQL runs.
            if (string.IsNullOrEmpty(ids)) return false;
            string sqlCommand = "update T_SmsOutbox set IsDeleted = '1' ,SyncStat = '0' where ID in ({0})";
            // The trailing comma is cut off, so ids a and b give where ID in ('a','b').
            string sql = string.Format(sqlCommand, ids.Substring(0, ids.Length - 1));
            return DAOForSQLServerCE.Instance.ExecuteSql(sql);
        }

        /// <summary>
        /// Marks one row the same way BatchDeleteSms marks many, through IsDeleted rather than
        /// Deleted.
        /// </summary>
        public static bool FDeleteSmsByID(string id)
        {
            string sqlCommand = "update T_SmsOutbox set IsDeleted ='1',SyncStat = '0' where ID = '{0}' ";
            string sql = string.Format(sqlCommand, EscapeSqlText(id));
            return DAOForSQLServerCE.Instance.ExecuteSql(sql);
        }

        /// <summary>
        /// 取消定时短信发送-删除本地DB的定时短信
        /// </summary>
        /// <param name="uuid"></param>
        /// <returns></returns>
        public static bool CancelScheduledSMSDB(string uuid)
        {
            // Matches on MsgID, not ID, and changes only rows still at status 4, so a message
            // already sent or cancelled keeps its status.
            string sqlCommand = "update T_SmsOutbox set Status ='5',SyncStat = '0' where MsgID = '{0}' and Status = '4'";
            string sql = string.Format(sqlCommand, EscapeSqlText(uuid));

            return DAOForSQLServerCE.Instance.ExecuteSql(sql);
        }
        /// <summary>
        /// 取消定时短信发送
        /// </summary>
        /// <param name="uuid"></param>
        /// <returns></returns>
        public static bool CancelScheduledSMS(string uuid)
        {
            try
            {
                SMSService.SMSServiceDefaultImpService smsService = new SMSService.SMSServiceDefaultImpService();

                // The service URL is the two configured parts joined directly, with no separator
                // added.
                string helpDeskPath = ConfigManager.Instance.HelpDeskPath + ConfigManager.Instance.SmsWSPath;
                smsService.Url = helpDeskPath;
                // The proxy Timeout is in milliseconds, so the call gives up after five seconds
                // and the exception path returns false.
                smsService.Timeout = 5000;

                SMSService.CancelScheduledSMSRequest req = new SMSService.CancelScheduledSMSRequest();

                string[] uuids = { uuid };
                req.uuids = uuids;
                // The request carries the single uuid in an array along with the user's SMS
                // gateway URL.
                req.smsgwURL = UserData.Instance.SmsGwUrl;

                string[] cancelResult = smsService.cancelScheduledSMS(req);

                // Any non-null array, even an empty one, counts as success; the result of
                // CancelScheduledSMSDB is not checked and does not change the return value.
                if (cancelResult != null)
                {
                    CancelScheduledSMSDB(uuid);
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                // Only the stack trace is logged.
                CommonLogger.Logger.ERROR(ex.StackTrace);
                return false;
            }
            // Returns true only when the service returned a result; service errors and a null
            // result return false.
            return true;
        }

        /// <summary>
        /// 获取需要获取短信状态报告的有效短信的ID集合
        /// </summary>
        public static List<string> GetNeedReportSmsIDs()
        {
            List<string> idList = new List<string>();
            try
            {
                //暂定最大查询范围为3天前， 避免todevice没找到设备遗留到以前短信状态永远为1 
                DateTime allowTime = DateTime.Today.AddDays(-3);
                // The bound is midnight three days before today, written as text, so a call at any
                // hour on day D covers BoundTime from D-3 at 00:00:00 on.
                string allowTimeStr = allowTime.ToString("yyyy-MM-dd HH:mm:ss");
                // This CASE measures DATEDIFF in hours, not minutes as in the read queries, and
                // its result is compared with '1', so status 4 rows whose Description time has
                // passed count along with status 1. Only IsDeleted is checked here.
                string sqlCommand = @"select MsgID from T_SmsOutbox where case when DATEDIFF(hh,getdate(),CAST(description  AS DATETIME)) < 0 and Status = '4' then 1 else status end = '1' and IsDeleted<>'1' and BoundTime>='{0}'";
                string sql = string.Format(sqlCommand, allowTimeStr);
               DataTable table = new DataTable("T_SmsOutbox");

                if (DAOForSQLServerCE.Instance.ExecuteSql(sql, ref table))
                {
                    // The null check guards the table after the by-ref call; the list returns
                    // empty if so.
                    if (table == null) { return idList; }
                    foreach (DataRow row in table.Rows)
                    {
                        string id = row["MsgID"].ToString();
                        // Rows with a null or empty MsgID are skipped, so every returned ID is
                        // non-empty.
                        if (!string.IsNullOrEmpty(id))
                        {
                            idList.Add(id);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are logged and swallowed; the list holds the IDs gathered before the
                // failure.
                CommonLogger.Logger.ERROR(ex.StackTrace);
            }
            return idList;
        }
        #endregion

        /// <summary>
        /// Doubles each single quote so that it's becomes it''s and stays one literal inside '...'.
        /// A null value comes back as null, which string.Format and StringBuilder.Append insert as
        /// nothing.
        /// </summary>
        private static string EscapeSqlText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
