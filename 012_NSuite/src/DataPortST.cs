namespace NSuite
{
    /// <summary>
    /// 拼进 SQL 条件的固定片段
    /// </summary>
    public static class DataPortST
    {
        /// <summary>
        /// 未删除的记录: IsDeleted = 0 (DataDeleteState.NoDeleted)
        /// </summary>
        public const string NoDeleted = "IsDeleted = 0";
    }
}
