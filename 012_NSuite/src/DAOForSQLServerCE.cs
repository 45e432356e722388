using System;
using System.Web;
using System.Data;
using System.ComponentModel;
using System.Collections.Generic;
using System.Data.SqlServerCe;
using System.Web.Services;
using ElraTra.Common.JSON;
using System.Text;
using ElraTra.NSuite.Common.Global;

namespace NSuite
{
    /// <summary>
    /// Sealed with a private constructor and one static instance, so every caller shares the same
    /// connection, command, adapter and reader fields. Methods that serialise use lock(this); a
    /// Monitor lock can be re-entered by the thread that holds it, which is why ResolveCommitData
    /// can call SetSyncDone and RevertDataSync while it already holds the lock.
    /// </summary>
    public sealed class DAOForSQLServerCE : IDisposable
    {
        /// <summary>
        /// Built when the type is first used, before Ini has run, so the connection and command
        /// fields are still null at that point; methods that touch the database before Ini fail
        /// inside their own catch blocks and return their failure value.
        /// </summary>
        private static DAOForSQLServerCE m_Instance = new DAOForSQLServerCE();

        #region 查询绑定历史记录界面

        /// <summary>
        /// Name given to every fresh history table that IniHistDataStruct creates, so each filled
        /// result carries the same table name.
        /// </summary>
        private const string NAMEFORQUERYBOUNDHIST = "RESULTFORQUERYBOUNDHIST";               // 表名
        private const string NAMEFORFILTERBOUNDHIST = "RESULTFORFILTERBOUNDHIST";             // 表名

        /// <summary>
        /// Holds the last history query result. Each QueryHistBoundDataByBoundType overload
        /// replaces it with a new table before filling, and SortDataTableForBoundHist replaces it
        /// again with a filtered, sorted copy, so a reference taken earlier keeps pointing at the
        /// old table and does not see later loads.
        /// </summary>
        private DataTable m_DataTableForQueryHist = new DataTable();

        /// <summary>
        /// The setter lets a caller install its own table, which later sorts and row mappings then
        /// read; its columns must follow the history SELECT order, because
        /// TransferDataRowToBoundDetailInfo reads by position.
        /// </summary>
        public DataTable DataTableForQueryBoundHist
        {
            get { return m_DataTableForQueryHist; }
            set { m_DataTableForQueryHist = value; }
        }

        /// <summary>
        /// Loads the current calendar month's records for the chosen call type into
        /// DataTableForQueryBoundHist, ordered as SortInfo asks, and returns true when the fill
        /// completes. Any exception is logged with its stack trace and false is returned; the
        /// stored table is then the fresh empty one created just before the try.
        /// </summary>
        public bool QueryHistBoundDataByBoundType(EnumBoundType boundType, SortInfo sortInfo)
        {
            bool isSuccess = false;
            // Replaced before the try, so even a failed query leaves a fresh named table rather
            // than the previous result, and the fill below starts with no columns.
            this.IniHistDataStruct();
            try
            {
                // Column positions matter: TransferDataRowToBoundDetailInfo reads index 0 as
                // BoundType through index 31 as FullPYM and skips the constant TaskStatusAlias
                // (16) and IsDeletedBoundLog (24). OppositeNumber is ANI for types 0 and 1 and
                // DNIS for 2 and 3. Each concatenated 0 becomes the literal '0' compared with
                // IsDeleted. The deleted tests sit in the ON clauses, so a call still appears when
                // its contact, note or task is deleted or absent; those columns then come back
                // null.
                string strQuery = "SELECT  TBL.BoundType,              TL.LastName    AS ContactName,     CASE BoundType       WHEN 0 THEN ANI        WHEN 1 THEN ANI        WHEN 2 THEN DNIS       WHEN 3 THEN DNIS  END AS OppositeNumber,  TBL.ANI,                    TBL.DNIS,                   TBL.OANI,                   TBL.ODNIS,                  TBL.StartTime  AS BoundStartTime,  TBL.AnswerTime  AS BoundAnswerTime, TBL.EndTime    AS BoundEndTime,    TBL.TimeSpan   AS BoundTimeSpan,   TN.Content     AS NoteContent,     TA.Title       AS TaskTitle,       TA.Content     AS TaskContent,     TA.AccomplishedTime AS TaskAccomplishedTime,  TA.Status   AS TaskStatus,  ''          AS TaskStatusAlias,  TA.EndTime  AS TaskEndTime, TL.ID       AS ContactID,   TBL.ID      AS BoundID,     TN.ID       AS NoteID,      TA.ID       AS TaskID,      TBI.IsRead  AS IsRead,      TBI.IsDeleted AS IsDeletedBoundInfo,   '" + 0
                                + "' AS IsDeletedBoundLog,  TL.IsDeleted  AS IsDeletedLinkMan,     TN.IsDeleted  AS IsDeletedNote,        TA.IsDeleted  AS IsDeletedAssignment,  TBL.CallID,                  TBL.AccessNO,                TL.PYM    AS PYM,            TL.FullPYM    AS FullPYM    FROM T_BoundLog    AS TBL  LEFT OUTER JOIN  T_HistBoundInfo   AS TBI ON TBI.ID = TBL.ID       AND  TBI.IsDeleted =  '" + 0
                                + "'   LEFT OUTER JOIN  T_Linkman     AS TL  ON TL.ID = TBI.LinkmanID AND  TL.IsDeleted  =  '" + 0
                                + "'   LEFT OUTER JOIN  T_Notes       AS TN  ON TN.RelatedID = TBL.ID AND  TN.IsDeleted  =  '" + 0
                                + "'   LEFT OUTER JOIN  T_Assignment  AS TA  ON TA.RelatedID = TBL.ID AND   TA.IsDeleted  =  '" + 0 + "'   WHERE   TBL.IsDeleted = '" + 0 + "' ";

                string strSqlForBoundType = string.Empty;
                // CallIn and CallOut filter on their own enum value written as quoted text. Either
                // SMS value selects types 2 and 3 together, so asking for MobileSmsIn also returns
                // type-3 rows and MobileSmsOut also returns type-2 rows. Any other enum value
                // leaves strSqlForBoundType empty, so no type filter is added and all types are
                // returned.
                switch (boundType)
                {
                    case EnumBoundType.CallIn:
                    case EnumBoundType.CallOut:
                        strSqlForBoundType = "AND TBL.BoundType = '" + ((int)boundType).ToString() + "'";
                        break;
                    case EnumBoundType.MobileSmsIn:
                    case EnumBoundType.MobileSmsOut:
                        strSqlForBoundType = "AND (TBL.BoundType = '" + 2 + "' OR TBL.BoundType = '" + 3 + "')";
                        break;
                }
                if (!string.IsNullOrEmpty(strSqlForBoundType))
                    strQuery += strSqlForBoundType;
                DateTime firstMonthDay;
                // AddMonths(0) changes nothing, and AddDays(1 - Day) steps back to the first of
                // the month: on day 17, AddDays(-16) gives day 1. Today already has a zero time
                // part, so subtracting its milliseconds also changes nothing and the bound is
                // midnight at the start of the month.
                firstMonthDay = DateTime.Today.AddMonths(0);
                firstMonthDay = firstMonthDay.AddDays(1 - firstMonthDay.Day).AddMilliseconds(-firstMonthDay.Millisecond);
                // The bound goes in as quoted 'yyyy-MM-dd HH:mm:ss' text with 00:00:00 as the
                // time, so every record that started on the first of the month is included.
                strQuery += " AND TBL.StartTime >= '" + firstMonthDay.ToString("yyyy-MM-dd HH:mm:ss") + "'";
                // Sorting by start time uses that column alone; any other field sorts by its own
                // column first with newest start time as tie-breaker. The enum value is written by
                // its name, so every EnumFieldForBoundDetail name used here must equal one of the
                // SELECT aliases; for example ContactName with Descending gives ORDER BY
                // ContactName DESC,BoundStartTime DESC.
                if (sortInfo.BoundDetail == EnumFieldForBoundDetail.BoundStartTime)
                {
                    string sortDirstr = sortInfo.SortDirection == ListSortDirection.Ascending ? "ASC" : "DESC";
                    strQuery += " ORDER BY BoundStartTime " + sortDirstr;
                }
                else
                {
                    string sortDirstr = sortInfo.SortDirection == ListSortDirection.Ascending ? "ASC" : "DESC";
                    strQuery += " ORDER BY " + sortInfo.BoundDetail + " " + sortDirstr + ",BoundStartTime DESC";
                }
                // A local adapter is used here, so the shared m_Adapter field is not replaced by
                // the history queries.
                SqlCeDataAdapter adapter = new SqlCeDataAdapter(strQuery, m_Connection);
                adapter.SelectCommand.CommandTimeout = 0;
                // Fill creates the columns in SELECT order on the empty table, which is what keeps
                // the positional mapping in TransferDataRowToBoundDetailInfo valid.
                adapter.Fill(m_DataTableForQueryHist);
                isSuccess = true;
            }
            catch (Exception e)
            {
                CommonLogger.Logger.ERROR(this.GetType().Name, "QueryHistBoundDataByBoundType", e.Message + "\n" + e.StackTrace, "");
            }
            return isSuccess;
        }

        /// <summary>
        /// Same query and joins as the two-argument overload but without the current-month bound.
        /// The caller's strExQuery is appended directly after the type filter, so it must start
        /// with its own connector such as ' AND ...', may use the TBL, TBI, TL, TN and TA aliases,
        /// and must come before the ORDER BY this method adds.
        /// </summary>
        public bool QueryHistBoundDataByBoundType(EnumBoundType boundType, SortInfo sortInfo, string strExQuery)
        {
            bool isSuccess = false;
            // A fresh table is created first so failures leave an empty result rather than the
            // previous one.
            this.IniHistDataStruct();
            try
            {
                string strQuery = "SELECT  TBL.BoundType,              TL.LastName    AS ContactName,     CASE BoundType       WHEN 0 THEN ANI        WHEN 1 THEN ANI        WHEN 2 THEN DNIS       WHEN 3 THEN DNIS  END AS OppositeNumber,  TBL.ANI,                    TBL.DNIS,                   TBL.OANI,                   TBL.ODNIS,                  TBL.StartTime  AS BoundStartTime,  TBL.AnswerTime  AS BoundAnswerTime, TBL.EndTime    AS BoundEndTime,    TBL.TimeSpan   AS BoundTimeSpan,   TN.Content     AS NoteContent,     TA.Title       AS TaskTitle,       TA.Content     AS TaskContent,     TA.AccomplishedTime AS TaskAccomplishedTime,  TA.Status   AS TaskStatus,  ''          AS TaskStatusAlias,  TA.EndTime  AS TaskEndTime, TL.ID       AS ContactID,   TBL.ID      AS BoundID,     TN.ID       AS NoteID,      TA.ID       AS TaskID,      TBI.IsRead  AS IsRead,      TBI.IsDeleted AS IsDeletedBoundInfo,   '" + 0
                                + "' AS IsDeletedBoundLog,  TL.IsDeleted  AS IsDeletedLinkMan,     TN.IsDeleted  AS IsDeletedNote,        TA.IsDeleted  AS IsDeletedAssignment,  TBL.CallID,                  TBL.AccessNO,                TL.PYM    AS PYM,            TL.FullPYM    AS FullPYM    FROM T_BoundLog    AS TBL  LEFT OUTER JOIN  T_HistBoundInfo   AS TBI ON TBI.ID = TBL.ID       AND  TBI.IsDeleted =  '" + 0
                                + "'   LEFT OUTER JOIN  T_Linkman     AS TL  ON TL.ID = TBI.LinkmanID AND  TL.IsDeleted  =  '" + 0
                                + "'   LEFT OUTER JOIN  T_Notes       AS TN  ON TN.RelatedID = TBL.ID AND  TN.IsDeleted  =  '" + 0
                                + "'   LEFT OUTER JOIN  T_Assignment  AS TA  ON TA.RelatedID = TBL.ID AND   TA.IsDeleted  =  '" + 0 + "'   WHERE   TBL.IsDeleted = '" + 0 + "' ";

                string strSqlForBoundType = string.Empty;
                // Same type filter as the two-argument overload: exact match for CallIn or
                // CallOut, both SMS types together for either SMS value, nothing for other values.
                switch (boundType)
                {
                    case EnumBoundType.CallIn:
                    case EnumBoundType.CallOut:
                        strSqlForBoundType = "AND TBL.BoundType = '" + ((int)boundType).ToString() + "'";
                        break;
                    case EnumBoundType.MobileSmsIn:
                    case EnumBoundType.MobileSmsOut:
                        strSqlForBoundType = "AND (TBL.BoundType = '" + 2 + "' OR TBL.BoundType = '" + 3 + "')";
                        break;
                }
                if (!string.IsNullOrEmpty(strSqlForBoundType))
                    strQuery += strSqlForBoundType;

                // A null or empty extra condition adds nothing, leaving every live record of the
                // chosen type with no date limit at all.
                if (!string.IsNullOrEmpty(strExQuery))
                    strQuery += strExQuery;

                // Same ORDER BY rules as the two-argument overload; the extra condition above must
                // not contain its own ORDER BY, or the statement would have two.
                if (sortInfo.BoundDetail == EnumFieldForBoundDetail.BoundStartTime)
                {
                    string sortDirstr = sortInfo.SortDirection == ListSortDirection.Ascending ? "ASC" : "DESC";
                    strQuery += " ORDER BY BoundStartTime " + sortDirstr;
                }
                else
                {
                    string sortDirstr = sortInfo.SortDirection == ListSortDirection.Ascending ? "ASC" : "DESC";
                    strQuery += " ORDER BY " + sortInfo.BoundDetail + " " + sortDirstr + ",BoundStartTime DESC";
                }
                SqlCeDataAdapter adapter = new SqlCeDataAdapter(strQuery, m_Connection);
                adapter.SelectCommand.CommandTimeout = 0;
                adapter.Fill(m_DataTableForQueryHist);
                isSuccess = true;
            }
            catch (Exception e)
            {
                CommonLogger.Logger.ERROR(this.GetType().Name, "QueryHistBoundDataByBoundType", e.Message + "\n" + e.StackTrace, "");
            }
            return isSuccess;
        }

        /// <summary>
        /// Joins T_BoundInfo instead of T_HistBoundInfo and limits start times to a rolling window:
        /// three months back when isThreeMonth is true, twelve months back otherwise, both ending
        /// at midnight after today. The optional extra condition is appended before the window, so
        /// it combines with it by AND when it starts with ' AND'.
        /// </summary>
        public bool QueryHistBoundDataByBoundType(EnumBoundType boundType, SortInfo sortInfo, string strExQuery, bool isThreeMonth)
        {
            bool isSuccess = false;
            this.IniHistDataStruct();
            try
            {
                // Same 32 columns and positions as the other history queries, so
                // TransferDataRowToBoundDetailInfo maps its rows the same way; only the bound-info
                // source table differs.
                string strQuery = "SELECT  TBL.BoundType,  TL.LastName    AS ContactName,  CASE BoundType       WHEN 0 THEN ANI        WHEN 1 THEN ANI        WHEN 2 THEN DNIS       WHEN 3 THEN DNIS  END AS OppositeNumber,  TBL.ANI,  TBL.DNIS,  TBL.OANI,  TBL.ODNIS,  TBL.StartTime  AS BoundStartTime,  TBL.AnswerTime  AS BoundAnswerTime,  TBL.EndTime    AS BoundEndTime,  TBL.TimeSpan   AS BoundTimeSpan,  TN.Content     AS NoteContent,  TA.Title       AS TaskTitle,  TA.Content     AS TaskContent,  TA.AccomplishedTime AS TaskAccomplishedTime,  TA.Status   AS TaskStatus,  ''          AS TaskStatusAlias,  TA.EndTime  AS TaskEndTime,  TL.ID       AS ContactID,  TBL.ID      AS BoundID,  TN.ID       AS NoteID,  TA.ID       AS TaskID,  TBI.IsRead  AS IsRead,  TBI.IsDeleted AS IsDeletedBoundInfo,  '" + 0
                                + "' AS IsDeletedBoundLog,  TL.IsDeleted  AS IsDeletedLinkMan,  TN.IsDeleted  AS IsDeletedNote,  TA.IsDeleted  AS IsDeletedAssignment,  TBL.CallID,  TBL.AccessNO,  TL.PYM    AS PYM,  TL.FullPYM    AS FullPYM FROM T_BoundLog    AS TBL  LEFT OUTER JOIN  T_BoundInfo   AS TBI ON TBI.ID = TBL.ID       AND  TBI.IsDeleted =  '" + 0
                                + "'   LEFT OUTER JOIN  T_Linkman     AS TL  ON TL.ID = TBI.LinkmanID AND  TL.IsDeleted  =  '" + 0
                                + "'   LEFT OUTER JOIN  T_Notes       AS TN  ON TN.RelatedID = TBL.ID AND  TN.IsDeleted  =  '" + 0
                                + "'   LEFT OUTER JOIN  T_Assignment  AS TA  ON TA.RelatedID = TBL.ID AND   TA.IsDeleted  =  '" + 0 + "'   WHERE   TBL.IsDeleted = '" + 0 + "' ";

                string strSqlForBoundType = string.Empty;
                switch (boundType)
                {
                    case EnumBoundType.CallIn:
                    case EnumBoundType.CallOut:
                        strSqlForBoundType = "AND TBL.BoundType = '" + ((int)boundType).ToString() + "'";
                        break;
                    case EnumBoundType.MobileSmsIn:
                    case EnumBoundType.MobileSmsOut:
                        strSqlForBoundType = "AND (TBL.BoundType = '" + 2 + "' OR TBL.BoundType = '" + 3 + "')";
                        break;
                }
                if (!string.IsNullOrEmpty(strSqlForBoundType))
                    strQuery += strSqlForBoundType;

                if (!string.IsNullOrEmpty(strExQuery))
                    strQuery += strExQuery;
                // Both bounds are cut to a date when formatted below. Late on day 10, the
                // three-month window runs from midnight of day 10 three months earlier to midnight
                // of day 11 this month, so all of today is inside. AddMonths clamps to shorter
                // months: from day 31 into a 30-day month it yields day 30.
                DateTime endDate = DateTime.Now;
                DateTime startDate = DateTime.Now;
                if (isThreeMonth)
                {
                    endDate = DateTime.Now.AddDays(1);
                    startDate = DateTime.Now.AddMonths(-3);
                }
                else
                {
                    endDate = DateTime.Now.AddDays(1);
                    startDate = DateTime.Now.AddMonths(-12);
                }

                // The '<=' against tomorrow's midnight also includes a record starting exactly at
                // that midnight; everything else in the window is strictly before it.
                strQuery += " AND TBL.StartTime >= '" + startDate.ToString("yyyy-MM-dd") + "' AND  TBL.StartTime <= '" + endDate.ToString("yyyy-MM-dd") + "' ";

                // Same ORDER BY rules as the other history overloads, so the SortInfo field name
                // must again match a SELECT alias.
                if (sortInfo.BoundDetail == EnumFieldForBoundDetail.BoundStartTime)
                {
                    string sortDirstr = sortInfo.SortDirection == ListSortDirection.Ascending ? "ASC" : "DESC";
                    strQuery += " ORDER BY BoundStartTime " + sortDirstr;
                }
                else
                {
                    string sortDirstr = sortInfo.SortDirection == ListSortDirection.Ascending ? "ASC" : "DESC";
                    strQuery += " ORDER BY " + sortInfo.BoundDetail + " " + sortDirstr + ",BoundStartTime DESC";
                }
                SqlCeDataAdapter adapter = new SqlCeDataAdapter(strQuery, m_Connection);
                adapter.SelectCommand.CommandTimeout = 0;
                adapter.Fill(m_DataTableForQueryHist);
                isSuccess = true;
            }
            catch (Exception e)
            {
                CommonLogger.Logger.ERROR(this.GetType().Name, "QueryHistBoundDataByBoundType", e.Message + "\n" + e.StackTrace, "");
            }
            return isSuccess;
        }

        /// <summary>
        /// Gives the history table a new named instance instead of clearing rows, so a caller still
        /// holding the old table keeps its data, and the next Fill starts from no columns and lays
        /// them out in the current SELECT's order.
        /// </summary>
        private void IniHistDataStruct()
        {
            m_DataTableForQueryHist = new DataTable(NAMEFORQUERYBOUNDHIST);
        }

        /// <summary>
        /// Re-sorts the loaded history with no row filter, using the sort state held by
        /// ControllerForBoundHist.
        /// </summary>
        public bool SortDataTableForBoundHist()
        {
            return SortDataTableForBoundHist(string.Empty);
        }

        /// <summary>
        /// Reads the sort field and direction from ControllerForBoundHist.Instance, applies an
        /// optional DataView RowFilter expression such as ContactName LIKE '%x%', and replaces
        /// DataTableForQueryBoundHist with the view copied out by ToTable. Rows hidden by the
        /// filter are gone from the stored table afterwards, so calling again with an empty filter
        /// does not bring them back; only a new query reloads them. An invalid filter or sort
        /// expression throws inside the try, is logged, and leaves the stored table unchanged.
        /// </summary>
        public bool SortDataTableForBoundHist(string searchFilter)
        {
            bool isSuccess = false;
            try
            {
                DataView dataviewForBoundHist = new DataView(this.DataTableForQueryBoundHist);
                if (!string.IsNullOrEmpty(searchFilter))
                {
                    dataviewForBoundHist.RowFilter = searchFilter;
                }
                // Ascending maps to ASC and Descending to DESC; any other value leaves the
                // direction empty, and DataView then sorts that column in its default ascending
                // order.
                string sortDirstr = string.Empty;
                string sortString = string.Empty;
                if (ControllerForBoundHist.Instance.CurrentSortListSortDirection == ListSortDirection.Ascending)
                    sortDirstr = "ASC";
                else if (ControllerForBoundHist.Instance.CurrentSortListSortDirection == ListSortDirection.Descending)
                    sortDirstr = "DESC";
                else
                    sortDirstr = string.Empty;
                // Six of the eight branches add BoundStartTime DESC as a tie-breaker so equal keys
                // show newest first; BoundStartTime and BoundAnswerTime sort on themselves alone,
                // and any field not listed falls back to the BoundType sort. Example: ContactName
                // with Descending gives 'ContactName DESC, BoundStartTime DESC'.
                switch (ControllerForBoundHist.Instance.CurrentSortField)
                {
                    case EnumFieldForBoundDetail.BoundType:
                        sortString = "BoundType " + sortDirstr + ", " + "BoundStartTime DESC";
                        break;
                    case EnumFieldForBoundDetail.BoundStartTime:
                        sortString = "BoundStartTime " + sortDirstr;
                        break;
                    case EnumFieldForBoundDetail.BoundAnswerTime:
                        sortString = "BoundAnswerTime " + sortDirstr;
                        break;
                    case EnumFieldForBoundDetail.OppositeNumber:
                        sortString = "OppositeNumber " + sortDirstr + ", " + "BoundStartTime DESC";
                        break;
                    case EnumFieldForBoundDetail.ContactName:
                        sortString = "ContactName " + sortDirstr + ", " + "BoundStartTime DESC";
                        break;
                    case EnumFieldForBoundDetail.NoteContent:
                        sortString = "NoteContent " + sortDirstr + ", " + "BoundStartTime DESC";
                        break;
                    case EnumFieldForBoundDetail.TaskStatus:
                        sortString = "TaskStatus " + sortDirstr + ", " + "BoundStartTime DESC";
                        break;
                    default:
                        sortString = "BoundType " + sortDirstr + ", " + "BoundStartTime DESC";
                        break;
                }
                dataviewForBoundHist.Sort = sortString;
                // ToTable copies only the visible rows, in view order, into a new table, which is
                // what makes the sort and the filter permanent on the stored result.
                this.DataTableForQueryBoundHist = dataviewForBoundHist.ToTable();
                isSuccess = true;
            }
            catch (Exception e)
            {
                CommonLogger.Logger.ERROR(this.GetType().Name, "SortDataTableAndTransferToObjectList", e.Message + "\n" + e.StackTrace, "");
            }
            return isSuccess;
        }

        /// <summary>
        /// Maps one history row to a BoundDetailInfo by column position, not by name, so it depends
        /// on the column order of the history SELECT. Each field sits in its own try block, so a
        /// missing column, a failed cast or a bad conversion leaves only that field at its default
        /// while the others are still filled; DBNull values are skipped and also leave the default.
        /// </summary>
        public BoundDetailInfo TransferDataRowToBoundDetailInfo(DataRow dataRow)
        {
            BoundDetailInfo boundDetailInfoObj = new BoundDetailInfo();

            try
            {
                // BoundType is read first because the time-span step below depends on it; if it
                // were read later, every row would still carry the default type when choosing
                // between zero and the stored seconds.
                if (dataRow[0] != DBNull.Value)
                    boundDetailInfoObj.BoundType = (EnumBoundType)Convert.ToInt32(dataRow[0]);
            }
            catch { }

            try
            {
                // 'as string' never throws: a value of any other type, such as a number, yields
                // null instead of an exception.
                if (dataRow[1] != DBNull.Value)
                    boundDetailInfoObj.ContactName = dataRow[1] as string;
            }
            catch { }

            try
            {
                // PYM and FullPYM sit at indexes 30 and 31, after AccessNO, in every history
                // SELECT; a table lacking those columns throws inside these two blocks and leaves
                // both fields at their defaults.
                if (dataRow[30] != DBNull.Value)
                    boundDetailInfoObj.PYM = dataRow[30] as string;
            }
            catch { }

            try
            {
                if (dataRow[31] != DBNull.Value)
                    boundDetailInfoObj.FullPYM = dataRow[31] as string;
            }
            catch { }

            try
            {
                // OppositeNumber is already chosen by the SQL CASE, ANI for types 0 and 1 and DNIS
                // for 2 and 3, so no type check is needed here.
                if (dataRow[2] != DBNull.Value)
                    boundDetailInfoObj.OppositeNumber = dataRow[2] as string;
            }
            catch { }

            try
            {
                if (dataRow[3] != DBNull.Value)
                    boundDetailInfoObj.ANI = dataRow[3] as string;
            }
            catch { }

            try
            {
                if (dataRow[4] != DBNull.Value)
                    boundDetailInfoObj.DNIS = dataRow[4] as string;
            }
            catch { }

            try
            {
                if (dataRow[5] != DBNull.Value)
                    boundDetailInfoObj.OANI = dataRow[5] as string;
            }
            catch { }

            try
            {
                if (dataRow[6] != DBNull.Value)
                    boundDetailInfoObj.ODNIS = dataRow[6] as string;
            }
            catch { }

            try
            {
                // A direct cast, so the column must hold DateTime values; any other type throws
                // InvalidCastException and leaves the field at its default.
                if (dataRow[7] != DBNull.Value)
                    boundDetailInfoObj.BoundStartTime = (DateTime)dataRow[7];
            }
            catch { }

            try
            {
                if (dataRow[8] != DBNull.Value)
                    boundDetailInfoObj.BoundAnswerTime = (DateTime)dataRow[8];
            }
            catch { }

            try
            {
                if (dataRow[9] != DBNull.Value)
                    boundDetailInfoObj.BoundEndTime = (DateTime)dataRow[9];
            }
            catch { }

            try
            {
                if (dataRow[10] != DBNull.Value)
                {
                    if (boundDetailInfoObj.BoundType == EnumBoundType.CallOut || boundDetailInfoObj.BoundType == EnumBoundType.MobileSmsOut)
                    {
                        boundDetailInfoObj.BoundTimeSpan = TimeSpan.Zero;
                    }
                    else
                    {
                        boundDetailInfoObj.BoundTimeSpan = TimeSpan.FromSeconds(Convert.ToDouble(dataRow[10]));
                    }
                }
            }
            catch { }

            try
            {
                if (dataRow[11] != DBNull.Value)
                    boundDetailInfoObj.NoteContent = dataRow[11] as string;
            }
            catch { }

            try
            {
                if (dataRow[12] != DBNull.Value)
                    boundDetailInfoObj.TaskTitle = dataRow[12] as string;
            }
            catch { }

            try
            {
                if (dataRow[13] != DBNull.Value)
                    boundDetailInfoObj.TaskContent = dataRow[13] as string;
            }
            catch { }

            try
            {
                if (dataRow[14] != DBNull.Value)
                    boundDetailInfoObj.TaskAccomplishedTime = (DateTime)dataRow[14];
            }
            catch { }

            try
            {
                // Status is normalised to the text of its integer, so a stored 2 becomes "2".
                // Index 16, the constant empty TaskStatusAlias column, is not read.
                if (dataRow[15] != DBNull.Value)
                    boundDetailInfoObj.TaskStatus = Convert.ToInt32(dataRow[15]).ToString();
            }
            catch { }

            try
            {
                // Index 17 is TaskEndTime, the slot after the skipped TaskStatusAlias column.
                if (dataRow[17] != DBNull.Value)
                    boundDetailInfoObj.TaskEndTime = (DateTime)dataRow[17];
            }
            catch { }

            try
            {
                // The ID columns come from the joins, so ContactID, NoteID and TaskID stay at
                // their defaults when no live contact, note or task exists for the call.
                if (dataRow[18] != DBNull.Value)
                    boundDetailInfoObj.ContactID = dataRow[18] as string;
            }
            catch { }

            try
            {
                if (dataRow[19] != DBNull.Value)
                    boundDetailInfoObj.BoundID = dataRow[19] as string;
            }
            catch { }

            try
            {
                if (dataRow[20] != DBNull.Value)
                    boundDetailInfoObj.NoteID = dataRow[20] as string;
            }
            catch { }

            try
            {
                if (dataRow[21] != DBNull.Value)
                    boundDetailInfoObj.TaskID = dataRow[21] as string;
            }
            catch { }

            try
            {
                // Casting an integer to an enum in C# never checks the range, so an unknown stored
                // value becomes an undefined EnumReadState value rather than an error.
                if (dataRow[22] != DBNull.Value)
                    boundDetailInfoObj.IsRead = (EnumReadState)Convert.ToInt32(dataRow[22]);
            }
            catch { }

            try
            {
                // Index 24, the constant IsDeletedBoundLog column, is skipped; the deleted flags
                // of the joined tables at 23, 25, 26 and 27 are cast in the same unchecked way.
                if (dataRow[23] != DBNull.Value)
                    boundDetailInfoObj.IsDeletedBoundInfo = (EnumIsDeleted)Convert.ToInt32(dataRow[23]);
            }
            catch { }

            try
            {
                if (dataRow[25] != DBNull.Value)
                    boundDetailInfoObj.IsDeletedLinkMan = (EnumIsDeleted)Convert.ToInt32(dataRow[25]);
            }
            catch { }

            try
            {
                if (dataRow[26] != DBNull.Value)
                    boundDetailInfoObj.IsDeletedNote = (EnumIsDeleted)Convert.ToInt32(dataRow[26]);
            }
            catch { }

            try
            {
                if (dataRow[27] != DBNull.Value)
                    boundDetailInfoObj.IsDeletedAssignment = (EnumIsDeleted)Convert.ToInt32(dataRow[27]);
            }
            catch { }

            try
            {
                if (dataRow[28] != DBNull.Value)
                    boundDetailInfoObj.CallID = dataRow[28] as string;
            }
            catch { }

            try
            {
                // AccessNO uses ToString rather than 'as string', so a numeric column value still
                // arrives as text, for example 8001 becomes "8001".
                if (dataRow[29] != DBNull.Value)
                    boundDetailInfoObj.AccessNO = dataRow[29].ToString();
            }
            catch { }

            return boundDetailInfoObj;
        }

        /// <summary>
        /// Inserts a T_BOUNDINFO row that links a call ID to a contact and marks it Readed. iResult
        /// carries ExecuteNonQuery's affected-row count, 1 for a normal insert, and stays 0 when
        /// execution throws. The statement runs on the shared m_Command without taking the instance
        /// lock.
        /// </summary>
        public bool AddCallBackByBoundID(string boundID, string contactID, out int iResult)
        {
            bool isExecuted = false;

            iResult = 0;

            try
            {
                // Each @#NAME#@ marker sits inside quotes and is replaced by escaped text; the
                // IsRead marker is quoted too, so the integer reaches the database as a string
                // literal.
                string strQuery = "INSERT INTO T_BOUNDINFO(ID, LinkmanID, ISREAD) VALUES('@#ID#@', '@#LINKMANID#@', '@#ISREAD#@')";
                strQuery = strQuery.Replace("@#ID#@", EscapeSqlValue(boundID));
                strQuery = strQuery.Replace("@#LINKMANID#@", EscapeSqlValue(contactID));
                strQuery = strQuery.Replace("@#ISREAD#@", ((int)EnumReadState.Readed).ToString());

                m_Command.CommandText = strQuery;
                m_Command.CommandTimeout = m_Timeout;

                iResult = m_Command.ExecuteNonQuery();

                isExecuted = true;
            }
            catch
            {
            }

            return isExecuted;
        }

        /// <summary>
        /// Runs a caller-built detail query and a totals query, then appends one summary row whose
        /// first cell is the fixed summary label and whose next five cells come from the first five
        /// columns of the single totals row. Returns false, with dataTable holding whatever was
        /// filled, when either query text is empty, the detail query returns no rows, or the totals
        /// query does not return exactly one row. The detail result needs at least six columns that
        /// accept those values; otherwise Rows.Add throws and false is returned without the summary
        /// row.
        /// </summary>
        public bool QueryReportDataForSale(string strQuery, string strQueryForTotal, string strTableName, out DataTable dataTable)
        {
            bool isSuccess = false;
            // The out table is created before any check, so callers always receive a non-null
            // table named strTableName, even on early return.
            dataTable = new DataTable(strTableName);
            if (string.IsNullOrEmpty(strQuery) || string.IsNullOrEmpty(strQueryForTotal))
                return isSuccess;
            try
            {
                // Stored in the shared m_Adapter field, replacing whatever adapter an earlier call
                // left there.
                m_Adapter = new SqlCeDataAdapter(strQuery, m_Connection);
                m_Adapter.SelectCommand.CommandTimeout = m_Timeout;
                m_Adapter.Fill(dataTable);
                if (dataTable.Rows.Count == 0)
                    return isSuccess;
                DataTable dataTableForTotalData = new DataTable("Total");
                m_Adapter = new SqlCeDataAdapter(strQueryForTotal, m_Connection);
                m_Adapter.SelectCommand.CommandTimeout = m_Timeout;
                m_Adapter.Fill(dataTableForTotalData);
                // Zero or several total rows both leave the detail rows unsummarised and return
                // false.
                if (dataTableForTotalData.Rows.Count != 1)
                    return isSuccess;
                // Cell 0 receives the label text, so the first detail column must accept a string;
                // the totals query's column order decides which detail columns each total lands
                // in.
                dataTable.Rows.Add(new object[]{"汇总数据", dataTableForTotalData.Rows[0][0], dataTableForTotalData.Rows[0][1],
                                                        dataTableForTotalData.Rows[0][2], dataTableForTotalData.Rows[0][3], dataTableForTotalData.Rows[0][4]});
                isSuccess=true;
            }
            catch (Exception e)
            {
                Console.WriteLine("QueryReportData exception : {0}", e.Message);
            }
            return isSuccess;
        }

        /// <summary>
        /// Same steps and return rules as QueryReportDataForSale; only the queries the caller
        /// passes differ.
        /// </summary>
        public bool QueryReportDataForProduce(string strQuery,string strQueryForTotal, string strTableName, out DataTable dataTable)
        {
            bool isSuccess = false;
            dataTable = new DataTable(strTableName);
            if (string.IsNullOrEmpty(strQuery) || string.IsNullOrEmpty(strQueryForTotal))
                return isSuccess;
            try
            {
                m_Adapter = new SqlCeDataAdapter(strQuery, m_Connection);
                m_Adapter.SelectCommand.CommandTimeout = m_Timeout;
                m_Adapter.Fill(dataTable);
                if (dataTable.Rows.Count == 0)
                    return isSuccess;
                DataTable dataTableForTotalData = new DataTable("Total");
                m_Adapter = new SqlCeDataAdapter(strQueryForTotal, m_Connection);
                m_Adapter.SelectCommand.CommandTimeout = m_Timeout;
                m_Adapter.Fill(dataTableForTotalData);
                if (dataTableForTotalData.Rows.Count != 1)
                    return isSuccess;
                // Same summary row layout as the sale report: label first, then the first five
                // totals.
                dataTable.Rows.Add(new object[]{"汇总数据", dataTableForTotalData.Rows[0][0], dataTableForTotalData.Rows[0][1],
                                                        dataTableForTotalData.Rows[0][2], dataTableForTotalData.Rows[0][3], dataTableForTotalData.Rows[0][4]});
                isSuccess=true;
            }
            catch (Exception e)
            {
                Console.WriteLine("QueryReportData exception : {0}", e.Message);
            }
            return isSuccess;
        }

        /// <summary>
        /// Same steps and return rules as QueryReportDataForSale, applied to the caller's customer
        /// queries.
        /// </summary>
        public bool QueryReportDataForCustomer(string strQuery,string strQueryForTotal, string strTableName, out DataTable dataTable)
        {
            bool isSuccess = false;
            dataTable = new DataTable(strTableName);
            if (string.IsNullOrEmpty(strQuery) || string.IsNullOrEmpty(strQueryForTotal))
                return isSuccess;
            try
            {
                m_Adapter = new SqlCeDataAdapter(strQuery, m_Connection);
                m_Adapter.SelectCommand.CommandTimeout = m_Timeout;
                m_Adapter.Fill(dataTable);
                if (dataTable.Rows.Count == 0)
                    return isSuccess;
                DataTable dataTableForTotalData = new DataTable("Total");
                m_Adapter = new SqlCeDataAdapter(strQueryForTotal, m_Connection);
                m_Adapter.SelectCommand.CommandTimeout = m_Timeout;
                m_Adapter.Fill(dataTableForTotalData);
                if (dataTableForTotalData.Rows.Count != 1)
                    return isSuccess;
                // Same summary row layout: label first, then the first five totals.
                dataTable.Rows.Add(new object[]{"汇总数据", dataTableForTotalData.Rows[0][0], dataTableForTotalData.Rows[0][1],
                                                        dataTableForTotalData.Rows[0][2], dataTableForTotalData.Rows[0][3], dataTableForTotalData.Rows[0][4]});
                isSuccess=true;
            }
            catch (Exception e)
            {
                Console.WriteLine("QueryReportData exception : {0}", e.Message);
            }
            return isSuccess;
        }

        /// <summary>
        /// Same steps as QueryReportDataForSale, except that only strQuery is checked for emptiness
        /// before running.
        /// </summary>
        public bool QueryReportDataForBound(string strQuery, string strQueryForTotal, string strTableName, out DataTable dataTable)
        {
            bool isSuccess = false;
            dataTable = new DataTable(strTableName);
            if (string.IsNullOrEmpty(strQuery))
                return isSuccess;
            try
            {
                m_Adapter = new SqlCeDataAdapter(strQuery, m_Connection);
                m_Adapter.SelectCommand.CommandTimeout = m_Timeout;
                m_Adapter.Fill(dataTable);
                if (dataTable.Rows.Count == 0)
                    return isSuccess;
                DataTable dataTableForTotalData = new DataTable("Total");
                m_Adapter = new SqlCeDataAdapter(strQueryForTotal, m_Connection);
                m_Adapter.SelectCommand.CommandTimeout = m_Timeout;
                m_Adapter.Fill(dataTableForTotalData);
                if (dataTableForTotalData.Rows.Count != 1)
                    return isSuccess;
                // Same summary row layout: label first, then the first five totals.
                dataTable.Rows.Add(new object[]{"汇总数据", dataTableForTotalData.Rows[0][0], dataTableForTotalData.Rows[0][1],
                                                        dataTableForTotalData.Rows[0][2], dataTableForTotalData.Rows[0][3], dataTableForTotalData.Rows[0][4]});
                isSuccess=true;
            }
            catch (Exception e)
            {
                Console.WriteLine("QueryReportData exception : {0}", e.Message);
            }
            return isSuccess;
        }

        #endregion

        #region IDisposable 成员

        /// <summary>
        /// Connection string copied from NSuite.pmSys.Connectstring by Ini; a change takes effect
        /// only at the next OpenConnection or RefreshConnection.
        /// </summary>
        private string m_ConnectionString = String.Empty;
        /// <summary>
        /// The one connection every query uses. RefreshConnection replaces it, so commands,
        /// adapters or readers created earlier keep a reference to the old connection object.
        /// </summary>
        private SqlCeConnection m_Connection = null;
        /// <summary>
        /// Holds the most recent reader opened by a query method; each method that calls
        /// ExecuteReader on the shared command stores its reader here, replacing the previous one.
        /// </summary>
        private SqlCeDataReader m_DataReader = null;
        /// <summary>
        /// Shared command: RefreshConnection creates it bound to the connection, many update and
        /// insert methods only change its text and timeout and run it, and the sync and SMS methods
        /// replace it with a new command for each statement.
        /// </summary>
        private SqlCeCommand m_Command = null;

        /// <summary>
        /// Read and written without locking; setting it does not reconnect until OpenConnection or
        /// RefreshConnection runs.
        /// </summary>
        public string ConnectionString
        {
            get { return m_ConnectionString; }
            set { m_ConnectionString = value; }
        }
        /// <summary>
        /// Exposes the shared connection, so a caller can replace it; methods that build new
        /// commands then use the replacement, while m_Command keeps whatever connection it was
        /// created with.
        /// </summary>
        public SqlCeConnection Connection
        {
            get { return m_Connection; }
            set { m_Connection = value; }
        }

        /// <summary>
        /// Adapter from the most recent fill; the report, contact, sync and ExecuteSql methods each
        /// replace it.
        /// </summary>
        private SqlCeDataAdapter m_Adapter = null;

        public SqlCeDataAdapter DataAdapter
        {
            get { return m_Adapter; }
            set { m_Adapter = value; }
        }
        public SqlCeDataReader DataReader
        {
            get { return m_DataReader; }
            set { m_DataReader = value; }
        }
        public SqlCeCommand Command
        {
            get { return m_Command; }
            set { m_Command = value; }
        }

        /// <summary>
        /// Assigned as CommandTimeout by many methods; starts at 0 and changes only through the
        /// Timeout property.
        /// </summary>
        private int m_Timeout = 0;

        public int Timeout
        {
            get { return m_Timeout; }
            set { m_Timeout = value; }
        }

        /// <summary>
        /// Private so that Instance is the only way to obtain the object.
        /// </summary>
        private DAOForSQLServerCE()
        {
        }

        /// <summary>
        /// Returns the same object on every call; no lazy creation or locking is needed because the
        /// static field is set at type initialisation.
        /// </summary>
        public static DAOForSQLServerCE Instance
        {
            get
            {
                return m_Instance;
            }
        }

        /// <summary>
        /// Copies the connection string from the NSuite.pmSys setting, then closes any open
        /// connection and opens a new one together with a new shared command. Any exception, such
        /// as a failing Open, is swallowed, so callers learn of the failure only when later queries
        /// fail.
        /// </summary>
        public void Ini()
        {
            try
            {
                ConnectionString = NSuite.pmSys.Connectstring;
                RefreshConnection();
            }
            catch
            { }
        }

        /// <summary>
        /// Disposes reader, command and connection in that order inside one try; if an earlier step
        /// throws, the later ones in the try are skipped. The finally block then closes and
        /// disposes the connection if it is still open.
        /// </summary>
        public void Dispose()
        {
            try
            {
                DataReader.Dispose();
                Command.Dispose();
                Connection.Dispose();
            }
            catch
            { }
            finally
            {
                if (Connection != null && Connection.State != ConnectionState.Closed)
                {
                    Connection.Close();
                    Connection.Dispose();
                }
            }
        }

        /// <summary>
        /// 打开
        /// </summary>
        public void OpenConnection()
        {
            // Only creates a new connection object: it does not open it and does not create a new
            // shared command, which keeps the connection it was built with.
            Connection = new SqlCeConnection(ConnectionString);
        }

        /// <summary>
        /// 重新连接
        /// </summary>
        public void RefreshConnection()
        {
            // Closing first ends the old connection's session before the field is replaced; the
            // old object itself is not disposed here.
            if (Connection != null && Connection.State != ConnectionState.Closed)
            {
                Connection.Close();
            }
            
            Connection = new SqlCeConnection(ConnectionString);
            // The command is created for the new connection, so every method that reuses m_Command
            // follows the refresh.
            Command = new SqlCeCommand("",Connection);
            // Open has no catch here, so a failure reaches the caller; Ini is the caller that
            // swallows it.
            Connection.Open();
        }

        /// <summary>
        /// 关闭
        /// </summary>
        public void CloseConnection()
        {
            if (Connection != null && Connection.State != ConnectionState.Closed)
            {
                Connection.Close();
            }
        }

        /// <summary>
        /// 拼接到SQL字符串常量中的值，单引号加倍
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private static string EscapeSqlValue(string value)
        {
            // Doubles single quotes so a value stays one literal inside '...', e.g. it's becomes
            // it''s. Null stays null, and string.Replace with a null replacement removes the
            // marker, so a null argument ends up as an empty literal '' in the built statement.
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// 表名、列名加方括号
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        private static string QuoteIdentifier(string name)
        {
            // Doubles closing brackets, so a name a]b becomes [a]]b]; a null name throws
            // NullReferenceException at the Replace call.
            return "[" + name.Replace("]", "]]") + "]";
        }

        #endregion

        #region 呼入记录显示

        /// <summary>
        /// 通过绑定类型， 查询呼叫详细信息
        /// </summary>
        /// <param name="boundType"></param>
        /// <param name="boundDetailInfoGridViewList"></param>
        /// <returns></returns>
        public bool QueryBoundDetailInfoByBoundType4QuaroLix(EnumBoundType boundType, out List<BoundDetailInfo> boundDetailInfoGridViewList)
        {
            // Reads every live record of the chosen type, oldest start time first, into a new list
            // through a reader on the shared command. The list stays null when the query itself
            // fails; a failure while reading rows leaves it partly filled, and both cases return
            // false. Deleted flags are tested with IS Null OR = '0', so unlike the history
            // queries, rows whose IsDeleted is null are kept.
            bool boolSuccess = false;
            // The whole query and mapping run under the instance lock, so another locked method
            // cannot change the shared command while this reader is in use.
            lock (this)
            {
                boundDetailInfoGridViewList = null;
                try
                {
                    // Thirty columns with the same positions as the history SELECT for indexes 0
                    // to 29; PYM and FullPYM are not selected here, so those fields stay at their
                    // defaults.
                    string strQuery = "SELECT  TBL.BoundType,              TL.LastName    AS ContactName,     CASE BoundType       WHEN 0 THEN ANI        WHEN 1 THEN ANI        WHEN 2 THEN DNIS       WHEN 3 THEN DNIS  END AS OppositeNumber,  TBL.ANI,                    TBL.DNIS,                   TBL.OANI,                   TBL.ODNIS,                  TBL.StartTime  AS BoundStartTime,  TBL.AnswerTime AS BoundAnswerTime, TBL.EndTime    AS BoundEndTime,    TBL.TimeSpan   AS BoundTimeSpan,   TN.Content     AS NoteContent,     TA.Title       AS TaskTitle,       TA.Content     AS TaskContent,     TA.AccomplishedTime AS TaskAccomplishedTime,  TA.Status   AS TaskStatus,  ''          AS TaskStatusAlias,  TA.EndTime  AS TaskEndTime, TL.ID       AS ContactID,   TBL.ID      AS BoundID,     TN.ID       AS NoteID,      TA.ID       AS TaskID,      TBI.IsRead  AS IsRead,      TBI.IsDeleted AS IsDeletedBoundInfo,   '" + 0
                                            + "' AS IsDeletedBoundLog,  TL.IsDeleted  AS IsDeletedLinkMan,     TN.IsDeleted  AS IsDeletedNote,        TA.IsDeleted  AS IsDeletedAssignment,  TBL.CallID,                 TBL.AccessNO               FROM T_BoundLog    AS TBL  LEFT OUTER JOIN  T_BoundInfo   AS TBI ON TBI.ID = TBL.ID       AND (TBI.IsDeleted IS Null OR TBI.IsDeleted =  '" + 0
                                            + "')  LEFT OUTER JOIN  T_Linkman     AS TL  ON TL.ID = TBI.LinkmanID AND (TL.IsDeleted  IS Null OR TL.IsDeleted  =  '" + 0
                                            + "')  LEFT OUTER JOIN  T_Notes       AS TN  ON TN.RelatedID = TBL.ID AND (TN.IsDeleted  IS Null OR TN.IsDeleted  =  '" + 0
                                            + "')  LEFT OUTER JOIN  T_Assignment  AS TA  ON TA.RelatedID = TBL.ID AND (TA.IsDeleted  IS Null OR TA.IsDeleted  =  '" + 0 + 
                                            "')  WHERE (TBL.IsDeleted IS Null OR TBL.IsDeleted = '" + 0 + "') ";

                    // Same type filter as the history queries: one type for calls, both SMS types
                    // together for either SMS value, no filter otherwise.
                    string strSqlForBoundType = string.Empty;
                    switch (boundType)
                    {
                        case EnumBoundType.CallIn:
                        case EnumBoundType.CallOut:
                            strSqlForBoundType = "AND TBL.BoundType = '" + ((int)boundType).ToString() + "'";
                            break;
                        case EnumBoundType.MobileSmsIn:
                        case EnumBoundType.MobileSmsOut:
                            strSqlForBoundType = "AND (TBL.BoundType = '" + 2 + "' OR TBL.BoundType = '" + 3 + "')";
                            break;
                    }
                    if (!string.IsNullOrEmpty(strSqlForBoundType))
                        strQuery += strSqlForBoundType;

                    // Always ascending by start time; unlike the history queries there is no
                    // caller-chosen sort.
                    strQuery += " ORDER BY TBL.StartTime";

                    m_Command.CommandText = strQuery;
                    m_Command.CommandTimeout = 0;
                    m_DataReader = m_Command.ExecuteReader();
                    boundDetailInfoGridViewList = new List<BoundDetailInfo>();
                    // Sized to the 30 selected columns; GetValues copies as many values as the
                    // array holds, and the mapper reads indexes 0 to 29.
                    object[] ObjData = new object[30];
                    while (m_DataReader.Read())
                    {
                        // The same array is reused for every row; this is fine because the mapper
                        // copies values into a new BoundDetailInfo before the next row overwrites
                        // them.
                        m_DataReader.GetValues(ObjData);
                        boundDetailInfoGridViewList.Add(TransferObjDataToBoundDetailInfoGridView(ObjData));
                    }
                    boolSuccess = true;
                }
                catch
                {
                    boolSuccess = false;
                }
            }
            return boolSuccess;
        }

        /// <summary>
        /// 通过绑定类型， 查询呼叫详细信息
        /// </summary>
        /// <param name="boundType"></param>
        /// <param name="boundDetailInfoGridViewList"></param>
        /// <returns></returns>
        public bool QueryBoundDetailInfoByBoundType4QuaroLix(EnumBoundType boundType, out List<BoundDetailInfo> boundDetailInfoGridViewList, bool isThreeMonth)
        {
            // Adds PYM, FullPYM and a MyNumber column (DNIS for types 0 and 1, OANI for 2 and 3)
            // plus a rolling start-time window of three or twelve months ending at midnight after
            // today. The mapper reads only indexes 0 to 29, so those three extra values are
            // fetched but not set on the result.
            bool boolSuccess = false;
            lock (this)
            {
                boundDetailInfoGridViewList = null;
                try
                {
                    string strQuery = "SELECT  TBL.BoundType,              TL.LastName    AS ContactName,     CASE BoundType       WHEN 0 THEN ANI        WHEN 1 THEN ANI        WHEN 2 THEN DNIS       WHEN 3 THEN DNIS  END AS OppositeNumber,  TBL.ANI,                    TBL.DNIS,                   TBL.OANI,                   TBL.ODNIS,                  TBL.StartTime  AS BoundStartTime,  TBL.AnswerTime AS BoundAnswerTime, TBL.EndTime    AS BoundEndTime,    TBL.TimeSpan   AS BoundTimeSpan,   TN.Content     AS NoteContent,     TA.Title       AS TaskTitle,       TA.Content     AS TaskContent,     TA.AccomplishedTime AS TaskAccomplishedTime,  TA.Status   AS TaskStatus,  ''          AS TaskStatusAlias,  TA.EndTime  AS TaskEndTime, TL.ID       AS ContactID,   TBL.ID      AS BoundID,     TN.ID       AS NoteID,      TA.ID       AS TaskID,      TBI.IsRead  AS IsRead,      TBI.IsDeleted AS IsDeletedBoundInfo,   '" + 0
                                  + "' AS IsDeletedBoundLog,  TL.IsDeleted  AS IsDeletedLinkMan,     TN.IsDeleted  AS IsDeletedNote,        TA.IsDeleted  AS IsDeletedAssignment,  TBL.CallID,                 TBL.AccessNO,                TL.PYM,                TL.FullPYM,                CASE BoundType       WHEN 0 THEN DNIS        WHEN 1 THEN DNIS        WHEN 2 THEN OANI       WHEN 3 THEN OANI  END AS MyNumber FROM T_BoundLog    AS TBL  LEFT OUTER JOIN  T_BoundInfo   AS TBI ON TBI.ID = TBL.ID       AND (TBI.IsDeleted IS Null OR TBI.IsDeleted =  '" + 0
                                  + "')  LEFT OUTER JOIN  T_Linkman     AS TL  ON TL.ID = TBI.LinkmanID AND (TL.IsDeleted  IS Null OR TL.IsDeleted  =  '" + 0
                                  + "')  LEFT OUTER JOIN  T_Notes       AS TN  ON TN.RelatedID = TBL.ID AND (TN.IsDeleted  IS Null OR TN.IsDeleted  =  '" + 0
                                  + "')  LEFT OUTER JOIN  T_Assignment  AS TA  ON TA.RelatedID = TBL.ID AND (TA.IsDeleted  IS Null OR TA.IsDeleted  =  '" + 0
                                  + "')  WHERE (TBL.IsDeleted IS Null OR TBL.IsDeleted = '" + 0 + "') ";

                    string strSqlForBoundType = string.Empty;
                    switch (boundType)
                    {
                        case EnumBoundType.CallIn:
                        case EnumBoundType.CallOut:
                            strSqlForBoundType = "AND TBL.BoundType = '" + ((int)boundType).ToString() + "'";
                            break;
                        case EnumBoundType.MobileSmsIn:
                        case EnumBoundType.MobileSmsOut:
                            strSqlForBoundType = "AND (TBL.BoundType = '" + 2 + "' OR TBL.BoundType = '" + 3 + "')";
                            break;
                    }
                    if (!string.IsNullOrEmpty(strSqlForBoundType))
                        strQuery += strSqlForBoundType;
                    // Same window rule as the three-argument history overload: from this time of
                    // day three or twelve months back, cut to midnight, to midnight tomorrow.
                    DateTime endDate = DateTime.Now;
                    DateTime startDate = DateTime.Now;
                    if (isThreeMonth)
                    {
                        endDate = DateTime.Now.AddDays(1);
                        startDate = DateTime.Now.AddMonths(-3);
                    }
                    else
                    {
                        endDate = DateTime.Now.AddDays(1);
                        startDate = DateTime.Now.AddMonths(-12);
                    }

                    strQuery += " AND TBL.StartTime >= '" + startDate.ToString("yyyy-MM-dd") + "' AND  TBL.StartTime <= '" + endDate.ToString("yyyy-MM-dd") + "' ";
                    strQuery += " ORDER BY TBL.StartTime";

                    m_Command.CommandText = strQuery;
                    m_Command.CommandTimeout = 0;
                    m_DataReader = m_Command.ExecuteReader();
                    boundDetailInfoGridViewList = new List<BoundDetailInfo>();
                    // Sized to all 33 columns, although only the first 30 are mapped.
                    object[] ObjData = new object[33];
                    while (m_DataReader.Read())
                    {
                        m_DataReader.GetValues(ObjData);
                        boundDetailInfoGridViewList.Add(TransferObjDataToBoundDetailInfoGridView(ObjData));
                    }
                    boolSuccess = true;
                }
                catch
                {
                    boolSuccess = false;
                }
            }
            return boolSuccess;
        }

        /// <summary>
        /// 由DataReader数据， 转换为BountList
        /// </summary>
        /// <param name="ObjData"></param>
        /// <returns></returns>
        private BoundDetailInfo TransferObjDataToBoundDetailInfoGridView(object[] ObjData)
        {
            // Maps a reader row already copied into an object array to a BoundDetailInfo, using
            // the same positions as TransferDataRowToBoundDetailInfo for indexes 0 to 29. String
            // fields use 'as string' with DBNull checks and no try block, since neither throws for
            // a valid index; casts and conversions are wrapped one by one so a bad value leaves
            // just that field at its default. The array must hold at least 30 entries, otherwise
            // an unwrapped string read throws to the caller's catch.
            BoundDetailInfo boundDetailInfoObj = new BoundDetailInfo();

            try
            {
                // Read first because the time-span rule below depends on the type.
                if (ObjData[0] != DBNull.Value)
                    boundDetailInfoObj.BoundType = (EnumBoundType)Convert.ToInt32(ObjData[0]);
            }
            catch
            { }

            if (ObjData[1] != DBNull.Value)
                boundDetailInfoObj.ContactName = ObjData[1] as string;

            if (ObjData[2] != DBNull.Value)
                boundDetailInfoObj.OppositeNumber = ObjData[2] as string;

            if (ObjData[3] != DBNull.Value)
                boundDetailInfoObj.ANI = ObjData[3] as string;

            if (ObjData[4] != DBNull.Value)
                boundDetailInfoObj.DNIS = ObjData[4] as string;

            if (ObjData[5] != DBNull.Value)
                boundDetailInfoObj.OANI = ObjData[5] as string;

            if (ObjData[6] != DBNull.Value)
                boundDetailInfoObj.ODNIS = ObjData[6] as string;

            try
            {
                if (ObjData[7] != DBNull.Value)
                    boundDetailInfoObj.BoundStartTime = (DateTime)ObjData[7];
            }
            catch
            { }

            try
            {
                if (ObjData[8] != DBNull.Value)
                    boundDetailInfoObj.BoundAnswerTime = (DateTime)ObjData[8];
            }
            catch
            { }

            try
            {
                if (ObjData[9] != DBNull.Value)
                    boundDetailInfoObj.BoundEndTime = (DateTime)ObjData[9];
            }
            catch
            { }

            try
            {
                // Outgoing calls and outgoing SMS get a zero duration; other types convert the
                // stored seconds, e.g. 95 gives 1 minute 35 seconds.
                if (ObjData[10] != DBNull.Value)
                {
                    if (boundDetailInfoObj.BoundType == EnumBoundType.CallOut || boundDetailInfoObj.BoundType == EnumBoundType.MobileSmsOut)
                    {
                        boundDetailInfoObj.BoundTimeSpan = TimeSpan.Zero;
                    }
                    else
                    {
                        boundDetailInfoObj.BoundTimeSpan = TimeSpan.FromSeconds(Convert.ToDouble(ObjData[10]));
                    }
                }
            }
            catch
            { }

            if (ObjData[11] != DBNull.Value)
                boundDetailInfoObj.NoteContent = ObjData[11] as string;

            if (ObjData[12] != DBNull.Value)
                boundDetailInfoObj.TaskTitle = ObjData[12] as string;

            if (ObjData[13] != DBNull.Value)
                boundDetailInfoObj.TaskContent = ObjData[13] as string;

            try
            {
                if (ObjData[14] != DBNull.Value)
                    boundDetailInfoObj.TaskAccomplishedTime = (DateTime)ObjData[14];
            }
            catch
            { }

            try
            {
                // Status becomes the text of its integer, e.g. "2"; index 16, the empty alias
                // column, is skipped.
                if (ObjData[15] != DBNull.Value)
                    boundDetailInfoObj.TaskStatus = Convert.ToInt32(ObjData[15]).ToString();
            }
            catch
            { }

            try
            {
                if (ObjData[17] != DBNull.Value)
                    boundDetailInfoObj.TaskEndTime = (DateTime)ObjData[17];
            }
            catch
            { }

            if (ObjData[18] != DBNull.Value)
                boundDetailInfoObj.ContactID = ObjData[18] as string;

            if (ObjData[19] != DBNull.Value)
                boundDetailInfoObj.BoundID = ObjData[19] as string;

            if (ObjData[20] != DBNull.Value)
                boundDetailInfoObj.NoteID = ObjData[20] as string;

            if (ObjData[21] != DBNull.Value)
                boundDetailInfoObj.TaskID = ObjData[21] as string;

            try
            {
                // Integer-to-enum casts are unchecked, so unknown stored values pass through as
                // undefined enum values; index 24 is skipped as in the DataRow mapper.
                if (ObjData[22] != DBNull.Value)
                    boundDetailInfoObj.IsRead = (EnumReadState)Convert.ToInt32(ObjData[22]);
            }
            catch
            { }

            try
            {
                if (ObjData[23] != DBNull.Value)
                    boundDetailInfoObj.IsDeletedBoundInfo = (EnumIsDeleted)Convert.ToInt32(ObjData[23]);
            }
            catch
            { }

            try
            {
                if (ObjData[25] != DBNull.Value)
                    boundDetailInfoObj.IsDeletedLinkMan = (EnumIsDeleted)Convert.ToInt32(ObjData[25]);
            }
            catch
            { }

            try
            {
                if (ObjData[26] != DBNull.Value)
                    boundDetailInfoObj.IsDeletedNote = (EnumIsDeleted)Convert.ToInt32(ObjData[26]);
            }
            catch
            { }

            try
            {
                if (ObjData[27] != DBNull.Value)
                    boundDetailInfoObj.IsDeletedAssignment = (EnumIsDeleted)Convert.ToInt32(ObjData[27]);
            }
            catch
            { }

            if (ObjData[28] != DBNull.Value)
                boundDetailInfoObj.CallID = ObjData[28] as string;

            // ToString keeps numeric access numbers as text instead of turning them into null.
            if (ObjData[29] != DBNull.Value)
                boundDetailInfoObj.AccessNO = ObjData[29].ToString();

            return boundDetailInfoObj;
        }

        public bool QueryBoundDetailInfoByBoundID4QuaroLix(string boundID, out BoundDetailInfo boundDetailInfo)
        {
            // Looks up one record by bound ID and maps only the first row the reader returns. When
            // no row matches, the method still returns true with a new empty BoundDetailInfo, so
            // callers must inspect its fields rather than the return value to detect a missing
            // record.
            bool boolSuccess = false;
            lock (this)
            {
                boundDetailInfo = null;
                try
                {
                    // Same 33-column layout as the windowed list query, filtered by escaped ID
                    // instead of by type and date.
                    string strQuery = "SELECT  TBL.BoundType,              TL.LastName    AS ContactName,     CASE BoundType       WHEN 0 THEN ANI        WHEN 1 THEN ANI        WHEN 2 THEN DNIS       WHEN 3 THEN DNIS  END AS OppositeNumber,  TBL.ANI,                    TBL.DNIS,                   TBL.OANI,                   TBL.ODNIS,                  TBL.StartTime  AS BoundStartTime,  TBL.AnswerTime AS BoundAnswerTime, TBL.EndTime    AS BoundEndTime,    TBL.TimeSpan   AS BoundTimeSpan,   TN.Content     AS NoteContent,     TA.Title       AS TaskTitle,       TA.Content     AS TaskContent,     TA.AccomplishedTime AS TaskAccomplishedTime,  TA.Status   AS TaskStatus,  ''          AS TaskStatusAlias,  TA.EndTime  AS TaskEndTime, TL.ID       AS ContactID,   TBL.ID      AS BoundID,     TN.ID       AS NoteID,      TA.ID       AS TaskID,      TBI.IsRead  AS IsRead,      TBI.IsDeleted AS IsDeletedBoundInfo,   '" + 0
                                            + "' AS IsDeletedBoundLog,  TL.IsDeleted  AS IsDeletedLinkMan,     TN.IsDeleted  AS IsDeletedNote,        TA.IsDeleted  AS IsDeletedAssignment,  TBL.CallID,                 TBL.AccessNO,                TL.PYM,                TL.FullPYM,                CASE BoundType       WHEN 0 THEN DNIS        WHEN 1 THEN DNIS        WHEN 2 THEN OANI       WHEN 3 THEN OANI  END AS MyNumber FROM T_BoundLog    AS TBL  LEFT OUTER JOIN  T_BoundInfo   AS TBI ON TBI.ID = TBL.ID       AND (TBI.IsDeleted IS Null OR TBI.IsDeleted =  '" + 0
                                            + "')  LEFT OUTER JOIN  T_Linkman     AS TL  ON TL.ID = TBI.LinkmanID AND (TL.IsDeleted  IS Null OR TL.IsDeleted  =  '" + 0
                                            + "')  LEFT OUTER JOIN  T_Notes       AS TN  ON TN.RelatedID = TBL.ID AND (TN.IsDeleted  IS Null OR TN.IsDeleted  =  '" + 0
                                            + "')  LEFT OUTER JOIN  T_Assignment  AS TA  ON TA.RelatedID = TBL.ID AND (TA.IsDeleted  IS Null OR TA.IsDeleted  =  '" + 0
                                            + "')  WHERE TBL.ID = '" + EscapeSqlValue(boundID) + "' AND (TBL.IsDeleted IS Null OR TBL.IsDeleted = '" + 0 + "') ";

                    strQuery += " ORDER BY TBL.StartTime";

                    m_Command.CommandText = strQuery;
                    m_Command.CommandTimeout = 0;
                    m_DataReader = m_Command.ExecuteReader();
                    boundDetailInfo = new BoundDetailInfo();
                    // Only 30 slots for a 33-column result; GetValues fills the first 30, which
                    // are all the mapper reads.
                    object[] ObjData = new object[30];
                    while (m_DataReader.Read())
                    {
                        m_DataReader.GetValues(ObjData);
                        boundDetailInfo = TransferObjDataToBoundDetailInfoGridView(ObjData);
                        // Keeps only the first row. The joins can yield several rows for one ID,
                        // for example one call with two notes, and then only one note's data is
                        // returned.
                        break;
                    }
                    boolSuccess = true;
                }
                catch
                {
                    boolSuccess = false;
                }
            }
            return boolSuccess;
        }

        #endregion

        #region 新增通讯录

        /// <summary>
        /// Marks one live T_BOUNDINFO row as Readed and UNSYNCED so the next sync uploads the
        /// change. iResult is the affected-row count: 0 when the ID is missing or deleted, and also
        /// 0 when the statement throws.
        /// </summary>
        public bool SetCallBackByBoundID(string boundID, out int iResult)
        {
            bool boolSuccess;
            string strQuery;

            lock (this)
            {
                boolSuccess = false;
                iResult = 0;
                try
                {
                    strQuery = "UPDATE T_BOUNDINFO       SET ISREAD   = @#ISREAD#@,  SYNCSTAT = @#SYNCSTAT#@ ";
                    // The ISREAD, SYNCSTAT and ISDELETED markers are unquoted because integers
                    // replace them; only the ID marker sits inside quotes.
                    strQuery += "WHERE ID = '@#ID#@' AND ISDELETED = @#ISDELETED#@";
                    strQuery = strQuery.Replace("@#ISREAD#@", ((int)EnumReadState.Readed).ToString());             // 已阅
                    strQuery = strQuery.Replace("@#SYNCSTAT#@", ((int)EnumSyncState.UNSYNCED).ToString());          // 未同步
                    strQuery = strQuery.Replace("@#ID#@", EscapeSqlValue(boundID));
                    strQuery = strQuery.Replace("@#ISDELETED#@", ((int)EnumIsDeleted.NotDeleted).ToString());

                    m_Command.CommandText = strQuery;
                    m_Command.CommandTimeout = m_Timeout;

                    iResult = m_Command.ExecuteNonQuery();

                    boolSuccess = true;
                }
                catch
                { }
                return boolSuccess;
            }
        }

        /// <summary>
        /// Same update without reporting the row count; true means the statement ran, even if no
        /// row matched.
        /// </summary>
        public bool SetCallBackByBoundID(string boundID)
        {
            bool boolSuccess;
            string strQuery;

            lock (this)
            {
                boolSuccess = false;
                try
                {
                    strQuery = "UPDATE T_BOUNDINFO       SET ISREAD   = @#ISREAD#@,  SYNCSTAT = @#SYNCSTAT#@ ";
                    strQuery += "WHERE ID = '@#ID#@' AND ISDELETED = @#ISDELETED#@";
                    strQuery = strQuery.Replace("@#ISREAD#@", ((int)EnumReadState.Readed).ToString());             // 已阅
                    strQuery = strQuery.Replace("@#SYNCSTAT#@", ((int)EnumSyncState.UNSYNCED).ToString());          // 未同步
                    strQuery = strQuery.Replace("@#ID#@", EscapeSqlValue(boundID));
                    strQuery = strQuery.Replace("@#ISDELETED#@", ((int)EnumIsDeleted.NotDeleted).ToString());

                    m_Command.CommandText = strQuery;
                    m_Command.CommandTimeout = m_Timeout;

                    m_Command.ExecuteNonQuery();

                    boolSuccess = true;
                }
                catch
                { }
                return boolSuccess;
            }
        }

        /// <summary>
        /// Sets Unread, not Readed, on every live bound-info row whose IsRead is still New, and
        /// marks those rows UNSYNCED; rows in any other read state are untouched. True means the
        /// statement ran, whatever the number of rows it changed.
        /// </summary>
        public bool SetIsRead()
        {
            bool boolSuccess;
            string strQuery;

            lock (this)
            {
                boolSuccess = false;
                try
                {
                    strQuery = "UPDATE T_BOUNDINFO       SET ISREAD   = @#ISREAD#@,  SYNCSTAT = @#SYNCSTAT#@ ";
                    strQuery += "WHERE  ISREAD =  @#ISREADORG#@ AND ISDELETED = @#ISDELETED#@";
                    strQuery = strQuery.Replace("@#ISREAD#@", ((int)EnumReadState.Unread).ToString());               // 未阅
                    strQuery = strQuery.Replace("@#SYNCSTAT#@", ((int)EnumSyncState.UNSYNCED).ToString());          // 未同步
                    // Replacing @#ISREAD#@ first does not disturb @#ISREADORG#@, because the
                    // shorter marker's closing #@ does not occur inside the longer one.
                    strQuery = strQuery.Replace("@#ISREADORG#@", ((int)EnumReadState.New).ToString());
                    strQuery = strQuery.Replace("@#ISDELETED#@", ((int)EnumIsDeleted.NotDeleted).ToString());

                    m_Command.CommandText = strQuery;
                    m_Command.CommandTimeout = m_Timeout;

                    m_Command.ExecuteNonQuery();

                    boolSuccess = true;
                }
                catch
                { }
                return boolSuccess;
            }
        }

        /// <summary>
        /// Fills a new table with ID, LastName, PYM and FullPYM of every contact whose IsDeleted is
        /// null or not-deleted, ordered by LastName, and names it T_LINKMAN.
        /// </summary>
        public bool GetAllContactList(ref DataTable dataTable)
        {
            bool isSuccess;
            string strQuery;

            lock (this)
            {
                // The ref argument is replaced with a new table on every call, even on failure, so
                // a table passed in is never filled and old rows never survive.
                dataTable = new DataTable();
                isSuccess = false;
                try
                {
                    strQuery = "SELECT ID, LastName, PYM, FullPYM FROM T_LINKMAN WHERE IsDeleted IS Null OR IsDeleted = '@#ISDELETED#@' ORDER BY LASTNAME";
                    strQuery = strQuery.Replace("@#ISDELETED#@", ((int)EnumIsDeleted.NotDeleted).ToString());

                    m_Adapter = new SqlCeDataAdapter(strQuery, m_Connection);
                    m_Adapter.SelectCommand.CommandTimeout = m_Timeout;
                    m_Adapter.Fill(dataTable);
                    dataTable.TableName = "T_LINKMAN";
                    isSuccess = true;
                }
                catch (Exception e)
                {
                    Console.WriteLine("GetAllContactList {0}", e.Message);
                }
                return isSuccess;
            }
        }

        /// <summary>
        /// strFilter is compared for equality with LastName, not used as a pattern, so a filter of
        /// Li matches only contacts named exactly Li. As in the other overload, the ref table is
        /// always replaced by a new one.
        /// </summary>
        public bool GetAllContactList(string strFilter, ref DataTable dataTable)
        {
            bool isSuccess;
            string strQuery;

            lock (this)
            {
                dataTable = new DataTable();
                isSuccess = false;
                try
                {
                    strQuery = "SELECT ID, LastName, PYM, FullPYM FROM T_LINKMAN WHERE (IsDeleted IS Null OR IsDeleted = '" + 0 + 
                                "') AND LastName = '@#LASTNAME#@'";
                    strQuery = strQuery.Replace("@#ISDELETED#@", ((int)EnumIsDeleted.NotDeleted).ToString());
                    // The name is escaped before it goes inside the quoted literal.
                    strQuery = strQuery.Replace("@#LASTNAME#@", EscapeSqlValue(strFilter));

                    m_Adapter = new SqlCeDataAdapter(strQuery, m_Connection);
                    m_Adapter.SelectCommand.CommandTimeout = m_Timeout;
                    m_Adapter.Fill(dataTable);
                    dataTable.TableName = "T_LINKMAN";
                    isSuccess = true;
                }
                catch (Exception e)
                {
                    Console.WriteLine("GetAllContactList {0}", e.Message);
                }
                return isSuccess;
            }
        }

        /// <summary>
        /// Returns the twelve phone columns of the contact's live T_PHONE rows; an unknown ID gives
        /// an empty table and still returns true.
        /// </summary>
        public bool GetPhoneListByContactID(string contactID, ref DataTable dataTable)
        {
            bool isSuccess;
            string strQuery;

            lock (this)
            {
                dataTable = new DataTable();
                isSuccess = false;
                try
                {
                    strQuery = "SELECT Phone0, Phone1, Phone2, Phone3, Phone4, Phone5, Phone6, Phone7, Phone8, Phone9, Phone10, Phone11 FROM T_PHONE WHERE ID ='@#ID#@' AND (IsDeleted IS Null OR IsDeleted = '@#ISDELETED#@') ";
                    strQuery = strQuery.Replace("@#ID#@", EscapeSqlValue(contactID));
                    strQuery = strQuery.Replace("@#ISDELETED#@", ((int)EnumIsDeleted.NotDeleted).ToString());

                    m_Adapter = new SqlCeDataAdapter(strQuery, m_Connection);
                    m_Adapter.SelectCommand.CommandTimeout = m_Timeout;
                    m_Adapter.Fill(dataTable);
                    dataTable.TableName = "T_PHONE";

                    isSuccess = true;
                }
                catch (Exception e)
                {
                    Console.WriteLine("GetPhoneListByContactID {0}", e.Message);
                }
                return isSuccess;
            }
        }

        /// <summary>
        /// True when at least one live contact has this ID. Any failure also yields false, so false
        /// does not separate an absent contact from a failed query.
        /// </summary>
        public bool IsHadByContactID(string contactID)
        {
            lock (this)
            {
                bool boolSuccess;
                string strQuery;

                boolSuccess = false;
                try
                {
                    strQuery = "SELECT * FROM T_LINKMAN WHERE ID = '@#CONTACTID#@' AND ISDELETED='@#ISDELETED#@'";
                    strQuery = strQuery.Replace("@#CONTACTID#@", EscapeSqlValue(contactID));
                    strQuery = strQuery.Replace("@#ISDELETED#@", ((int)EnumIsDeleted.NotDeleted).ToString());

                    m_Command.CommandText = strQuery;
                    m_Command.CommandTimeout = m_Timeout;;

                    // The reader is stored in the shared m_DataReader field, replacing any earlier
                    // one; HasRows answers without reading a row.
                    m_DataReader = m_Command.ExecuteReader();

                    boolSuccess = m_DataReader.HasRows;
                }
                catch
                { }

                return boolSuccess;
            }
        }

        /// <summary>
        /// True when a live contact with exactly this last name exists; a failure also yields
        /// false.
        /// </summary>
        public bool IsHadByContactName(string contactName)
        {
            lock (this)
            {
                bool boolSuccess;
                string strQuery;

                boolSuccess = false;
                try
                {
                    strQuery = "SELECT * FROM T_LINKMAN WHERE LASTNAME = '@#CONTACTNAME#@' AND ISDELETED = @#ISDELETED#@";
                    strQuery = strQuery.Replace("@#CONTACTNAME#@", EscapeSqlValue(contactName));
                    strQuery = strQuery.Replace("@#ISDELETED#@", ((int)EnumIsDeleted.NotDeleted).ToString());

                    m_Command.CommandText = strQuery;
                    m_Command.CommandTimeout = m_Timeout; ;

                    m_DataReader = m_Command.ExecuteReader();

                    boolSuccess = m_DataReader.HasRows;
                }
                catch
                { }

                return boolSuccess;
            }
        }

        /// <summary>
        /// Returns the ID of the first live contact with exactly this name, or an empty string.
        /// With no match, Read is skipped, GetString(0) throws, and the catch leaves the empty
        /// string; a null ID column throws the same way and also gives an empty string.
        /// </summary>
        public string GetContactIDByName(string contactName)
        {
            lock (this)
            {
                string strReturn;
                string strQuery;

                strReturn = string.Empty;
                try
                {
                    strQuery = "SELECT ID FROM T_LINKMAN WHERE LASTNAME = '@#CONTACTNAME#@' AND ISDELETED='@#ISDELETED#@'";
                    strQuery = strQuery.Replace("@#CONTACTNAME#@", EscapeSqlValue(contactName));
                    strQuery = strQuery.Replace("@#ISDELETED#@", ((int)EnumIsDeleted.NotDeleted).ToString());

                    m_Command.CommandText = strQuery;
                    m_Command.CommandTimeout = m_Timeout;

                    m_DataReader = m_Command.ExecuteReader();
                    if (m_DataReader.HasRows)
                        m_DataReader.Read();
                    strReturn = m_DataReader.GetString(0);
                }
                catch
                { }

                return strReturn;
            }
        }

        /// <summary>
        /// Collects every live contact ID with exactly this name, in reader order, skipping empty
        /// IDs. The list is created before the query, so callers get an empty list, never null,
        /// even on failure; a failure mid-read leaves it partly filled and returns false.
        /// </summary>
        public bool GetContactIDListByName(string contactName, out List<string> contactIDList)
        {
            lock (this)
            {
                bool boolSuccess;
                string strQuery;
                string strContactID;

                boolSuccess = false;
                contactIDList = new List<string>();
                try
                {
                    strQuery = "SELECT ID FROM T_LINKMAN WHERE LASTNAME = '@#CONTACTNAME#@' AND ISDELETED = @#ISDELETED#@";
                    strQuery = strQuery.Replace("@#CONTACTNAME#@", EscapeSqlValue(contactName));
                    strQuery = strQuery.Replace("@#ISDELETED#@", ((int)EnumIsDeleted.NotDeleted).ToString());

                    m_Command.CommandText = strQuery;
                    m_Command.CommandTimeout = m_Timeout; ;

                    m_DataReader = m_Command.ExecuteReader();
                    strContactID = string.Empty;
                    while (m_DataReader.Read())
                    {
                        strContactID = m_DataReader.GetString(0);
                        if (!string.IsNullOrEmpty(strContactID))
                            contactIDList.Add(strContactID);
                        // Between rows it yields the thread and lets Windows Forms process pending
                        // messages, keeping the UI responsive during a long read; those message
                        // handlers run on this thread while the instance lock is held.
                        System.Threading.Thread.Sleep(0);
                        System.Windows.Forms.Application.DoEvents();
                    }
                    boolSuccess = true;
                }
                catch
                { }

                return boolSuccess;
            }
        }

        /// <summary>
        /// Joins each listed contact with its address, phone and internet rows; a null or empty
        /// list returns false with an empty table. SELECT * over four tables returns an ID column
        /// from each, and DataAdapter.Fill renames repeated names with a number suffix such as ID1
        /// and ID2, so only the first ID column keeps its name.
        /// </summary>
        public bool GetContactDetailByIDsList(List<string> contactIDList, out DataTable dataTableDetail)
        {
            lock (this)
            {
                bool isSuccess = false;
                dataTableDetail = new DataTable();
                try
                {
                    if (contactIDList == null || contactIDList.Count == 0)
                    {
                        return isSuccess;
                    }
                    StringBuilder contactIDs = new StringBuilder();
                    contactIDs.Append("(");
                    foreach (string id in contactIDList)
                    {
                        contactIDs.Append("'");
                        contactIDs.Append(EscapeSqlValue(id));
                        contactIDs.Append("', ");
                    }
                    contactIDs.Append(")");
                    string m_cids = contactIDs.ToString();
                    // The loop leaves a trailing separator, for example ('a', 'b', ), and this
                    // replacement turns it into ('a', 'b').
                    m_cids = m_cids.Replace(", )", ")");

                    string strQuery = "SELECT * FROM T_LINKMAN AS TL LEFT JOIN T_ADDRESS  AS TA ON TL.ID = TA.ID LEFT JOIN T_PHONE AS TP ON TL.ID = TP.ID LEFT JOIN T_INTERNET AS TI ON TL.ID = TI.ID ";
                    // The IN list is built from escaped, quoted IDs, and only live contacts are
                    // returned, so deleted IDs in the list are dropped silently.
                    strQuery += " WHERE TL.ID IN " + m_cids + " AND TL.ISDELETED = @#ISDELETED#@";
                    strQuery = strQuery.Replace("@#ISDELETED#@", ((int)EnumIsDeleted.NotDeleted).ToString());

                    m_Adapter = new SqlCeDataAdapter(strQuery, m_Connection);
                    m_Adapter.SelectCommand.CommandTimeout = m_Timeout;
                    m_Adapter.Fill(dataTableDetail);
                    dataTableDetail.TableName = "T_LINKMAN";
                    isSuccess = true;
                }
                catch
                { }

                return isSuccess;
            }
        }

        /// <summary>
        /// Overwrites every editable field of one live contact, recomputes PYM and FullPYM from the
        /// new last name through Functions.atoPYM and Functions.Convert, and sets SyncStat to 0.
        /// iResult is the affected-row count, 0 when the ID is missing, deleted, or the statement
        /// throws.
        /// </summary>
        public bool ModifyLinkMan(string contactID, string lastName, string unit, string department, string principalship
                    , string gender, string alias, DateTime birthday, DateTime lastModifyTime, out int iResult)
        {
            bool boolSuccess;
            string strQuery;

            lock (this)
            {
                boolSuccess = false;
                iResult = 0;
                try
                {
                    strQuery = "UPDATE T_LINKMAN                          SET LASTNAME       ='@#LASTNAME#@',       UNIT           ='@#UNIT#@',           DEPARTMENT     ='@#DEPARTMENT#@',     PRINCIPALSHIP  ='@#PRINCIPALSHIP#@',  GENDER         ='@#GENDER#@',         ALIAS          ='@#ALIAS#@',          BIRTHDAY       ='@#BIRTHDAY#@',       LASTMODIFYTIME ='@#LASTMODIFYTIME#@', PYM            ='@#PYM#@',            FULLPYM        ='@#FULLPYM#@',        SYNCSTAT       =@#SYNCSTAT#@ ";
                    strQuery += "WHERE ID = '@#ID#@' AND ISDELETED = @#ISDELETED#@";

                    strQuery = strQuery.Replace("@#LASTNAME#@", EscapeSqlValue(lastName));
                    strQuery = strQuery.Replace("@#UNIT#@", EscapeSqlValue(unit));
                    strQuery = strQuery.Replace("@#DEPARTMENT#@", EscapeSqlValue(department));
                    strQuery = strQuery.Replace("@#PRINCIPALSHIP#@", EscapeSqlValue(principalship));
                    strQuery = strQuery.Replace("@#GENDER#@", EscapeSqlValue(gender));
                    strQuery = strQuery.Replace("@#ALIAS#@", EscapeSqlValue(alias));
                    // Dates are written as 'yyyy-MM-dd HH:mm:ss' text, so any fraction of a second
                    // is dropped.
                    strQuery = strQuery.Replace("@#BIRTHDAY#@", birthday.ToString("yyyy-MM-dd HH:mm:ss"));
                    strQuery = strQuery.Replace("@#LASTMODIFYTIME#@", lastModifyTime.ToString("yyyy-MM-dd HH:mm:ss"));
                    strQuery = strQuery.Replace("@#PYM#@", Functions.atoPYM(lastName));
                    strQuery = strQuery.Replace("@#FULLPYM#@", Functions.Convert(lastName));
                    strQuery = strQuery.Replace("@#SYNCSTAT#@", "0");
                    strQuery = strQuery.Replace("@#ID#@", EscapeSqlValue(contactID));
                    strQuery = strQuery.Replace("@#ISDELETED#@", ((int)EnumIsDeleted.NotDeleted).ToString());

                    m_Command.CommandText = strQuery;
                    m_Command.CommandTimeout = m_Timeout;

                    iResult = m_Command.ExecuteNonQuery();
                    boolSuccess = true;
                }
                catch
                { }

                return boolSuccess;
            }
        }

        /// <summary>
        /// Updates only the name, its two derived columns, the modify time and SyncStat, leaving
        /// the other contact fields as they are.
        /// </summary>
        public bool ModifyLinkMan(string contactID, string lastName, DateTime lastModifyTime, out int iResult)
        {
            bool boolSuccess;
            string strQuery;

            lock (this)
            {
                boolSuccess = false;
                iResult = 0;
                try
                {
                    strQuery = "UPDATE T_LINKMAN                          SET LASTNAME       ='@#LASTNAME#@',       LASTMODIFYTIME ='@#LASTMODIFYTIME#@', PYM            ='@#PYM#@',            FULLPYM        ='@#FULLPYM#@',        SYNCSTAT       =@#SYNCSTAT#@ ";
                    strQuery += "WHERE ID = '@#ID#@' AND ISDELETED = @#ISDELETED#@";

                    strQuery = strQuery.Replace("@#LASTNAME#@", EscapeSqlValue(lastName));
                    strQuery = strQuery.Replace("@#LASTMODIFYTIME#@", lastModifyTime.ToString("yyyy-MM-dd HH:mm:ss"));
                    strQuery = strQuery.Replace("@#PYM#@", Functions.atoPYM(lastName));
                    strQuery = strQuery.Replace("@#FULLPYM#@", Functions.Convert(lastName));
                    strQuery = strQuery.Replace("@#SYNCSTAT#@", "0");
                    strQuery = strQuery.Replace("@#ID#@", EscapeSqlValue(contactID));
                    strQuery = strQuery.Replace("@#ISDELETED#@", ((int)EnumIsDeleted.NotDeleted).ToString());

                    m_Command.CommandText = strQuery;
                    m_Command.CommandTimeout = m_Timeout;

                    iResult = m_Command.ExecuteNonQuery();
                    boolSuccess = true;
                }
                catch
                { }

                return boolSuccess;
            }
        }

        /// <summary>
        /// 插入通讯录
        /// </summary>
        /// <param name="contactID"></param>
        /// <param name="lastName"></param>
        /// <param name="unit"></param>
        /// <param name="department"></param>
        /// <param name="principalship"></param>
        /// <param name="gender"></param>
        /// <param name="alias"></param>
        /// <param name="birthday"></param>
        /// <param name="lastModifyTime"></param>
        /// <param name="iResult"></param>
        /// <returns></returns>
        public bool AddLinkMan(string contactID, string lastName, string unit, string department, string principalship
                    , string gender, string alias, DateTime birthday, DateTime lastModifyTime, out int iResult)
        {
            // Inserts a contact row without taking the instance lock and without SyncStat or
            // CreateTime columns, so those columns get whatever the table supplies for omitted
            // columns. Null text arguments become empty strings through EscapeSqlValue.
            bool boolSuccess = false;
            iResult = 0;
            try
            {
                string strQuery = "INSERT INTO  T_LINKMAN(ID, LASTNAME, UNIT, DEPARTMENT, PRINCIPALSHIP, GENDER, ALIAS, BIRTHDAY, LASTMODIFYTIME, PYM, FULLPYM) VALUES('@#ID#@', '@#LASTNAME#@', '@#UNIT#@', '@#DEPARTMENT#@', '@#PRINCIPALSHIP#@', '@#GENDER#@', '@#ALIAS#@', '@#BIRTHDAY#@', '@#LASTMODIFYTIME#@', '@#PYM#@', '@#FULLPYM#@')";
                strQuery = strQuery.Replace("@#ID#@", EscapeSqlValue(contactID));
                strQuery = strQuery.Replace("@#LASTNAME#@", EscapeSqlValue(lastName));
                strQuery = strQuery.Replace("@#UNIT#@", EscapeSqlValue(unit));
                strQuery = strQuery.Replace("@#DEPARTMENT#@", EscapeSqlValue(department));
                strQuery = strQuery.Replace("@#PRINCIPALSHIP#@", EscapeSqlValue(principalship));
                strQuery = strQuery.Replace("@#GENDER#@", EscapeSqlValue(gender));
                strQuery = strQuery.Replace("@#ALIAS#@", EscapeSqlValue(alias));
                strQuery = strQuery.Replace("@#BIRTHDAY#@", birthday.ToString("yyyy-MM-dd HH:mm:ss"));
                strQuery = strQuery.Replace("@#LASTMODIFYTIME#@", lastModifyTime.ToString("yyyy-MM-dd HH:mm:ss"));
                strQuery = strQuery.Replace("@#PYM#@", Functions.atoPYM(lastName));
                strQuery = strQuery.Replace("@#FULLPYM#@", Functions.Convert(lastName));

                m_Command.CommandText = strQuery;
                m_Command.CommandTimeout = m_Timeout;

                iResult = m_Command.ExecuteNonQuery();
                boolSuccess = true;
            }
            catch
            { }
            return boolSuccess;
        }

        /// <summary>
        /// Replaces all twelve phone slots of the contact's live T_PHONE row, so a null or empty
        /// argument clears that slot to an empty string rather than keeping the old number.
        /// </summary>
        public bool ModifyPhone(string contactID, string phone0, string phone1, string phone2, string phone3, string phone4
            , string phone5, string phone6, string phone7, string phone8, string phone9, string phone10
            , string phone11, out int iResult)
        {
            bool boolSuccess;
            string strQuery;

            lock (this)
            {
                boolSuccess = false;
                iResult = 0;
                try
                {
                    strQuery = "UPDATE T_PHONE         SET PHONE0  ='@#PHONE0#@', PHONE1  ='@#PHONE1#@', PHONE2  ='@#PHONE2#@', PHONE3  ='@#PHONE3#@', PHONE4  ='@#PHONE4#@', PHONE5  ='@#PHONE5#@', PHONE6  ='@#PHONE6#@', PHONE7  ='@#PHONE7#@', PHONE8  ='@#PHONE8#@', PHONE9  ='@#PHONE9#@', PHONE10 ='@#PHONE10#@', PHONE11 ='@#PHONE11#@', SYNCSTAT =@#SYNCSTAT#@ ";
                    strQuery += "WHERE ID = '@#ID#@' AND ISDELETED = @#ISDELETED#@";

                    strQuery = strQuery.Replace("@#PHONE0#@", EscapeSqlValue(phone0));
                    // @#PHONE1#@ is replaced before @#PHONE10#@ and @#PHONE11#@ without clashing,
                    // because in the longer markers the 1 is followed by another digit, not by the
                    // closing #@.
                    strQuery = strQuery.Replace("@#PHONE1#@", EscapeSqlValue(phone1));
                    strQuery = strQuery.Replace("@#PHONE2#@", EscapeSqlValue(phone2));
                    strQuery = strQuery.Replace("@#PHONE3#@", EscapeSqlValue(phone3));
                    strQuery = strQuery.Replace("@#PHONE4#@", EscapeSqlValue(phone4));
                    strQuery = strQuery.Replace("@#PHONE5#@", EscapeSqlValue(phone5));
                    strQuery = strQuery.Replace("@#PHONE6#@", EscapeSqlValue(phone6));
                    strQuery = strQuery.Replace("@#PHONE7#@", EscapeSqlValue(phone7));
                    strQuery = strQuery.Replace("@#PHONE8#@", EscapeSqlValue(phone8));
                    strQuery = strQuery.Replace("@#PHONE9#@", EscapeSqlValue(phone9));
                    strQuery = strQuery.Replace("@#PHONE10#@", EscapeSqlValue(phone10));
                    strQuery = strQuery.Replace("@#PHONE11#@", EscapeSqlValue(phone11));
                    strQuery = strQuery.Replace("@#SYNCSTAT#@", "0");
                    strQuery = strQuery.Replace("@#ID#@", EscapeSqlValue(contactID));
                    strQuery = strQuery.Replace("@#ISDELETED#@", ((int)EnumIsDeleted.NotDeleted).ToString());

                    m_Command.CommandText = strQuery;
                    m_Command.CommandTimeout = m_Timeout;

                    iResult = m_Command.ExecuteNonQuery();
                    boolSuccess = true;
                }
                catch
                { }
                return boolSuccess;
            }
        }

        /// <summary>
        /// Updates one column chosen by the caller, for example Phone3, and sets SyncStat to 0; the
        /// column name is placed in the statement as given, so it must be an existing T_PHONE
        /// column or the statement fails and false is returned.
        /// </summary>
        public bool ModifyPhone(string contactID, string field, string value, out int iResult)
        {
            bool boolSuccess;
            string strQuery;

            lock (this)
            {
                boolSuccess = false;
                iResult = 0;
                try
                {
                    strQuery = "UPDATE T_PHONE         SET " + field + "  ='@#VALUE#@', SYNCSTAT =@#SYNCSTAT#@ ";
                    strQuery += "WHERE ID = '@#ID#@' AND ISDELETED = @#ISDELETED#@";

                    strQuery = strQuery.Replace("@#VALUE#@", EscapeSqlValue(value));
                    strQuery = strQuery.Replace("@#SYNCSTAT#@", "0");
                    strQuery = strQuery.Replace("@#ID#@", EscapeSqlValue(contactID));
                    strQuery = strQuery.Replace("@#ISDELETED#@", ((int)EnumIsDeleted.NotDeleted).ToString());

                    m_Command.CommandText = strQuery;
                    m_Command.CommandTimeout = m_Timeout;

                    iResult = m_Command.ExecuteNonQuery();
                    boolSuccess = true;
                }
                catch
                { }
                return boolSuccess;
            }
        }

        /// <summary>
        /// Runs caller-built SQL on the shared command under the lock; nothing in it is specific to
        /// phones. iResult is the affected-row count.
        /// </summary>
        public bool ModifyPhone(string strSql, out int iResult)
        {
            bool boolSuccess;
            string strQuery;

            lock (this)
            {
                boolSuccess = false;
                iResult = 0;
                try
                {
                    strQuery = strSql;

                    m_Command.CommandText = strQuery;
                    m_Command.CommandTimeout = m_Timeout;

                    iResult = m_Command.ExecuteNonQuery();
                    boolSuccess = true;
                }
                catch
                { }
                return boolSuccess;
            }
        }

        /// <summary>
        /// 修改BoundInfo
        /// </summary>
        /// <param name="strSql"></param>
        /// <param name="iResult"></param>
        /// <returns></returns>
        public bool ModifyBoundInfo(string strSql, out int iResult)
        {
            // Runs the given statement as is on the shared command under the lock and reports the
            // affected-row count, exactly as the SQL-text ModifyPhone does.
            bool boolSuccess;
            string strQuery;

            lock (this)
            {
                boolSuccess = false;
                iResult = 0;
                try
                {
                    strQuery = strSql;

                    m_Command.CommandText = strQuery;
                    m_Command.CommandTimeout = m_Timeout;

                    iResult = m_Command.ExecuteNonQuery();
                    boolSuccess = true;
                }
                catch
                { }
                return boolSuccess;
            }
        }

        /// <summary>
        /// Inserts the twelve phone slots for a contact; SyncStat, IsDeleted and Version are not
        /// supplied and are left to the table.
        /// </summary>
        public bool AddPhone(string contactID, string phone0, string phone1, string phone2, string phone3, string phone4
            , string phone5, string phone6, string phone7, string phone8, string phone9, string phone10
            , string phone11, out int iResult)
        {
            bool boolSuccess;
            string strQuery;

            lock (this)
            {
                boolSuccess = false;
                iResult = 0;
                try
                {
                    strQuery = "INSERT INTO T_PHONE (ID, PHONE0, PHONE1, PHONE2, PHONE3, PHONE4, PHONE5, PHONE6, PHONE7, PHONE8, PHONE9, PHONE10, PHONE11) VALUES('@#ID#@', '@#PHONE0#@', '@#PHONE1#@', '@#PHONE2#@', '@#PHONE3#@', '@#PHONE4#@', '@#PHONE5#@', '@#PHONE6#@', '@#PHONE7#@', '@#PHONE8#@', '@#PHONE9#@', '@#PHONE10#@', '@#PHONE11#@')";
                    
                    strQuery = strQuery.Replace("@#ID#@", EscapeSqlValue(contactID));
                    strQuery = strQuery.Replace("@#PHONE0#@", EscapeSqlValue(phone0));
                    strQuery = strQuery.Replace("@#PHONE1#@", EscapeSqlValue(phone1));
                    strQuery = strQuery.Replace("@#PHONE2#@", EscapeSqlValue(phone2));
                    strQuery = strQuery.Replace("@#PHONE3#@", EscapeSqlValue(phone3));
                    strQuery = strQuery.Replace("@#PHONE4#@", EscapeSqlValue(phone4));
                    strQuery = strQuery.Replace("@#PHONE5#@", EscapeSqlValue(phone5));
                    strQuery = strQuery.Replace("@#PHONE6#@", EscapeSqlValue(phone6));
                    strQuery = strQuery.Replace("@#PHONE7#@", EscapeSqlValue(phone7));
                    strQuery = strQuery.Replace("@#PHONE8#@", EscapeSqlValue(phone8));
                    strQuery = strQuery.Replace("@#PHONE9#@", EscapeSqlValue(phone9));
                    strQuery = strQuery.Replace("@#PHONE10#@", EscapeSqlValue(phone10));
                    strQuery = strQuery.Replace("@#PHONE11#@", EscapeSqlValue(phone11));


                    m_Command.CommandText = strQuery;
                    m_Command.CommandTimeout = m_Timeout;

                    iResult = m_Command.ExecuteNonQuery();
                    boolSuccess = true;
                }
                catch
                { }

                return boolSuccess;
            }
        }

        public bool AddPhone(string contactID, string field, string value, out int iResult)
        {
            bool boolSuccess;
            string strQuery;

            lock (this)
            {
                boolSuccess = false;
                iResult = 0;
                try
                {
                    strQuery = "INSERT INTO T_PHONE (ID, @#FIELD#@) VALUES(@ID, @VALUE)";

                    strQuery = strQuery.Replace("@#FIELD#@", QuoteIdentifier(field));

                    // A separate command in a using block keeps these parameters off the shared
                    // m_Command and disposes the command once the insert finishes.
                    using (SqlCeCommand cmd = new SqlCeCommand(strQuery, m_Connection))
                    {
                        cmd.Parameters.AddWithValue("@ID", (object)contactID ?? DBNull.Value);
                        cmd.Parameters.AddWithValue("@VALUE", (object)value ?? DBNull.Value);
                        cmd.CommandTimeout = m_Timeout;

                        iResult = cmd.ExecuteNonQuery();
                    }
                    boolSuccess = true;
                }
                catch
                { }

                return boolSuccess;
            }
        }

        /// <summary>
        /// 插入电话本
        /// </summary>
        /// <param name="strSql"></param>
        /// <param name="iResult"></param>
        /// <returns></returns>
        public bool AddPhone(string strSql, out int iResult)
        {
            // Runs a caller-built insert on the shared command under the lock; MakeSQLForAddPhones
            // produces text of this shape.
            bool boolSuccess;
            string strQuery;

            lock (this)
            {
                boolSuccess = false;
                iResult = 0;
                try
                {
                    strQuery = strSql;

                    m_Command.CommandText = strQuery;
                    m_Command.CommandTimeout = m_Timeout;

                    iResult = m_Command.ExecuteNonQuery();
                    boolSuccess = true;
                }
                catch
                { }

                return boolSuccess;
            }
        }

        /// <summary>
        /// Overwrites all four address slots of the contact's live T_ADDRESS row and sets SyncStat
        /// to 0; null arguments become empty strings.
        /// </summary>
        public bool ModifyAddress(string contactID, string address0, string address1, string address2, string address3, out int iResult)
        {
            bool boolSuccess;
            string strQuery;

            lock (this)
            {
                boolSuccess = false;
                iResult = 0;
                try
                {
                    strQuery = "UPDATE T_ADDRESS           SET ADDRESS0  ='@#ADDRESS0#@', ADDRESS1  ='@#ADDRESS1#@', ADDRESS2  ='@#ADDRESS2#@', ADDRESS3  ='@#ADDRESS3#@', SYNCSTAT  =@#SYNCSTAT#@ ";
                    strQuery += "WHERE ID = '@#ID#@' AND ISDELETED = @#ISDELETED#@";

                    strQuery = strQuery.Replace("@#ADDRESS0#@", EscapeSqlValue(address0));
                    strQuery = strQuery.Replace("@#ADDRESS1#@", EscapeSqlValue(address1));
                    strQuery = strQuery.Replace("@#ADDRESS2#@", EscapeSqlValue(address2));
                    strQuery = strQuery.Replace("@#ADDRESS3#@", EscapeSqlValue(address3));
                    strQuery = strQuery.Replace("@#SYNCSTAT#@", "0");
                    strQuery = strQuery.Replace("@#ID#@", EscapeSqlValue(contactID));
                    strQuery = strQuery.Replace("@#ISDELETED#@", ((int)EnumIsDeleted.NotDeleted).ToString());

                    m_Command.CommandText = strQuery;
                    m_Command.CommandTimeout = m_Timeout;

                    iResult = m_Command.ExecuteNonQuery();
                    boolSuccess = true;
                }
                catch
                { }
                return boolSuccess;
            }
        }

        /// <summary>
        /// Inserts the four address slots for a contact ID; other columns are left to the table.
        /// </summary>
        public bool AddAddress(string contactID, string address0, string address1, string address2, string address3, out int iResult)
        {
            bool boolSuccess;
            string strQuery;

            lock (this)
            {
                boolSuccess = false;
                iResult = 0;
                try
                {
                    strQuery = "INSERT INTO T_ADDRESS(ID, ADDRESS0, ADDRESS1, ADDRESS2, ADDRESS3) VALUES('@#ID#@', '@#ADDRESS0#@', '@#ADDRESS1#@', '@#ADDRESS2#@', '@#ADDRESS3#@')";
                   
                    strQuery = strQuery.Replace("@#ID#@", EscapeSqlValue(contactID));
                    strQuery = strQuery.Replace("@#ADDRESS0#@", EscapeSqlValue(address0));
                    strQuery = strQuery.Replace("@#ADDRESS1#@", EscapeSqlValue(address1));
                    strQuery = strQuery.Replace("@#ADDRESS2#@", EscapeSqlValue(address2));
                    strQuery = strQuery.Replace("@#ADDRESS3#@", EscapeSqlValue(address3));

                    m_Command.CommandText = strQuery;
                    m_Command.CommandTimeout = m_Timeout;

                    iResult = m_Command.ExecuteNonQuery();
                    boolSuccess = true;
                }
                catch
                { }

                return boolSuccess;
            }
        }

        /// <summary>
        /// Parameter numbering starts at 0 while the columns start at 1: eMail0 is written to
        /// EMAIL1 and eMail2 to EMAIL3, and the aliases shift the same way.
        /// </summary>
        public bool ModifyInternet(string contactID, string eMail0, string eMail1, string eMail2, string eMailAlias0, string eMailAlias1, string eMailAlias2, string www, string im, out int iResult)
        {
            bool boolSuccess;
            string strQuery;

            lock (this)
            {
                boolSuccess = false;
                iResult = 0;
                try
                {
                    strQuery = "UPDATE T_INTERNET      SET EMAIL1  ='@#EMAIL0#@', EMAIL2  ='@#EMAIL1#@', EMAIL3  ='@#EMAIL2#@', EMAIL1ALIAS  ='@#EMAILALIAS0#@', EMAIL2ALIAS  ='@#EMAILALIAS1#@', EMAIL3ALIAS  ='@#EMAILALIAS2#@', WWW  ='@#WWW#@', IM  ='@#IM#@', SYNCSTAT =@#SYNCSTAT#@ ";
                    strQuery += "WHERE ID = '@#ID#@' AND ISDELETED = @#ISDELETED#@";

                    strQuery = strQuery.Replace("@#EMAIL0#@", EscapeSqlValue(eMail0));
                    strQuery = strQuery.Replace("@#EMAIL1#@", EscapeSqlValue(eMail1));
                    strQuery = strQuery.Replace("@#EMAIL2#@", EscapeSqlValue(eMail2));
                    strQuery = strQuery.Replace("@#EMAILALIAS0#@", EscapeSqlValue(eMailAlias0));
                    strQuery = strQuery.Replace("@#EMAILALIAS1#@", EscapeSqlValue(eMailAlias1));
                    strQuery = strQuery.Replace("@#EMAILALIAS2#@", EscapeSqlValue(eMailAlias2));
                    strQuery = strQuery.Replace("@#WWW#@", EscapeSqlValue(www));
                    strQuery = strQuery.Replace("@#IM#@", EscapeSqlValue(im));
                    strQuery = strQuery.Replace("@#SYNCSTAT#@", "0");
                    strQuery = strQuery.Replace("@#ID#@", EscapeSqlValue(contactID));
                    strQuery = strQuery.Replace("@#ISDELETED#@", ((int)EnumIsDeleted.NotDeleted).ToString());

                    m_Command.CommandText = strQuery;
                    m_Command.CommandTimeout = m_Timeout;

                    iResult = m_Command.ExecuteNonQuery();
                    boolSuccess = true;
                }
                catch
                { }
                return boolSuccess;
            }
        }

        /// <summary>
        /// Inserts with the same one-step shift between parameter numbering and column numbering as
        /// ModifyInternet.
        /// </summary>
        public bool AddInternet(string contactID, string eMail0, string eMail1, string eMail2, string eMailAlias0, string eMailAlias1, string eMailAlias2, string www, string im, out int iResult)
        {
            bool boolSuccess;
            string strQuery;

            lock (this)
            {
                boolSuccess = false;
                iResult = 0;
                try
                {
                    strQuery = "INSERT INTO T_INTERNET(ID, EMAIL1, EMAIL2, EMAIL3, EMAIL1ALIAS, EMAIL2ALIAS, EMAIL3ALIAS, WWW, IM) VALUES('@#ID#@', '@#EMAIL0#@', '@#EMAIL1#@', '@#EMAIL2#@', '@#EMAILALIAS0#@', '@#EMAILALIAS1#@', '@#EMAILALIAS2#@', '@#WWW#@', '@#IM#@')";
                    
                    strQuery = strQuery.Replace("@#ID#@", EscapeSqlValue(contactID));
                    strQuery = strQuery.Replace("@#EMAIL0#@", EscapeSqlValue(eMail0));
                    strQuery = strQuery.Replace("@#EMAIL1#@", EscapeSqlValue(eMail1));
                    strQuery = strQuery.Replace("@#EMAIL2#@", EscapeSqlValue(eMail2));
                    strQuery = strQuery.Replace("@#EMAILALIAS0#@", EscapeSqlValue(eMailAlias0));
                    strQuery = strQuery.Replace("@#EMAILALIAS1#@", EscapeSqlValue(eMailAlias1));
                    strQuery = strQuery.Replace("@#EMAILALIAS2#@", EscapeSqlValue(eMailAlias2));
                    strQuery = strQuery.Replace("@#WWW#@", EscapeSqlValue(www));
                    strQuery = strQuery.Replace("@#IM#@", EscapeSqlValue(im));

                    m_Command.CommandText = strQuery;
                    m_Command.CommandTimeout = m_Timeout;

                    iResult = m_Command.ExecuteNonQuery();
                    boolSuccess = true;
                }
                catch
                { }

                return boolSuccess;
            }
        }

        /// <summary>
        /// Builds, but does not run, the insert for a new contact with the current time as both
        /// create and modify time and the derived PYM and FullPYM; it touches no shared field or
        /// database state.
        /// </summary>
        public bool MakeupSQLForAddContact(string contactID, string contactName, out string strQuery)
        {
            bool isSuccess = false;
            strQuery = string.Empty;
            try
            {
                string id = contactID;
                string lastName = contactName;
                string createTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                string lastTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                // This builder family uses #@NAME@# markers; plain text replacement treats them
                // exactly like the @#NAME#@ form.
                strQuery = "INSERT INTO  T_LINKMAN(ID, LASTNAME, CREATETIME, LASTMODIFYTIME, PYM, FULLPYM) VALUES('#@ID@#', '#@LASTNAME@#', '#@CREATETIME@#', '#@LASTMODIFYTIME@#', '#@PYM@#', '#@FULLPYM@#')";
                strQuery = strQuery.Replace("#@ID@#", EscapeSqlValue(id));
                strQuery = strQuery.Replace("#@LASTNAME@#", EscapeSqlValue(lastName));
                strQuery = strQuery.Replace("#@CREATETIME@#", createTime);
                strQuery = strQuery.Replace("#@LASTMODIFYTIME@#", lastTime);
                strQuery = strQuery.Replace("#@PYM@#", Functions.atoPYM(lastName));
                strQuery = strQuery.Replace("#@FULLPYM@#", Functions.Convert(lastName));
                isSuccess = true;
            }
            catch (Exception e)
            {
                Console.WriteLine("MakeupSQLForAddContact exception {0}", e.Message);
            }
            return isSuccess;
        }

        /// <summary>
        /// Builds, but does not run, the update that renames a live contact, refreshes its modify
        /// time and derived name columns, and sets SyncStat to 0.
        /// </summary>
        public bool MakeupSQLForModifyContact(string contactID, string contactName,
                    out string strQuery)
        {
            bool isSuccess = false;
            strQuery = string.Empty;
            try
            {
                string id = contactID;
                string lastName = contactName;
                string lastTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                strQuery = "UPDATE T_LINKMAN                          SET LASTNAME       ='#@LASTNAME@#',       LASTMODIFYTIME ='#@LASTMODIFYTIME@#', PYM            ='#@PYM@#',            FULLPYM        ='#@FULLPYM@#',        SYNCSTAT       =#@SYNCSTAT@# ";
                strQuery += "WHERE ID = '#@ID@#' AND ISDELETED = #@ISDELETED@#";
                strQuery = strQuery.Replace("#@LASTNAME@#", EscapeSqlValue(lastName));
                strQuery = strQuery.Replace("#@LASTMODIFYTIME@#", lastTime);
                strQuery = strQuery.Replace("#@PYM@#", Functions.atoPYM(lastName));
                strQuery = strQuery.Replace("#@FULLPYM@#", Functions.Convert(lastName));
                strQuery = strQuery.Replace("#@SYNCSTAT@#", "0");
                strQuery = strQuery.Replace("#@ID@#", EscapeSqlValue(id));
                strQuery = strQuery.Replace("#@ISDELETED@#", ((int)EnumIsDeleted.NotDeleted).ToString());
                isSuccess = true;
            }
            catch (Exception e)
            {
                Console.WriteLine("MakeupSQLForModifyContact exception {0}", e.Message);
            }
            return isSuccess;
        }

        /// <summary>
        /// Builds an insert whose column names come from column 1 of each edit-table row and whose
        /// values come from column 2, so dataTableForEdit needs at least three columns. Example:
        /// rows (x, Phone0, 123) and (x, Phone3, 456) with ID k give INSERT INTO T_PHONE(ID,
        /// Phone0, Phone3) Values('k', '123', '456').
        /// </summary>
        public bool MakeSQLForAddPhones(string contactID, DataTable dataTableForEdit, out string strQuery)
        {
            bool isSuccess = false;
            strQuery = string.Empty;
            try
            {
                string id = contactID;
                strQuery = "INSERT INTO T_PHONE(";
                StringBuilder strbField = new StringBuilder();
                StringBuilder strbValue = new StringBuilder();
                strbField.Append("ID, ");
                strbValue.Append("'");
                strbValue.Append(EscapeSqlValue(id));
                strbValue.Append("', ");
                for (int i = 0; i < dataTableForEdit.Rows.Count; i++)
                {
                    // Convert.ToString turns DBNull into an empty string, so a missing value is
                    // inserted as ''.
                    strbField.Append(Convert.ToString(dataTableForEdit.Rows[i][1]));
                    strbField.Append(", ");
                    strbValue.Append("'");
                    strbValue.Append(EscapeSqlValue(Convert.ToString(dataTableForEdit.Rows[i][2])));
                    strbValue.Append("', ");
                }
                // Both builders end with a dangling separator, which the two Replace calls below
                // remove. With no edit rows the text is still complete: INSERT INTO T_PHONE(ID)
                // Values('k').
                strbField.Append(") Values(");
                strbValue.Append("')");
                strQuery += strbField.ToString().Replace(", )", ")");
                strQuery += strbValue.ToString().Replace(", ')", ")");
                Console.WriteLine("MakeSQLForAddPhone strSQL = {0}", strQuery);
                isSuccess = true;
            }
            catch (Exception e)
            {
                Console.WriteLine("MakeSQLForAddPhone exception {0}", e.Message);
            }
            return isSuccess;
        }

        /// <summary>
        /// Builds SET pairs from column 1 (name) and column 2 (value) of each row and always ends
        /// with SYNCSTAT = 0, so there is no trailing comma to strip. Example: one row Phone0 with
        /// 123 gives UPDATE T_PHONE SET Phone0 = '123',  SYNCSTAT = 0  WHERE ID = 'k' AND ISDELETED
        /// followed by the not-deleted value; with no rows only SyncStat is set.
        /// </summary>
        public bool MakeSQLForModifyPhones(string contactID, DataTable dataTableForEdit, out string strQuery)
        {
            bool isSuccess = false;
            strQuery = string.Empty;
            try
            {
                string id = contactID;
                strQuery = "UPDATE T_PHONE SET ";
                StringBuilder strb = new StringBuilder();
                for (int i = 0; i < dataTableForEdit.Rows.Count; i++)
                {
                    strb.Append(Convert.ToString(dataTableForEdit.Rows[i][1]));
                    strb.Append(" = '");
                    strb.Append(EscapeSqlValue(Convert.ToString(dataTableForEdit.Rows[i][2])));
                    strb.Append("', ");
                }
                strb.Append(" SYNCSTAT = 0  WHERE ID = '");
                strb.Append(EscapeSqlValue(id));
                strb.Append("' AND ISDELETED = ");
                strb.Append(((int)EnumIsDeleted.NotDeleted).ToString());
                strQuery += strb.ToString();
                Console.WriteLine("MakeSQLForAddPhone strSQL = {0}", strQuery);
                isSuccess = true;
            }
            catch (Exception e)
            {
                Console.WriteLine("MakeSQLForAddPhone exception {0}", e.Message);
            }
            return isSuccess;
        }

        /// <summary>
        /// Builds a lookup of one bound-info ID without any IsDeleted test, so a deleted row also
        /// counts as present.
        /// </summary>
        public bool MakeSQLForCheckBoundInfo(string boundID, out string strQuery)
        {
            bool isSuccess = false;
            strQuery = string.Empty;
            try
            {
                string boundid = boundID;
                strQuery = "SELECT ID FROM T_BOUNDINFO WHERE ID = '#@BOUNDID@#'";
                strQuery = strQuery.Replace("#@BOUNDID@#", EscapeSqlValue(boundid));
                Console.WriteLine("MakeSQLForCheckBoundInfo strSQL = {0}", strQuery);
                isSuccess = true;
            }
            catch (Exception e)
            {
                Console.WriteLine("MakeSQLForCheckBoundInfo exception {0}", e.Message);
            }
            return isSuccess;
        }

        /// <summary>
        /// Builds an update that links contactID to every live bound-info row whose live call log
        /// matches the number: types 0 and 1 match on ANI and types 2 and 3 on DNIS, the same sides
        /// OppositeNumber uses. Matched rows are marked UNSYNCED so the new link is uploaded.
        /// </summary>
        public bool MakeSQLforHadRelation(string oppositeNumber,string contactID,out string strQuery)
        {
            bool isSuccess = false;
            strQuery = string.Empty;
            try
            {
                string strOppositeNumber = oppositeNumber;
                strQuery = "UPDATE T_BOUNDINFO SET LINKMANID = '#@CONTACTID@#', SYNCSTAT = #@SYNCSTAT@# WHERE ID IN (SELECT TBI.ID FROM T_BOUNDLOG AS TBL, T_BOUNDINFO AS TBI WHERE TBL.ID = TBI.ID " +
                                               " AND ((ANI = '#@OPPOSITENUMBER@#' AND (BOUNDTYPE = '0' OR BOUNDTYPE = '1')) " +
                                               " OR (DNIS = '#@OPPOSITENUMBER@#' AND " +
                                               " (BOUNDTYPE = '2' OR BOUNDTYPE = '3')) )" +
                                               " AND TBL.ISDELETED = 0 AND TBI.ISDELETED = 0 )";
                strQuery = strQuery.Replace("#@CONTACTID@#", EscapeSqlValue(contactID));
                strQuery = strQuery.Replace("#@SYNCSTAT@#", ((int)EnumSyncState.UNSYNCED).ToString());          // 未同步
                strQuery = strQuery.Replace("#@OPPOSITENUMBER@#", EscapeSqlValue(strOppositeNumber));
                Console.WriteLine("GetBoundInforHadRelation strSQL = {0}", strQuery);
                isSuccess = true;
            }
            catch (Exception e)
            {
                Console.WriteLine("GetBoundInforHadRelation exception {0}", e.Message);
            }
            return isSuccess;
        }

        /// <summary>
        /// Runs a query now for the IDs of live call logs matching the number that have no live
        /// bound-info row, and appends one insert per ID to strQueryList, which must not be null.
        /// Because the lookup happens at build time, the list reflects the database as it was then,
        /// not when the inserts later execute.
        /// </summary>
        public bool MakeSQLforNoHadRelation(string oppositeNumber, string contactID, ref List<string> strQueryList)
        {
            bool isSuccess = false;
            try
            {
                string strQueryForBoundID = "SELECT ID FROM T_BOUNDLOG WHERE ID NOT IN (SELECT ID FROM T_BOUNDINFO WHERE ISDELETED = 0) " +
                                                " AND ((ANI = '#@OPPOSITENUMBER@#' AND (BOUNDTYPE = '0' OR BOUNDTYPE = '1')) " +
                                                " OR (DNIS = '#@OPPOSITENUMBER@#' AND " +
                                                " (BOUNDTYPE = '2' OR BOUNDTYPE = '3')) )" +
                                                " AND ISDELETED = 0 ";
                strQueryForBoundID = strQueryForBoundID.Replace("#@OPPOSITENUMBER@#", EscapeSqlValue(oppositeNumber));
                // A separate command is used so the shared m_Command keeps its text and state; the
                // using block disposes it after the loop.
                using (SqlCeCommand cmdForBoundID = new SqlCeCommand("", m_Connection))
                {
                    cmdForBoundID.CommandText = strQueryForBoundID;
                    cmdForBoundID.CommandTimeout = m_Timeout;
                    SqlCeDataReader m_reader = cmdForBoundID.ExecuteReader();
                    while (m_reader.Read())
                    {
                        string strBoundID = m_reader.GetString(0);
                        if (string.IsNullOrEmpty(strBoundID))
                            continue;
                        string strQueryForInsertBoundInfo = "INSERT INTO T_BOUNDINFO(ID, LINKMANID) VALUES('#@BOUNDID@#', '#@LINKMANID@#')";
                        strQueryForInsertBoundInfo = strQueryForInsertBoundInfo.Replace("#@BOUNDID@#", EscapeSqlValue(strBoundID));
                        strQueryForInsertBoundInfo = strQueryForInsertBoundInfo.Replace("#@LINKMANID@#", EscapeSqlValue(contactID));
                        strQueryList.Add(strQueryForInsertBoundInfo);
                    }
                }
                isSuccess = true;
            }
            catch (Exception e)
            {
                Console.WriteLine("GetBoundInforHadRelation exception {0}", e.Message);
            }
            return isSuccess;
        }

        /// <summary>
        /// Builds one INSERT ... SELECT that does the same work as the list overload but at
        /// execution time; it runs no query itself. New rows get only ID and LINKMANID, so their
        /// other columns are left to the table.
        /// </summary>
        public bool MakeSQLforNoHadRelation(string oppositeNumber, string contactID, out string strQuery)
        {
            bool isSuccess = false;
            strQuery = string.Empty;
            try
            {
                strQuery = "INSERT INTO T_BOUNDINFO(ID, LINKMANID) SELECT ID, '#@LINKMANID@#' FROM T_BOUNDLOG WHERE ID NOT IN (SELECT ID FROM T_BOUNDINFO WHERE ISDELETED = 0) " +
                                                " AND ((ANI = '#@OPPOSITENUMBER@#' AND (BOUNDTYPE = '0' OR BOUNDTYPE = '1')) " +
                                                " OR (DNIS = '#@OPPOSITENUMBER@#' AND " +
                                                " (BOUNDTYPE = '2' OR BOUNDTYPE = '3')) )" +
                                                " AND ISDELETED = 0 ";
                strQuery = strQuery.Replace("#@LINKMANID@#", EscapeSqlValue(contactID));
                strQuery = strQuery.Replace("#@OPPOSITENUMBER@#", EscapeSqlValue(oppositeNumber));
                isSuccess = true;
            }
            catch (Exception e)
            {
                Console.WriteLine("GetBoundInforHadRelation exception {0}", e.Message);
            }
            return isSuccess;
        }

        /// <summary>
        /// Builds an insert that links one bound ID to one contact, with every other bound-info
        /// column left to the table.
        /// </summary>
        public bool MakeSQLForAddBoundRelation(string boundID,
              string contactID, out string strQuery)
        {
            bool isSuccess = false;
            strQuery = string.Empty;
            try
            {
                string boundid = boundID;
                string contactid = contactID;
                strQuery = "INSERT INTO T_BOUNDINFO(ID, LINKMANID) VALUES('#@BOUNDID@#', '#@CONTACTID@#')";
                strQuery = strQuery.Replace("#@BOUNDID@#", EscapeSqlValue(boundid));
                strQuery = strQuery.Replace("#@CONTACTID@#", EscapeSqlValue(contactid));
                Console.WriteLine("MakeSQLForAddBoundRelation strSQL = {0}", strQuery);
                isSuccess = true;
            }
            catch (Exception e)
            {
                Console.WriteLine("MakeSQLForAddBoundRelation exception {0}", e.Message);
            }
            return isSuccess;
        }

        /// <summary>
        /// Builds an update that relinks one bound-info row to a contact without touching SyncStat
        /// or IsDeleted.
        /// </summary>
        public bool MakeSQLForModifyBoundRelation(string boundID,
              string contactID, out string strQuery)
        {
            bool isSuccess = false;
            strQuery = string.Empty;
            try
            {
                string boundid = boundID;
                string contactid = contactID;
                strQuery = "UPDATE T_BOUNDINFO SET LINKMANID = '#@CONTACTID@#' WHERE ID = '#@BOUNDID@#'";
                strQuery = strQuery.Replace("#@BOUNDID@#", EscapeSqlValue(boundid));
                strQuery = strQuery.Replace("#@CONTACTID@#", EscapeSqlValue(contactid));
                Console.WriteLine("MakeSQLForModifyBoundRelation strSQL = {0}", strQuery);
                isSuccess = true;
            }
            catch (Exception e)
            {
                Console.WriteLine("MakeSQLForModifyBoundRelation exception {0}", e.Message);
            }
            return isSuccess;
        }

        /// <summary>
        /// Creates an empty address row keyed by the contact ID so the later address updates, which
        /// match on ID, have a row to change.
        /// </summary>
        public bool MakeSQLForAddAddress(string contactID, out string strQuery)
        {
            bool isSuccess = false;
            strQuery = string.Empty;
            try
            {
                strQuery = "INSERT INTO T_ADDRESS(ID) Values('" + EscapeSqlValue(contactID) + "')";
                Console.WriteLine("MakeSQLForAddAddress strSQL = {0}", strQuery);
                isSuccess = true;
            }
            catch (Exception e)
            {
                Console.WriteLine("MakeSQLForAddAddress exception {0}", e.Message);
            }
            return isSuccess;
        }

        /// <summary>
        /// Creates an empty internet row keyed by the contact ID, for the same reason as the
        /// address row.
        /// </summary>
        public bool MakeSQLForAddInternet(string contactID, out string strQuery)
        {
            bool isSuccess = false;
            strQuery = string.Empty;
            try
            {
                strQuery = "INSERT INTO T_Internet(ID) Values('" + EscapeSqlValue(contactID) + "')";
                Console.WriteLine("MakeSQLForAddInternet strSQL = {0}", strQuery);
                isSuccess = true;
            }
            catch (Exception e)
            {
                Console.WriteLine("MakeSQLForAddInternet exception {0}", e.Message);
            }
            return isSuccess;
        }

        /// <summary>
        /// 快速添加联系人
        /// </summary>
        /// <param name="strTargetPhone"></param>
        /// <param name="strContactName"></param>
        /// <param name="datatableForEdit"></param>
        /// <param name="enumExeResult"></param>
        /// <param name="exceptionContent"></param>
        /// <returns></returns>
        public bool QuickAddContact(string strTargetPhone, string strContactName, DataTable datatableForEdit, out EnumExecResult enumExeResult, ref string exceptionContent)
        {
            // Creates a contact for a phone number in one transaction: the contact row, its phone
            // row from datatableForEdit, empty address and internet rows, then links existing
            // bound-info rows and unlinked call logs for strTargetPhone to the new contact. If any
            // build step fails, enumExeResult names that step and nothing has been written yet,
            // because statements run only after all are built.
            bool isSuccess = false;
            enumExeResult = EnumExecResult.SUCCESS;
            List<string> strQueryList = new List<string>();
            string strQuery = string.Empty;
            try
            {
                // 准备一个需要的ID
                string strContactID = ElraTra.NSuite.ImportAndExport.HelperForID.CreateUniqKey();
                // 组装生成联系人的SQL
                isSuccess = this.MakeupSQLForAddContact(strContactID, strContactName, out strQuery);
                if (!isSuccess || string.IsNullOrEmpty(strQuery))
                {
                    enumExeResult = EnumExecResult.FAIL_MAKEUPSQLFORADDCONTACT;
                    return isSuccess;
                }
                strQueryList.Add(strQuery);
                // 组装生成联系人电话的SQL
                isSuccess = this.MakeSQLForAddPhones(strContactID, datatableForEdit, out strQuery);
                if (!isSuccess || string.IsNullOrEmpty(strQuery))
                {
                    enumExeResult = EnumExecResult.FAIL_MAKEUPSQLFORADDPHONES;
                    return isSuccess;
                }
                strQueryList.Add(strQuery);
                // 组装生成联系人的地址的语句
                isSuccess = this.MakeSQLForAddAddress(strContactID, out strQuery);
                if (!isSuccess || string.IsNullOrEmpty(strQuery))
                {
                    enumExeResult = EnumExecResult.FAIL_MAKEUPSQLFORADDADDRESS;
                    return isSuccess;
                }
                strQueryList.Add(strQuery);
                // 组装生成联系人的互联网的语句
                isSuccess = this.MakeSQLForAddInternet(strContactID, out strQuery);
                if (!isSuccess || string.IsNullOrEmpty(strQuery))
                {
                    enumExeResult = EnumExecResult.FAIL_MAKEUPSQLFORADDINTERNET;
                    return isSuccess;
                }
                strQueryList.Add(strQuery);
                // 组装生成插入未关联信息的语句
                isSuccess = this.MakeSQLforHadRelation(strTargetPhone, strContactID, out strQuery);
                if (!isSuccess || string.IsNullOrEmpty(strQuery))
                {
                    enumExeResult = EnumExecResult.FAIL_MAKEUPSQLFORHADRELATION;
                    return isSuccess;
                }
                strQueryList.Add(strQuery);
                // The set-based overload is used, so no query runs before the transaction; its
                // result is not checked for emptiness, unlike the earlier steps.
                isSuccess = this.MakeSQLforNoHadRelation(strTargetPhone, strContactID, out strQuery);
                if (!isSuccess)
                {
                    enumExeResult = EnumExecResult.FAIL_MAKEUPSQLFORNOHADRELATION;
                    return isSuccess;
                }
                strQueryList.Add(strQuery);
                // 执行SQL
                List<SqlCeCommand> cmdList = new List<SqlCeCommand>();
                // The transaction is begun on the shared connection and every command below is
                // attached to it, so the contact and all its related rows are committed together
                // or not at all.
                SqlCeTransaction sqlCmdTransaction = m_Connection.BeginTransaction();
                try
                {
                    foreach (string strSql in strQueryList)
                    {
                        SqlCeCommand cmd = new SqlCeCommand("", m_Connection); ;
                        cmd.CommandText = strSql;
                        cmd.CommandTimeout = m_Timeout;
                        cmd.Transaction = sqlCmdTransaction;
                        cmdList.Add(cmd);
                        int iExeResult = cmd.ExecuteNonQuery();
                        Console.WriteLine("strQuery {0} result = {1}", strSql, iExeResult);
                    }
                    sqlCmdTransaction.Commit();
                    isSuccess = true;
                }
                catch(Exception e)
                {
                    Console.WriteLine(e.Message);
                    // Rollback undoes statements already run, for example a contact row inserted
                    // before a failing phone insert is removed.
                    sqlCmdTransaction.Rollback();
                    enumExeResult = EnumExecResult.FAIL_EXESQL;
                    exceptionContent = e.Message;
                }
                finally
                {
                    // Commands are disposed only after commit or rollback, so none is released
                    // while the transaction still uses it.
                    foreach (SqlCeCommand cmd in cmdList)
                    {
                        cmd.Dispose();
                    }
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                enumExeResult = EnumExecResult.FAIL_ADDCONTACT;
                exceptionContent = e.Message;
            }
            return isSuccess;
        }

        /// <summary>
        /// 快速修改联系人
        /// </summary>
        /// <returns></returns>
        public bool QuickModifyContact(string strTargetPhone, string strContactID, string strContactName,
            DataTable datatableForEdit, out EnumExecResult enumExeResult, ref string exceptionContent)
        {
            // Renames the contact, rewrites its phones and relinks call records for
            // strTargetPhone, all in one transaction. Unlike QuickAddContact, each statement's
            // exception is caught and logged inside the loop, so a failing statement is skipped
            // and the transaction still commits the others; the outer rollback runs only when
            // something outside ExecuteNonQuery throws, such as Commit.
            bool isSuccess = false;
            enumExeResult = EnumExecResult.SUCCESS;
            List<string> strQueryList = new List<string>();
            string strQuery = string.Empty;
            try
            {
                // 组装生成联系人的SQL
                isSuccess = this.MakeupSQLForModifyContact(strContactID, strContactName, out strQuery);
                if (!isSuccess || string.IsNullOrEmpty(strQuery))
                {
                    enumExeResult = EnumExecResult.FAIL_MAKEUPSQLFORMODIFYCONTACT;
                    return isSuccess;
                }
                strQueryList.Add(strQuery);
                // 组装生成联系人电话的SQL
                isSuccess = this.MakeSQLForModifyPhones(strContactID, datatableForEdit, out strQuery);
                if (!isSuccess || string.IsNullOrEmpty(strQuery))
                {
                    enumExeResult = EnumExecResult.FAIL_MAKEUPSQLFORMODIFYPHONES;
                    return isSuccess;
                }
                strQueryList.Add(strQuery);
                // 组装生成插入未关联信息的语句
                isSuccess = this.MakeSQLforHadRelation(strTargetPhone, strContactID, out strQuery);
                if (!isSuccess || string.IsNullOrEmpty(strQuery))
                {
                    enumExeResult = EnumExecResult.FAIL_MAKEUPSQLFORHADRELATION;
                    return isSuccess;
                }
                strQueryList.Add(strQuery);
                isSuccess = this.MakeSQLforNoHadRelation(strTargetPhone, strContactID, out strQuery);
                if (!isSuccess)
                {
                    enumExeResult = EnumExecResult.FAIL_MAKEUPSQLFORNOHADRELATION;
                    return isSuccess;
                }
                strQueryList.Add(strQuery);
                // 执行SQL
                List<SqlCeCommand> cmdList = new List<SqlCeCommand>();
                SqlCeTransaction sqlCmdTransaction = m_Connection.BeginTransaction();
                try
                {
                    foreach (string strSql in strQueryList)
                    {
                        // Empty statement text is skipped rather than sent to the database.
                        if (string.IsNullOrEmpty(strSql))
                            continue;
                        SqlCeCommand cmd = new SqlCeCommand("", m_Connection); ;
                        cmd.CommandText = strSql;
                        cmd.CommandTimeout = m_Timeout;
                        cmd.Transaction = sqlCmdTransaction;
                        cmdList.Add(cmd);
                        try
                        {
                            int iExeResult = cmd.ExecuteNonQuery();
                            Console.WriteLine("strQuery {0} result = {1}", strSql, iExeResult);
                        }
                        catch(Exception e1)
                        {
                            Console.WriteLine(e1.Message);
                        }
                    }
                    sqlCmdTransaction.Commit();
                    isSuccess = true;
                }
                catch(Exception e)
                {
                    Console.WriteLine(e.Message);
                    sqlCmdTransaction.Rollback();
                    enumExeResult = EnumExecResult.FAIL_EXESQL;
                    exceptionContent = e.Message;
                }
                finally
                {
                    foreach (SqlCeCommand cmd in cmdList)
                    {
                        cmd.Dispose();
                    }
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                enumExeResult = EnumExecResult.FAIL_MODIFYCONTACT;
                exceptionContent = e.Message;
            }
            return isSuccess;
        }

        #endregion

        #region 同步联系人

        /// <summary>
        /// 解决提交未成功的上传数据
        /// </summary>
        /// <param name="commitDataTable"></param>
        /// <param name="returnDataTable"></param>
        /// <param name="tname"></param>
        /// <param name="version"></param>
        /// <param name="isConflict"></param>
        public void ResolveCommitData(Dictionary<string, DataTable> commitDataTable,
                                    Dictionary<string, DataTable> returnDataTable,
                                    string tname, string version,ref bool isConflict)
        {
            // Compares the rows just uploaded for tname with the rows the server returned for it
            // and settles each uploaded row: one with no counterpart goes through SetSyncDone with
            // the new version, one with a counterpart goes back to unsynced through RevertDataSync
            // and raises isConflict. Both dictionaries must contain tname, otherwise the
            // KeyNotFoundException is logged and nothing changes.
            lock (this)
            {
                try
                {
                    DataTable dataTable = commitDataTable[tname];
                    DataTable dataTableForCommit = returnDataTable[tname];
                    CommonLogger.Logger.DEBUG("DAOForSQLServerCE", "ResolveCommitData".PadRight(30),
                                                    "提交了" + dataTable.Rows.Count + "条数据，其中冲突" + dataTableForCommit.Rows.Count, string.Empty);
                    foreach (DataRow destDr in dataTable.Rows)
                    {
                        bool isCommissioned = false;
                        // Returned rows match on LabelID plus RelatedID for the label-contact
                        // relation table and on ID elsewhere. A returned row whose ID is empty,
                        // including DBNull whose ToString is an empty string, counts as matching
                        // every uploaded row, so one such row sends the whole batch back to
                        // unsynced. Equals on the boxed values needs matching types: a string ID
                        // never equals a Guid with the same text.
                        foreach (DataRow srcDr in dataTableForCommit.Rows)
                        {
                            if (tname.Equals("t_labellinkmanrelation"))
                            {
                                if (destDr["LabelID"].Equals(srcDr["LabelID"]) && destDr["RelatedID"].Equals(srcDr["RelatedID"]))
                                {
                                    isCommissioned = true;
                                }
                            }
                            else
                            {
                                if (destDr["ID"].Equals(srcDr["ID"])||(srcDr["ID"]==null||srcDr["ID"].ToString().Equals(string.Empty)))
                                {
                                    isCommissioned = true;
                                }
                            }
                        }
                        if (!isCommissioned)
                        {
                            this.SetSyncDone(tname, destDr, version);
                        }
                        else
                        {
                            // isConflict is only ever set to true here, never cleared, so a caller
                            // that passes the same variable for several tables sees true if any of
                            // them had a conflict.
                            if (!isConflict)
                            {
                                isConflict = true;
                            }
                            this.RevertDataSync(tname, destDr);
                        }
                    }
                    CommonLogger.Logger.DEBUG("DaoForSQLServerCE", "ResolveCommitData".PadRight(30), tname + "提交处理完毕", string.Empty);
                }
                catch (Exception ex)
                {
                    CommonLogger.Logger.ERROR("DaoForSQLServerCE", "ResolveCommitData".PadRight(30), ex.Message, ex.StackTrace);
                }
            }
        }

        /// <summary>
        /// 同步完成设置
        /// </summary>
        /// <param name="tname"></param>
        /// <param name="localDr"></param>
        /// <param name="version"></param>
        public void SetSyncDone(string tname, DataRow localDr, string version)
        {
            // Settles one uploaded row. For the relation table it stamps Version and moves
            // SyncStat from syncing to synced, matching on LabelID and RelatedID, and does not
            // delete rows marked deleted, while the bulk SetSyncDone does. For other tables it
            // first deletes the row when it is marked deleted and still syncing, then stamps
            // Version and sets synced by ID.
            lock (this)
            {
                try
                {
                    string strSql = string.Empty;
                    //------------------------------
                    // 绑定联系人记录关联表
                    //------------------------------
                    if (tname.Equals("t_labellinkmanrelation"))
                    {
                        strSql = "update " + tname + " set Version = '" + version
                            + "' where LabelID='" + localDr["LabelID"]
                            + "' and RelatedID='" + localDr["RelatedID"] + "'";

                        // Each statement gets a new command stored in m_Command, so afterwards the
                        // shared command is the last one created here, bound to the same
                        // connection.
                        m_Command = new SqlCeCommand();
                        m_Command.Connection = m_Connection;
                        m_Command.CommandText = strSql;
                        m_Command.ExecuteNonQuery();
                        CommonLogger.Logger.DEBUG("DaoForSQLServerCE", "SetSyncDone".PadRight(30), tname + "版本号设为" + version
                                                        + ";LabelID=" + localDr["LabelID"] + " and RelatedID=" + localDr["RelatedID"], string.Empty);

                        strSql = "update " + tname + " set SyncStat = '" + (int)EnumSyncState.SYNCED
                            + "' where SyncStat = '" + (int)EnumSyncState.SYNCING + "' and LabelID='"
                            + localDr["LabelID"] + "' and RelatedID='" + localDr["RelatedID"] + "'";

                        m_Command = new SqlCeCommand();
                        m_Command.Connection = m_Connection;
                        m_Command.CommandText = strSql;
                        m_Command.ExecuteNonQuery();
                        CommonLogger.Logger.DEBUG("DaoForSQLServerCE", "SetSyncDone".PadRight(30), tname + "状态设为已同步LabelID="
                                                        + localDr["LabelID"] + " and RelatedID=" + localDr["RelatedID"], string.Empty);
                    }
                    else
                    {

                        //-----------------------------
                        // 如果是删除，则删掉数据
                        //-----------------------------
                        int isDeleted = Convert.ToInt32(localDr["IsDeleted"]);
                        // After this delete the two updates below match no row for that ID, so a
                        // deleted row simply disappears. A deleted row that is no longer syncing
                        // is not deleted, but still receives the new version.
                        if (isDeleted == (int)EnumIsDeleted.Deleted)
                        {
                            strSql = "delete " + tname + " where SyncStat='" + (int)EnumSyncState.SYNCING
                                    + "' and IsDeleted='" + (int)EnumIsDeleted.Deleted
                                    + "' and ID='" + localDr["ID"] + "'";
                            m_Command = new SqlCeCommand();
                            m_Command.Connection = m_Connection;
                            m_Command.CommandText = strSql;
                            m_Command.ExecuteNonQuery();
                            CommonLogger.Logger.DEBUG("DaoForSQLServerCE", "SetSyncDone".PadRight(30), tname + "删除数据ID=" + localDr["ID"], string.Empty);
                        }

                        // The version stamp has no SyncStat condition, so it applies even to a row
                        // whose state changed since GetNeedSyncData.
                        strSql = "update " + tname + " set Version = '" + version + "' where ID='" + localDr["ID"] + "'";
                        m_Command = new SqlCeCommand();
                        m_Command.Connection = m_Connection;
                        m_Command.CommandText = strSql;
                        m_Command.ExecuteNonQuery();
                        CommonLogger.Logger.DEBUG("DaoForSQLServerCE", "SetSyncDone".PadRight(30), tname + "版本设为" + version
                                                        + ";ID=" + localDr["ID"], string.Empty);

                        // Only rows still in the syncing state become synced; a row whose SyncStat
                        // was changed to another value in the meantime keeps that value.
                        strSql = "update " + tname + " set SyncStat = '" + (int)EnumSyncState.SYNCED + "' where SyncStat = '" + (int)EnumSyncState.SYNCING + "' and ID='" + localDr["ID"] + "'";
                        m_Command = new SqlCeCommand();
                        m_Command.Connection = m_Connection;
                        m_Command.CommandText = strSql;
                        m_Command.ExecuteNonQuery();
                        CommonLogger.Logger.DEBUG("DaoForSQLServerCE", "SetSyncDone".PadRight(30), tname + "设为已同步ID=" + localDr["ID"], string.Empty);
                    }
                }
                catch (Exception ex)
                {
                    CommonLogger.Logger.ERROR("DaoForSQLServerCE", "SetSyncDone".PadRight(30), ex.Message, ex.StackTrace);
                }
            }
        }

        /// <summary>
        /// 如果和服务端发生冲突，则同步未做，待后续处理
        /// </summary>
        /// <param name="tname"></param>
        /// <param name="localDr"></param>
        public void RevertDataSync(string tname, DataRow localDr)
        {
            // Returns a conflicting row from syncing to unsynced so a later sync picks it up
            // again; Version is left unchanged, and a row not in the syncing state is untouched.
            lock (this)
            {
                try
                {
                    string strSql = string.Empty;
                    //------------------------------
                    // 绑定联系人记录关联表
                    //------------------------------
                    if (tname.Equals("t_labellinkmanrelation"))
                    {
                        strSql = "update " + tname + " set SyncStat = '" + (int)EnumSyncState.UNSYNCED
                            + "' where SyncStat = '" + (int)EnumSyncState.SYNCING + "' and LabelID='" + localDr["LabelID"] + "' and RelatedID='" + localDr["RelatedID"] + "'";
                        m_Command = new SqlCeCommand();
                        m_Command.Connection = m_Connection;
                        m_Command.CommandText = strSql;
                        m_Command.ExecuteNonQuery();
                        CommonLogger.Logger.DEBUG("DaoForSQLServerCE", "RevertDataSync".PadRight(30), tname + "设为未同步LabelID=" + localDr["LabelID"]+" and RelatedID="+localDr["RelatedID"], string.Empty);
                    }
                    else
                    {
                        strSql = "update " + tname + " set SyncStat = '" + (int)EnumSyncState.UNSYNCED + "' where SyncStat = '" + (int)EnumSyncState.SYNCING + "' and ID='" + localDr["ID"] + "'";
                        m_Command = new SqlCeCommand();
                        m_Command.Connection = m_Connection;
                        m_Command.CommandText = strSql;
                        m_Command.ExecuteNonQuery();
                        CommonLogger.Logger.DEBUG("DaoForSQLServerCE", "RevertDataSync".PadRight(30), tname + "设为未同步ID=" + localDr["ID"], string.Empty);
                    }
                }
                catch (Exception ex)
                {
                    CommonLogger.Logger.ERROR("DaoForSQLServerCE", "RevertDataSync".PadRight(30), ex.Message, ex.StackTrace);
                }
            }
        }

        /// <summary>
        /// 更新发送过来的系统数据库到建立库
        /// </summary>
        /// <param name="needUpdataDataTable"></param>
        /// <param name="tname"></param>
        public void UpdateSystemData(Dictionary<string, DataTable> needUpdataDataTable, string tname)
        {
            // Merges the server's rows for tname into the local table. The local table is loaded
            // once and each incoming row is matched against it by key: a match is overwritten, or
            // deleted when the incoming row is marked deleted, only if the incoming Version is
            // greater, and an unmatched row is inserted unless it is marked deleted. Written and
            // inserted rows get SyncStat SYNCED so they are not uploaded back. The dictionary is
            // read by the lowercased table name.
            lock (this)
            {
                try
                {
                    DataTable destDt = needUpdataDataTable[tname.ToLower()];
                    // An empty incoming table ends the merge before the local table is read.
                    if (destDt.Rows.Count <= 0)
                    {
                        CommonLogger.Logger.DEBUG("DaoForSQLServerCE", "UpdateSystemData".PadRight(30), tname + "没有新的数据需要更新", string.Empty);
                        return;
                    }
                    CommonLogger.Logger.DEBUG("DaoForSQLServerCE", "UpdateSystemData".PadRight(30), "需要更新" + tname + "中的" + destDt.Rows.Count + "条数据", string.Empty);
                    string strGetExistRecord = "select * from " + QuoteIdentifier(tname);
                    m_Command = new SqlCeCommand();
                    m_Command.Connection = m_Connection;
                    m_Command.CommandText = strGetExistRecord;
                    m_Adapter = new SqlCeDataAdapter(m_Command);
                    DataTable srcDt = new DataTable(tname);
                    // The full local table is read into memory and scanned once per incoming row
                    // without stopping at the first match, so 2,000 local rows and 500 incoming
                    // rows mean a million key comparisons.
                    m_Adapter.Fill(srcDt);
                    string columnName = "";
                    Object value = "";
                    foreach (DataRow destRow in destDt.Rows)
                    {
                        // Each incoming row has its own try, so a failing row, for example one
                        // with an invalid cast, is logged with the SELECT text and the rest still
                        // merge.
                        try
                        {
                            bool hadFound = false;
                            foreach (DataRow srcRow in srcDt.Rows)
                            {
                                //-----------------------------
                                // 绑定联系人
                                //-----------------------------
                                if (tname.ToLower().Equals("t_labellinkmanrelation"))
                                {
                                    if (srcRow["LabelID"].Equals(destRow["LabelID"]) && srcRow["RelatedID"].Equals(destRow["RelatedID"]))
                                    {
                                        // (int) unboxes, so Version must be stored as Int32 on
                                        // both sides; an Int64 value throws and skips this row.
                                        // Incoming 7 against local 5 rewrites the row, while 5
                                        // against 7, or equal versions, leave it alone but still
                                        // count as found, so no insert follows.
                                        if ((int)destRow["Version"] > (int)srcRow["Version"])
                                        {
                                            string sqlcmd = "";
                                            sqlcmd = "update " + QuoteIdentifier(tname) + " set ";

                                            // Every incoming column except the key pair is
                                            // written. Empty values, including DBNull, become
                                            // NULL, and others are written as quoted text with
                                            // quotes doubled, e.g. it's becomes 'it''s'. Each
                                            // incoming column name must exist in the local table.
                                            foreach (DataColumn column in destDt.Columns)
                                            {
                                                columnName = column.ColumnName;
                                                if (columnName.Equals("LabelID") || columnName.Equals("RelatedID"))
                                                {
                                                    continue;
                                                }
                                                value = destRow[columnName];
                                                if (string.IsNullOrEmpty(value.ToString()))
                                                {
                                                    sqlcmd += QuoteIdentifier(columnName) + "=null,";
                                                }
                                                else
                                                {
                                                    sqlcmd += QuoteIdentifier(columnName) + "='" + value.ToString().Replace("'", "''") + "',";
                                                }
                                            }
                                            // SyncStat is appended last with no trailing comma,
                                            // which also closes the comma left by the final data
                                            // column.
                                            sqlcmd += "SyncStat=" + (int)EnumSyncState.SYNCED;

                                            sqlcmd += " where ("
                                                        + "LabelID" + " = '" + EscapeSqlValue(Convert.ToString(srcRow["LabelID"]))
                                                        + "' AND " + "RelatedID" + " = '" + EscapeSqlValue(Convert.ToString(srcRow["RelatedID"]))
                                                        + "')";
                                            if (!string.IsNullOrEmpty(sqlcmd))
                                            {
                                                m_Command = new SqlCeCommand();
                                                m_Command.Connection = m_Connection;
                                                m_Command.CommandText = sqlcmd;
                                                m_Command.ExecuteNonQuery();
                                            }
                                        }
                                        hadFound = true;
                                    }
                                }
                                else
                                {
                                    if (srcRow["ID"].Equals(destRow["ID"]))
                                    {
                                        if ((int)destRow["Version"] > (int)srcRow["Version"])
                                        {
                                            string sqlcmd = "";
                                            // An incoming row marked deleted removes the local row
                                            // instead of updating it.
                                            int isDeleted = Convert.ToInt32(destRow["IsDeleted"]);
                                            if (isDeleted == (int)EnumIsDeleted.Deleted)
                                            {
                                                sqlcmd = "delete " + QuoteIdentifier(tname)
                                                + " where " + "ID" + " ='" + EscapeSqlValue(Convert.ToString(srcRow["ID"])) + "'";
                                            }
                                            else
                                            {
                                                // Same column rules as the relation branch, with ID
                                                // as the only skipped column and the row matched by
                                                // ID.
                                                sqlcmd = "update " + QuoteIdentifier(tname) + " set ";

                                                foreach (DataColumn column in destDt.Columns)
                                                {
                                                    columnName = column.ColumnName;
                                                    if (columnName.Equals("ID"))
                                                    {
                                                        continue;
                                                    }
                                                    value = destRow[columnName];
                                                    if (string.IsNullOrEmpty(value.ToString()))
                                                    {
                                                        sqlcmd += QuoteIdentifier(columnName) + "=null,";
                                                    }
                                                    else
                                                    {
                                                        sqlcmd += QuoteIdentifier(columnName) + "='" + value.ToString().Replace("'", "''") + "',";
                                                    }
                                                }
                                                sqlcmd += "SyncStat=" + (int)EnumSyncState.SYNCED;

                                                sqlcmd += " where id = '" + EscapeSqlValue(Convert.ToString(srcRow["ID"])) + "'";
                                            }

                                            if (!string.IsNullOrEmpty(sqlcmd))
                                            {
                                                m_Command = new SqlCeCommand();
                                                m_Command.Connection = m_Connection;
                                                m_Command.CommandText = sqlcmd;
                                                m_Command.ExecuteNonQuery();
                                            }
                                        }
                                        hadFound = true;
                                    }
                                }
                            }

                            // Incoming rows without a local match are inserted, except those
                            // already marked deleted, which are skipped so a deletion of a row
                            // never seen locally leaves nothing behind.
                            if (!hadFound)
                            {
                                int isDeleted = Convert.ToInt32(destRow["IsDeleted"]);
                                if (isDeleted == (int)EnumIsDeleted.Deleted)
                                {
                                    continue;
                                }
                                string sqlcmd = "insert into " + QuoteIdentifier(tname) + " (";
                                string columns = "";
                                string values = "";
                                foreach (DataColumn column in destDt.Columns)
                                {
                                    columnName = column.ColumnName;
                                    value = destRow[columnName];
                                    if (string.IsNullOrEmpty(value.ToString()))
                                    {
                                        values += "null,";
                                    }
                                    else
                                    {
                                        value = value.ToString().Replace("'", "''");
                                        values += "'" + value + "',";
                                    }
                                    columns += QuoteIdentifier(columnName) + ",";
                                }
                                // Example: incoming columns ID and Name with values k and empty
                                // give insert into [t] ([ID],[Name],SyncStat) values('k',null,S),
                                // where S is the integer value of SYNCED.
                                columns += "SyncStat";
                                values += (int)EnumSyncState.SYNCED;
                                sqlcmd += columns + ") values(" + values + ")";
                                if (!string.IsNullOrEmpty(sqlcmd))
                                {
                                    m_Command = new SqlCeCommand();
                                    m_Command.Connection = m_Connection;
                                    m_Command.CommandText = sqlcmd;
                                    m_Command.ExecuteNonQuery();
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            CommonLogger.Logger.ERROR("DaoForSQLServerCE", "UpdateSystemData".PadRight(30), ex.Message, strGetExistRecord);
                        }
                    }
                    CommonLogger.Logger.DEBUG("DaoForSQLServerCE", "UpdateSystemData".PadRight(30), tname + "更新数据库完成", string.Empty);
                }
                catch (Exception ex)
                {
                    CommonLogger.Logger.ERROR("DaoForSQLServerCE", "UpdateSystemData".PadRight(30), ex.Message, ex.StackTrace);
                }
            }
        }

        /// <summary>
        /// 获取当前需要同步的记录，从旧时间往最新同步
        /// </summary>
        /// <param name="tableName"></param>
        /// <param name="version"></param>
        /// <returns></returns>
        public Dictionary<string, DataTable> GetNeedSyncData(string tableName, ref int version)
        {
            // First marks every unsynced or null-state row of the table as syncing, then reads all
            // syncing rows with a column list chosen by table name, highest Version first, and
            // returns them keyed by tableName. If any were found, version is raised to the highest
            // Version in the whole table when that exceeds the value passed in; it is never
            // lowered. Rows stay syncing until SetSyncDone, ResolveCommitData, RevertDataSync or
            // RevertSync changes them, even when a later step here fails.
            Dictionary<string, DataTable> needSyncTableDic = new Dictionary<string, DataTable>();
            lock (this)
            {
                try
                {
                    string sqlCmds = "";
                    string sqlSel = "";
                    string strSql = "";
                    // Rows left syncing by an earlier interrupted run are not touched by this
                    // update but are still selected below, so they are sent again.
                    sqlCmds = "update " + tableName + " set SyncStat = '" + (int)EnumSyncState.SYNCING + "' where SyncStat = '" + (int)EnumSyncState.UNSYNCED + "' or SyncStat is null";
                    m_Command = new SqlCeCommand();
                    m_Command.Connection = m_Connection;
                    m_Command.CommandText = sqlCmds;
                    m_Command.ExecuteNonQuery();

                    // Names are compared case-sensitively with lowercase values; an unlisted or
                    // differently cased name falls through to SELECT *, which also returns
                    // SyncStat and every other column.
                    if (tableName.Equals("t_smsinbox"))
                    {
                        sqlSel = "select ID, BoundTime, Status, Content, IsDeleted, LinkmanID, OwnerID, Description, PhoneNumber,CreatorID,"
                          + "CreatedTime, LastModifyTime, Version, Deleted from T_SmsInbox where SyncStat = '" + (int)EnumSyncState.SYNCING + "'";
                    }
                    else if (tableName.Equals("t_histsmsinbox"))
                    {
                        sqlSel = "select ID, BoundTime, Status, Content, IsDeleted, LinkmanID, OwnerID, Description, PhoneNumber,CreatorID,"
                          + "CreatedTime, LastModifyTime, Version, Deleted from T_HistSmsInbox where SyncStat = '" + (int)EnumSyncState.SYNCING + "'";
                    }
                    else if (tableName.Equals("t_smsoutbox"))
                    {
                        sqlSel = "SELECT ID, Content, BoundTime, SmsType, Status, ReportTime, IsDeleted, OwnerID, Description, "
                          + "CreatedTime, Priority, LastModifyTime, MsgID, ServerID, LinkmanID, PhoneNumber, OrderID, Version, Deleted, ReturnCode, IsDraft,Count "
                          + "FROM T_SmsOutbox where SyncStat = '" + (int)EnumSyncState.SYNCING + "'";
                    }
                    else if (tableName.Equals("t_histsmsoutbox"))
                    {
                        sqlSel = "SELECT ID, Content, BoundTime, SmsType, Status, ReportTime, IsDeleted, OwnerID, Description, "
                          + "CreatedTime, Priority, LastModifyTime, MsgID, ServerID, LinkmanID, PhoneNumber, OrderID, Version, Deleted "
                          + "FROM T_HistSmsOutbox where SyncStat = '" + (int)EnumSyncState.SYNCING + "'";
                    }
                    else if (tableName.Equals("t_smstemplate"))
                    {
                        sqlSel = "SELECT ID, Title, Contents, CreatTime, Type, IsDeleted, Version, CategoryID FROM T_SMSTemplate where SyncStat = '" + (int)EnumSyncState.SYNCING + "'";
                    }
                    else if (tableName.Equals("t_type"))
                    {
                        sqlSel = "SELECT ID, Name, Value, Type, IsDeleted, Version FROM  T_Type " +
                                " where SyncStat = '" + (int)EnumSyncState.SYNCING + "'";
                    }
                    else if (tableName.Equals("t_vocabulary"))
                    {
                        sqlSel = "SELECT ID, Contents, Type, Level, DisplayID, CreatorID, IsDeleted, Version FROM T_Vocabulary " +
                                " where SyncStat = '" + (int)EnumSyncState.SYNCING + "'";
                    }
                    else if (tableName.Equals("t_phone"))
                    {
                        sqlSel = "SELECT  Phone0, Phone1, Phone2, Phone3, Phone4, Phone5, Phone6, Phone7, Phone8, Phone9, Phone10, Phone11, " +
                                        "ID, IsDeleted, Version FROM  T_Phone " +
                                        " where SyncStat = '" + (int)EnumSyncState.SYNCING + "'";
                    }
                    else if (tableName.Equals("t_notes"))
                    {
                        sqlSel = "SELECT  ID, Content, RelatedID, NoteType, CreatorID, CreatedTime, LastModifiedTime, " +
                                            "Status, IsDeleted, Version FROM T_Notes " +
                                            " where SyncStat = '" + (int)EnumSyncState.SYNCING + "'";
                    }
                    else if (tableName.Equals("t_linkman"))
                    {
                        sqlSel = "SELECT   ID, Alias, Principalship, Department, Unit, LastName, FirstName, CreateTime, State, "
                                                 + "Gender, LastModifyTime, Birthday, ClassID, PYM, FullPYM, CreatorID, "
                                                 + "Description, Reserve, Version, IsDeleted, LastContactInfo, MemberID, MemberLevelID, Points, CashBalance, CountBalance "
                                                 + "FROM T_Linkman"
                                                 + " where SyncStat = '" + (int)EnumSyncState.SYNCING + "'";
                    }
                    else if (tableName.Equals("t_labellinkmanrelation"))
                    {
                        sqlSel = "SELECT  LabelID, RelatedID, IsDeleted, Version FROM  T_LabelLinkmanRelation " +
                                "where SyncStat = '" + (int)EnumSyncState.SYNCING + "'";
                    }
                    else if (tableName.Equals("t_label"))
                    {
                        sqlSel = "SELECT ID, Name, State, LabelType, HostType, Visible, CreatorID, IsDeleted, Version FROM T_Label " +
                        " where SyncStat = '" + (int)EnumSyncState.SYNCING + "'";
                    }
                    else if (tableName.Equals("t_internet"))
                    {
                        sqlSel = "SELECT ID, EMail1, EMail2, EMail3, EMail1Alias, EMail2Alias, EMail3Alias, WWW, IM, IsDeleted, Version FROM T_Internet " +
                        " where SyncStat = '" + (int)EnumSyncState.SYNCING + "'";
                    }
                    else if (tableName.Equals("t_histboundhistory"))
                    {
                        sqlSel = "SELECT   ID, LinkmanID, StartTime, EndTime, TimeSpan, BoundType, Status, ANI, DNIS, OwnerID, Description, "
                            + "AnswerTime, IsDeleted, Version, IsRead FROM T_HistBoundHistory "
                            + " where SyncStat = '" + (int)EnumSyncState.SYNCING + "'";
                    }
                    else if (tableName.Equals("t_assignment"))
                    {
                        sqlSel = "SELECT   ID, Title, StartTime, Content, EndTime, NeedRemind, RemindTime, RemindCount, Status, DelayTime, Type, CreatedTime, "
                                                 + "UpdatedTime, RelatedID, AccomplishedTime, CreatorID, IsDeleted, Version FROM T_Assignment"
                                                 + " where SyncStat = '" + (int)EnumSyncState.SYNCING + "'";
                    }
                    else if (tableName.Equals("t_address"))
                    {
                        sqlSel = "SELECT   ID, Address0, Address1, Address2, Address3, IsDeleted, Version FROM T_Address"
                                                 + " where SyncStat = '" + (int)EnumSyncState.SYNCING + "'";
                    }

                    else if (tableName.Equals("t_smstemplatecategory"))
                    {
                        sqlSel = "SELECT   ID, Name, IsDeleted, Version FROM T_SmsTemplateCategory"
                                                 + " where SyncStat = '" + (int)EnumSyncState.SYNCING + "'";
                    }
                    else if (tableName.Equals("t_bannedword"))
                    {
                        sqlSel = "SELECT   ID, IsDeleted, Version FROM T_BannedWord"
                                                 + " where SyncStat = '" + (int)EnumSyncState.SYNCING + "'";
                    }
                    else if (tableName.Equals("t_boundinfo"))
                    {
                        sqlSel = "SELECT   ID, LinkmanID, OwnerID,Description, IsRead, IsDeleted, Version FROM T_BoundInfo"
                                                 + " where SyncStat = '" + (int)EnumSyncState.SYNCING + "'";
                    }
                    else if (tableName.Equals("t_boundlog"))
                    {
                        sqlSel = "SELECT   ID, CallID, Cause, StartTime, EndTime, AccessNO, AnswerTime, TimeSpan, BoundType, Status, ANI, DNIS, "
                                                 + "OANI, ODNIS, OwnerID, IsDeleted, Version FROM T_BoundLog "
                                                 + " where SyncStat = '" + (int)EnumSyncState.SYNCING + "'";
                    }
                    else if (tableName.Equals("t_histboundinfo"))
                    {
                        sqlSel = "SELECT   ID, LinkmanID, OwnerID,Description, IsRead, IsDeleted, Version FROM T_HistBoundInfo"
                                                 + " where SyncStat = '" + (int)EnumSyncState.SYNCING + "'";
                    }
                    else if (tableName.Equals("t_histboundlog"))
                    {
                        sqlSel = "SELECT   ID, CallID, StartTime, EndTime, AnswerTime, TimeSpan, BoundType, Status, AccessNO, Cause, ANI, DNIS, "
                                                 + "OANI, ODNIS, OwnerID, IsDeleted, Version FROM T_HistBoundLog "
                                                 + " where SyncStat = '" + (int)EnumSyncState.SYNCING + "'";
                    }
                    else if (tableName.Equals("t_yellowpage"))
                    {
                   
                        sqlSel = "SELECT ID, IsDeleted, Version, tel, cust_id,cust_name, cust_region, cust_detail, cust_addr, HasScan from "
                                                 + "T_YellowPage where SyncStat = '" + (int)EnumSyncState.SYNCING + "'";
                     
                    }
                    else if (tableName.Equals("t_memberlevel"))
                    {
                        sqlSel = "SELECT ID, LevelName, Amount, Points, Description, IsDeleted, Version, CreateTime, UpdateTime, CreatorID from " 
                                                + "T_MemberLevel where SyncStat=  '" + (int)EnumSyncState.SYNCING + "'";
                    }
                    else if (tableName.Equals("t_comsumerecord"))
                    {
                        sqlSel = "SELECT ID, ConsumeType, ConsumeTime, Count, LinkmanID, BoundLogID, TotalAmount, Discount, ShouldPay, PayType, "
                            + "CashPay, Change, PayAmount, MemberAmountPay, MemberCountPay, Products, MemberID, ConsumeRecordID, Points, Description, "
                            + "IsDeleted, Version, IsCanceled, CancelDate,CreatorID,CreatedTime from" 
                            + " T_ConsumeRecord where SyncStat= '" + (int)EnumSyncState.SYNCING + "' ";
                    }
                    else if (tableName.Equals("t_product"))
                    {
                        sqlSel = "SELECT ID, Name, Price,Description,Credits, IsDeleted,CreatorID, Version from T_Product where SyncStat = '" + (int)EnumSyncState.SYNCING + "'";
                    }
                    else
                    {
                        sqlSel = "select * from " + tableName + " where SyncStat = '" + (int)EnumSyncState.SYNCING + "'";
                    }
                    // Descending Version order puts the highest Version among the rows being sent
                    // first.
                    strSql = sqlSel + " order by Version desc";
                    m_Command = new SqlCeCommand();
                    m_Command.Connection = m_Connection;
                    m_Command.CommandText = strSql;
                    m_Adapter = new SqlCeDataAdapter(m_Command);
                    DataTable dataTable = new DataTable(tableName);
                    m_Adapter.Fill(dataTable);
                    needSyncTableDic.Add(tableName, dataTable);
                    if (dataTable.Rows.Count > 0)
                    {
                        // The maximum is taken over the whole table, not only the rows being sent.
                        // With version passed as 40, a table maximum of 52 raises it to 52 and a
                        // maximum of 30 leaves 40; a Version that does not parse as an int leaves
                        // maxVersion at 0, so version is not changed.
                        strSql = "select top(1) * from " + tableName + " order by Version desc";
                        m_Command = new SqlCeCommand();
                        m_Command.Connection = m_Connection;
                        m_Command.CommandText = strSql;
                        m_Adapter = new SqlCeDataAdapter(m_Command);
                        DataTable maxVersionData = new DataTable(tableName);
                        m_Adapter.Fill(maxVersionData);
                        int maxVersion = 0;
                        if (maxVersionData.Rows.Count > 0)
                        {
                            string strVersion = maxVersionData.Rows[0]["Version"].ToString();
                            int.TryParse(strVersion, out maxVersion);
                        }
                        if (maxVersion > version)
                            version = maxVersion;
                    }
                }
                catch (Exception ex)
                {
                    CommonLogger.Logger.ERROR("DaoForSQLServerCE", "GetNeedSyncData".PadRight(30), ex.Message, ex.StackTrace);
                }
            }
            return needSyncTableDic;
        }

        /// <summary>
        /// 设置同步完成状态
        /// </summary>
        /// <param name="needSyncTableDic"></param>
        /// <param name="version"></param>
        public void SetSyncDone(Dictionary<string, DataTable> needSyncTableDic,
                                    string version)
        {
            // Bulk counterpart of the per-row SetSyncDone: for every row of every table in the
            // dictionary it deletes rows marked deleted that are still syncing, stamps Version and
            // moves syncing rows to synced, with no conflict check, so every row passed in is
            // settled. A failure stops the remaining rows and tables, and statements already run
            // stay applied because no transaction is used.
            lock (this)
            {
                try
                {
                    string tableName = string.Empty;
                    DataTable dataTable = new DataTable();
                    string strSql = string.Empty;
                    string sqlUpdate = string.Empty;
                    foreach (KeyValuePair<string, DataTable> item in needSyncTableDic)
                    {
                        tableName = item.Key;
                        dataTable = item.Value;
                        if (tableName.Equals("t_labellinkmanrelation"))
                        {
                            foreach (DataRow dataRow in dataTable.Rows)
                            {
                                //----------------------------
                                // 如果是删除，则删除数据
                                //----------------------------
                                int isDeleted = Convert.ToInt32(dataRow["IsDeleted"]);
                                // Unlike the per-row method, relation rows marked deleted are
                                // removed here, matched on LabelID and RelatedID.
                                if (isDeleted == (int)EnumIsDeleted.Deleted)
                                {
                                    strSql = "delete " + tableName + " where SyncStat='" + (int)EnumSyncState.SYNCING
                            + "' and IsDeleted='" + (int)EnumIsDeleted.Deleted
                            + "' and LabelID='" + dataRow["LabelID"] + "' and RelatedID='" + dataRow["RelatedID"] + "'";

                                    m_Command = new SqlCeCommand();
                                    m_Command.Connection = m_Connection;
                                    m_Command.CommandText = strSql;
                                    m_Command.ExecuteNonQuery();
                                }

                                // The version stamp has no SyncStat condition, so a row that
                                // changed state since it was read still receives the new version.
                                strSql = "update " + tableName + " set Version = '" + version
                                         + "' where LabelID='" + dataRow["LabelID"]
                                         + "' and RelatedID='" + dataRow["RelatedID"] + "'";

                                m_Command = new SqlCeCommand();
                                m_Command.Connection = m_Connection;
                                m_Command.CommandText = strSql;
                                m_Command.ExecuteNonQuery();


                                // Only rows still syncing become synced; other states are kept.
                                strSql = "update " + tableName + " set SyncStat = '" + (int)EnumSyncState.SYNCED + "' where SyncStat = '" + (int)EnumSyncState.SYNCING + "' and LabelID='" +
                                    dataRow["LabelID"] + "' and RelatedID='" + dataRow["RelatedID"] + "'";
                                m_Command = new SqlCeCommand();
                                m_Command.Connection = m_Connection;
                                m_Command.CommandText = strSql;
                                m_Command.ExecuteNonQuery();
                            }


                        }
                        else
                        {
                            foreach (DataRow dataRow in dataTable.Rows)
                            {
                                //----------------------------
                                // 如果是删除，则删除数据
                                //----------------------------
                                int isDeleted = Convert.ToInt32(dataRow["IsDeleted"]);
                                if (isDeleted == (int)EnumIsDeleted.Deleted)
                                {
                                    strSql = "delete " + tableName + " where SyncStat='" + (int)EnumSyncState.SYNCING
                                            + "' and IsDeleted='" + (int)EnumIsDeleted.Deleted
                                            + "' and ID='" + dataRow["ID"] + "'";

                                    m_Command = new SqlCeCommand();
                                    m_Command.Connection = m_Connection;
                                    m_Command.CommandText = strSql;
                                    m_Command.ExecuteNonQuery();
                                }

                                strSql = "update " + tableName + " set Version = '" + version
                                         + "' where ID='" + dataRow["ID"] + "'";

                                m_Command = new SqlCeCommand();
                                m_Command.Connection = m_Connection;
                                m_Command.CommandText = strSql;
                                m_Command.ExecuteNonQuery();


                                strSql = "update " + tableName + " set SyncStat = '" + (int)EnumSyncState.SYNCED + "' where SyncStat = '"
                                    + (int)EnumSyncState.SYNCING + "' and ID='" + dataRow["ID"] + "'";
                                m_Command = new SqlCeCommand();
                                m_Command.Connection = m_Connection;
                                m_Command.CommandText = strSql;
                                m_Command.ExecuteNonQuery();
                            }
                        }
                    }
                    // Only the last table's name is logged, after all tables are done.
                    CommonLogger.Logger.DEBUG("DaoForSQLServerCE", "SetSyncDone".PadRight(30), "数据库设为已同步" + tableName, string.Empty);
                }
                catch (Exception ex)
                {
                    CommonLogger.Logger.ERROR("DaoForSQLServerCE", "SetSyncDone".PadRight(30), ex.Message, ex.StackTrace);
                }
            }
        }

        /// <summary>
        /// Returns every syncing row of each named table to unsynced; a failure on one name stops
        /// the remaining names, and tables already handled stay reverted.
        /// </summary>
        public void RevertSync(List<string> nameList)
        {
            lock (this)
            {
                string strSql = string.Empty;
                try
                {
                    foreach (string name in nameList)
                    {
                        strSql = "update " + name + " set SyncStat = '" + (int)EnumSyncState.UNSYNCED + "' where SyncStat ='" + (int)EnumSyncState.SYNCING + "'";
                        m_Command = new SqlCeCommand();
                        m_Command.Connection = m_Connection;
                        m_Command.CommandText = strSql;
                        m_Command.ExecuteNonQuery();
                    }
                }
                catch (Exception ex)
                {
                    CommonLogger.Logger.ERROR("DAOForSQLServerCE", "ReverSync".PadRight(30), ex.Message, ex.StackTrace);
                }
            }
        }

        /// <summary>
        /// Returns every syncing row of one table to unsynced, for example after a whole upload
        /// failed, so the next GetNeedSyncData collects them again.
        /// </summary>
        public void RevertSync(string tableName)
        {
            lock (this)
            {
                string strSql = string.Empty;
                try
                {
                    strSql = "update " + tableName + " set SyncStat = '" + (int)EnumSyncState.UNSYNCED + "' where SyncStat ='" + (int)EnumSyncState.SYNCING + "'";
                    m_Command = new SqlCeCommand();
                    m_Command.Connection = m_Connection;
                    m_Command.CommandText = strSql;
                    m_Command.ExecuteNonQuery();
                    CommonLogger.Logger.DEBUG("DAOForSQLServerCE", "ReverSync".PadRight(30), tableName + "数据设为未同步", string.Empty);
                }
                catch (Exception ex)
                {
                    CommonLogger.Logger.ERROR("DaoForSQLServerCE", "ReverSync".PadRight(30), ex.Message, ex.StackTrace);
                }
            }
        }

        /// <summary>
        /// 获取数据集合
        /// </summary>
        /// <param name="nameList"></param>
        /// <returns></returns>
        public Dictionary<string, DataTable> GetDTDic(List<string> nameList)
        {
            // Builds empty tables shaped like the sync data by running column lists close to those
            // GetNeedSyncData uses with WHERE 0=1, which returns the schema and no rows. Keys are
            // lowercased and repeated names are kept once; a failing name stops the loop and the
            // dictionary holds the tables built so far.
            Dictionary<string, DataTable> dtDic = new Dictionary<string, DataTable>();
            lock (this)
            {
                string strSql = "";
                try
                {
                    foreach (string name in nameList)
                    {
                        if (name.Equals("t_smsinbox"))
                        {
                            strSql = "select ID, BoundTime, Status, Content, IsDeleted, LinkmanID, OwnerID, Description, PhoneNumber,CreatorID,"
                              + "CreatedTime, LastModifyTime, Version, Deleted from T_SmsInbox where 0=1";
                        }
                        else if (name.Equals("t_smsoutbox"))
                        {
                            strSql = "SELECT ID, Content, BoundTime, SmsType, Status, ReportTime, IsDeleted, OwnerID, Description, "
                              + "CreatedTime, Priority, LastModifyTime, MsgID, ServerID, LinkmanID, PhoneNumber, OrderID, Version, Deleted, ReturnCode, IsDraft,Count "
                              + "FROM T_SmsOutbox where 0=1";
                        }
                        else if (name.Equals("t_histsmsinbox"))
                        {
                            strSql = "select ID, BoundTime, Status, Content, IsDeleted, LinkmanID, OwnerID, Description, PhoneNumber,CreatorID,"
                              + "CreatedTime, LastModifyTime, Version, Deleted from T_HistSmsInbox where 0=1";
                        }
                        else if (name.Equals("t_histsmsoutbox"))
                        {
                            strSql = "SELECT ID, Content, BoundTime, SmsType, Status, ReportTime, IsDeleted, OwnerID, Description, "
                              + "CreatedTime, Priority, LastModifyTime, MsgID, ServerID, LinkmanID, PhoneNumber, OrderID, Version, Deleted "
                              + "FROM T_HistSmsOutbox where 0=1";
                        }
                        else if (name.Equals("t_smstemplate"))
                        {
                            strSql = "SELECT ID, Title, Contents, CreatTime, Type, IsDeleted, Version, CategoryID FROM T_SmsTemplate where 0 = 1";
                        }
                        else if (name.Equals("t_type"))
                        {
                            strSql = "SELECT ID, Name, Value, Type, IsDeleted, Version FROM  T_Type where 0 = 1";
                        }
                        else if (name.Equals("t_vocabulary"))
                        {
                            strSql = "SELECT ID, Contents, Type, Level, DisplayID, CreatorID, IsDeleted, Version FROM T_Vocabulary where 0 = 1";
                        }
                        else if (name.Equals("t_phone"))
                        {
                            strSql = "SELECT  Phone0, Phone1, Phone2, Phone3, Phone4, Phone5, Phone6, Phone7, Phone8, Phone9, Phone10, Phone11, " +
                                        "ID, IsDeleted, Version FROM  T_Phone where 0=1";
                        }
                        else if (name.Equals("t_notes"))
                        {
                            strSql = "SELECT  ID, Content, RelatedID, NoteType, CreatorID, CreatedTime, LastModifiedTime, " +
                                           "Status, IsDeleted, Version FROM T_Notes where 0 = 1";
                        }
                        else if (name.Equals("t_linkman"))
                        {
                            strSql = "SELECT ID, Alias, Principalship, Department, Unit, LastName, FirstName, CreateTime, State, "
                                            + "Gender, LastModifyTime, Birthday, ClassID, PYM, FullPYM, CreatorID, "
                                            + "Description, Reserve, Version, IsDeleted, LastContactInfo,MemberID, MemberLevelID, Points, CashBalance,CountBalance FROM T_Linkman where 0 = 1";
                        }
                        else if (name.Equals("t_labellinkmanrelation"))
                        {
                            strSql = "SELECT  LabelID, RelatedID, IsDeleted, Version FROM  T_LabelLinkmanRelation where 0 = 1";
                        }
                        else if (name.Equals("t_label"))
                        {
                            strSql = "SELECT ID, Name, State, LabelType, HostType, Visible, CreatorID, IsDeleted, Version FROM T_Label where 0 = 1";
                        }
                        else if (name.Equals("t_internet"))
                        {
                            strSql = "SELECT ID, EMail1, EMail2, EMail3, EMail1Alias, EMail2Alias, EMail3Alias, WWW, IM, IsDeleted, Version FROM T_Internet where 0 = 1";
                        }
                        else if (name.Equals("t_histboundhistory"))
                        {
                            strSql = "SELECT   ID, LinkmanID, StartTime, EndTime, TimeSpan, BoundType, Status, ANI, DNIS, OwnerID, Description, "
                                + "AnswerTime, IsDeleted, Version, IsRead FROM T_HistBoundHistory where 0 = 1";
                        }
                        else if (name.Equals("t_assignment"))
                        {
                            strSql = "SELECT   ID, Title, StartTime, Content, EndTime, NeedRemind, RemindTime, RemindCount, Status, DelayTime, Type, CreatedTime, "
                                                     + "UpdatedTime, RelatedID, AccomplishedTime, CreatorID, IsDeleted, Version FROM T_Assignment where 0 = 1";
                        }
                        else if (name.Equals("t_address"))
                        {
                            strSql = "SELECT   ID, Address0, Address1, Address2, Address3, IsDeleted, Version FROM T_Address where 0 = 1";
                        }

                        else if (name.Equals("t_smstemplatecategory"))
                        {
                            strSql = "SELECT   ID, Name, IsDeleted, Version FROM T_SmsTemplateCategory where 0 = 1";
                        }
                        else if (name.Equals("t_bannedword"))
                        {
                            strSql = "SELECT   ID, IsDeleted, Version FROM T_BannedWord where 0 = 1";
                        }
                        else if (name.Equals("t_boundinfo"))
                        {
                            strSql = "SELECT   ID, LinkmanID, OwnerID,Description, IsRead, IsDeleted, Version FROM T_BoundInfo where 0 = 1";
                        }
                        else if (name.Equals("t_boundlog"))
                        {
                            strSql = "SELECT   ID, CallID, StartTime, EndTime, AnswerTime, AccessNO, TimeSpan, BoundType, Status, ANI, DNIS, "
                                                     + "OANI, ODNIS, OwnerID, Cause, IsDeleted, Version FROM T_BoundLog where 0 = 1";
                        }
                        else if (name.Equals("t_histboundinfo"))
                        {
                            strSql = "SELECT   ID, LinkmanID, OwnerID,Description, IsRead, IsDeleted, Version FROM T_BoundInfo where 0=1";
                        }
                        else if (name.Equals("t_histboundlog"))
                        {
                            strSql = "SELECT   ID, CallID, StartTime, EndTime, AnswerTime, TimeSpan, BoundType, Status, AccessNO, ANI, DNIS, "
                                                     + "OANI, ODNIS, OwnerID, Cause, IsDeleted, Version FROM T_HistBoundLog where 0 = 1";
                        }

                        else if (name.Equals("t_yellowpage"))
                        {
                            strSql = "SELECT ID, IsDeleted, Version, tel, cust_id,cust_name, cust_region, cust_detail, cust_addr, HasScan,LastContactTime from "
                                                     + "T_YellowPage where 0=1";
                        }
                        else if (name.Equals("t_memberlevel"))
                        {
                            strSql = "SELECT ID, LevelName, Amount, Points, Description, IsDeleted, Version, CreateTime, UpdateTime, CreatorID from "
                                                   + "T_MemberLevel where 0 = 1";
                        }
                        else if (name.Equals("t_consumerecord"))
                        {
                            strSql = "SELECT ID, ConsumeType, ConsumeTime, Count, LinkmanID, BoundLogID, TotalAmount, Discount, ShouldPay, PayType, "
                                + "CashPay, Change, PayAmount, MemberAmountPay, MemberCountPay, Products, MemberID, ConsumeRecordID, Points, Description, "
                                + "IsDeleted, Version, IsCanceled, CancelDate, CreatedTime,CreatorID from "
                                + "T_ConsumeRecord where 0 = 1 ";
                        }
                        else if (name.Equals("t_product"))
                        {
                            strSql = "SELECT ID, Name,Description, Price, IsDeleted,Credits, CreatorID,Version from T_Product where 0 = 1";
                        }
                        else
                        {
                            strSql = "select * from " + name + " where 0 = 1";
                        }
                        // Fill on a query that returns no rows still creates the columns, which is
                        // all these tables are used for.
                        DataTable dataTable = new DataTable(name);
                        m_Command = new SqlCeCommand();
                        m_Command.Connection = m_Connection;
                        m_Command.CommandText = strSql;
                        m_Adapter = new SqlCeDataAdapter(m_Command);
                        m_Adapter.Fill(dataTable);
                        if(!dtDic.ContainsKey(name.ToLower()))
                        {
                            dtDic.Add(name.ToLower(), dataTable);
                        }
                    }
                }
                catch (Exception e)
                {
                    Console.WriteLine(e.Message + ":" + e.StackTrace);
                }
            }
            return dtDic;
        }


        /// <summary>
        /// Single-table version of the schema builder: the name check is case-sensitive, the key is
        /// lowercased, and on failure an empty dictionary is returned after logging.
        /// </summary>
        public Dictionary<string, DataTable> GetDTDic(string tableName)
        {
            Dictionary<string, DataTable> dtDic = new Dictionary<string, DataTable>();
            lock (this)
            {
                string strSql = "";
                try
                {
                      if (tableName.Equals("t_smsinbox"))
                        {
                            strSql = "select ID, BoundTime, Status, Content, IsDeleted, LinkmanID, OwnerID, Description, PhoneNumber,CreatorID,"
                              + "CreatedTime, LastModifyTime, Version, Deleted from T_SmsInbox where 0=1";
                        }
                        else if (tableName.Equals("t_smsoutbox"))
                        {
                            strSql = "SELECT ID, Content, BoundTime, SmsType, Status, ReportTime, IsDeleted, OwnerID, Description, "
                              + "CreatedTime, Priority, LastModifyTime, MsgID, ServerID, LinkmanID, PhoneNumber, OrderID, Version, Deleted, ReturnCode, IsDraft,Count "
                              + "FROM T_SmsOutbox where 0=1";
                        }
                        else if (tableName.Equals("t_histsmsinbox"))
                        {
                            strSql = "select ID, BoundTime, Status, Content, IsDeleted, LinkmanID, OwnerID, Description, PhoneNumber,CreatorID,"
                              + "CreatedTime, LastModifyTime, Version, Deleted from T_HistSmsInbox where 0=1";
                        }
                        else if (tableName.Equals("t_histsmsoutbox"))
                        {
                            strSql = "SELECT ID, Content, BoundTime, SmsType, Status, ReportTime, IsDeleted, OwnerID, Description, "
                              + "CreatedTime, Priority, LastModifyTime, MsgID, ServerID, LinkmanID, PhoneNumber, OrderID, Version, Deleted "
                              + "FROM T_HistSmsOutbox where 0=1";
                        }
                        else if (tableName.Equals("t_smstemplate"))
                        {
                            strSql = "SELECT ID, Title, Contents, CreatTime, Type, IsDeleted, Version, CategoryID FROM T_SmsTemplate where 0 = 1";
                        }
                        else if (tableName.Equals("t_type"))
                        {
                            strSql = "SELECT ID, Name, Value, Type, IsDeleted, Version FROM  T_Type where 0 = 1";
                        }
                        else if (tableName.Equals("t_vocabulary"))
                        {
                            strSql = "SELECT ID, Contents, Type, Level, DisplayID, CreatorID, IsDeleted, Version FROM T_Vocabulary where 0 = 1";
                        }
                        else if (tableName.Equals("t_phone"))
                        {
                            strSql = "SELECT  Phone0, Phone1, Phone2, Phone3, Phone4, Phone5, Phone6, Phone7, Phone8, Phone9, Phone10, Phone11, " +
                                        "ID, IsDeleted, Version FROM  T_Phone where 0=1";
                        }
                        else if (tableName.Equals("t_notes"))
                        {
                            strSql = "SELECT  ID, Content, RelatedID, NoteType, CreatorID, CreatedTime, LastModifiedTime, " +
                                           "Status, IsDeleted, Version FROM T_Notes where 0 = 1";
                        }
                        else if (tableName.Equals("t_linkman"))
                        {
                            strSql = "SELECT ID, Alias, Principalship, Department, Unit, LastName, FirstName, CreateTime, State, "
                                            + "Gender, LastModifyTime, Birthday, ClassID, PYM, FullPYM, CreatorID, "
                                            + "Description, Reserve, Version, IsDeleted, LastContactInfo,MemberID, MemberLevelID, Points, CashBalance,CountBalance FROM T_Linkman where 0 = 1";
                        }
                        else if (tableName.Equals("t_labellinkmanrelation"))
                        {
                            strSql = "SELECT  LabelID, RelatedID, IsDeleted, Version FROM  T_LabelLinkmanRelation where 0 = 1";
                        }
                        else if (tableName.Equals("t_label"))
                        {
                            strSql = "SELECT ID, Name, State, LabelType, HostType, Visible, CreatorID, IsDeleted, Version FROM T_Label where 0 = 1";
                        }
                        else if (tableName.Equals("t_internet"))
                        {
                            strSql = "SELECT ID, EMail1, EMail2, EMail3, EMail1Alias, EMail2Alias, EMail3Alias, WWW, IM, IsDeleted, Version FROM T_Internet where 0 = 1";
                        }
                        else if (tableName.Equals("t_histboundhistory"))
                        {
                            strSql = "SELECT   ID, LinkmanID, StartTime, EndTime, TimeSpan, BoundType, Status, ANI, DNIS, OwnerID, Description, "
                                + "AnswerTime, IsDeleted, Version, IsRead FROM T_HistBoundHistory where 0 = 1";
                        }
                        else if (tableName.Equals("t_assignment"))
                        {
                            strSql = "SELECT   ID, Title, StartTime, Content, EndTime, NeedRemind, RemindTime, RemindCount, Status, DelayTime, Type, CreatedTime, "
                                                     + "UpdatedTime, RelatedID, AccomplishedTime, CreatorID, IsDeleted, Version FROM T_Assignment where 0 = 1";
                        }
                        else if (tableName.Equals("t_address"))
                        {
                            strSql = "SELECT   ID, Address0, Address1, Address2, Address3, IsDeleted, Version FROM T_Address where 0 = 1";
                        }

                        else if (tableName.Equals("t_smstemplatecategory"))
                        {
                            strSql = "SELECT   ID, Name, IsDeleted, Version FROM T_SmsTemplateCategory where 0 = 1";
                        }
                        else if (tableName.Equals("t_bannedword"))
                        {
                            strSql = "SELECT   ID, IsDeleted, Version FROM T_BannedWord where 0 = 1";
                        }
                        else if (tableName.Equals("t_boundinfo"))
                        {
                            strSql = "SELECT   ID, LinkmanID, OwnerID,Description, IsRead, IsDeleted, Version FROM T_BoundInfo where 0 = 1";
                        }
                        else if (tableName.Equals("t_boundlog"))
                        {
                            strSql = "SELECT   ID, CallID, StartTime, EndTime, AnswerTime, AccessNO, TimeSpan, BoundType, Status, ANI, DNIS, "
                                                     + "OANI, ODNIS, OwnerID, Cause, IsDeleted, Version FROM T_BoundLog where 0 = 1";
                        }
                        else if (tableName.Equals("t_histboundinfo"))
                        {
                            strSql = "SELECT   ID, LinkmanID, OwnerID,Description, IsRead, IsDeleted, Version FROM T_BoundInfo where 0 = 1";
                        }
                        else if (tableName.Equals("t_histboundlog"))
                        {
                            strSql = "SELECT   ID, CallID, StartTime, EndTime, AnswerTime, TimeSpan, BoundType, Status, AccessNO, ANI, DNIS, "
                                                     + "OANI, ODNIS, OwnerID, Cause, IsDeleted, Version FROM T_HistBoundLog where 0 = 1";
                        }

                        else if (tableName.Equals("t_yellowpage"))
                        {

                            strSql = "SELECT ID, IsDeleted, Version, tel, cust_id,cust_name, cust_region, cust_detail, cust_addr, HasScan,LastContactTime from "
                                                     + "T_YellowPage where 0=1";
                        }
                        else if (tableName.Equals("t_memberlevel"))
                        {
                            strSql = "SELECT ID, LevelName, Amount, Points, Description, IsDeleted, Version, CreateTime, UpdateTime, CreatorID from "
                                                   + "T_MemberLevel where 0 = 1";
                        }
                        else if (tableName.Equals("t_consumerecord"))
                        {
                            strSql = "SELECT ID, ConsumeType, ConsumeTime, Count, LinkmanID, BoundLogID, TotalAmount, Discount, ShouldPay, PayType, "
                                + "CashPay, Change, PayAmount, MemberAmountPay, MemberCountPay, Products, MemberID, ConsumeRecordID, Points, Description, "
                                + "IsDeleted, Version, IsCanceled, CancelDate, CreatedTime,CreatorID from "
                                + "T_ConsumeRecord where 0 = 1 ";
                        }
                        else if (tableName.Equals("t_product"))
                        {
                            strSql = "SELECT ID, Name,Description, Price, IsDeleted,Credits, CreatorID,Version from T_Product where 0 = 1";
                        }
                        else
                        {
                            strSql = "select * from " + tableName + " where 0 = 1";
                        }
                        DataTable dataTable = new DataTable(tableName);
                        m_Command = new SqlCeCommand();
                        m_Command.Connection = m_Connection;
                        m_Command.CommandText = strSql;
                        m_Adapter = new SqlCeDataAdapter(m_Command);
                        m_Adapter.Fill(dataTable);

                        if (!dtDic.ContainsKey(tableName.ToLower()))
                        {
                            dtDic.Add(tableName.ToLower(), dataTable);
                        }
                   
                }
                catch (Exception e)
                {
                    CommonLogger.Logger.ERROR("DaoForSqlServerCE", "GetDtDic", e.Message, e.StackTrace);
                }
            }
            return dtDic;
        }
        #endregion

        #region 短信
        /// <summary>
        ///  存储短信的唯一ID
        /// </summary>
        /// <param name="ID"></param>
        /// <param name="msgID"></param>
        /// <returns></returns>
        public bool SaveSmsMsgID(string ID, string msgID)
        {
            // Stores msgID on the outbox row with this ID, sets its status to ConnectingServer and
            // marks it UNSYNCED so the change is uploaded; GetNeedReportSmsIDs later picks up rows
            // in that state. True means the update ran, even if no row had this ID.
            bool isSuccess = false;
            lock (this)
            {
                string strSql = string.Empty;
                try
                {
                    //--------------------
                    // 状态为联接服务器中
                    //--------------------
                    strSql = "Update T_SmsOutbox set Status ='" + (int)EnumSmsStatus.ConnectingServer + "', MsgID='" + EscapeSqlValue(msgID) + "',SyncStat='" + (int)EnumSyncState.UNSYNCED + "' where ID='" + EscapeSqlValue(ID) + "'";

                    m_Command = new SqlCeCommand();
                    m_Command.Connection = m_Connection;
                    m_Command.CommandText = strSql;
                    m_Command.ExecuteNonQuery();

                    CommonLogger.Logger.DEBUG("DaoForSqlServerCE", "SaveSmsMsgID", "msgID=" + msgID + ";ID=" + ID, string.Empty);
                    isSuccess = true;
                }
                catch (Exception ex)
                {
                    CommonLogger.Logger.ERROR("DaoForSqlServerCE", "SaveSmsMsgID", ex.Message, ex.StackTrace);
                }
            }
            return isSuccess;
        }



        /// <summary>
        /// 获取需要请求状态报告的短信ID
        /// </summary>
        /// <returns></returns>
        public List<string> GetNeedReportSmsIDs()
        {
            // Collects message IDs that still need a status report: rows in ConnectingServer with
            // a non-empty MsgID, not deleted and with BoundTime from yesterday's midnight on, plus
            // rows in WaitingSyncStatus with BoundTime within six months before that midnight. The
            // second group has no MsgID or deleted test in SQL; empty IDs are dropped while the
            // list is built, and a failure returns the IDs gathered so far.
            List<string> msgIDList = new List<string>();
            lock (this)
            {
                string msgID = string.Empty;
                // DateTime.Today.AddDays(-1) is midnight at the start of yesterday, so the first
                // group covers up to two days; the second bound goes six months further back from
                // that same midnight.
                DateTime time = DateTime.Today.AddDays(-1);
                string strSql = "select MsgID from T_SmsOutbox where (Status ='" + (int)EnumSmsStatus.ConnectingServer + "'" +
                    "and MsgID<>'' and IsDeleted<>'" + (int)EnumIsDeleted.Deleted + "' and BoundTime>='" + time.ToString("yyyy-MM-dd HH:mm:ss") + "') or (Status = '"
                    + (int)EnumSmsStatus.WaitingSyncStatus + "' and BoundTime>='" + time.AddMonths(-6).ToString("yyyy-MM-dd HH:mm:ss") + "')";
                try
                {
                    DataTable dataTable = new DataTable("T_SmsOutbox");

                    m_Command = new SqlCeCommand();
                    m_Command.Connection = m_Connection;
                    m_Command.CommandText = strSql;
                    m_Adapter = new SqlCeDataAdapter(m_Command);
                    m_Adapter.Fill(dataTable);
                    if (dataTable == null)
                    {
                        return msgIDList;
                    }
                    foreach (DataRow dataRow in dataTable.Rows)
                    {
                        msgID = dataRow["MsgID"].ToString();
                        if (!string.IsNullOrEmpty(msgID))
                        {
                            msgIDList.Add(msgID);
                        }
                    }
                    CommonLogger.Logger.DEBUG("DaoForSqlServerCE", "GetNeedReportSmsIDs", "查询需要状态报告的短信,条数:" + msgIDList.Count, string.Empty);
                }
                catch (Exception ex)
                {
                    CommonLogger.Logger.ERROR("DaoForSqlServerCE", "GetNeedReportSmsIDs", ex.Message, ex.StackTrace);
                }
            }
            return msgIDList;
        }


        /// <summary>
        /// 设置短信的发送状态
        /// </summary>
        /// <param name="msgID"></param>
        /// <param name="status"></param>
        /// <param name="returnCode"></param>
        /// <returns></returns>
        public bool SetSmsStatus(string msgID, int status, int returnCode)
        {
            // Writes the reported status and return code to every outbox row carrying msgID and
            // marks them UNSYNCED; true means the statement ran, even if no row carried that ID.
            bool isSuccess = false;
            lock (this)
            {
                string strSql = string.Empty;
                try
                {
                    strSql = "update T_SmsOutbox set ReturnCode='" + returnCode
                    + "',Status='" + status
                    +"', SyncStat='"+(int)EnumSyncState.UNSYNCED+"' where msgID='" + EscapeSqlValue(msgID)+"'";
                    m_Command = new SqlCeCommand();
                    m_Command.Connection = m_Connection;
                    m_Command.CommandText = strSql;
                    m_Command.ExecuteNonQuery();
                    CommonLogger.Logger.DEBUG("DaoForSqlServerCE", "SetSmsStatus".PadRight(30), "msgID=" + msgID
                        + ";status=" + status + ";returnCode=" + returnCode , string.Empty);
                    isSuccess = true;
                }
                catch (Exception ex)
                {
                    CommonLogger.Logger.ERROR("DaoForSqlServerCE", "SetSmsStatus".PadRight(30), ex.Message, ex.StackTrace);
                }
            }
            return isSuccess;
        }

        /// <summary>
        /// Runs one non-query statement on a new command under the lock; the only outcome is the
        /// bool, with no row count or error detail.
        /// </summary>
        public bool ExecuteSql(string strSql)
        {
            bool boolSuccess;

            lock (this)
            {
                boolSuccess = false;

                try
                {
                    m_Command = new SqlCeCommand();
                    m_Command.Connection = m_Connection;
                    m_Command.CommandText = strSql;
                    m_Command.ExecuteNonQuery();

                    boolSuccess = true;
                }
                catch (Exception)
                { }
            }
            return boolSuccess;
        }

        /// <summary>
        /// Fills the caller's table with the result of strSql without taking the lock; rows are
        /// added to what the table already holds, and a null table makes Fill throw and the method
        /// return false.
        /// </summary>
        public bool ExecuteSql(string strSql,ref DataTable dataTable)
        {
            bool isSuccess = false;
            try
            {
                m_Command = new SqlCeCommand();
                m_Command.Connection = m_Connection;
                m_Command.CommandText = strSql;
                m_Adapter = new SqlCeDataAdapter(m_Command);
                m_Adapter.Fill(dataTable);
                isSuccess = true;
            }
            catch (Exception)
            { }
            return isSuccess;
        }

        /// <summary>
        /// Returns the first column of the first row as text. An empty result makes ExecuteScalar
        /// return null, ToString then throws, and false is returned with returnString unchanged; a
        /// DBNull value gives an empty string and true.
        /// </summary>
        public bool ExecuteSql(string strSql, ref string returnString)
        {
            bool isSuccess = false;
            try
            {
                m_Command = new SqlCeCommand();
                m_Command.Connection = m_Connection;
                m_Command.CommandText = strSql;
                returnString = m_Command.ExecuteScalar().ToString();
                isSuccess = true;
            }
            catch (Exception)
            { }
            return isSuccess;
        }

         /// <summary>
         /// Runs all statements in one transaction and commits with CommitMode.Immediate, which
         /// writes the changes to the database file at commit. A failing statement ends the loop
         /// before Commit, so none of the list is committed and false is returned.
         /// </summary>
         public bool ExecuteSql(List<string>sqlList)
        {
            bool isSuccess = false;
            try
            { 
                SqlCeTransaction sqlCmdTransaction = m_Connection.BeginTransaction();
                foreach (string strSql in sqlList)
                {
                    m_Command = new SqlCeCommand();
                    m_Command.Connection = m_Connection;
                    m_Command.Transaction = sqlCmdTransaction;
                    m_Command.CommandText = strSql;
                    m_Command.ExecuteNonQuery();
                }
                sqlCmdTransaction.Commit(CommitMode.Immediate);
                // Clearing the Transaction reference lets later methods that reuse m_Command run
                // outside the finished transaction.
                m_Command.Transaction = null;
                isSuccess = true;
            }
            catch (Exception)
            { }
            return isSuccess;
        }
         #endregion
    }
}
