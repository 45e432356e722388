namespace NSuite
{
    /// <summary>
    /// 通话历史的操作: 查询数据库或在已查结果中过滤
    /// </summary>
    public enum EnumOperationType
    {
        QUERY,
        FILTER,
    }
}
