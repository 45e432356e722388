/*
 * Date groups for call history, from future dates to long ago.
 */
namespace NSuite
{
    /// <summary>
    /// 通话历史按日期的分组
    /// </summary>
    public enum EnumDateGroupItem
    {
        Futurity,
        Today,
        Yesterday,
        ThisWeek,
        LastWeek,
        LongTimeAgo,
    }
}
