/*
 * Seven call-length groups in ascending order, from under zero seconds to over 300 seconds.
 */
namespace NSuite
{
    /// <summary>
    /// 通话时长的分组
    /// </summary>
    public enum EnumTimeSpanGroupItem
    {
        LessThan0Second,
        LessThan5Second,
        MoreThan5LessThan30Second,
        MoreThan30LessThan60Second,
        MoreThan60LessThan120Second,
        MoreThan120LessThan300Second,
        MoreThan300Second,
    }
}
