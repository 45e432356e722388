/*
 * DateTimeHelper returns the first four of these and never returns AllDay.
 */
namespace NSuite
{
    /// <summary>
    /// 通讯记录按日期的分组
    /// </summary>
    public enum EnumDayGroup
    {
        Today,
        Yesterday,
        TheDayBeforeYesterday,
        LongTimeAgo,
        AllDay,
    }
}
