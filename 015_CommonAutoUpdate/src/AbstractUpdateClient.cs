/*
 * Provides a base implementation of IUpdateClient in which every update step method only logs a
 * fixed "X is Called." message through UpdateLog and returns true, so derived clients override the
 * steps they actually perform. Each event has a protected On... method that raises it only when a
 * handler is attached, and derived code calls these to report progress. Events of type
 * UpdateStepEventHander are invoked with no arguments, while the others pass this client as sender
 * plus one or more values. Besides the stored enterprise ID, the only shared state is
 * m_ErrorState, which OnUpdateError sets and GetLastError reads.
 */
using System;

namespace CommonAutoUpdate
{
    /// <summary>
    /// 自动升级抽象类，以实现IUpdateClient接口
    /// </summary>
    public abstract class AbstractUpdateClient : IUpdateClient
    {
        //公共成员
        protected Boolean m_ErrorState;//错误状态
        /// <summary>
        /// Set by Initialize from its argument without any check, so a null or empty ID is stored
        /// as given. An override of Initialize that does not call base.Initialize leaves this field
        /// at its default of null.
        /// </summary>
        protected String m_EnterpriseID;//初始化的项目ID

        #region//IUpdateClient事件
        //UpdateError事件
        protected void OnUpdateError(UpdateMsgEventArgs e)
        {
            // The flag is set before any handler runs, so a handler that calls GetLastError
            // already sees true. It is set even when nobody is subscribed.
            m_ErrorState = true;
            // Invoking a field-like event that has no subscribers throws NullReferenceException,
            // so every On... method in this class checks for null first.
            if (UpdateError != null)
            {
                UpdateError(this, e);
            }
        }
        /// <summary>
        /// Raised only through OnUpdateError, which also marks the client as failed.
        /// </summary>
        public event UpdateMsgEventHandler UpdateError;
        //UpdateLog事件
        protected void OnUpdateLog(UpdateMsgEventArgs e)
        {
            if (UpdateLog != null)
            {
                UpdateLog(this, e);
            }
        }
        public event UpdateMsgEventHandler UpdateLog;
        //UpdateFileProgress事件
        protected void OnUpdateFileProgress(UpdateFileEventArgs e)
        {
            // Despite the method's name, this raises UpdateFileChanged, the interface event
            // derived clients use to report per-file work.
            if (UpdateFileChanged != null)
            {
                UpdateFileChanged(this, e);
            }
        }
        public event UpdateFileEventHandler UpdateFileChanged;
        //UpdateCompleted事件
        protected void OnUpdateCompleted(UpdateMsgEventArgs e)
        {
            if (UpdateCompleted != null)
            {
                UpdateCompleted(this, e);
            }
        }
        public event UpdateMsgEventHandler UpdateCompleted;
        //状态条更新
        public event UpdateProgEventHandler UpdateProgress;//更新进度条事件

        #endregion

        #region IUpdateClient成员
        /// <summary>
        /// Stores the ID before logging and always returns true, so in the base class
        /// initialization cannot fail.
        /// </summary>
        public virtual Boolean Initialize(String enterpriseID)
        {
            m_EnterpriseID = enterpriseID;
            OnUpdateLog(new UpdateMsgEventArgs("Initialize is Called."));
            return true;
        }
        /// <summary>
        /// The base version of this step and of each step below does no work. It only reports its
        /// name via UpdateLog and returns true, so a step a derived class does not override is a
        /// logged no-op that counts as success.
        /// </summary>
        public virtual Boolean CheckVersion()
        {
            OnUpdateLog(new UpdateMsgEventArgs("CheckVersion is Called."));
            return true;
        }
        public virtual Boolean GetFileList()
        {
            OnUpdateLog(new UpdateMsgEventArgs("GetFileList is Called."));
            return true;
        }
        public virtual Boolean Download()
        {
            OnUpdateLog(new UpdateMsgEventArgs("Download is Called."));
            return true;
        }
        public virtual Boolean CheckIntegrity()
        {
            OnUpdateLog(new UpdateMsgEventArgs("CheckIntegrity is Called."));
            return true;
        }
        public virtual Boolean UnPack()
        {
            OnUpdateLog(new UpdateMsgEventArgs("UnPack is Called."));
            return true;
        }
        public virtual Boolean ProcessUpdate()
        {
            OnUpdateLog(new UpdateMsgEventArgs("ProcessUpdate is Called."));
            return true;
        }
        public virtual Boolean DeleteTempFiles()
        {
            OnUpdateLog(new UpdateMsgEventArgs("DeleteTempFiles is Called."));
            return true;
        }
        /// <summary>
        /// Returns true once OnUpdateError has fired. Nothing in this class clears the flag, so
        /// unless a derived class resets m_ErrorState, the value stays true for every later step
        /// after the first error.
        /// </summary>
        public Boolean GetLastError()
        {
            return m_ErrorState;
        }
        #endregion

        //以下步骤事件
        #region//Initializing事件
        protected void OnInitializing()
        {
            if (Initializing != null)
            {
                Initializing();
            }
        }
        /// <summary>
        /// Parameterless step events like this one carry no sender, so a subscriber attached to
        /// several clients cannot tell which one raised it.
        /// </summary>
        public event UpdateStepEventHander Initializing;
        #endregion
        #region//Initialized事件
        protected void OnInitialized(InitializedEventArgs e)
        {
            if (Initialized != null)
            {
                Initialized(this, e);
            }
        }
        /// <summary>
        /// Unlike the parameterless step events, this passes the client as sender together with an
        /// InitializedEventArgs.
        /// </summary>
        public event InitializedEventHander Initialized;
        #endregion
        #region//VersionChecking事件
        protected void OnVersionChecking()
        {
            if (VersionChecking != null)
            {
                VersionChecking();
            }
        }
        public event UpdateStepEventHander VersionChecking;
        #endregion
        #region//VersionChecked事件
        protected void OnVersionChecked(VersionCheckEventArgs e)
        {
            if (VersionChecked != null)
            {
                VersionChecked(this, e);
            }
        }
        public event VersionCheckedEventHandler VersionChecked;
        #endregion
        #region//FileListGetting事件
        protected void OnFileListGetting()
        {
            if (FileListGetting != null)
            {
                FileListGetting();
            }
        }
        public event UpdateStepEventHander FileListGetting;
        #endregion
        #region//FileListGetted事件
        protected void OnFileListGetted(FileListGetEventArgs e)
        {
            if (FileListGetted != null)
            {
                FileListGetted(this, e);
            }
        }
        public event FileListGettedEventHandler FileListGetted;
        #endregion
        #region//Downloading事件
        protected void OnDownloading()
        {
            if (Downloading != null)
            {
                Downloading();
            }
        }
        public event UpdateStepEventHander Downloading;
        #endregion

        #region//ProgressChanged事件
        /// <summary>
        /// The file info and percentage are passed straight through without a range check, so
        /// subscribers receive whatever value the derived client computes.
        /// </summary>
        protected void OnProgressChanged(DownLoadFileInfo fileInfo, Int32 percentage)
        {
            if (ProgressChanged != null)
            {
                ProgressChanged(this, fileInfo, percentage);
            }
        }
        public event ProgressChangedEventHandler ProgressChanged;
        #endregion
        #region//SingleFileDownLoaded事件
        protected void OnSingleFileDownLoaded(DownLoadFileInfo fileInfo)
        {
            if (SingleFileDownLoaded != null)
            {
                SingleFileDownLoaded(this, fileInfo);
            }
        }
        public event SingleFileCompletedEventHandler SingleFileDownLoaded;
        #endregion
        #region//AllFileDownLoaded事件
        /// <summary>
        /// SingleFileDownLoaded reports one DownLoadFileInfo at a time, whereas this event reports
        /// a FileOperationEventArgs. The later Downloaded event carries no data at all.
        /// </summary>
        protected void OnAllFileDownLoaded(FileOperationEventArgs e)
        {
            if (AllFileDownLoaded != null)
            {
                AllFileDownLoaded(this, e);
            }
        }
        public event AllFileCompletedEventHandler AllFileDownLoaded;
        #endregion
        #region//Downloaded事件
        protected void OnDownloaded()
        {
            if (Downloaded != null)
            {
                Downloaded();
            }
        }
        public event UpdateStepEventHander Downloaded;
        #endregion

        #region//IntegrityChecking事件
        protected void OnIntegrityChecking()
        {
            if (IntegrityChecking != null)
            {
                IntegrityChecking();
            }
        }
        public event UpdateStepEventHander IntegrityChecking;
        #endregion
        #region//IntegrityChecked事件
        /// <summary>
        /// IntegrityChecked, UnPacked, UpdateProcessed and TempFilesDeleted all take
        /// FileOperationEventArgs but are declared with distinct delegate types, so each needs its
        /// own raise method.
        /// </summary>
        protected void OnIntegrityChecked(FileOperationEventArgs e)
        {
            if (IntegrityChecked != null)
            {
                IntegrityChecked(this, e);
            }
        }
        public event IntegrityCheckedEventHandler IntegrityChecked;
        #endregion
        #region//UnPacking事件
        protected void OnUnPacking()
        {
            if (UnPacking != null)
            {
                UnPacking();
            }
        }
        public event UpdateStepEventHander UnPacking;
        #endregion
        #region//UnPacked事件
        protected void OnUnPacked(FileOperationEventArgs e)
        {
            if (UnPacked != null)
            {
                UnPacked(this, e);
            }
        }
        public event AllFileUnPackedEventHandler UnPacked;
        #endregion
        #region//UpdateProcessing事件
        protected void OnUpdateProcessing()
        {
            if (UpdateProcessing != null)
            {
                UpdateProcessing();
            }
        }
        public event UpdateStepEventHander UpdateProcessing;
        #endregion
        #region//UpdateProcessed事件
        protected void OnUpdateProcessed(FileOperationEventArgs e)
        {
            if (UpdateProcessed != null)
            {
                UpdateProcessed(this, e);
            }
        }
        public event AllFileUpdateProcessedEventHandler UpdateProcessed;
        #endregion
        #region//TempFilesDeleting事件
        protected void OnTempFilesDeleting()
        {
            if (TempFilesDeleting != null)
            {
                TempFilesDeleting();
            }
        }
        public event UpdateStepEventHander TempFilesDeleting;
        #endregion
        #region//TempFilesDeleted事件
        protected void OnTempFilesDeleted(FileOperationEventArgs e)
        {
            if (TempFilesDeleted != null)
            {
                TempFilesDeleted(this, e);
            }
        }
        public event AllFileDeleteedTempEventHandler TempFilesDeleted;
        #endregion
    }
}
