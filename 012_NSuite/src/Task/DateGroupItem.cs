/*
 * Lists the date buckets used to group tasks and spending records, from long ago to long after.
 */
namespace NSuite.Task
{
    /// <summary>
    /// 任务与消费记录按日期的分组
    /// </summary>
    public enum DateGroupItem
    {
        None,
        LongAgo,
        LastWeek,
        ThisWeekB,
        Yesterday,
        Today,
        NextDay,
        ThisWeek,
        NextWeek,
        LongAfter,
        Other,
    }
}
