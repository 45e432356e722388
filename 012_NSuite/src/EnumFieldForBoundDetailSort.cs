/*
 * Nine sortable columns; the declared order gives each column's index, so inserting a member moves
 * the index of every later column.
 */
namespace NSuite
{
    /// <summary>
    /// 通话历史列表可排序的列, 数值即列下标
    /// </summary>
    public enum EnumFieldForBoundDetailSort
    {
        BoundType,
        ContactName,
        OppositeNumber,
        MyNumber,
        BoundStartTime,
        BoundTimeSpan,
        NoteContent,
        TaskStatus,
        IsRead,
    }
}
