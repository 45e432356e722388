/*
 * Builds a customer sales ranking for a date range. ReportHelper.FillDateRange fills the date
 * placeholders of two SQL strings, and both strings go to a QueryReport delegate supplied by the
 * caller, which fills the result table. That table is then bound to a DataGridView with fixed
 * columns. CreateReport runs these steps in order and keeps the table so that IsHadData and
 * DataTableForReport can read it afterwards.
 */
using System;
using System.Data;
using System.Windows.Forms;
using ElraTra.NSuite.Common.Global;

namespace ElraTra.NSuite.Report
{
    /// <summary>
    /// 客户销售排行报表类：按客户汇总消费记录
    /// </summary>
    public class CustomerStatistics : IReport
    {
        #region   =========== 报表查询Sql ===========

        /// <summary>
        /// One row per customer (T_LINKMAN.LASTNAME through LINKMANID), columns and filters as in
        /// ProductStatistics, best customers first.
        /// </summary>
        private const string QUERYSQL = "SELECT T_LINKMAN.LASTNAME AS 客户名称, SUM(PAYAMOUNT) AS 销售总额, SUM([COUNT]) AS 销售总数," +
                                        " SUM(PAYAMOUNT)/(CASE SUM([COUNT]) WHEN 0 THEN 1 ELSE SUM([COUNT]) END) AS 平均售价," +
                                        " SUM(PAYAMOUNT)/(CASE SUM(SHOULDPAY) WHEN 0 THEN 1 ELSE  SUM(SHOULDPAY) END) AS 折扣率," +
                                        " SUM(T_CONSUMERECORD.POINTS) AS 所得积分" +
                                        " FROM T_CONSUMERECORD LEFT JOIN T_LINKMAN ON T_CONSUMERECORD.LINKMANID = T_LINKMAN.ID" +
                                        " WHERE CONSUMETYPE = '0' AND ISCANCELED = '0' AND CONSUMETIME >= '@#DATETIMESTART#@'" +
                                        " AND CONSUMETIME <= '@#DATETIMEEND#@' GROUP BY T_LINKMAN.LASTNAME ORDER BY 销售总额 DESC, 销售总数 DESC";

        /// <summary>
        /// Uses the same filters and date range but has no join or grouping, so it returns one row,
        /// and records with no matching linkman still count here. The CASE guards divide by 1 when
        /// the sum is zero: PAYAMOUNT 90 against SHOULDPAY 100 gives a rate of 0.9, while SHOULDPAY
        /// 0 gives 90.
        /// </summary>
        private const string QUERYSQLFORTOTAL = "SELECT SUM(PAYAMOUNT) AS 销售总额, SUM([COUNT]) AS 销售总数," +
                                                " SUM(PAYAMOUNT)/(CASE SUM([COUNT]) WHEN 0 THEN 1 ELSE SUM([COUNT]) END) AS 平均售价," +
                                                " SUM(PAYAMOUNT)/(CASE SUM(SHOULDPAY) WHEN 0 THEN 1 ELSE  SUM(SHOULDPAY) END) AS 折扣率," +
                                                " SUM(POINTS) AS 所得积分" +
                                                " FROM T_CONSUMERECORD WHERE CONSUMETYPE = '0' AND ISCANCELED = '0' AND CONSUMETIME >= '@#DATETIMESTART#@'" +
                                                " AND CONSUMETIME <= '@#DATETIMEEND#@'";

        #endregion

        /// <summary>
        /// The names match the SQL aliases, so each grid column binds by DataPropertyName; this
        /// order is the on-screen order, and the first entry becomes the wide left-aligned column.
        /// </summary>
        private static readonly string[] COLUMNS = { "客户名称", "销售总额", "销售总数", "平均售价", "折扣率", "所得积分" };

        /// <summary>
        /// Stays null until CreateReport runs; the delegate writes it through the out argument.
        /// </summary>
        private DataTable m_DataTableForReport;

        #region IReport 成员

        public string MakeUpQuerySQL(EnumReportQueryTimeType queryTimeType, DateTime dateTimeForStart, DateTime dateTimeForEnd)
        {
            // Grouping is by LASTNAME, so linkmen who share a name fall into one row, and records
            // whose LINKMANID matches no linkman form one row with a null name.
            return ReportHelper.FillDateRange(QUERYSQL, queryTimeType, dateTimeForStart, dateTimeForEnd);
        }

        public string MakeUpQuerySQL(EnumReportQueryTimeType queryTimeType, DateTime dateTimeForStart, DateTime dateTimeForEnd, EnumBoundType boundType)
        {
            return String.Empty;
        }

        public string MakeUpQuerySQLForTotal(EnumReportQueryTimeType queryTimeType, DateTime dateTimeForStart, DateTime dateTimeForEnd)
        {
            return ReportHelper.FillDateRange(QUERYSQLFORTOTAL, queryTimeType, dateTimeForStart, dateTimeForEnd);
        }

        public string MakeUpQuerySQLForTotal(EnumReportQueryTimeType queryTimeType, DateTime dateTimeForStart, DateTime dateTimeForEnd, EnumBoundType boundType)
        {
            return String.Empty;
        }

        public bool QueryReportData(QueryReport queryreport, string strQuery, string strQueryForTotal, string reportName, out DataTable dataTableForReport)
        {
            // All data access happens in the delegate; the SQL strings and report name pass
            // through unchanged, and CreateReport ignores the returned bool.
            return queryreport(strQuery, strQueryForTotal, reportName, out dataTableForReport);
        }

        public void CreateColumnsAndBindData(DataGridView control, DataTable dataTable)
        {
            ReportHelper.CreateColumnsAndBindData(control, dataTable, COLUMNS);
        }

        public void CreateReport(EnumReportQueryTimeType queryTimeType, DateTime dateTimeForStart, DateTime dateTimeForEnd, string reportName, QueryReport queryreport, DataGridView control)
        {
            try
            {
                // The grid is detached before querying; the catch drops any exception, so a failed
                // query leaves the grid unbound and raises no error.
                control.DataSource = null;
                QueryReportData(queryreport, MakeUpQuerySQL(queryTimeType, dateTimeForStart, dateTimeForEnd),
                    MakeUpQuerySQLForTotal(queryTimeType, dateTimeForStart, dateTimeForEnd), reportName, out m_DataTableForReport);
                CreateColumnsAndBindData(control, m_DataTableForReport);
            }
            catch
            {
            }
        }

        public void CreateReport(EnumReportQueryTimeType queryTimeType, DateTime dateTimeForStart, DateTime dateTimeForEnd, string reportName, QueryReport queryreport, DataGridView control, EnumBoundType boundType)
        {
        }

        public bool IsHadData
        {
            // False before any report has run, and when no record falls in the range.
            get { return m_DataTableForReport != null && m_DataTableForReport.Rows.Count > 0; }
        }

        public DataTable DataTableForReport
        {
            get { return m_DataTableForReport; }
        }

        #endregion
    }
}
