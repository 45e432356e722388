/*
 * Stores and updates call records in two ODBC tables: T_BoundLog holds the call details, and
 * T_BoundInfo holds the linkman and read flag. Rows in both tables share the same ID value. Each
 * public method opens its own my_odbc connection from pmSys.Connectstring and fills column values
 * with my_odbc_set. It then inserts or updates, and disconnects in finally. Exceptions inside each
 * try block are caught and logged, so callers see false rather than an exception. Values placed in
 * hand-built WHERE clauses pass through EscapeSql first.
 */
using System;
using System.Web.Services;
using System.Windows.Forms;

using ElraTra.Common.UI;
using CommonLogger;
using ElraTra.NSuite.Common.Global;

namespace NSuite
{
    public static class BoundManager
    {
        #region 通话记录处理
        /// <summary>
        /// 根据消息ID查找，返回bool
        /// </summary>
        /// <param name="msgID"></param>
        /// <param name="dbID"></param>
        /// <returns></returns>
        public static bool FindLogInfoByMsgID(string msgID, out string dbID)
        {
            // Finds the non-deleted T_BoundLog row whose CallID equals msgID. dbID receives its ID
            // column only when my_odbc_find reports at least one row, and stays null otherwise.
            bool isSucceed = false;
            my_odbc db = null;
            dbID = null;
            try
            {
                db = new my_odbc(pmSys.Connectstring);
                string commandText = string.Format("SELECT ID FROM T_BoundLog WHERE CallID = '{0}' "+
                                                    " AND IsDeleted <> '1'  ", EscapeSql(msgID));
                int record = db.my_odbc_find(commandText);
                if (record > 0)
                    db.my_odbc_result("ID", out dbID);

                // A return inside try still runs the finally block, so the connection is closed on
                // the found and not-found paths alike.
                return record > 0;
            }
            catch (Exception ex)
            {
                Logger.ERROR("BoundManager", "AddBoundLog", ex.ToString().PadRight(30));
                isSucceed = false;
            }
            finally
            {
                if (db != null)
                    db.my_odbc_disconnect();
            }

            return isSucceed;
        }

        /// <summary>
        /// 增加通话记录
        /// </summary>
        /// <param name="myContactHistory">通话记录实体</param>
        /// <returns></returns>
        public static bool AddBoundLogInfo(ContactHistory myContactHistory)
        {
            // Inserts the T_BoundLog row first and then the T_BoundInfo row under the same id.
            // Null optional fields and an Unknow status are left unset. Returns true only when
            // both inserts complete without throwing.
            bool isSucceed = false;

            my_odbc db = new my_odbc(pmSys.Connectstring);
            try
            {
                db.my_odbc_set_new();
                db.my_odbc_set("ID", myContactHistory.id);
                if (myContactHistory.Caller != null)
                    db.my_odbc_set("ANI", myContactHistory.Caller);
                if (myContactHistory.Called != null)
                    db.my_odbc_set("DNIS", myContactHistory.Called);
                if (myContactHistory.status != BoundHistoryStatus.Unknow)                
                db.my_odbc_set("Status", (int)myContactHistory.status);
                if (myContactHistory.duration != null)
                    db.my_odbc_set("TimeSpan", myContactHistory.duration);
                if (myContactHistory.aTime != null)
                    db.my_odbc_set("AnswerTime", myContactHistory.aTime);
                if (myContactHistory.sTime != null)
                    db.my_odbc_set("StartTime", myContactHistory.sTime);
                if (myContactHistory.eTime != null)
                    db.my_odbc_set("EndTime", myContactHistory.eTime);
                if (myContactHistory.callingID != null)
                    db.my_odbc_set("CallID", myContactHistory.callingID);
                    // BoundType and SyncStat are written whatever the null checks above decide.
                    // Every insert and update in this class sets SyncStat to 0.
                    db.my_odbc_set("BoundType", (int)myContactHistory.CallType);
                    db.my_odbc_set("SyncStat", 0);
                    db.my_odbc_addnew("T_BoundLog");
                
                // my_odbc_set_new runs again before the second insert, so only the columns set
                // after it go to T_BoundInfo.
                db.my_odbc_set_new();
                db.my_odbc_set("ID", myContactHistory.id);
                if (!string.IsNullOrEmpty(myContactHistory.LinkManId))
                    db.my_odbc_set("LinkmanID", myContactHistory.LinkManId);
                // IsRead is stored inverted: a read record gets 0 and an unread one gets 1.
                db.my_odbc_set("IsRead", myContactHistory.isRead ? 0:1);
                db.my_odbc_set("SyncStat", 0);
                db.my_odbc_addnew("T_BoundInfo");
                    isSucceed = true;
            }
            catch (Exception ex)
            {
                Logger.ERROR("BoundManager", "AddBoundLog", ex.ToString().PadRight(30));
                isSucceed = false;
            }
            finally
            {
                if (db != null)
                    db.my_odbc_disconnect();
            }

            return isSucceed;
        }

        /// <summary>
        /// 根据callID 更新记录
        /// </summary>
        /// <param name="callID">消息ID</param>
        /// <param name="answerTime">接听时间</param>
        /// <param name="endTime">结束时间</param>
        /// <param name="timeSpan">通话时长</param>
        /// <param name="boundType">通话类型Caller、Called</param>
        /// <param name="status">通话状态：已接听、未接听或者未知状态</param>
        /// <returns></returns>
        public static bool UpdateBoundLog(string callID,
                             string answerTime,
                             string endTime,
                             string timeSpan,
                             EnumBoundType boundType,
                             BoundHistoryStatus status,
                             bool isRead)
        {
            // Rewrites both halves of a record, matching rows whose id column equals callID and
            // whose IsDeleted is 0. Unlike the insert, every field is written here, including null
            // strings and an Unknow status. Returns true whenever neither my_odbc_update throws;
            // the number of matched rows is not checked.
            bool isSucceed = false;

            my_odbc db = new my_odbc(pmSys.Connectstring);
           
            try
            {                
                db.my_odbc_set_new();
                db.my_odbc_set("AnswerTime", answerTime);
                db.my_odbc_set("EndTime", endTime);
                db.my_odbc_set("TimeSpan", timeSpan);
                db.my_odbc_set("Status", (int)status);
                db.my_odbc_set("BoundType", (int)boundType);
                db.my_odbc_set("SyncStat", 0);
                db.my_odbc_update("T_BoundLog", "id='" + EscapeSql(callID) + "' And IsDeleted = 0");
                // IsRead is a column of T_BoundInfo, the record's other half; same inverted encoding as the insert.
                db.my_odbc_set_new();
                db.my_odbc_set("IsRead", isRead ? 0:1);
                db.my_odbc_set("SyncStat", 0);
                db.my_odbc_update("T_BoundInfo", "id='" + EscapeSql(callID) + "' And IsDeleted = 0");
                isSucceed = true;
            }
            catch (Exception ex)
            {
                // WriteErrorLog swallows any failure of the logger itself, so this path still ends
                // in false.
                WriteErrorLog(ex, "UpdateBoundLog");
            }
            finally
            {
                if (db != null)
                    db.my_odbc_disconnect();
            }

            return isSucceed;
        }

        /// <summary>
        /// 修改T_BoundInfo表中，联系人
        /// </summary>
        /// <param name="linkManID"></param>
        /// <param name="callID"></param>
        /// <returns></returns>
        public static bool UpdateBoundInfoMan(string linkManID, string callID)
        {
            // Sets the linkman on the T_BoundInfo row with the given id and resets SyncStat to 0.
            // Like UpdateBoundLog, it reports success without checking how many rows matched.
            bool isSucceed = false;

            my_odbc db = new my_odbc(pmSys.Connectstring);
            try
            {
                db.my_odbc_set_new();
                db.my_odbc_set("LinkManID", linkManID);
                db.my_odbc_set("SyncStat", 0);
                db.my_odbc_update("T_BoundInfo", "id='" + EscapeSql(callID) + "' And IsDeleted = 0");
                isSucceed = true;
            }
            catch (Exception ex)
            {
                WriteErrorLog(ex, "UpdateBoundInfoMan");
            }
            finally
            {
                if (db != null)
                    db.my_odbc_disconnect();
            }

            return isSucceed;
        }

        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted SQL literal: it's becomes
        /// it''s. Null stays null.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// 日志写入方法
        /// </summary>
        /// <param name="error"></param>
        private static void WriteErrorLog(Exception error, string methodName)
        {
            try
            {
                // PadRight(30) only pads messages shorter than 30 characters; longer exception
                // text passes through unchanged.
                Logger.ERROR("BoundManager", methodName, error.ToString().PadRight(30));
            }
            catch
            { }
        }
        #endregion
    }
}
