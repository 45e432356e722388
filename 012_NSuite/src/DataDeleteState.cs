namespace NSuite
{
    /// <summary>
    /// 表的 IsDeleted 字段取值
    /// </summary>
    public enum DataDeleteState
    {
        NoDeleted = 0,
        Deleted = 1,
    }
}
