using System;

namespace ElraTra.NSuite.ImportAndExport.SqlServerCE
{
    /// <summary>
    /// 表的 SyncStat 字段取值.
    /// </summary>
    public enum SyncFlag
    {
        /// <summary>
        /// 已修改, 等待提交到服务器.
        /// </summary>
        Waitform = 0,
        Syncing = 1,
        Synced = 2
    }
}
