/*
 * Declares a report contract: build a detail query and a totals query from a day or month grouping
 * and a date range, fetch both through a QueryReport delegate into a DataTable, and bind that
 * table to a DataGridView, with each EnumBoundType overload adding a call-direction filter for
 * call-record statistics.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace ElraTra.NSuite.Common.Global
{
	/// <summary>
	/// IReport 的摘要说明。
	/// </summary>
	public interface IReport
	{
		string MakeUpQuerySQL(EnumReportQueryTimeType queryTimeType, DateTime dateTimeForStart, DateTime dateTimeForEnd);
		string MakeUpQuerySQL(EnumReportQueryTimeType queryTimeType, DateTime dateTimeForStart, DateTime dateTimeForEnd, EnumBoundType boundType); //For通话记录统计
		string MakeUpQuerySQLForTotal(EnumReportQueryTimeType queryTimeType, DateTime dateTimeForStart, DateTime dateTimeForEnd);
		string MakeUpQuerySQLForTotal(EnumReportQueryTimeType queryTimeType, DateTime dateTimeForStart, DateTime dateTimeForEnd, EnumBoundType boundType); //For通话记录统计
		/// <summary>
		/// Takes the same inputs as the QueryReport delegate plus the delegate itself, returning
		/// success as bool and the rows through the out table.
		/// </summary>
		bool QueryReportData(QueryReport queryreport, string strQuery, string strQueryForTotal, string reportName, out DataTable dataTableForReport);
		void CreateColumnsAndBindData(DataGridView control, DataTable dataTable);
		void CreateReport(EnumReportQueryTimeType queryTimeType, DateTime dateTimeForStart, DateTime dateTimeForEnd, string reportName, QueryReport queryreport, DataGridView control);
		void CreateReport(EnumReportQueryTimeType queryTimeType, DateTime dateTimeForStart, DateTime dateTimeForEnd, string reportName, QueryReport queryreport, DataGridView control, EnumBoundType boundType);  //For通话记录统计
		bool IsHadData{get;}
		DataTable DataTableForReport{get;}
	}
}
