/*
 * Static helpers that count, read and soft-delete rows for call logs, SMS inbox, tasks, contacts
 * and labels. Most methods open their own my_odbc connection on pmSys.Connectstring and build SQL
 * by string concatenation, with EscapeSql doubling quotes in string arguments. They walk result
 * sets by calling my_odbc_find and then my_odbc_nextrows(1) while the return stays positive, and
 * most disconnect in a finally block. Errors are logged through CommonLogger, so callers usually
 * get false, zero, an empty string or a partly filled collection; GetTagsByType has no handler and
 * lets exceptions reach the caller. Deletes never remove rows: they set IsDeleted=1 and
 * SyncStat=0, and most reads filter on IsDeleted. The group-delete methods use
 * DAOForSQLServerCE.Instance instead of my_odbc.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using ElraTra.NSuite.Common.Global;
using NSuite.LinkmanManage;
using System.Data;
using NSuite.ContactEdit;
using ElraTra.NSuite.Tools;
using SMSApplication.SmsManager;
using CommonLogger;


namespace NSuite
{
    //数据库查询
    public class DBQuery
    {
        //转义SQL字符串中的单引号
        private static string EscapeSql(string value)
        {
            // Doubles each single quote so a value can sit inside a quoted SQL literal. For
            // example, a'b becomes a''b, which the server reads back as a'b. Null stays null, and
            // when callers concatenate that null into SQL it becomes an empty string, so the
            // literal ends up as ''.
            return value == null ? null : value.Replace("'", "''");
        }

        #region get Count

        /// <summary>
        /// 查询未接数量
        /// </summary>
        /// <param name="iCount"></param>
        /// <returns></returns>
        public static bool QueryCountInNoAnswer(out int iCount)
        {
            // Uses the join overload rather than the plain one. The count therefore covers only
            // non-deleted BT_IN_NOANSWER log rows that have a matching T_BOUNDINFO row whose
            // isRead column is '1'.
            return QueryCountByBoundType(EnumBoundType.BT_IN_NOANSWER, true, out iCount);
        }

        /// <summary>
        /// 查询所有未接记录
        /// </summary>
        /// <param name="date"></param>
        /// <param name="count"></param>
        /// <returns></returns>
        public static bool QueryCountInNoAnswerByDate(DateTime date, out int count)
        {
            // The three date wrappers differ only in the call type they pass. Each returns false
            // with count 0 if the shared helper fails.
            return DoQueryCallCountByDate(date, EnumBoundType.BT_IN_NOANSWER, out count);
        }

        /// <summary>
        /// 查询所有接听记录
        /// </summary>
        /// <param name="date"></param>
        /// <param name="count"></param>
        /// <returns></returns>
        public static bool QueryCountInAnsweredByDate(DateTime date, out int count)
        {
            return DoQueryCallCountByDate(date, EnumBoundType.BT_IN_BOUND, out count);
        }

        /// <summary>
        /// 查询所有外拨记录
        /// </summary>
        /// <param name="date"></param>
        /// <param name="count"></param>
        /// <returns></returns>
        public static bool QueryCountOutBoundByeDate(DateTime date, out int count)
        {
            return DoQueryCallCountByDate(date, EnumBoundType.BT_OUT_BOUND, out count);
        }

        //查询通话记录
        private static bool DoQueryCallCountByDate(DateTime date, EnumBoundType boundType, out int count)
        {
            // bru becomes true only after the scalar query returns, so any exception leaves it
            // false and count at 0.
            bool bru = false;
            count = 0;
            my_odbc m = null;
            DateTime dt = date.Date;
            try
            {
                m = new my_odbc(pmSys.Connectstring);
                // The window is half-open. It starts at midnight of the given day and ends just
                // before midnight of the next, both written as yyyyMMdd and parsed with SQL Server
                // style 112. A row at 23:59 on day D counts for D; a row at 00:00 on D+1 counts
                // for D+1. BOUNDTYPE is compared with the enum's numeric value written as a quoted
                // string.
                string sql = string.Format("SELECT COUNT(*) FROM T_BOUNDLOG WHERE BOUNDTYPE = '{0}' " +
                    "AND StartTime >= CONVERT(datetime, '{1}', 112) and StartTime < CONVERT(datetime, '{2}', 112) " +
                    "And IsDeleted = 0", (int)boundType, date.ToString("yyyyMMdd"), date.AddDays(1).ToString("yyyyMMdd"));
                // my_odbc_Scalar returns the single COUNT(*) value as an int.
                count = m.my_odbc_Scalar(sql);
                bru = true;
            }
            catch (Exception ex)
            {
                CommonLogger.Logger.ERROR("DBQuery", "DoQueryCallCountByDate", ex.ToString(), null);
            }
            finally
            {
                // The null check matters because the my_odbc constructor runs inside try. If it
                // throws, m stays null and there is no connection to close.
                if (m != null) m.my_odbc_disconnect();
            }
            return bru;
        }

        /// <summary>
        /// 按通话类型查询
        /// </summary>
        /// <param name="boundType"></param>
        /// <param name="iCount"></param>
        /// <returns></returns>
        public static bool QueryCountByBoundType(EnumBoundType boundType, out int iCount)
        {
            bool bru = false;
            iCount = 0;
            my_odbc m = null;
            try
            {
                m = new my_odbc(pmSys.Connectstring);
                // Every branch below appends to this base filter, so soft-deleted log rows are
                // never counted.
                string sql = "SELECT COUNT(*) FROM T_BOUNDLOG WHERE IsDeleted = 0";
                string sqlAddition = string.Empty;
                // Each known call type adds one BOUNDTYPE literal. For BT_FORWARD the final text
                // ends with "IsDeleted = 0 AND BOUNDTYPE = '3'".
                switch (boundType)
                {
                    case EnumBoundType.BT_IN_BOUND:
                        sqlAddition = " AND BOUNDTYPE = '0' ";
                        break;
                    case EnumBoundType.BT_IN_NOANSWER:
                        sqlAddition = " AND BOUNDTYPE = '1'";
                        break;
                    case EnumBoundType.BT_OUT_BOUND:
                        sqlAddition = " AND BOUNDTYPE = '2'";
                        break;
                    case EnumBoundType.BT_FORWARD:
                        sqlAddition = " AND BOUNDTYPE = '3'";
                        break;
                    // BT_OUT_NOANSWER and any unlisted value add no filter. The result is then the
                    // total of all non-deleted log rows, whatever their type.
                    case EnumBoundType.BT_OUT_NOANSWER:
                        break;
                    default:
                        break;
                }
                sql += sqlAddition;
                iCount = m.my_odbc_Scalar(sql);
                bru = true;
            }
            catch (Exception ex)
            {
                CommonLogger.Logger.ERROR("DBQuery", "QueryCountByBoundType", ex.ToString(), null);
            }
            finally
            {
                if (m != null) m.my_odbc_disconnect();
            }
            return bru;
        }

        /// <summary>
        /// 按类型与已读/未读查询数量
        /// </summary>
        /// <param name="boundType"></param>
        /// <param name="isNoRead"></param>
        /// <param name="iCount"></param>
        /// <returns></returns>
        public static bool QueryCountByBoundType(EnumBoundType boundType, bool isNoRead, out int iCount)
        {
            bool bru = false;
            iCount = 0;
            my_odbc m = null;
            try
            {
                m = new my_odbc(pmSys.Connectstring);
                // The inner join by ID drops log rows that have no T_BOUNDINFO row. isRead is
                // unqualified, so it resolves to whichever joined table has that column.
                string sql = "SELECT COUNT(*) FROM T_BOUNDLOG AS TBL, T_BOUNDINFO AS TBI WHERE TBL.ID = TBI.ID AND TBL.IsDeleted = 0 AND isRead = '1'";
                string sqlAddition = string.Empty;
                // Same type-to-literal mapping as the two-argument overload. The BOUNDTYPE
                // appended here is also unqualified.
                switch (boundType)
                {
                    case EnumBoundType.BT_IN_BOUND:
                        sqlAddition = " AND BOUNDTYPE = '0' ";
                        break;
                    case EnumBoundType.BT_IN_NOANSWER:
                        sqlAddition = " AND BOUNDTYPE = '1'";
                        break;
                    case EnumBoundType.BT_OUT_BOUND:
                        sqlAddition = " AND BOUNDTYPE = '2'";
                        break;
                    case EnumBoundType.BT_FORWARD:
                        sqlAddition = " AND BOUNDTYPE = '3'";
                        break;
                    // No type filter here, so every type is counted under the isRead condition.
                    case EnumBoundType.BT_OUT_NOANSWER:
                        break;
                    default:
                        break;
                }
                sql += sqlAddition;
                iCount = m.my_odbc_Scalar(sql);
                bru = true;
            }
            catch (Exception ex)
            {
                CommonLogger.Logger.ERROR("DBQuery", "QueryCountByBoundType", ex.ToString(), null);
            }
            finally
            {
                if (m != null) m.my_odbc_disconnect();
            }
            return bru;
        }

        //查询短信数量
        public static bool QueryCountSMSNoRead(out int iCount)
        {
            // Counts the non-deleted inbox rows whose STATUS is '0'.
            return QueryCountByReadType(SmsIsRead.UnRead, out iCount);
        }

        public static bool QueryCountByReadType(SmsIsRead smsReadType, out int iCount)
        {
            bool bRet = false;
            iCount = 0;
            my_odbc m = null;
            try
            {
                m = new my_odbc(pmSys.Connectstring);
                string sql = "SELECT COUNT(*) FROM T_SMSINBOX WHERE IsDeleted = 0";
                string sqlAddition = string.Empty;
                // Read maps to STATUS '1'. UnRead and any other value fall through to STATUS '0',
                // so an unexpected enum value counts unread messages.
                switch (smsReadType)
                {
                    case SmsIsRead.Read:
                        sqlAddition = " AND STATUS = '1'";
                        break;
                    case SmsIsRead.UnRead:
                    default:
                        sqlAddition = " AND STATUS = '0'";
                        break;
                }
                sql += sqlAddition;
                iCount = m.my_odbc_Scalar(sql);
                bRet = true;
            }
            catch (Exception ex)
            {
                CommonLogger.Logger.ERROR("DBQuery", "QueryCountByReadType", ex.ToString(), null);
            }
            finally
            {
                if (m != null) m.my_odbc_disconnect();
            }
            return bRet;
        }

        //查询任务数
        public static bool QueryCountTaskNoProcess(out int iCount)
        {
            // Counts the non-deleted T_ASSIGNMENT rows whose STATUS is '1'.
            return QueryCountByStatus(TaskStatus.Undone, out iCount);
        }

        /// <summary>
        /// 通过task类型查询任务数
        /// </summary>
        /// <param name="status"></param>
        /// <param name="iCount"></param>
        /// <returns></returns>
        public static bool QueryCountByStatus(TaskStatus status, out int iCount)
        {
            bool bRet = false;
            iCount = 0;
            my_odbc m = null;
            try
            {
                m = new my_odbc(pmSys.Connectstring);
                string sql = "SELECT COUNT(*) FROM T_ASSIGNMENT WHERE IsDeleted = 0";
                string sqlAddition = string.Empty;
                // The literals here run the opposite way from the SMS mapping. Done maps to STATUS
                // '0', and Undone or any other value maps to STATUS '1'.
                switch (status)
                {
                    case TaskStatus.Done:
                        sqlAddition = " AND STATUS = '0'";
                        break;
                    case TaskStatus.Undone:
                    default:
                        sqlAddition = " AND STATUS = '1'";
                        break;
                }
                sql += sqlAddition;
                iCount = m.my_odbc_Scalar(sql);
                bRet = true;
            }
            catch (Exception ex)
            {
                CommonLogger.Logger.ERROR("DBQuery", "QueryCountByStatus", ex.ToString(), null);
            }
            finally
            {
                if (m != null) m.my_odbc_disconnect();
            }
            return bRet;
        }

        /// <summary>
        /// Gathers three badge counts in a fixed order: missed calls, then unread SMS, then undone
        /// tasks. Each count opens and closes its own connection.
        /// </summary>
        public static bool QueryCountNoProcessItems(out int iCountNoAnswer, out int iCountNoRead, out int iCountNoProcess)
        {
            bool bRet = false;
            // All three outs start at 0, so any count not reached because of an earlier failure
            // stays 0.
            iCountNoProcess = iCountNoRead = iCountNoAnswer = 0;
            try
            {
                bRet = QueryCountInNoAnswer(out iCountNoAnswer);
                // Stops at the first failed count and returns false. The outs that were already
                // filled keep their values.
                if (!bRet) return bRet;
                bRet = QueryCountSMSNoRead(out iCountNoRead);
                if (!bRet) return bRet;
                // The overall result is whatever the task count returns once the first two have
                // succeeded.
                bRet = QueryCountTaskNoProcess(out iCountNoProcess);
            }
            catch (Exception ex)
            {
                CommonLogger.Logger.ERROR("DBQuery", "QueryCountNoProcessItems", ex.ToString(), null);
            }
            return bRet;
        }
        #endregion


        // <summary>
        /// 根据联系人ID查找联系人历史记录
        /// </summary>
        /// <param name="Id"></param>
        /// <returns></returns>
        public static Hashtable GetHistoryFromId(string Id)
        {
            // type and status are reused across rows as temporaries for the two columns that need
            // conversion.
            int type;
            string status = string.Empty;
            Hashtable result = new Hashtable();
            int index = 0;
            // The connection is created outside try, so a constructor failure goes straight to the
            // caller instead of being logged. In that case the finally block never runs.
            my_odbc m = new my_odbc(pmSys.Connectstring);
            try
            {
                // The WHERE clause on TBI.LinkmanID turns the first left join into an effective
                // inner match, so only logs linked to this contact return. A log with several
                // non-deleted notes appears once per note. Rows are ordered newest first.
                string strSql = "Select TBL.ID, TBI.LinkManID, TL.LastName, TBL.ANI, TBL.DNIS, TBL.StartTime, TBL.EndTime, TBL.AnswerTime, TBL.status, TBL.TimeSpan, TBL.BoundType, TN.Content  From T_BoundLog AS TBL Left Join T_BoundInfo AS TBI On (TBL.ID = TBI.ID AND TBI.IsDeleted = 0) Left Join T_LinkMan AS TL on (TBI.LinkmanID = TL.ID And TL.IsDeleted = 0)  Left Join T_Notes AS TN On  (TBL.ID = TN.RelatedID And TN.IsDeleted = 0) Where TBI.LinkmanID='" + EscapeSql(Id) + "' And TBL.IsDeleted = 0 Order By TBL.StartTime DESC";
                int i = m.my_odbc_find(strSql);
                while (i > 0)
                {
                    ContactHistory CHistory = new ContactHistory();
                    m.my_odbc_result("ID", out CHistory.id);
                    m.my_odbc_result("LinkManID", out CHistory.LinkManId);
                    m.my_odbc_result("LastName", out CHistory.LinkManName);
                    m.my_odbc_result("ANI", out CHistory.Caller);
                    m.my_odbc_result("DNIS", out CHistory.Called);
                    m.my_odbc_result("StartTime", out CHistory.sTime);
                    m.my_odbc_result("EndTime", out CHistory.eTime);
                    m.my_odbc_result("AnswerTime", out CHistory.aTime);
                    m.my_odbc_result("status", out status);
                    // The status text must parse as a BoundHistoryStatus name or number. If it
                    // doesn't, Enum.Parse throws, the loop ends in the catch, and the rows added
                    // so far are still returned.
                    CHistory.status = (BoundHistoryStatus)Enum.Parse(typeof(BoundHistoryStatus), status);
                    m.my_odbc_result("TimeSpan", out CHistory.duration);
                    m.my_odbc_result("BoundType", out type);
                    // The BoundType column is read as an int and cast directly, with no range
                    // check.
                    CHistory.CallType = (EnumBoundType)type;
                    m.my_odbc_result("Content", out CHistory.Description);
                    // Keys are boxed ints 0, 1, 2, … in query order, so callers can index the
                    // table like a list.
                    result.Add(index, CHistory);
                    index++;
                    // Advances one row. A non-positive return ends the loop.
                    i = m.my_odbc_nextrows(1);
                }
            }
            catch (Exception ex)
            {
                CommonLogger.Logger.ERROR("DBQuery", "GetHistoryFromId", ex.ToString(), null);
            }
            finally
            {
                m.my_odbc_disconnect();
            }
            return result;
        }

        /// <summary>
        /// 根据联系人ID,联系电话获取该联系人的历史记录
        /// </summary>
        /// <param name="id"></param>
        /// <param name="phone"></param>
        /// <returns></returns>
        public static List<ContactHistory> GetHistoryByContactIDorPhoneNumber(string id, string phone)
        {
            // An empty list is returned when nothing matches or when the query fails.
            List<ContactHistory> ConTactList = new List<ContactHistory>();
            my_odbc m = null;
            try
            {
                m = new my_odbc(pmSys.Connectstring);

                string strSql;
                int i;
                ContactHistory CHistory;

                int type;
                // A non-empty id wins, and phone is ignored. Only when id is null or empty is the
                // phone number searched.
                if (!string.IsNullOrEmpty(id))
                {
                    // This lookup joins only T_BoundInfo and T_Notes. The status, LinkManId and
                    // LinkManName fields of each ContactHistory keep their defaults.
                    strSql = "Select TBL.ID, TBL.ANI, TBL.DNIS, TBL.StartTime, TBL.EndTime, TBL.AnswerTime, TBL.TimeSpan, TBL.BoundType, TN.Content  From T_BoundLog AS TBL Left Join T_BoundInfo AS TBI On  (TBL.ID = TBI.ID And TBI.IsDeleted = 0) Left Join T_Notes AS TN On  (TBL.ID = TN.RelatedID And TN.IsDeleted = 0) Where TBI.LinkmanID='" + EscapeSql(id) + "' And TBL.IsDeleted = 0 Order By TBL.StartTime DESC";
                    i = m.my_odbc_find(strSql);
                    while (i > 0)
                    {
                        CHistory = new ContactHistory();
                        m.my_odbc_result("ID", out CHistory.id);
                        m.my_odbc_result("ANI", out CHistory.Caller);
                        m.my_odbc_result("DNIS", out CHistory.Called);
                        m.my_odbc_result("StartTime", out CHistory.sTime);
                        m.my_odbc_result("AnswerTime", out CHistory.aTime);
                        m.my_odbc_result("EndTime", out CHistory.eTime);
                        m.my_odbc_result("TimeSpan", out CHistory.duration);
                        m.my_odbc_result("BoundType", out type);
                        CHistory.CallType = (EnumBoundType)type;
                        m.my_odbc_result("Content", out CHistory.Description);
                        ConTactList.Add(CHistory);
                        i = m.my_odbc_nextrows(1);
                    }
                }
                else
                {
                    // Matches the number against either the calling (ANI) or the called (DNIS)
                    // column. A null phone becomes '' in both literals.
                    strSql = "Select TBL.ID, TBL.ANI, TBL.DNIS, TBL.StartTime, TBL.EndTime, TBL.AnswerTime, TBL.TimeSpan, TBL.BoundType, TN.Content  From T_BoundLog AS TBL Left Join T_Notes AS TN On  (TBL.ID = TN.RelatedID And TN.IsDeleted = 0) Where (ANI='" + EscapeSql(phone) + "'or  DNIS='" + EscapeSql(phone) + "') And TBL.IsDeleted = 0 Order By TBL.StartTime DESC";
                    i = m.my_odbc_find(strSql);
                    while (i > 0)
                    {
                        CHistory = new ContactHistory();
                        m.my_odbc_result("ID", out CHistory.id);
                        m.my_odbc_result("ANI", out CHistory.Caller);
                        m.my_odbc_result("DNIS", out CHistory.Called);
                        m.my_odbc_result("StartTime", out CHistory.sTime);
                        m.my_odbc_result("AnswerTime", out CHistory.aTime);
                        m.my_odbc_result("EndTime", out CHistory.eTime);
                        m.my_odbc_result("TimeSpan", out CHistory.duration);
                        m.my_odbc_result("BoundType", out type);
                        m.my_odbc_result("Content", out CHistory.Description);
                        // In this branch CallType is set after Description. The two assignments
                        // are independent, so the order has no effect.
                        CHistory.CallType = (EnumBoundType)type;
                        ConTactList.Add(CHistory);
                        i = m.my_odbc_nextrows(1);
                    }
                }
            }
            catch (Exception ex)
            {
                CommonLogger.Logger.ERROR("DBQuery", "GetHistoryByContactIDorPhoneNumber", ex.ToString(), null);
            }
            finally
            {
                if (m != null) m.my_odbc_disconnect();
            }
            return ConTactList;
        }

        #region 根据ID查找联系人历史记录

        // <summary>
        /// 根据联系人ID查找联系人历史记录
        /// </summary>
        /// <param name="Id"></param>
        /// <returns></returns>
        public static List<ContactHistory> GetHistoryFromId(string Id, string phone, EnumBoundType CallType, bool isNew)
        {
            int type;
            string status = string.Empty;
            List<ContactHistory> result = new List<ContactHistory>();
            // The contact ID takes priority; the phone branch runs only when Id is null or empty.
            // Both branches build the same column list, so the same fields are filled either way.
            if (!string.IsNullOrEmpty(Id))
            {
                my_odbc m = new my_odbc(pmSys.Connectstring);
                try
                {
                    // LinkmanID and the later BoundType and StartTime are unqualified. They
                    // resolve to the only joined table that has each column.
                    string strSql = "Select TBL.ID, TBL.ANI, TBL.DNIS, TBL.StartTime, TBL.EndTime, TBL.AnswerTime, TBL.TimeSpan, TBL.Status,  TBI.LinkManID, TL.LastName, TBL.BoundType, TN.Content From T_BoundLog AS TBL Left Join T_BoundInfo AS TBI On (TBL.ID = TBI.ID       AND TBI.IsDeleted = 0)  Left Join T_LinkMan   AS TL  On (TBI.LinkManID = TL.ID AND TL.IsDeleted = 0)   Left Join T_Notes     AS TN  On (TBL.ID =TN.RelatedID  AND TN.IsDeleted = 0)  Where LinkmanID='" + EscapeSql(Id) + "' And TBL.IsDeleted = 0";
                    // The four listed call types append "and BoundType='n'", where n is the enum's
                    // numeric value. BT_OUT_NOANSWER and anything else leave the query unfiltered
                    // by type.
                    switch (CallType)
                    {
                        case EnumBoundType.BT_FORWARD:
                            strSql = strSql + " and BoundType='" + ((int)CallType).ToString() + "'";
                            break;

                        case EnumBoundType.BT_IN_BOUND:
                            strSql = strSql + " and BoundType='" + ((int)CallType).ToString() + "'";
                            break;

                        case EnumBoundType.BT_IN_NOANSWER:
                            strSql = strSql + " and BoundType='" + ((int)CallType).ToString() + "'";
                            break;

                        case EnumBoundType.BT_OUT_BOUND:
                            strSql = strSql + " and BoundType='" + ((int)CallType).ToString() + "'";
                            break;

                        case EnumBoundType.BT_OUT_NOANSWER:
                            break;

                        default:
                            break;
                    }
                    // The ordering is appended after the optional type filter so it stays the last
                    // clause of the statement.
                    strSql += " order by StartTime DESC";
                    int i = m.my_odbc_find(strSql);

                    while (i > 0)
                    {
                        ContactHistory CHistory = new ContactHistory();
                        m.my_odbc_result("ID", out CHistory.id);
                        m.my_odbc_result("ANI", out CHistory.Caller);
                        m.my_odbc_result("DNIS", out CHistory.Called);
                        m.my_odbc_result("StartTime", out CHistory.sTime);
                        m.my_odbc_result("EndTime", out CHistory.eTime);
                        m.my_odbc_result("AnswerTime", out CHistory.aTime);
                        m.my_odbc_result("TimeSpan", out CHistory.duration);

                        m.my_odbc_result("status", out status);
                        // A status that doesn't parse throws here. The catch logs it and the list
                        // keeps only the rows read before that point.
                        CHistory.status = (BoundHistoryStatus)Enum.Parse(typeof(BoundHistoryStatus), status);
                        m.my_odbc_result("LinkManID", out CHistory.LinkManId);
                        m.my_odbc_result("LastName", out CHistory.LinkManName);
                        m.my_odbc_result("BoundType", out type);
                        CHistory.CallType = (EnumBoundType)type;
                        m.my_odbc_result("Content", out CHistory.Description);
                        result.Add(CHistory);
                        i = m.my_odbc_nextrows(1);
                    }
                }
                catch (Exception ex)
                {
                    CommonLogger.Logger.ERROR("DBQuery", "GetHistoryFromId", ex.ToString(), null);
                }
                finally
                {
                    m.my_odbc_disconnect();
                }
            }
            else
            {
                string strSql = "Select TBL.ID, TBL.ANI, TBL.DNIS, TBL.StartTime, TBL.EndTime, TBL.AnswerTime, TBL.TimeSpan, TBL.Status,  TBI.LinkManID, TL.LastName, TBL.BoundType, TN.Content From T_BoundLog AS TBL Left Join T_BoundInfo AS TBI On (TBL.ID = TBI.ID       AND TBI.IsDeleted = 0)  Left Join T_LinkMan   AS TL  On (TBI.LinkManID = TL.ID AND TL.IsDeleted = 0)   Left Join T_Notes     AS TN  On (TBL.ID =TN.RelatedID  AND TN.IsDeleted = 0)  Where (TBL.ANI = '" + EscapeSql(phone) + "'Or  TBL.DNIS = '" + EscapeSql(phone) + "') And TBL.IsDeleted = 0";
                switch (CallType)
                {
                    case EnumBoundType.BT_FORWARD:
                        strSql = strSql + " and BoundType='" + ((int)CallType).ToString() + "'";
                        break;

                    case EnumBoundType.BT_IN_BOUND:
                        strSql = strSql + " and BoundType='" + ((int)CallType).ToString() + "'";
                        break;

                    case EnumBoundType.BT_IN_NOANSWER:
                        strSql = strSql + " and BoundType='" + ((int)CallType).ToString() + "'";
                        break;

                    case EnumBoundType.BT_OUT_BOUND:
                        strSql = strSql + " and BoundType='" + ((int)CallType).ToString() + "'";
                        break;

                    case EnumBoundType.BT_OUT_NOANSWER:
                        break;

                    default:
                        break;
                }
                strSql += " order by StartTime DESC";
                // The phone branch uses its own connection, m2, created and closed within the
                // branch.
                my_odbc m2 = new my_odbc(pmSys.Connectstring);
                try
                {
                    int i = m2.my_odbc_find(strSql);
                    while (i > 0)
                    {
                        ContactHistory CHistory = new ContactHistory();
                        m2.my_odbc_result("ID", out CHistory.id);
                        m2.my_odbc_result("ANI", out CHistory.Caller);
                        m2.my_odbc_result("DNIS", out CHistory.Called);
                        m2.my_odbc_result("StartTime", out CHistory.sTime);
                        m2.my_odbc_result("EndTime", out CHistory.eTime);
                        m2.my_odbc_result("AnswerTime", out CHistory.aTime);
                        m2.my_odbc_result("TimeSpan", out CHistory.duration);

                        m2.my_odbc_result("status", out status);
                        CHistory.status = (BoundHistoryStatus)Enum.Parse(typeof(BoundHistoryStatus), status);
                        m2.my_odbc_result("LinkManID", out CHistory.LinkManId);
                        m2.my_odbc_result("LastName", out CHistory.LinkManName);
                        m2.my_odbc_result("BoundType", out type);
                        CHistory.CallType = (EnumBoundType)type;
                        m2.my_odbc_result("Content", out CHistory.Description);
                        result.Add(CHistory);
                        i = m2.my_odbc_nextrows(1);
                    }
                }
                catch (Exception ex)
                {
                    CommonLogger.Logger.ERROR("DBQuery", "GetHistoryFromId", ex.ToString(), null);
                }
                finally
                {
                    m2.my_odbc_disconnect();
                }
            }
            return result;
        }

        #endregion

        #region GetLinkManInfo
        /// <summary>
        /// 通过LinkmanID获得联系人
        /// </summary>
        /// <param name="LinkmanID"></param>
        /// <returns></returns>
        static public LinkMan GetLinkManInfo(string LinkmanID)
        {
            LinkMan CLinkManInfo;
            CLinkManInfo = new LinkMan();

            // The connection is opened outside try, so a connection failure throws to the caller.
            my_odbc m = new my_odbc(pmSys.Connectstring);
            try
            {
                // The three left joins can return several rows per contact. Only the first row,
                // ordered by CreateTime, is read below.
                int i = m.my_odbc_find("select * from T_Linkman left join T_Phone on  " +
                    "(T_Linkman.ID = T_Phone.ID and T_Phone.IsDeleted = 0) " +
                    "left join  T_Address on (T_Linkman.ID = T_Address.ID " +
                    "and T_Address.IsDeleted = 0) left join T_Internet on (T_Linkman.ID = T_Internet.ID " +
                    "and T_Internet.IsDeleted = 0) where T_Linkman.ID='" + EscapeSql(LinkmanID) + "' and T_Linkman.IsDeleted = 0 " +
                    "order by CreateTime");

                // When no live contact matches, the returned LinkMan keeps its defaults apart from
                // Id.
                if (i > 0)
                {
                    // FirstName is stored in surName and LastName in name, exactly as mapped here.
                    m.my_odbc_result("FirstName", out CLinkManInfo.surName);
                    m.my_odbc_result("LastName", out CLinkManInfo.name);

                    m.my_odbc_result("Unit", out CLinkManInfo.Company);
                    m.my_odbc_result("Department", out CLinkManInfo.Department);
                    m.my_odbc_result("Principalship", out CLinkManInfo.Duty);

                    m.my_odbc_result("CreateTime", out CLinkManInfo.CreatTime);
                    m.my_odbc_result("LastModifyTime", out CLinkManInfo.ModifyTime);
                    m.my_odbc_result("Alias", out CLinkManInfo.Description);

                    m.my_odbc_result("PYM", out CLinkManInfo.PYM);
                    m.my_odbc_result("FullPYM", out CLinkManInfo.Full_PYM);

                    // Phone0 to Phone10 fill eleven fixed phone slots in this order. Address1 to
                    // Address3 and EMail1 to EMail3 follow the same positional pattern.
                    m.my_odbc_result("Phone0", out CLinkManInfo.Phone.p_Assistant);
                    m.my_odbc_result("Phone1", out CLinkManInfo.Phone.p_Business);
                    m.my_odbc_result("Phone2", out CLinkManInfo.Phone.f_Business_Fax);
                    m.my_odbc_result("Phone3", out CLinkManInfo.Phone.p_Business_Secd);
                    m.my_odbc_result("Phone4", out CLinkManInfo.Phone.p_CarPhone);
                    m.my_odbc_result("Phone5", out CLinkManInfo.Phone.p_CompanyPhone);
                    m.my_odbc_result("Phone6", out CLinkManInfo.Phone.f_OtherFax);
                    m.my_odbc_result("Phone7", out CLinkManInfo.Phone.p_OtherPhone);
                    m.my_odbc_result("Phone8", out CLinkManInfo.Phone.p_Residential);
                    m.my_odbc_result("Phone9", out CLinkManInfo.Phone.f_Residential_Fax);
                    m.my_odbc_result("Phone10", out CLinkManInfo.Phone.p_Residential_Secd);

                    m.my_odbc_result("Address1", out CLinkManInfo.Address.CompanyAddress);
                    m.my_odbc_result("Address2", out CLinkManInfo.Address.HomeAddress);
                    m.my_odbc_result("Address3", out CLinkManInfo.Address.OtherAddress);

                    m.my_odbc_result("EMail1", out CLinkManInfo.Email.Email_First);
                    m.my_odbc_result("EMail1Alias", out CLinkManInfo.Email.EmailAppear_First);
                    m.my_odbc_result("EMail2", out CLinkManInfo.Email.Email_Second);
                    m.my_odbc_result("EMail2Alias", out CLinkManInfo.Email.EmailAppear_Second);
                    m.my_odbc_result("EMail3", out CLinkManInfo.Email.Email_Third);
                    m.my_odbc_result("EMail3Alias", out CLinkManInfo.Email.EmailAppear_Third);

                    m.my_odbc_result("WWW", out CLinkManInfo.Email.NetworkAddress);
                    m.my_odbc_result("IM", out CLinkManInfo.Email.IMAddress);
                    // The ImageByte column is read straight into the image field.
                    m.my_odbc_result("ImageByte", out CLinkManInfo.image);
                }
            }
            catch (Exception ex)
            {
                CommonLogger.Logger.ERROR("DBQuery", "GetLinkManInfo", ex.ToString(), null);
            }
            finally
            {
                m.my_odbc_disconnect();
            }
            // Id is always set to the argument, even when the lookup found nothing or failed, so
            // callers can't use Id to tell whether the contact exists.
            CLinkManInfo.Id = LinkmanID;
            return CLinkManInfo;
        }
        #endregion

        /// <summary>
        /// 根据ID删除联系人信息
        /// </summary>
        /// <param name="Id"></param>
        static public void DelteLinmanById(string Id)
        {
            //删除联系人对应的Phone，Address，Internet
            int i = 0;
            // The six updates are collected first and handed to my_odbc_commit as one list.
            ArrayList arrSql = new ArrayList();
            my_odbc m = new my_odbc(pmSys.Connectstring);
            try
            {
                CommonLogger.Logger.INFO("DBQuery", "DelteLinmanById", "ID=" + Id, "删除联系人");
                // Each dependent table is marked deleted before T_Linkman itself. SyncStat=0 is
                // written together with IsDeleted=1 on every table.
                arrSql.Add("update T_LabelLinkmanRelation set IsDeleted=1,SyncStat=0 WHERE RelatedID='" + EscapeSql(Id) + "'");               
                arrSql.Add("update T_Notes set IsDeleted=1,SyncStat=0 WHERE RelatedID='" + EscapeSql(Id) + "'");
                arrSql.Add("update T_Phone set IsDeleted=1,SyncStat=0 WHERE ID='" + EscapeSql(Id) + "'");
                arrSql.Add("update T_Address set IsDeleted=1,SyncStat=0 WHERE ID='" + EscapeSql(Id) + "'");
                arrSql.Add("update T_Internet set IsDeleted=1,SyncStat=0 WHERE ID='" + EscapeSql(Id) + "'");
                arrSql.Add("update T_Linkman set IsDeleted=1,SyncStat=0 WHERE ID='" + EscapeSql(Id) + "'");
                // If an exception occurs before or during this call, it is logged with the ID and
                // the method returns normally.
                m.my_odbc_commit(arrSql);
            }
            catch (Exception ex)
            {
                CommonLogger.Logger.ERROR("DBQuery", "DelteLinmanById".PadRight(30), ex.ToString(), Id);
            }
            finally
            {
                m.my_odbc_disconnect();
            }

        }

        /// <summary>
        /// 根据ID删除联系人信息(多笔)
        /// </summary>
        /// <param name="Id"></param>
        static public void DelteLinmanById(Hashtable List)
        {
            //删除联系人对应的Phone，Address，Internet
            int i = 0;
            ArrayList arrSql = new ArrayList();
            my_odbc m = new my_odbc(pmSys.Connectstring);
            try
            {
                // Every entry's Value must be a ContactPerson. Any other type throws
                // InvalidCastException, and because the commit comes after the loop, nothing in
                // the batch is sent.
                foreach (DictionaryEntry ss in List)
                {
                    // The Hashtable keys are not used; only the values supply contact IDs.
                    ContactPerson cp = (ContactPerson)ss.Value;
                    CommonLogger.Logger.INFO("DBQuery", "DelteLinmanById", "ID=" + cp.Id, "删除联系人");
                    arrSql.Add("update T_LabelLinkmanRelation set IsDeleted=1,SyncStat=0 WHERE RelatedID='" + EscapeSql(cp.Id) + "'");
                    arrSql.Add("update T_Notes set IsDeleted=1,SyncStat=0 WHERE RelatedID='" + EscapeSql(cp.Id) + "'");
                    arrSql.Add("update T_Phone set IsDeleted=1,SyncStat=0 WHERE ID='" + EscapeSql(cp.Id) + "'");
                    arrSql.Add("update T_Address set IsDeleted=1,SyncStat=0 WHERE ID='" + EscapeSql(cp.Id) + "'");
                    arrSql.Add("update T_Internet set IsDeleted=1,SyncStat=0 WHERE ID='" + EscapeSql(cp.Id) + "'");
                    arrSql.Add("update T_Linkman set IsDeleted=1,SyncStat=0 WHERE ID='" + EscapeSql(cp.Id) + "'");
                    CommonLogger.Logger.InfoLog("DBQuery", "DelteLinmanById(Hashtable List)", "Id=" + cp.Id, "删除联系人");
                }
                // All contacts' statements go to a single my_odbc_commit call, six per contact in
                // the same table order as the single-ID overload.
                m.my_odbc_commit(arrSql);
            }
            catch (Exception ex)
            {
                CommonLogger.Logger.ERROR("DBQuery", "DelteLinmanById".PadRight(30), ex.ToString(), "");
            }
            finally
            {
                m.my_odbc_disconnect();
            }

        }

        #region 标签
        /// <summary>
        /// 删除标签
        /// </summary>
        /// <param name="gid"></param>
        static public void DeleteTag(string gid)
        {
            my_odbc m = new my_odbc(pmSys.Connectstring);
            ArrayList sqlList = new ArrayList();
            try
            {
                CommonLogger.Logger.INFO("DBQuery", "DeleteTag", "ID=" + gid, "删除标签");
                // The label's relation rows are marked deleted before the label row, both with
                // SyncStat=0.
                sqlList.Add("update T_LabelLinkmanRelation set IsDeleted=1,SyncStat=0 where LabelID='" + EscapeSql(gid) + "' ");
                sqlList.Add("update T_Label set IsDeleted=1,SyncStat=0 where id='" + EscapeSql(gid) + "'");
                // Both updates go to one my_odbc_commit call.
                m.my_odbc_commit(sqlList);
            }
            catch (Exception ex)
            {
                CommonLogger.Logger.ERROR("DBQuery", "DeleteTag".PadRight(30), ex.ToString(), gid);
            }
            finally
            {
                m.my_odbc_disconnect();
            }
        }
        //根据LabelId 删除T_LabelLinkManRelation表内的信息（标注为IsDeleted=1）
        static public void DeleteTagRelation(string id, string gid)
        {
            my_odbc m = new my_odbc(pmSys.Connectstring);
            try
            {
                CommonLogger.Logger.INFO("DBQuery", "DeleteTagRelation", "LabelId=" + gid + " ;RelatedId=" + id, "删除标签关系");
                // Soft-deletes only the pair that matches both the label ID and the related record
                // ID. The contact and the label themselves stay untouched.
                m.my_odbc_do("update T_LabelLinkmanRelation set IsDeleted=1,SyncStat=0 where LabelId='" + EscapeSql(gid) + "'" + "and RelatedId='" + EscapeSql(id) + "'");
            }
            catch (Exception ex)
            {
                CommonLogger.Logger.ERROR("DBQuery", "DeleteTagRelation".PadRight(30), ex.ToString(), "删除标签关系");
            }
            finally
            {
                m.my_odbc_disconnect();
            }
        }
        #endregion

        #region 按照ID号返回名称，包括联系人，标签

        //根据联系人ID返回名称
        static public string GetNameFromID(string ID)
        {
            string nameBuff = "";

            my_odbc m = new my_odbc(pmSys.Connectstring);
            try
            {
                // Returns the lastName column of the first live match. If there is no row or the
                // query throws, the result stays "".
                int i = m.my_odbc_find("select * from T_Linkman where ID='" + EscapeSql(ID) + "' and IsDeleted=0");
                if (i > 0)
                    m.my_odbc_result("lastName", out nameBuff);
            }
            catch (Exception ex)
            {
                CommonLogger.Logger.ERROR("DBQuery", "GetNameFromID".PadRight(30), ex.ToString(), ID);
            }
            finally
            {
                m.my_odbc_disconnect();
            }
            return nameBuff;
        }

        //根据标签ID取得标签名称
        static public string GetGroupNameFromID(string ID)
        {
            string nameBuff = "";  //保存标签名
            my_odbc m = new my_odbc(pmSys.Connectstring);
            try
            {
                // Same pattern for labels: the Name column of the first live T_Label row, or ""
                // when none is found or an error occurs.
                int i = m.my_odbc_find("select * from T_Label where ID='" + EscapeSql(ID) + "' and IsDeleted=0");
                if (i > 0)
                    m.my_odbc_result("Name", out nameBuff);
            }
            catch (Exception ex)
            {
                CommonLogger.Logger.ERROR("DBQuery", "GetGroupNameFromID".PadRight(30), ex.ToString(), ID);
            }
            finally
            {
                m.my_odbc_disconnect();
            }
            return nameBuff;
        }

        #endregion

        //查询标签信息及已关联的标签
        static public void GetTagsByType(string LabelType, string HostType, out List<TagItem> AllTagItems, out List<TagItem> CheckTagItems, string RelatedID)
        {
            string LabelName;
            string LabelID;
            string RelationTableName = "T_labelLinkManRelation";
            List<TagItem> tlTagItems = new List<TagItem>();
            List<TagItem> tlCheckTagItems = new List<TagItem>();

            // HostType "1", "2" or "3" picks the contact, call-history or SMS-history relation
            // table. Any other value keeps the contact table set above.
            if (HostType == "1") RelationTableName = "T_labelLinkManRelation";  //如果是联系人类型
            else if (HostType == "2") RelationTableName = "T_LabelBoundHistoryRelation";  //如果是电话类型
            else if (HostType == "3") RelationTableName = "T_LabelSMSHistoryRelation";  //如果是短信类型

            my_odbc m_my_odbc = new my_odbc(pmSys.Connectstring);
            // Loads every live label of the requested LabelType and HostType into tlTagItems as
            // PersonTagItem objects.
            int iPos = m_my_odbc.my_odbc_find("select * from T_Label where LabelType='" + EscapeSql(LabelType) + "' and HostType='" + EscapeSql(HostType) + "' and IsDeleted=0");

            while (iPos > 0)
            {
                m_my_odbc.my_odbc_result("ID", out LabelID);
                m_my_odbc.my_odbc_result("Name", out LabelName);

                PersonTagItem aLabelItem = new PersonTagItem(LabelID, LabelName);
                tlTagItems.Add(aLabelItem);

                iPos = m_my_odbc.my_odbc_nextrows(1);
            }
            m_my_odbc.my_odbc_disconnect();

            // The second query reads the live relations of RelatedID from the chosen table. This
            // method has no try/catch, so a failing query throws to the caller.
            iPos = m_my_odbc.my_odbc_find("SELECT * FROM  " + RelationTableName + " where RelatedID='" + EscapeSql(RelatedID) + "'and IsDeleted=0");
            List<LabelRelation> RelationList = new List<LabelRelation>();
            while (iPos > 0)
            {
                LabelRelation labelRelation = new LabelRelation();
                m_my_odbc.my_odbc_result("LabelID", out labelRelation.LabelID);
                m_my_odbc.my_odbc_result("RelatedID", out labelRelation.ID);
                RelationList.Add(labelRelation);

                iPos = m_my_odbc.my_odbc_nextrows(1);
            }
            m_my_odbc.my_odbc_disconnect();

            // Keeps, in label order, each label that has at least one relation row for RelatedID.
            // The break stops a label from being added twice when duplicate relation rows exist.
            foreach (TagItem aTagItem in tlTagItems)
            {
                string sID = aTagItem.ID;
                foreach (LabelRelation labelRelation in RelationList)
                {
                    if (labelRelation.LabelID == sID)
                    {
                        tlCheckTagItems.Add(aTagItem);
                        break;
                    }
                }
            }

            // Both outs are assigned only at the end. An exception earlier leaves the caller's
            // variables unassigned, because the exception propagates out of the method.
            AllTagItems = tlTagItems;
            CheckTagItems = tlCheckTagItems;
        }

        /// <summary>
        /// 标签关系
        /// </summary>
        public struct LabelRelation
        {
            /// <summary>
            /// LabelID holds the relation row's LabelID column, and ID holds its RelatedID column.
            /// </summary>
            public string LabelID;
            public string ID;
        }


        static public void UpdataTagsRelation(string RelatedID, List<TagItem> UpdateTagItems, string HostType)
        {
            string sID;
            bool isSelect;
            string RelationTableName = "T_labelLinkManRelation";

            // Same HostType-to-table choice as GetTagsByType. An unknown value falls back to the
            // contact relation table.
            if (HostType == "1") RelationTableName = "T_labelLinkManRelation";  //如果是联系人类型
            else if (HostType == "2") RelationTableName = "T_LabelBoundHistoryRelation";  //如果是电话类型
            else if (HostType == "3") RelationTableName = "T_LabelSMSHistoryRelation";  //如果是短信类型

            my_odbc m_my_odbc = new my_odbc(pmSys.Connectstring);
            try
            {
                int iCount = -1;
                foreach (TagItem aTagItem in UpdateTagItems)
                {
                    sID = aTagItem.ID;
                    isSelect = aTagItem.Selected;
                    // A selected item gets a relation row; an unselected item has every matching
                    // relation soft-deleted. Items whose state did not change are still queried or
                    // updated.
                    if (isSelect)
                    {
                        // The existence check means that re-saving an already-selected label does
                        // not insert a duplicate live row.
                        iCount = m_my_odbc.my_odbc_find("select * from  " + RelationTableName + " where RelatedID='" + EscapeSql(RelatedID) + "' and LabelID='" + EscapeSql(sID) + "' and IsDeleted=0");
                        if (iCount < 1)
                        {
                            // my_odbc_set_new must come before the my_odbc_set calls, and
                            // my_odbc_addnew inserts the collected values into the chosen table.
                            // SyncStat 0 marks the new row as not yet synced.
                            m_my_odbc.my_odbc_set_new();
                            m_my_odbc.my_odbc_set("LabelID", sID);
                            m_my_odbc.my_odbc_set("RelatedID", RelatedID);
                            m_my_odbc.my_odbc_set("SyncStat", 0);
                            m_my_odbc.my_odbc_addnew(RelationTableName);
                        }
                    }
                    else
                        m_my_odbc.my_odbc_do("update " + RelationTableName + " set IsDeleted=1,SyncStat=0   where  RelatedID='" + EscapeSql(RelatedID) + "' and LabelID='" + EscapeSql(sID) + "' ");
                }

            }
            catch (Exception ex)
            {
                CommonLogger.Logger.ERROR("DBQuery", "UpdataTagsRelation".PadRight(30), ex.ToString(), "");
            }
            finally
            {
                m_my_odbc.my_odbc_disconnect();
            }
        }

        #region 敏感词

        public static IList<string> GetBannedWords()
        {
            my_odbc m = null;
            IList<string> bannedWordsList = new List<string>(10);
            try
            {
                m = new my_odbc(pmSys.Connectstring);
                // The ID column itself holds each banned word. IsDeleted <> 1 is false for NULL in
                // SQL, so rows whose IsDeleted is NULL are left out.
                int count = m.my_odbc_find("select ID from T_BannedWord where IsDeleted <> 1");
                while (count > 0)
                {
                    string strWrd = null;
                    // Words are added in the order the query returns them, with no duplicate
                    // check.
                    m.my_odbc_result("ID", out strWrd);
                    bannedWordsList.Add(strWrd);
                    count = m.my_odbc_nextrows(1);
                }
            }
            catch (Exception ex)
            {
                CommonLogger.Logger.ERROR("DBQuery", "GetBannedWords".PadRight(30), ex.ToString(), "");
            }
            finally
            {
                if (m != null) m.my_odbc_disconnect();
            }
            return bannedWordsList;
        }
        #endregion

        /// <summary>
        /// 多个联系人删除
        /// </summary>
        /// <param name="gid">群组ID</param>
        /// <param name="deleteList">要删除的联系人集合</param>
        /// <param name="isAll">是否全部删除</param>
        /// <returns></returns>
        public static bool DeleteGroupLinkman(string gid, List<Linkman> deleteList, bool isAll, ref bool showMsg)
        {
            Console.WriteLine("gid=" + gid);
            // The result becomes true only when a DAO batch runs successfully. The showMsg flag is
            // set to true when a contact is skipped for having an open consume record, and it is
            // never reset to false here.
            bool result = false;
            //查询删除的联系人是否存在未完结消费记录，这种人不能删除
            List<String> existConsumeRecord = new List<string>();
            try
            {
                List<String> sqlList = new List<string>();
                if (!string.IsNullOrEmpty(gid))
                {
                    if (isAll)
                    {
                        // In the delete-all-from-group case nothing is deleted unless
                        // existRecordConsume returns true. That happens only when the list is
                        // non-empty and the lookup query succeeds.
                        if (existRecordConsume(deleteList, ref existConsumeRecord))
                        {
                            foreach (Linkman linkman in deleteList)
                            {
                                // Contacts with an open consume record are skipped and only raise
                                // showMsg. The others lose both their membership in gid and their
                                // T_Linkman row.
                                if (existConsumeRecord.Contains(linkman.ID))
                                {
                                    showMsg = true;
                                }
                                else
                                {
                                    sqlList.Add("update T_LabelLinkmanRelation set IsDeleted=1,SyncStat=0 where RelatedID='" + EscapeSql(linkman.ID) + "' and LabelID='" + EscapeSql(gid) + "'");
                                    sqlList.Add("update T_Linkman set IsDeleted=1,SyncStat=0 where ID='" + EscapeSql(linkman.ID) + "'");
                                }                                
                            }
                            // The whole batch goes through one ExecuteSql call. If every contact
                            // was skipped, the list sent is empty.
                            if (DAOForSQLServerCE.Instance.ExecuteSql(sqlList))
                            {
                                result = true;
                            }
                        }
                    }
                    else
                    {
                        // Collects the RelatedID of every live membership in any label other than
                        // gid. Contacts that also belong to another label are therefore protected
                        // from full deletion.
                        string sql = "select RelatedID from T_LabelLinkmanRelation where IsDeleted<>1 and LabelID in (select ID from T_Label where ID<>'" + EscapeSql(gid) + "')";
                        DataTable dt = new DataTable();
                        List<String> linkmanIdList = new List<string>();
                        if (DAOForSQLServerCE.Instance.ExecuteSql(sql, ref dt))
                        {
                            foreach (DataRow dr in dt.Rows)
                            {
                                // linkmanIdList gets one entry per membership row, so a contact in
                                // two other labels appears twice.
                                linkmanIdList.Add(dr["RelatedID"].ToString());
                                foreach (Linkman l in deleteList)
                                {
                                    if (l.ID.Equals(dr["RelatedID"].ToString()))
                                    {
                                        // Removes that contact from the caller's own list, because
                                        // the list object is shared. The break exits the inner
                                        // foreach right after Remove, so the enumeration is not
                                        // continued after the list changes.
                                        deleteList.Remove(l);
                                        break;
                                    }
                                }
                            }
                        }
                        // Here the return value is ignored. If the lookup fails,
                        // existConsumeRecord stays empty and every remaining contact is treated as
                        // having no open record.
                        existRecordConsume(deleteList, ref existConsumeRecord);
                        foreach (Linkman linkman in deleteList)
                        {
                            // Example: for deleteList [A, B, C], where B is also in another label
                            // and C has an open consume record, only A is soft-deleted, B was
                            // already dropped from the list, and showMsg becomes true because of
                            // C.
                            if (existConsumeRecord.Contains(linkman.ID))
                            {
                                showMsg = true;
                            }
                            else if (!linkmanIdList.Contains(linkman.ID))
                            {
                                sqlList.Add("update T_LabelLinkmanRelation set IsDeleted=1,SyncStat=0 where RelatedID='" + EscapeSql(linkman.ID) + "' and LabelID='" + EscapeSql(gid) + "'");
                                sqlList.Add("update T_Linkman set IsDeleted=1,SyncStat=0 where ID='" + EscapeSql(linkman.ID) + "'");
                            }
                        }
                        if (DAOForSQLServerCE.Instance.ExecuteSql(sqlList))
                        {
                            result = true;
                        }
                    }
                }
                else
                {
                    // With no group ID, each contact without an open consume record has only its
                    // T_Linkman row marked deleted. Label relation rows are not touched in this
                    // branch.
                    existRecordConsume(deleteList, ref existConsumeRecord);
                    foreach (Linkman linkman in deleteList)
                    {
                        if (existConsumeRecord.Contains(linkman.ID))
                        {
                            showMsg = true;
                        }
                        else
                        {
                            sqlList.Add("update T_Linkman set IsDeleted=1,SyncStat=0 WHERE ID='" + EscapeSql(linkman.ID) + "'");
                        }
                    }
                    if (DAOForSQLServerCE.Instance.ExecuteSql(sqlList))
                    {
                        result = true;
                    }
                }
            }
            catch (Exception ex)
            {
                // Only the stack trace is logged, at INFO level, and the method returns false.
                CommonLogger.Logger.INFO(ex.StackTrace);
            }

            return result;
        }

        public static bool DeleteGroupLinkman(string gid)
        {
            try
            {
                // Marks every membership of the label deleted, but leaves the contacts and the
                // T_Label row as they are.
                string sql = "update T_LabelLinkmanRelation set IsDeleted=1,SyncStat=0 where LabelID='" + EscapeSql(gid) + "'";
                // Returns the DAO's success flag. An exception is logged and turns into false.
                return DAOForSQLServerCE.Instance.ExecuteSql(sql);
            }
            catch (Exception ex)
            {
                CommonLogger.Logger.INFO(ex.StackTrace);
            }
            
            return false;
        }

        /// <summary>
        /// 判断联系人是否存在未完结的消息
        /// </summary>
        /// <param name="deleteList">联系人ID列表</param>
        /// <returns>存在返回true，不存在返回false</returns>
        private static bool existRecordConsume(List<Linkman> deleteList, ref List<String> existConsumeRecord)
        {
            // isExist means that a non-empty list was queried successfully, not that any open
            // record was found. Matching contact IDs are appended to existConsumeRecord, which is
            // not cleared first.
            bool isExist = false;
            // Only records with IsCanceled=0 and ConsumeType=0 count as open. DISTINCT lists each
            // contact at most once.
            string sql = "select distinct LinkmanID from T_ConsumeRecord where IsCanceled=0 and ConsumeType=0 and (";
            string condition = string.Empty;
            // Each contact adds one "LinkmanID='id' or " term. The trailing "or " is trimmed after
            // the loop.
            string strEmpty = "LinkmanID='#param#' or ";
            foreach (Linkman linkman in deleteList)
            {
                condition += strEmpty.Replace("#param#", EscapeSql(linkman.ID));
            }
            // An empty deleteList gives an empty condition, so no query runs and false is
            // returned.
            if (!string.IsNullOrEmpty(condition))
            {
                DataTable dt = new DataTable();
                sql += condition;
                // This cuts from the space before the last "or". For one contact "a", the text
                // "...and (LinkmanID='a' or " becomes "...and (LinkmanID='a'", and the next line
                // closes the parenthesis.
                sql = sql.Substring(0, (sql.LastIndexOf("or")-1));
                sql += ")";
                if (DAOForSQLServerCE.Instance.ExecuteSql(sql, ref dt))
                {
                    foreach (DataRow dr in dt.Rows)
                    {
                        existConsumeRecord.Add(dr["LinkmanID"].ToString());
                    }
                    // Set after a successful query even when it returned no rows, so callers must
                    // check the list contents rather than this flag.
                    isExist = true;
                }
            }
            return isExist;
        }
    }
}
