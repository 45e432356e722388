/*
 * Reads recent outbox messages straight from the database into CSmsOutbox objects. Both static
 * methods build the same SELECT over T_SmsOutbox left-joined to T_Linkman. It keeps rows not
 * flagged by IsDeleted or Deleted, not at status 0, with BoundTime inside roughly the last three
 * months, and sorts them newest first; the result is then walked row by row through my_odbc. The
 * second method also filters on Priority. Each call opens its own connection and closes it in
 * finally, and returns whatever was read before any logged error.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace NSuite.Sms
{
    /// <summary>
    /// Holds only static methods and keeps no state, so every call queries the database again.
    /// </summary>
    class ModelForRecentSms
    {
        public static List<SMSApplication.SmsManager.CSmsOutbox> GetRecentSmsOutbox()
        {
            // The list is created before the try so that a failure still returns a list, possibly
            // empty, and never null.
            List<SMSApplication.SmsManager.CSmsOutbox> sendHistory = new List<SMSApplication.SmsManager.CSmsOutbox>();
            //最早时间为现在往前推3月
            DateTime earlistTime = DateTime.Now.AddDays(1).AddMonths(-3);

            my_odbc db = null;
            try
            {

                db = new my_odbc(pmSys.Connectstring);

                StringBuilder sb = new StringBuilder();
                // The CASE reports status 1 instead of 4 once the time stored in description, cast
                // to datetime, lies before now (a negative minute DATEDIFF). The LEFT JOIN keeps
                // messages whose LinkmanID has no T_Linkman row, with LastName then null.
                sb.Append("select TS.ID, TS.Content,TS.BoundTime,case when DATEDIFF(mi,getdate(),CAST(TS.description  AS DATETIME)) < 0 and TS.Status = '4' then 1 else TS.status end as Status, TS.Priority,TS.ReportTime,TS.PhoneNumber,TS.LinkmanID,TL.LastName,TS.OrderID,TS.OwnerID,TS.Count from T_SmsOutbox as TS left outer join T_Linkman as TL on TS.LinkmanID = TL.ID");
                // Flags and status are compared as quoted text, so each numeric Append lands
                // between the quotes as '1' or '0'.
                sb.Append(" WHERE TS.IsDeleted <> '");
                sb.Append(1);
                sb.Append("' AND TS.Deleted <> '");
                sb.Append(1);
                sb.Append("' AND TS.Status <>'");
                sb.Append(0);
                sb.Append("' AND TS.BoundTime >= CONVERT(datetime, '");
                // The cutoff is tomorrow minus three months, so with now on the 10th of a month
                // BoundTime is accepted from the 11th three months back; the yyyyMMdd text drops
                // the time, making the bound midnight of that day.
                sb.Append(earlistTime.ToString("yyyyMMdd"));
                // Style 112 tells CONVERT to read the text as yyyymmdd, matching the format string
                // above.
                sb.Append("', 112) ");
                // Rows pass when DESCRIPTION is empty or null, or when it is not 10 characters
                // long and differs from its NVARCHAR(10) conversion, as happens when that
                // conversion cuts a longer text short.
                sb.Append(" AND (TS.DESCRIPTION ='' OR TS.DESCRIPTION IS NULL OR (LEN(TS.DESCRIPTION) <>10 AND TS.DESCRIPTION <> CONVERT(NVARCHAR(10),TS.DESCRIPTION,120)))");
                sb.Append(" order by TS.BoundTime desc");

                // my_odbc_find runs the query; the loop reads one row per pass and goes on while
                // this call and my_odbc_nextrows(1) return a value above zero.
                int found = db.my_odbc_find(sb.ToString());

                string status = "";

                int priority = 0;

                while (found > 0)
                {
                    SMSApplication.SmsManager.CSmsOutbox smsOutbox = new SMSApplication.SmsManager.CSmsOutbox();

                    db.my_odbc_result("ID", out smsOutbox.Id);
                    db.my_odbc_result("Content", out smsOutbox.content);
                    db.my_odbc_result("BoundTime", out smsOutbox.boundTime);
                    // Status comes back as text because of the CASE, and Enum.Parse accepts
                    // numeric text such as "1". An exception here or anywhere in the loop ends
                    // reading, and the objects added so far are still returned.
                    db.my_odbc_result("Status", out status);
                    smsOutbox.status = (SMSApplication.SmsManager.SmsStatus)Enum.Parse(typeof(SMSApplication.SmsManager.SmsStatus), status);
                    db.my_odbc_result("Priority", out priority);
                    // Priority is stored as the integer value of SmsClass and cast straight back.
                    smsOutbox.smsClass = (SMSApplication.SmsManager.SmsClass)priority;
                    db.my_odbc_result("ReportTime", out smsOutbox.reportTime);
                    db.my_odbc_result("PhoneNumber", out smsOutbox.receiver);
                    db.my_odbc_result("LinkmanID", out smsOutbox.linkmanId);
                    db.my_odbc_result("lastName", out smsOutbox.linkmanName);
                    db.my_odbc_result("OrderID", out smsOutbox.orderId);
                    db.my_odbc_result("OwnerID", out smsOutbox.ownerID);
                    db.my_odbc_result("Count", out smsOutbox.count);
                    sendHistory.Add(smsOutbox);
                    found = db.my_odbc_nextrows(1);
                }
            }
            catch (Exception e)
            {
                // The exception is logged and not rethrown, so callers cannot tell a failed read
                // from an empty one.
                CommonLogger.Logger.ERROR("SmsManager", "GetSmsOutbox".PadRight(30), e.Message, e.StackTrace);
            }
            finally
            {
                // db stays null if the constructor threw, so the disconnect runs only for a
                // connection that was actually created.
                if (db != null)
                {
                    db.my_odbc_disconnect();
                }
            }

            return sendHistory;
        }
        /// <summary>
        /// Runs the same query as GetRecentSmsOutbox plus Priority = (int)smsClass, so every row
        /// already has this class.
        /// </summary>
        public static List<SMSApplication.SmsManager.CSmsOutbox> GetRecentSmsOutboxByClass(SMSApplication.SmsManager.SmsClass smsClass)
        {
            List<SMSApplication.SmsManager.CSmsOutbox> sendHistory = new List<SMSApplication.SmsManager.CSmsOutbox>();
            //最早时间为现在往前推3月
            DateTime earlistTime = DateTime.Now.AddDays(1).AddMonths(-3);

            my_odbc db = null;
            try
            {

                db = new my_odbc(pmSys.Connectstring);

                StringBuilder sb = new StringBuilder();
                sb.Append("select TS.ID, TS.Content,TS.BoundTime,case when DATEDIFF(mi,getdate(),CAST(TS.description  AS DATETIME)) < 0 and TS.Status = '4' then 1 else TS.status end as Status, TS.Priority,TS.ReportTime,TS.PhoneNumber,TS.LinkmanID,TL.LastName,TS.OrderID,TS.OwnerID,TS.Count from T_SmsOutbox as TS left outer join T_Linkman as TL on TS.LinkmanID = TL.ID");
                sb.Append(" WHERE TS.IsDeleted <> '");
                sb.Append(1);
                sb.Append("' AND TS.Deleted <> '");
                sb.Append(1);
                sb.Append("' AND TS.Status <>'");
                sb.Append(0);
                sb.Append("' AND TS.Priority = '");
                // The enum's integer value is quoted like the other compared columns.
                sb.Append((int)smsClass);
                sb.Append("' AND TS.BoundTime >= CONVERT(datetime, '");
                sb.Append(earlistTime.ToString("yyyyMMdd"));
                sb.Append("', 112)");
                sb.Append(" AND (TS.DESCRIPTION ='' OR TS.DESCRIPTION IS NULL OR (LEN(TS.DESCRIPTION) <>10 AND TS.DESCRIPTION <> CONVERT(NVARCHAR(10),TS.DESCRIPTION,120)))");
                sb.Append(" order by TS.BoundTime desc");

                int found = db.my_odbc_find(sb.ToString());

                string status = "";

                while (found > 0)
                {
                    SMSApplication.SmsManager.CSmsOutbox smsOutbox = new SMSApplication.SmsManager.CSmsOutbox();

                    db.my_odbc_result("ID", out smsOutbox.Id);
                    db.my_odbc_result("Content", out smsOutbox.content);
                    db.my_odbc_result("BoundTime", out smsOutbox.boundTime);
                    db.my_odbc_result("Status", out status);
                    smsOutbox.status = (SMSApplication.SmsManager.SmsStatus)Enum.Parse(typeof(SMSApplication.SmsManager.SmsStatus), status);
                    // Priority is not read back here; the filter guarantees it equals smsClass.
                    smsOutbox.smsClass = smsClass;
                    db.my_odbc_result("ReportTime", out smsOutbox.reportTime);
                    db.my_odbc_result("PhoneNumber", out smsOutbox.receiver);
                    db.my_odbc_result("LinkmanID", out smsOutbox.linkmanId);
                    db.my_odbc_result("lastName", out smsOutbox.linkmanName);
                    db.my_odbc_result("OrderID", out smsOutbox.orderId);
                    db.my_odbc_result("OwnerID", out smsOutbox.ownerID);
                    db.my_odbc_result("Count", out smsOutbox.count);
                    sendHistory.Add(smsOutbox);
                    found = db.my_odbc_nextrows(1);
                }
            }
            catch (Exception e)
            {
                CommonLogger.Logger.ERROR("SmsManager", "GetSmsOutbox".PadRight(30), e.Message, e.StackTrace);
            }
            finally
            {
                if (db != null)
                {
                    // Disconnects on success and on failure alike.
                    db.my_odbc_disconnect();
                }
            }

            return sendHistory;
        }
    }
}
