/*
 * Builds SQL Server queries over T_BOUNDLOG for a date range, grouped by day or by month, plus a
 * matching totals query. The grouped query counts calls and sums, averages, maxes and mins their
 * durations. The queries run through a caller-supplied QueryReport delegate, and the resulting
 * table is shown in a DataGridView. CreateReport with a call type drives the whole path: it builds
 * both query strings, clears the grid, hands the strings to QueryReportData, keeps the returned
 * table in m_DataTableForReport and passes it to CreateColumnsAndBindData. Query text comes from
 * replacing @#...#@ placeholders in constant templates, and the grid's column names must equal the
 * query's column aliases for binding to find the data.
 */
using System;
using ElraTra.NSuite.Common.Global;
using System.Windows.Forms;
using System.Data;

namespace ElraTra.NSuite.Report
{
    /// <summary>
    ///  通话统计报表
    /// </summary>
    public class BoundStatistics : IReport
    {
        #region   =========== 报表查询Sql =========== =======================================




        /// <summary>
        /// 按时间分组的通话统计查询sql
        /// </summary>
        private const string QUERYSQL = "SELECT CONVERT(NVARCHAR(@#DATETIMELENGTH#@), STARTTIME, 102) AS 日期, COUNT(TIMESPAN) AS 通话数, SUM(TIMESPAN) AS 总通话时长, SUM(TIMESPAN)/COUNT(TIMESPAN) AS 平均通话时长, MAX(TIMESPAN) AS 最大通话时长, MIN(TIMESPAN) AS 最小通话时长 FROM T_BOUNDLOG WHERE ANSWERTIME >= '@#DATETIMESTART#@' AND ANSWERTIME <= '@#DATETIMEEND#@' @#BOUNDTYPE#@ GROUP BY CONVERT(NVARCHAR(@#DATETIMELENGTH#@), STARTTIME, 102)  ORDER BY 日期 ASC";
        /// <summary>
        /// 通话统计合计查询sql
        /// </summary>
        private const string QUERYSQLFORTOTAL = "SELECT COUNT(TIMESPAN) AS 通话数, SUM(TIMESPAN) AS 总通话时长, SUM(TIMESPAN)/COUNT(TIMESPAN) AS 平均通话时长, MAX(TIMESPAN) AS 最大通话时长, MIN(TIMESPAN) AS 最小通话时长 FROM T_BOUNDLOG WHERE ANSWERTIME >= '@#DATETIMESTART#@' AND ANSWERTIME <= '@#DATETIMEEND#@'  @#BOUNDTYPE#@";

        /// <summary>
        /// 按时间分组的未接通话统计查询sql
        /// </summary>
        private const string QUERYSQLFORNOANSWER = "SELECT CONVERT(NVARCHAR(@#DATETIMELENGTH#@), STARTTIME, 102) AS 日期, COUNT(TIMESPAN) AS 通话数, '0' AS 总通话时长, '0' AS 平均通话时长, '0' AS 最大通话时长, '0' AS 最小通话时长 FROM T_BOUNDLOG WHERE STARTTIME >= '@#DATETIMESTART#@' AND STARTTIME <= '@#DATETIMEEND#@'  @#BOUNDTYPE#@  GROUP BY CONVERT(NVARCHAR(@#DATETIMELENGTH#@), STARTTIME, 102)  ORDER BY 日期 ASC";
        /// <summary>
        /// 未接通话统计合计查询sql
        /// </summary>
        private const string QUERYSQLFORTOTALFORNOANSWER = "SELECT COUNT(TIMESPAN) AS 通话数, '0' AS 总通话时长, '0' AS 平均通话时长, '0' AS 最大通话时长, '0' AS 最小通话时长 FROM T_BOUNDLOG WHERE STARTTIME >= '@#DATETIMESTART#@' AND STARTTIME <= '@#DATETIMEEND#@' @#BOUNDTYPE#@";


        #endregion ==========================================================

        /// <summary>
        /// Scratch value for IsHadData; the getter resets and recomputes it on every read, so it
        /// carries nothing between reads.
        /// </summary>
        private bool m_IsHadData = false;

        #region IReport 成员
        /// <summary>
        /// 根据报表类型以及查询时间的起止构造sql
        /// </summary>
        /// <param name="queryTimeType">查询时间类型，枚举，按日查询或按月查询</param>
        /// <param name="dateTimeForStart">查询起始时间</param>
        /// <param name="dateTimeForEnd">查询结束时间</param>
        /// <returns></returns>
        public string MakeUpQuerySQL(EnumReportQueryTimeType queryTimeType, DateTime dateTimeForStart, DateTime dateTimeForEnd)
        {
            return string.Empty;
        }


        /// <summary>
        /// 根据报表类型以及查询时间的起止构造sql
        /// </summary>
        /// <param name="queryTimeType">查询时间类型，枚举，按日查询或按月查询</param>
        /// <param name="dateTimeForStart">查询起始时间</param>
        /// <param name="dateTimeForEnd">查询结束时间</param>
        /// <param name="boundType">查询的呼叫类型</param>
        /// <returns></returns>
        public string MakeUpQuerySQL(EnumReportQueryTimeType queryTimeType, DateTime dateTimeForStart, DateTime dateTimeForEnd, EnumBoundType boundType)
        {
            // No-answer calls use templates that filter on STARTTIME instead of ANSWERTIME and
            // return a literal '0' for every duration column, so only the call count is real;
            // every other call type uses the full duration template.
            string strSQL = string.Empty;
            if (boundType == EnumBoundType.NOANSWER)
                strSQL = QUERYSQLFORNOANSWER;
            else
                strSQL = QUERYSQL;



            // Number of characters kept from CONVERT style 102 (yyyy.mm.dd): 10 keeps the whole
            // date so rows group per day, 7 keeps yyyy.mm so rows group per month. The same text
            // fills both the SELECT and the GROUP BY, which must match for the query to be valid.
            string iTmpDateTimeLength = "10";

            //查询的日期长度为为年月日，10位
            if (queryTimeType == EnumReportQueryTimeType.BYDAY)
            {
                dateTimeForStart = dateTimeForStart.Date;
                // Ending the range at midnight after the end date makes the whole last day count,
                // because the template compares with <=; choosing the same day for start and end
                // therefore covers that full day, plus any record stamped exactly at the next
                // midnight.
                dateTimeForEnd = dateTimeForEnd.Date.AddDays(1);

                iTmpDateTimeLength = "10";
            }
            //查询的日期长度为年月，7位
            else
            {
                // Month mode rebuilds the start from its year and month only, dropping day and
                // time, then appends DATEFORMATPOSTFIX and parses the text; DateTime.Parse throws
                // if that text is not a valid date, and CreateReport's catch then ends the report.
                dateTimeForStart = DateTime.Parse(dateTimeForStart.Year.ToString() + "-" + dateTimeForStart.Month.ToString() + ElraTra.NSuite.Common.Global.DEFAULTFORREPORT.DATEFORMATPOSTFIX);
                // The end moves to the month after dateTimeForEnd so the last chosen month is
                // fully included; AddMonths carries the year, so a December end yields January of
                // the following year. Both AddMonths calls use the same input and give the same
                // month.
                dateTimeForEnd = DateTime.Parse(dateTimeForEnd.AddMonths(1).Year.ToString() + "-" + dateTimeForEnd.AddMonths(1).Month.ToString() + ElraTra.NSuite.Common.Global.DEFAULTFORREPORT.DATEFORMATPOSTFIX);

                iTmpDateTimeLength = "7";
            }



            // Call-type clause spliced into the WHERE; each enum value is written as its integer
            // (GetHashCode of an int-backed enum returns that value) inside quotes.
            string strBoundType = string.Empty;

            if (boundType == EnumBoundType.INCOMING)
            {
                strBoundType = " AND BOUNDTYPE = '" + EnumBoundType.INCOMING.GetHashCode().ToString() + "'";
            }
            else if (boundType == EnumBoundType.NOANSWER)
            {
                strBoundType = " AND BOUNDTYPE = '" + EnumBoundType.NOANSWER.GetHashCode().ToString() + "'";
            }
            else
            {
                // Any type other than INCOMING or NOANSWER, OFFEING included, selects OFFEING and
                // LOCAL records together.
                strBoundType = " AND (BOUNDTYPE = '" + EnumBoundType.OFFEING.GetHashCode().ToString() + "' OR BOUNDTYPE =  '" + EnumBoundType.LOCAL.GetHashCode().ToString() + "')";
            }


            // Replace swaps every occurrence, so both length slots in the grouped template get the
            // same value. Dates go in as literal text in DATEFORMAT, so the database has to read
            // that format as a date.
            strSQL = strSQL.Replace("@#DATETIMELENGTH#@", iTmpDateTimeLength);
            strSQL = strSQL.Replace("@#DATETIMESTART#@", dateTimeForStart.ToString(ElraTra.NSuite.Common.Global.DEFAULTFORREPORT.DATEFORMAT));
            strSQL = strSQL.Replace("@#DATETIMEEND#@", dateTimeForEnd.ToString(ElraTra.NSuite.Common.Global.DEFAULTFORREPORT.DATEFORMAT));

            strSQL = strSQL.Replace("@#BOUNDTYPE#@", strBoundType);

            return strSQL;
        }


        public string MakeUpQuerySQLForTotal(EnumReportQueryTimeType queryTimeType, DateTime dateTimeForStart, DateTime dateTimeForEnd)
        {
            return string.Empty;
        }

        public string MakeUpQuerySQLForTotal(EnumReportQueryTimeType queryTimeType, DateTime dateTimeForStart, DateTime dateTimeForEnd, EnumBoundType boundType)
        {
            // Same steps as MakeUpQuerySQL with the same arguments, but the templates have no
            // GROUP BY and yield one aggregate row over the whole range; keep the range and filter
            // logic identical in both methods or the totals will not match the grouped rows.
            string strSQL = string.Empty;
            if (boundType == EnumBoundType.NOANSWER)
                strSQL = QUERYSQLFORTOTALFORNOANSWER;
            else
                strSQL = QUERYSQLFORTOTAL;

            string iTmpDateTimeLength = "10";

            //查询的日期长度为为年月日，10位
            if (queryTimeType == EnumReportQueryTimeType.BYDAY)
            {
                dateTimeForStart = dateTimeForStart.Date;
                dateTimeForEnd = dateTimeForEnd.Date.AddDays(1);

                iTmpDateTimeLength = "10";
            }
            //查询的日期长度为年月，7位
            else
            {
                dateTimeForStart = DateTime.Parse(dateTimeForStart.Year.ToString() + "-" + dateTimeForStart.Month.ToString() + ElraTra.NSuite.Common.Global.DEFAULTFORREPORT.DATEFORMATPOSTFIX);
                dateTimeForEnd = DateTime.Parse(dateTimeForEnd.AddMonths(1).Year.ToString() + "-" + dateTimeForEnd.AddMonths(1).Month.ToString() + ElraTra.NSuite.Common.Global.DEFAULTFORREPORT.DATEFORMATPOSTFIX);

                iTmpDateTimeLength = "7";
            }


            string strBoundType = string.Empty;

            if (boundType == EnumBoundType.INCOMING)
            {
                strBoundType = " AND BOUNDTYPE = '" + EnumBoundType.INCOMING.GetHashCode().ToString() + "'";
            }
            else if (boundType == EnumBoundType.NOANSWER)
            {
                strBoundType = " AND BOUNDTYPE = '" + EnumBoundType.NOANSWER.GetHashCode().ToString() + "'";
            }
            else
            {
                strBoundType = " AND (BOUNDTYPE = '" + EnumBoundType.OFFEING.GetHashCode().ToString() + "' OR BOUNDTYPE =  '" + EnumBoundType.LOCAL.GetHashCode().ToString() + "')";
            }





            strSQL = strSQL.Replace("@#DATETIMELENGTH#@", iTmpDateTimeLength);
            strSQL = strSQL.Replace("@#DATETIMESTART#@", dateTimeForStart.ToString(ElraTra.NSuite.Common.Global.DEFAULTFORREPORT.DATEFORMAT));
            strSQL = strSQL.Replace("@#DATETIMEEND#@", dateTimeForEnd.ToString(ElraTra.NSuite.Common.Global.DEFAULTFORREPORT.DATEFORMAT));

            strSQL = strSQL.Replace("@#BOUNDTYPE#@", strBoundType);

            return strSQL;
        }




        /// <summary>
        /// 根据给出的值获取 dataTable 中的数据
        /// </summary>
        /// <param name="queryreport"></param>
        /// <param name="strQuery"></param>
        /// <param name="strQueryForTotal"></param>
        /// <param name="reportName"></param>
        /// <param name="dataTableForReport"></param>
        /// <returns></returns>
        public bool QueryReportData(ElraTra.NSuite.Common.Global.QueryReport queryreport, string strQuery, string strQueryForTotal, string reportName, out DataTable dataTableForReport)
        {
            // The strings are only passed on: the delegate runs them and builds the table, and its
            // bool and out table come back unchanged.
            return queryreport(strQuery, strQueryForTotal, reportName, out dataTableForReport);
        }

        /// <summary>
        /// 绑定数据 根据数据表设置控件的列
        /// </summary>
        /// <param name="control"></param>
        /// <param name="dataTable"></param>
        public void CreateColumnsAndBindData(DataGridView control, DataTable dataTable)
        {
            #region   =============  清空列 =======================================

            //清除表格的数据源，这句语句非常关键！
            control.DataSource = null;
            //清除表格的列
            control.Columns.Clear();

            #endregion ======================================================

            #region =============  构造列 ======================

            //构造列---日期
            int columnIndex = control.Columns.Add(new DataGridViewTextBoxColumn());
            // Name is the key later used to look the column up when setting DataPropertyName, so
            // it must stay equal to those lookup strings and to the SQL alias.
            control.Columns[columnIndex].Name = "日期";
            control.Columns[columnIndex].HeaderText = "日期";
            control.Columns[columnIndex].Width = 120;

            //构造列---通话数
            columnIndex = control.Columns.Add(new DataGridViewTextBoxColumn());
            control.Columns[columnIndex].Name = "通话数";
            control.Columns[columnIndex].HeaderText = "通话数";
            control.Columns[columnIndex].Width = 120;
            // Only this column takes up spare width; the others keep their fixed 120 pixels.
            control.Columns[columnIndex].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            control.Columns[columnIndex].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;


            //构造列---总通话时长
            columnIndex = control.Columns.Add(new DataGridViewTextBoxColumn());
            control.Columns[columnIndex].Name = "总通话时长";
            // The header adds the seconds unit while Name stays the bare alias used for binding.
            control.Columns[columnIndex].HeaderText = "总通话时长(秒)";
            control.Columns[columnIndex].Width = 120;
            control.Columns[columnIndex].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

            //构造列---平均通话时长
            columnIndex = control.Columns.Add(new DataGridViewTextBoxColumn());
            control.Columns[columnIndex].Name = "平均通话时长";
            control.Columns[columnIndex].HeaderText = "平均通话时长(秒)";
            control.Columns[columnIndex].Width = 120;
            control.Columns[columnIndex].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

            //构造列---最大通话时长
            columnIndex = control.Columns.Add(new DataGridViewTextBoxColumn());
            control.Columns[columnIndex].Name = "最大通话时长";
            control.Columns[columnIndex].HeaderText = "最大通话时长(秒)";
            control.Columns[columnIndex].Width = 120;
            control.Columns[columnIndex].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

            //构造列---最小通话时长
            columnIndex = control.Columns.Add(new DataGridViewTextBoxColumn());
            control.Columns[columnIndex].Name = "最小通话时长";
            control.Columns[columnIndex].HeaderText = "最小通话时长(秒)";
            control.Columns[columnIndex].Width = 120;
            control.Columns[columnIndex].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

            #endregion ============================================

            #region   =============  绑定数据 =======================================

            // With an empty table no data source is set, so the grid shows the six headers and no
            // rows; a null table throws here, which CreateReport's catch absorbs.
            if (dataTable.Rows.Count > 0)
            {
                // Turning off auto generation keeps the grid from adding its own columns for the
                // table's fields next to the six built above.
                control.AutoGenerateColumns = false;
                //将表格的数据源重新设置为dataTable！

                control.Columns["日期"].DataPropertyName = "日期";
                control.Columns["通话数"].DataPropertyName = "通话数";
                control.Columns["总通话时长"].DataPropertyName = "总通话时长";
                control.Columns["平均通话时长"].DataPropertyName = "平均通话时长";
                control.Columns["最大通话时长"].DataPropertyName = "最大通话时长";
                control.Columns["最小通话时长"].DataPropertyName = "最小通话时长";
                // Bound after the names are set: Mono's grid reads them only when the source is set.
                control.DataSource = dataTable;
            }
            


            #endregion ======================================================


            // Runs on every call, whether or not data was bound, so header clicks never reorder
            // rows and the ascending 日期 order from the SQL is kept.
            SetColumnsNoSort(control);
        }


        /// <summary>
        /// 构造并查询数据 成功后创建相关的UI组件样式
        /// </summary>
        /// <param name="queryTimeType">查询时间类型，枚举，按日查询或按月查询</param>
        /// <param name="dateTimeForStart">查询起始时间</param>
        /// <param name="dateTimeForEnd">查询结束时间</param>
        /// <param name="reportName">报表名称</param>
        /// <param name="queryreport">传入的信任委托对象</param>
        /// <param name="control">客户将要绑定设置的报表列表控件</param>
        public void CreateReport(EnumReportQueryTimeType queryTimeType, DateTime dateTimeForStart, DateTime dateTimeForEnd, string reportName, ElraTra.NSuite.Common.Global.QueryReport queryreport, DataGridView control)
        {
        }


        /// <summary>
        /// 构造并查询数据 成功后创建相关的UI组件样式
        /// </summary>
        /// <param name="queryTimeType">查询时间类型，枚举，按日查询或按月查询</param>
        /// <param name="dateTimeForStart">查询起始时间</param>
        /// <param name="dateTimeForEnd">查询结束时间</param>
        /// <param name="reportName">报表名称</param>
        /// <param name="queryreport">传入的信任委托对象</param>
        /// <param name="control">客户将要绑定设置的报表列表控件</param>
        /// <param name="boundType">呼叫类型</param>
        public void CreateReport(EnumReportQueryTimeType queryTimeType, DateTime dateTimeForStart, DateTime dateTimeForEnd, string reportName, ElraTra.NSuite.Common.Global.QueryReport queryreport, DataGridView control, EnumBoundType boundType)
        {
            // Any exception from building, querying or binding is caught and dropped, so the
            // caller gets no signal and the grid stays in whatever state it had reached.
            try
            {
                //构造查询sql
                string strQuery = MakeUpQuerySQL(queryTimeType, dateTimeForStart, dateTimeForEnd, boundType);
                // Both strings come from the same arguments, so grouped rows and totals cover the
                // same range and call types.
                string strQueryForTotal = MakeUpQuerySQLForTotal(queryTimeType, dateTimeForStart, dateTimeForEnd, boundType);

                //清空控件的数据
                control.DataSource = null;

                //根据给出的值获取 dataTable 中的数据
                bool isOK = QueryReportData(queryreport, strQuery, strQueryForTotal, reportName, out m_DataTableForReport);
                //绑定数据 根据数据表设置控件的列
                CreateColumnsAndBindData(control, m_DataTableForReport);
            }
            catch
            {
            }
        }



        /// <summary>
        /// 设置报表列表控见的列不可排序
        /// </summary>
        /// <param name="control"></param>
        private void SetColumnsNoSort(DataGridView control)
        {
            // Covers only the columns present at call time, so it has to run after all columns are
            // added.
            for (int iIndex = 0; iIndex < control.Columns.Count; iIndex++)
            {
                control.Columns[iIndex].SortMode = DataGridViewColumnSortMode.NotSortable;
            }
        }


        /// <summary>
        /// 判断是否有数据表，是否有数据表中的数据
        /// </summary>
        public bool IsHadData
        {
            get 
            {
                // Reset first so a null table reports false instead of an earlier result.
                m_IsHadData = false;

                if (m_DataTableForReport != null)
                m_IsHadData = m_DataTableForReport.Rows.Count > 0;


                return m_IsHadData;
            }
        }


        /// <summary>
        /// Set only by CreateReport, through the out argument of QueryReportData.
        /// </summary>
        private DataTable m_DataTableForReport;

        /// <summary>
        /// 构造的数据表
        /// </summary>
        public DataTable DataTableForReport
        {
            // The table last returned by the delegate, held by reference; null before any
            // CreateReport call has reached the query.
            get { return m_DataTableForReport; }
        }



        #endregion
    }
}
