/*
 * Maps a task flag to a due date counted from today's local date, and turns a day-of-week number
 * from 0 (Sunday) to 6 into its Chinese name; both methods are plain lookups with no shared state.
 */
using System;

namespace NSuite
{
    /// <summary>
    /// 日期辅助类
    /// </summary>
    internal static class DateUtil
    {
        /// <summary>
        /// 根据任务标记得到对应的日期
        /// </summary>
        /// <param name="flag">任务标记</param>
        /// <returns>对应的日期</returns>
        public static DateTime getDay(TaskFlag flag)
        {
            DateTime today = DateTime.Today;
            // The DayOfWeek cast gives 0 for Sunday through 6 for Saturday, and the week cases
            // below treat Friday (5) as the target day.
            int dayOfWeek = (int)today.DayOfWeek;
            switch (flag)
            {
                case TaskFlag.Today:
                    return today;
                case TaskFlag.Tomorrow:
                    return today.AddDays(1);
                case TaskFlag.ThisWeek:
                    // Sunday jumps ahead five days to Friday, and Monday to Thursday add the gap
                    // to Friday (for example, Wednesday (3) adds 2); Friday and Saturday return
                    // today.
                    if (dayOfWeek == 0)
                        return today.AddDays(5);
                    if (dayOfWeek < 5)
                        return today.AddDays(5 - dayOfWeek);
                    return today;
                case TaskFlag.NextWeek:
                    // This lands on the Friday of the following week: Sunday adds 12, Saturday
                    // adds 6, and any other day adds 5 - dow + 7, so Monday adds 11 and Friday
                    // adds 7.
                    if (dayOfWeek == 0)
                        return today.AddDays(12);
                    if (dayOfWeek == 6)
                        return today.AddDays(6);
                    return today.AddDays(5 - dayOfWeek + 7);
                // Today's date also covers the Today flag and any flag value not listed.
                default:
                    return today;
            }
        }

        /// <summary>
        /// 得到星期的中文名称
        /// </summary>
        /// <param name="dow">星期序号，0为星期日</param>
        /// <returns>中文名称</returns>
        public static string getDayOfWeekCn(int dow)
        {
            string dayName = "";
            switch (dow)
            {
                case 1:
                    dayName = "星期一";
                    break;
                case 2:
                    dayName = "星期二";
                    break;
                case 3:
                    dayName = "星期三";
                    break;
                case 4:
                    dayName = "星期四";
                    break;
                case 5:
                    dayName = "星期五";
                    break;
                case 6:
                    dayName = "星期六";
                    break;
                case 0:
                    dayName = "星期日";
                    break;
            }
            // Any number outside 0 to 6 falls through the switch and returns the empty string.
            return dayName;
        }
    }
}
