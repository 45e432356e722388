using System.Data;

namespace ElraTra.NSuite.Common.Global
{
	/// <summary>
	/// QueryReport 的摘要说明。
	/// </summary>
	public delegate bool QueryReport(string query, string queryForTotal, string reportName, out DataTable dataTableForReport);
}
