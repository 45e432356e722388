/*
 * Numbers the 33 fields of a call-detail row from 0 to 32, so that a member can be cast to an int
 * and used to read its column from the detail query result.
 */
namespace NSuite
{
    /// <summary>
    /// 通话明细的字段; 数值即 DAOForSQLServerCE 查询结果的列序号 (MyNumber 由 ANI/DNIS 算出), 名称即 SQL 列别名
    /// </summary>
    public enum EnumFieldForBoundDetail
    {
        /// <summary>
        /// These values have to follow the query's column order; inserting or reordering a member
        /// moves every index after it.
        /// </summary>
        BoundType = 0,
        ContactName = 1,
        OppositeNumber = 2,
        ANI = 3,
        DNIS = 4,
        OANI = 5,
        ODNIS = 6,
        BoundStartTime = 7,
        BoundAnswerTime = 8,
        BoundEndTime = 9,
        BoundTimeSpan = 10,
        NoteContent = 11,
        TaskTitle = 12,
        TaskContent = 13,
        TaskAccomplishedTime = 14,
        TaskStatus = 15,
        TaskStatusAlias = 16,
        TaskEndTime = 17,
        ContactID = 18,
        BoundID = 19,
        NoteID = 20,
        TaskID = 21,
        IsRead = 22,
        IsDeletedBoundInfo = 23,
        IsDeletedBoundLog = 24,
        IsDeletedLinkMan = 25,
        IsDeletedNote = 26,
        IsDeletedAssignment = 27,
        CallID = 28,
        AccessNO = 29,
        PYM = 30,
        FullPYM = 31,
        MyNumber = 32,
    }
}
