namespace NSuite
{
    /// <summary>
    /// 通话记录的状态, 按名称存入 T_BoundLog.Status
    /// </summary>
    public enum BoundHistoryStatus
    {
        Unknow,
        Answered,
    }
}
