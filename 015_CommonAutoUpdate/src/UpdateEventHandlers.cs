using System;

namespace CommonAutoUpdate
{
    #region 升级步骤委托

    /// <summary>
    /// 步骤开始事件("-ing"),不带发送者和参数
    /// </summary>
    public delegate void UpdateStepEventHander();

    /// <summary>
    /// 初始化完成事件
    /// </summary>
    public delegate void InitializedEventHander(object sender, InitializedEventArgs e);

    /// <summary>
    /// 版本检测完成事件
    /// </summary>
    public delegate void VersionCheckedEventHandler(object sender, VersionCheckEventArgs e);

    /// <summary>
    /// 升级文件列表获取完成事件
    /// </summary>
    public delegate void FileListGettedEventHandler(object sender, FileListGetEventArgs e);

    /// <summary>
    /// 单个文件下载进度事件,percentage为0..100
    /// </summary>
    public delegate void ProgressChangedEventHandler(object sender, DownLoadFileInfo fileInfo, int percentage);

    /// <summary>
    /// 单个文件下载完成事件
    /// </summary>
    public delegate void SingleFileCompletedEventHandler(object sender, DownLoadFileInfo fileInfo);

    /// <summary>
    /// 全部文件下载完成事件
    /// </summary>
    public delegate void AllFileCompletedEventHandler(object sender, FileOperationEventArgs e);

    /// <summary>
    /// 完整性校验完成事件
    /// </summary>
    public delegate void IntegrityCheckedEventHandler(object sender, FileOperationEventArgs e);

    /// <summary>
    /// 解压完成事件
    /// </summary>
    public delegate void AllFileUnPackedEventHandler(object sender, FileOperationEventArgs e);

    /// <summary>
    /// 备份及更新完成事件
    /// </summary>
    public delegate void AllFileUpdateProcessedEventHandler(object sender, FileOperationEventArgs e);

    /// <summary>
    /// 临时文件删除完成事件
    /// </summary>
    public delegate void AllFileDeleteedTempEventHandler(object sender, FileOperationEventArgs e);

    #endregion

    #region 消息、进度委托

    /// <summary>
    /// 错误、日志、完成消息事件
    /// </summary>
    public delegate void UpdateMsgEventHandler(object sender, UpdateMsgEventArgs e);

    /// <summary>
    /// 总进度事件
    /// </summary>
    public delegate void UpdateProgEventHandler(object sender, UpdateProgEventArgs e);

    /// <summary>
    /// 备份或更新单个文件事件
    /// </summary>
    public delegate void UpdateFileEventHandler(object sender, UpdateFileEventArgs e);

    #endregion
}
