/*
 * Shared by the sales and customer reports. One method turns a date range into the text for the
 * SQL placeholders; the other rebuilds a grid's fixed columns and binds a result table to them.
 */
using System;
using System.Data;
using System.Windows.Forms;
using ElraTra.NSuite.Common.Global;

namespace ElraTra.NSuite.Report
{
    /// <summary>
    /// 销售与客户报表共用的时间范围与列绑定
    /// </summary>
    internal static class ReportHelper
    {
        /// <summary>
        /// 按日：起始日 0 点到结束日次日 0 点，日期取 10 位；按月：起始月 1 日到结束月次月 1 日，日期取 7 位
        /// </summary>
        public static string FillDateRange(string sql, EnumReportQueryTimeType queryTimeType, DateTime dateTimeForStart, DateTime dateTimeForEnd)
        {
            // Length 10 keeps yyyy.mm.dd from CONVERT style 102, giving one row per day, and 7
            // keeps yyyy.mm, giving one row per month; SQL without that placeholder is left
            // unchanged.
            string length = "10";
            if (queryTimeType == EnumReportQueryTimeType.BYDAY)
            {
                dateTimeForStart = dateTimeForStart.Date;
                // The end moves to the next midnight, so records late on the last day fall inside
                // the range.
                dateTimeForEnd = dateTimeForEnd.Date.AddDays(1);
            }
            else
            {
                // Every type other than BYDAY is handled as monthly: a start on day 17 moves back
                // to day 1, and an end in a year's last month rolls over to month 1 of the next
                // year through AddMonths.
                dateTimeForStart = new DateTime(dateTimeForStart.Year, dateTimeForStart.Month, 1);
                dateTimeForEnd = new DateTime(dateTimeForEnd.Year, dateTimeForEnd.Month, 1).AddMonths(1);
                length = "7";
            }
            return sql.Replace("@#DATETIMELENGTH#@", length)
                .Replace("@#DATETIMESTART#@", dateTimeForStart.ToString(DEFAULTFORREPORT.DATEFORMAT))
                .Replace("@#DATETIMEEND#@", dateTimeForEnd.ToString(DEFAULTFORREPORT.DATEFORMAT));
        }

        /// <summary>
        /// 建立报表列（第一列靠左，其余靠右、不可排序），有数据时绑定
        /// </summary>
        public static void CreateColumnsAndBindData(DataGridView control, DataTable dataTable, string[] columns)
        {
            control.DataSource = null;
            control.Columns.Clear();
            foreach (string name in columns)
            {
                int colIndex = control.Columns.Add(new DataGridViewTextBoxColumn());
                control.Columns[colIndex].Name = name;
                control.Columns[colIndex].HeaderText = name;
                control.Columns[colIndex].DataPropertyName = name;
                control.Columns[colIndex].SortMode = DataGridViewColumnSortMode.NotSortable;
                control.Columns[colIndex].Width = colIndex == 0 ? 180 : 100;
                if (colIndex > 0)
                    control.Columns[colIndex].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            }
            // With no rows the columns still appear but stay unbound; turning AutoGenerateColumns
            // off keeps the grid to the listed columns.
            if (dataTable != null && dataTable.Rows.Count > 0)
            {
                control.AutoGenerateColumns = false;
                control.DataSource = dataTable;
            }
        }
    }
}
