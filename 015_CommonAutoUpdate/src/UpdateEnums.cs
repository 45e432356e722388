/*
 * Lists the outcome codes the update steps report and whether a file operation is a backup or an
 * update.
 */
using System;

namespace CommonAutoUpdate
{
    /// <summary>
    /// 升级各步骤的结果
    /// </summary>
    public enum UpdateStepResult
    {
        /// <summary>
        /// As the first member, Default has the value 0, which an unassigned field of this type
        /// holds.
        /// </summary>
        Default,
        Success,
        Exception,
        RequestFault,
        XMLParseFault,
        ForceUpdate,
        VersionEqual,
        VersionNoEqual,
        IntegritySuccess,
        IntegrityFault,
        UnPackingSingleFile,
        UnPackSuccess,
        UnPackFault,
        Backuping,
        BackupSuccess,
        BackupFault,
        Updateing,
        UpdateSuccess,
        UpdateFault
    }

    /// <summary>
    /// 文件操作类型:备份或更新
    /// </summary>
    public enum EnumUpdateFileType
    {
        Backup,
        Update
    }
}
