/*
 * Holds report date defaults: a full date-time format and a month-start suffix.
 */
namespace ElraTra.NSuite.Common.Global
{
	/// <summary>
	/// 报表查询程序中默认值
	/// </summary>
	public struct DEFAULTFORREPORT
	{
		public static string DATEFORMAT = "yyyy-MM-dd HH:mm:ss";
		public static string DATEFORMATPOSTFIX = "-01 00:00:00";
	}
}
