namespace NSuite
{
    /// <summary>
    /// 表的 SyncStat 字段取值: 0 待提交, 1 提交中, 2 已同步
    /// </summary>
    public enum DataSyncStat
    {
        Modified = 0,
        Syncing = 1,
        Synced = 2,
    }
}
