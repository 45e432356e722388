using System;

namespace ElraTra.NSuite.ImportAndExport.SqlServerCE
{
    /// <summary>
    /// 表的 IsDeleted 字段取值.
    /// </summary>
    public enum DeletedFlag
    {
        Normal = 0,
        Deleted = 1
    }
}
