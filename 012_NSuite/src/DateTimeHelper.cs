/*
 * Maps a date to a call-record day group by counting whole calendar days from that date up to
 * today.
 */
using System;

namespace NSuite
{
    /// <summary>
    /// 日期分组的计算
    /// </summary>
    public static class DateTimeHelper
    {
        /// <summary>
        /// 按距今天的天数给出通讯记录的日期分组: 今天、昨天、前天, 其余(含将来)为很久以前
        /// </summary>
        public static EnumDayGroup GetEnumDayGroupFromDateTime(DateTime dateTime)
        {
            // Only the date parts are compared, so any time yesterday gives 1; a future date gives
            // a negative count and falls to LongTimeAgo.
            int days = (DateTime.Today - dateTime.Date).Days;
            switch (days)
            {
                case 0:
                    return EnumDayGroup.Today;
                case 1:
                    return EnumDayGroup.Yesterday;
                case 2:
                    return EnumDayGroup.TheDayBeforeYesterday;
                default:
                    return EnumDayGroup.LongTimeAgo;
            }
        }
    }
}
