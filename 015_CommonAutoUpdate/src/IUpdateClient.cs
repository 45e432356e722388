/*
 * Defines the contract for an update client: eight step methods from Initialize to
 * DeleteTempFiles, each returning a bool, plus events a form subscribes to for errors, log output,
 * completion and per-step progress. A caller can drive the steps one by one through the interface
 * while listening on the events. GetLastError reports error state separately from each step's
 * return value.
 */
using System;
using System.Security;

namespace CommonAutoUpdate
{
    /*基本设计思想
     * 1.升级请求的三个程序Client程序仅提供最新版本信息的请求功能，单次请求返回多次，部分功能由窗体实现，另有克隆和用户控件
     * 2.Client程序，继承IUpdateClient，定义以下的接口及事件，用于窗体订阅，以便实现以接口形式的程序调用和以代码段实现程序调用不同风格
     * 3.定义运行在克隆程序下的类SimpleUpdate
     * 4.定义运行在升级程序下的类EnterpriseAutoUpdateClient
     * 5.由第二步三步定义Partial类C，由以上类实现IUpdateClient接口
     * 使用时创建两个对象实例，C1用于版本检查及进度显示，C2用于升级
     */

    public interface IUpdateClient
    {
        event UpdateMsgEventHandler UpdateError;//发生错误事件
        event UpdateMsgEventHandler UpdateLog;//日志输出事件
        event UpdateMsgEventHandler UpdateCompleted;//升级完成事件
        event UpdateProgEventHandler UpdateProgress;//更新进度条事件

        /// <summary>
        /// Events declared with UpdateStepEventHander are raised without sender or arguments in
        /// AbstractUpdateClient. The other step events pass the client and a typed result.
        /// </summary>
        event UpdateStepEventHander Initializing;
        event InitializedEventHander Initialized;
        event UpdateStepEventHander VersionChecking;
        event VersionCheckedEventHandler VersionChecked;
        event UpdateStepEventHander FileListGetting;
        event FileListGettedEventHandler FileListGetted;
        event UpdateStepEventHander Downloading;
        event ProgressChangedEventHandler ProgressChanged;
        event SingleFileCompletedEventHandler SingleFileDownLoaded;
        event AllFileCompletedEventHandler AllFileDownLoaded;
        event UpdateStepEventHander Downloaded;

        event UpdateStepEventHander IntegrityChecking;
        event IntegrityCheckedEventHandler IntegrityChecked;
        event UpdateStepEventHander UnPacking;
        event AllFileUnPackedEventHandler UnPacked;
        event UpdateStepEventHander UpdateProcessing;
        event UpdateFileEventHandler UpdateFileChanged;
        event AllFileUpdateProcessedEventHandler UpdateProcessed;
        event UpdateStepEventHander TempFilesDeleting;
        event AllFileDeleteedTempEventHandler TempFilesDeleted;

        /// <summary>
        /// In AbstractUpdateClient, true means an error has been raised at some point.
        /// </summary>
        bool GetLastError();//返回最后一个操作是否成功

        /// <summary>
        /// AbstractUpdateClient keeps this ID unchanged in m_EnterpriseID for use by later steps.
        /// </summary>
        bool Initialize(String enterpriseID);
        bool CheckVersion();
        bool GetFileList();
        bool Download();
        bool CheckIntegrity();
        bool UnPack();
        bool ProcessUpdate();
        bool DeleteTempFiles();
    }
}
