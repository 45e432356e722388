/*
 * Builds a product sales report from T_CONSUMERECORD. Two SQL texts, one grouped per product and
 * one grand total, are filled with a date range and passed to a caller-supplied QueryReport
 * delegate, which returns a DataTable; that table is then bound to a DataGridView with fixed
 * columns. CreateReport drives the order: MakeUpQuerySQL and MakeUpQuerySQLForTotal, then
 * QueryReportData, then CreateColumnsAndBindData. The returned table is kept in
 * m_DataTableForReport, which IsHadData and DataTableForReport read, so both reflect the latest
 * CreateReport call.
 */
using System;
using System.Data;
using System.Windows.Forms;
using ElraTra.NSuite.Common.Global;
namespace ElraTra.NSuite.Report
{
    /// <summary>
    /// 产品报表类
    /// </summary>
    public class ProductStatistics : IReport
    {
        /// <summary>
        /// Per-product aggregate. Each CASE replaces a zero divisor with 1 so the division never
        /// fails: amount 300 over count 4 gives 平均售价 75, pay 80 over should-pay 100 gives 折扣率 0.8,
        /// and a zero count gives the raw amount sum. The aliases must match the DataPropertyName
        /// values set in CreateColumnsAndBindData.
        /// </summary>
        private const string QUERYSQL = "SELECT PRODUCTS AS 产品名称," + "  SUM(PAYAMOUNT) AS 销售总额, SUM([COUNT]) AS 销售总数," +
                                        " SUM(PAYAMOUNT)/(CASE SUM([COUNT]) WHEN 0 THEN 1 ELSE SUM([COUNT]) END) AS 平均售价," +
                                        " SUM(PAYAMOUNT)/(CASE SUM(SHOULDPAY) WHEN 0 THEN 1 ELSE  SUM(SHOULDPAY) END) AS 折扣率," +
                                        " SUM(POINTS) AS 所得积分" +
                                        " FROM T_CONSUMERECORD WHERE CONSUMETYPE = '0' AND ISCANCELED = '0' AND CONSUMETIME >= '@#DATETIMESTART#@'" +
                                        " AND CONSUMETIME <= '@#DATETIMEEND#@' GROUP BY PRODUCTS ORDER BY 销售总额 DESC, 销售总数 DESC";

        /// <summary>
        /// Same sums and ratios over the same filter as QUERYSQL but without GROUP BY, so it yields
        /// one total row covering all products.
        /// </summary>
        private const string QUERYSQLFORTOTAL = "SELECT SUM(PAYAMOUNT) AS 销售总额, SUM([COUNT]) AS 销售总数," +
                                                "  SUM(PAYAMOUNT)/(CASE SUM([COUNT]) WHEN 0 THEN 1 ELSE SUM([COUNT]) END) AS 平均售价," +
                                                " SUM(PAYAMOUNT)/(CASE SUM(SHOULDPAY) WHEN 0 THEN 1 ELSE  SUM(SHOULDPAY) END) AS 折扣率," +
                                                " SUM(POINTS) AS 所得积分" +
                                                " FROM T_CONSUMERECORD WHERE CONSUMETYPE = '0' AND ISCANCELED = '0' AND CONSUMETIME >= '@#DATETIMESTART#@'" +
                                                " AND CONSUMETIME <= '@#DATETIMEEND#@'";
        /// <summary>
        /// Table from the last query, written through the delegate's out parameter in CreateReport;
        /// null before any report is created.
        /// </summary>
        private DataTable m_DataTableForReport;
        /// <summary>
        /// Overwritten on every IsHadData read; nothing else reads it.
        /// </summary>
        private bool m_IsHadData = false;
        /// <summary>
        /// 根据查询时间，生成查询SQL语句
        /// </summary>
        /// <param name="queryTimeType">查询时间种类</param>
        /// <param name="dateTimeForStart">起始日期</param>
        /// <param name="dateTimeForEnd">结束日期</param>
        /// <returns>查询SQL语句</returns>
        public string MakeUpQuerySQL(EnumReportQueryTimeType queryTimeType, DateTime dateTimeForStart, DateTime dateTimeForEnd)
        {
            string queryStr = ProductStatistics.QUERYSQL;
            // Detail widens to whole days: a start of day 5 at 14:30 becomes day 5 at midnight,
            // and an end on day 7 becomes day 8 at midnight, so the <= bound also takes in all of
            // day 7.
            if (queryTimeType == EnumReportQueryTimeType.Detail)
            {
                dateTimeForStart = dateTimeForStart.Date;
                dateTimeForEnd = dateTimeForEnd.Date.AddDays(1);
            }
            else
            {
                // Other time types widen to whole months: the start is rebuilt from its own year
                // and month plus DATEFORMATPOSTFIX, the end from the month after it. AddMonths(1)
                // is used for both year and month, so month 12 of year Y rolls to month 1 of Y+1.
                // DateTime.Parse throws if the joined text is not a valid date.
                dateTimeForStart = DateTime.Parse(dateTimeForStart.Year.ToString() + "-" + 
                    dateTimeForStart.Month.ToString() + DEFAULTFORREPORT.DATEFORMATPOSTFIX);
                dateTimeForEnd = DateTime.Parse(dateTimeForEnd.AddMonths(1).Year.ToString() + "-" + 
                    dateTimeForEnd.AddMonths(1).Month.ToString() + DEFAULTFORREPORT.DATEFORMATPOSTFIX);
            }
            // Every occurrence of each marker is replaced by the date as text in DATEFORMAT,
            // landing inside the quotes already present in the SQL.
            queryStr = queryStr.Replace("@#DATETIMESTART#@", 
                dateTimeForStart.ToString(DEFAULTFORREPORT.DATEFORMAT));
            queryStr = queryStr.Replace("@#DATETIMEEND#@", 
                dateTimeForEnd.ToString(DEFAULTFORREPORT.DATEFORMAT));
            return queryStr;
        }

        /// <summary>
        /// Ignores all arguments and returns an empty string.
        /// </summary>
        public string MakeUpQuerySQL(EnumReportQueryTimeType queryTimeType, DateTime dateTimeForStart, DateTime dateTimeForEnd, EnumBoundType boundType)
        {
            return String.Empty;
        }

        public string MakeUpQuerySQLForTotal(EnumReportQueryTimeType queryTimeType, DateTime dateTimeForStart, DateTime dateTimeForEnd)
        {
            // Same date widening as MakeUpQuerySQL; both must stay in step so the totals cover the
            // same rows as the per-product list.
            string queryStr = ProductStatistics.QUERYSQLFORTOTAL;
            if (queryTimeType == EnumReportQueryTimeType.Detail)
            {
                dateTimeForStart = dateTimeForStart.Date;
                dateTimeForEnd = dateTimeForEnd.Date.AddDays(1);
            }
            else
            {
                dateTimeForStart = DateTime.Parse(dateTimeForStart.Year.ToString() + "-" + 
                    dateTimeForStart.Month.ToString() + DEFAULTFORREPORT.DATEFORMATPOSTFIX);
                dateTimeForEnd = DateTime.Parse(dateTimeForEnd.AddMonths(1).Year.ToString() + "-" + 
                    dateTimeForEnd.AddMonths(1).Month.ToString() + DEFAULTFORREPORT.DATEFORMATPOSTFIX);
            }
            queryStr = queryStr.Replace("@#DATETIMESTART#@", 
                dateTimeForStart.ToString(DEFAULTFORREPORT.DATEFORMAT));
            queryStr = queryStr.Replace("@#DATETIMEEND#@", 
                dateTimeForEnd.ToString(DEFAULTFORREPORT.DATEFORMAT));
            return queryStr;
        }
        /// <summary>
        /// Ignores all arguments and returns an empty string.
        /// </summary>
        public string MakeUpQuerySQLForTotal(EnumReportQueryTimeType queryTimeType, DateTime dateTimeForStart, DateTime dateTimeForEnd, EnumBoundType boundType)
        {
            return String.Empty;
        }
        /// <summary>
        /// 查询出报表数据
        /// </summary>
        /// <param name="queryreport">查询代理</param>
        /// <param name="strQuery">query查询Sql</param>
        /// <param name="strQueryForTotal">query查询汇总数据Sql</param>
        /// <param name="dataTableForReport">报表数据DataTable</param>
        /// <returns>是否成功</returns>
        public bool QueryReportData(QueryReport queryreport, string strQuery, string strQueryForTotal,
            string reportName, out DataTable dataTableForReport)
        {
            // Passes both queries and the report name straight to the delegate; the success flag
            // and the table are whatever it produces.
            return queryreport(strQuery, strQueryForTotal, reportName, out dataTableForReport);
        }

        /// <summary>
        /// 创建列、绑定数据
        /// </summary>
        /// <param name="control">操控对象</param>
        /// <param name="dataTable">数据表</param>
        public void CreateColumnsAndBindData(DataGridView control, DataTable dataTable)
        {
            // Unbinds the previous source before clearing, so the columns are rebuilt on an
            // unbound grid.
            control.DataSource = null;
            control.Columns.Clear();
            // Columns are added in display order; Add returns the new index, which the following
            // setters reuse.
            int colIndex = control.Columns.Add(new DataGridViewTextBoxColumn());
            control.Columns[colIndex].Name = "产品名称";
            control.Columns[colIndex].HeaderText = "产品名称";
            control.Columns[colIndex].Width = 180;
            colIndex = control.Columns.Add(new DataGridViewTextBoxColumn());
            control.Columns[colIndex].Name = "销售总额";
            control.Columns[colIndex].HeaderText = "销售总额";
            control.Columns[colIndex].Width = 100;
            // Only this column fills spare width; the others keep fixed widths.
            control.Columns[colIndex].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            control.Columns[colIndex].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            colIndex = control.Columns.Add(new DataGridViewTextBoxColumn());
            control.Columns[colIndex].Name = "销售总数";
            control.Columns[colIndex].HeaderText = "销售总数";
            control.Columns[colIndex].Width = 100;
            control.Columns[colIndex].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            colIndex = control.Columns.Add(new DataGridViewTextBoxColumn());
            control.Columns[colIndex].Name = "平均售价";
            control.Columns[colIndex].HeaderText = "平均售价";
            control.Columns[colIndex].Width = 140;
            control.Columns[colIndex].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            colIndex = control.Columns.Add(new DataGridViewTextBoxColumn());
            control.Columns[colIndex].Name = "折扣率";
            control.Columns[colIndex].HeaderText = "折扣率";
            control.Columns[colIndex].Width = 100;
            control.Columns[colIndex].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            colIndex = control.Columns.Add(new DataGridViewTextBoxColumn());
            control.Columns[colIndex].Name = "所得积分";
            control.Columns[colIndex].HeaderText = "所得积分";
            control.Columns[colIndex].Width = 100;
            control.Columns[colIndex].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

            // With an empty table the columns stay but nothing is bound, so only headers show. A
            // null table throws here.
            if (dataTable.Rows.Count > 0)
            {
                // Stops the grid from generating its own columns from the table, so only the six
                // defined columns appear; each DataPropertyName must equal a SQL alias or that
                // column stays blank.
                control.AutoGenerateColumns = false;
                control.Columns["产品名称"].DataPropertyName = "产品名称";
                control.Columns["销售总数"].DataPropertyName = "销售总数";
                control.Columns["销售总额"].DataPropertyName = "销售总额";
                control.Columns["平均售价"].DataPropertyName = "平均售价";
                control.Columns["折扣率"].DataPropertyName = "折扣率";
                control.Columns["所得积分"].DataPropertyName = "所得积分";
                // Bound after the names are set: Mono's grid reads them only when the source is set.
                control.DataSource = dataTable;
            }
            // 报表列的数据为不允许排序
            SetColumnsNoSort(control);
        }

        /// <summary>
        /// 生成产品销售统计报表，包括查询数据，生成列，绑定数据
        /// </summary>
        /// <param name="queryTimeType">查询时间种类</param>
        /// <param name="dateTimeForStart">起始日期</param>
        /// <param name="dateTimeForEnd">结束日期</param>
        /// <param name="queryreport">查询代理</param>
        /// <param name="control">操控对象</param>
        public void CreateReport(EnumReportQueryTimeType queryTimeType, DateTime dateTimeForStart, 
            DateTime dateTimeForEnd, string reportName, QueryReport queryreport, DataGridView control)
        {
            // Any exception from date parsing, the delegate or binding is caught and discarded, so
            // the caller gets no signal and the grid may be left unbound.
            try
            {
                string strQuery = MakeUpQuerySQL(queryTimeType, dateTimeForStart, dateTimeForEnd);
                string strQueryforTotal = MakeUpQuerySQLForTotal(queryTimeType, dateTimeForStart, dateTimeForEnd);
                // The grid is unbound before querying, so if the query throws, no earlier table
                // remains shown.
                control.DataSource = null;
                // The table goes straight into the field, so IsHadData and DataTableForReport see
                // it even if binding fails afterwards.
                bool succeed = QueryReportData(queryreport, strQuery, strQueryforTotal, reportName, out m_DataTableForReport);

                CreateColumnsAndBindData(control, m_DataTableForReport);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Empty body; calling it changes nothing.
        /// </summary>
        public void CreateReport(EnumReportQueryTimeType queryTimeType, DateTime dateTimeForStart, 
            DateTime dateTimeForEnd, string reportName,QueryReport queryreport, DataGridView control, EnumBoundType boundType)
        {
        }

        /// <summary>
        /// 判断是否有数据
        /// </summary>
        public bool IsHadData
        {
            get
            {
                // Recomputed on each read: false when no table exists, otherwise whether it has
                // any rows.
                m_IsHadData = false;
                if (m_DataTableForReport != null)
                    m_IsHadData = m_DataTableForReport.Rows.Count > 0;
                return m_IsHadData;
            }
        }

        /// <summary>
        /// 设置列排序模式NotSortable
        /// </summary>
        /// <param name="control">操控DataGridView对象</param>
        private void SetColumnsNoSort(DataGridView control)
        {
            // Runs on every column present, whether or not data was bound.
            for (int i = 0; i < control.Columns.Count; i++)
            {
                control.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
            }
        }

        /// <summary>
        /// 数据表
        /// </summary>
        public DataTable DataTableForReport
        {
            get
            {
                // Returns the held reference, not a copy; changes made by the caller affect the
                // table stored here.
                return m_DataTableForReport;
            }
        }
    }
}
