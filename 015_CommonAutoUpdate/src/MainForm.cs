/*
 * Drives an auto-update of the installed product through an UpdateClient, showing each step in a
 * status box, a per-file bar and an overall bar. Load subscribes to the client's step events,
 * initializes it with the enterprise ID and starts a version check, whose result either enables
 * Upgrade or launches the product and exits. Upgrade runs StartUpdate on a background thread,
 * which calls the client steps in order and stops when GetLastError returns true. Handlers marshal
 * UI changes through Invoke and private delegates when called off the UI thread. Result handlers
 * that set bSafe end the process in finally, first launching a program depending on the step,
 * ForceUpdate and m_IsStartUpdate.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Threading;

namespace CommonAutoUpdate
{
    /// <summary>
    /// Derives from the dialog template form. lblCaption, CloseControlButton, AppICO, titlePanel
    /// and TitlePanelContent are used here without being declared in this class, so they come from
    /// that base form.
    /// </summary>
    public class MainForm : TemplateForm.Template_Style_Dialog_OneStateForm_AutoUpdate
    {

        /// <summary>
        /// Milestones for progressBarFull, in percent: 10 once the file list arrives, 40 when the
        /// downloads finish, 50 per passed integrity check, 60 after unpacking, 70 after backup, 80
        /// after files are replaced, 90 when the update succeeds and 100 after temp files are
        /// removed. Handlers assign these values rather than adding to the bar. m_DownLoadProg
        /// doubles as the 40-character PadRight width for each log call's method-name column, and
        /// m_TempFileDeletedProg is also the starting value of the local prog in the result
        /// handlers.
        /// </summary>
        private const int m_FileListGetedProg = 10;
        private const int m_DownLoadProg = 40;
        private const int m_IntegrityCheckedProg = 50;
        private const int m_UnpackedProg = 60;
        private const int m_BackupSuccessedProg = 70;
        private const int m_UpdateSuccessedProg = 80;
        private const int m_UpdatedProg = 90;
        private const int m_TempFileDeletedProg = 100;

        /// <summary>
        /// Entry names checked against ProductInfo.ProductEntry after temp files are deleted, to
        /// choose which program to launch. The test is constant.IndexOf(entry) with
        /// OrdinalIgnoreCase, so it asks whether the constant contains the entry. For example,
        /// "setup.exe" matches m_SETUP, and a fragment such as "EXE" would match the first constant
        /// tested, which is m_SETUP.
        /// </summary>
        private const string m_SETUP = "SETUP.EXE";
        private const string m_DBPATCH = "DBPATCH.EXE";
        private const string m_UPDATEPATCH = "UPDATEPATCH.EXE";


        /// <summary>
        /// Created in MainForm_Load. Its ProductInfo, DownLoadFiles, CurrentFileCount and
        /// CurrentOperationFileInfo are read by the handlers when they build messages and progress
        /// values, and by the exit paths when they decide whether to launch the product.
        /// </summary>
        private UpdateClient m_UpdateClient;
        /// <summary>
        /// Worker thread running StartUpdate, created on each Upgrade click. It is null until then,
        /// which OnClosing checks before waiting on it.
        /// </summary>
        private System.Threading.Thread m_ThreadUpdate;

        /// <summary>
        /// Set to true when ProcessUpdate reports Updateing and back to false on its final Success,
        /// so it is true only between the start of file replacement and its overall success. While
        /// it is true, neither the Exit button nor a failing UpdateProcessed result launches the
        /// installed product.
        /// </summary>
        private bool m_IsStartUpdate = false;  
        
        /// <summary>
        /// progressBarFull shows the overall milestones above. progressBarFile shows the current
        /// file's percentage, first during download and then during backup and replacement, and is
        /// reset to 0 after the downloads finish. Neither bar has its range set in the designer, so
        /// both keep 0 to 100, and assigning a value outside that range makes the setter throw
        /// ArgumentOutOfRangeException.
        /// </summary>
        private ProgressBar progressBarFull;
        private ProgressBar progressBarFile;
        private PictureBox pictureBox2;
        /// <summary>
        /// Status area. Each step replaces its whole Text with one message, so only the latest
        /// message is visible. It is disabled in the designer, which stops the user from editing
        /// it.
        /// </summary>
        private TextBox InfoTextBox;
        private RalreRio.ButtonEx UpdateButton;
        private RalreRio.ButtonEx ExitButton;
        

        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// InitializeComponent must run first because it creates the controls. The caption from
        /// configuration then replaces the designer text of lblCaption.
        /// </summary>
        public MainForm()
        {
            InitializeComponent();

            lblCaption.Text = GlobalConfiguration.Instance.MainWindowCaption;
        }
       
        private void MainForm_Load(object sender, EventArgs e)
        {
            // Everything that can fail during setup sits in this try. If it throws, the user sees
            // the message, the error is logged and Application.Exit is called, but the finally
            // block still runs. The version check is therefore still started and both close
            // buttons are still re-enabled.
            try
            {
                //日志及UI显示初始化
                CommonLogger.Logger.Instance.IniLogger(GlobalConfiguration.Instance.LogLevel, GlobalConfiguration.Instance.LogPath, "CommonAutoUpdate");
                // The method name is padded to 40 characters with PadRight(m_DownLoadProg), the
                // same width every log call in this form uses for that column.
                CommonLogger.Logger.INFO("CommonAutoUpdate", "MainForm_Load".PadRight(m_DownLoadProg), "UpdateClient初始化及事件订阅-----开始", string.Empty);

                // Centres the form on the primary screen's working area, which excludes the
                // taskbar. For example, a working area 1920 wide and a form 528 wide give X =
                // (1920 - 528) / 2 = 696.
                this.Location = new Point((Screen.PrimaryScreen.WorkingArea.Width - this.Width) / 2, (Screen.PrimaryScreen.WorkingArea.Height - this.Height) / 2);
                // Both exits stay disabled until the finally block below, so the window cannot be
                // closed while the client is being created and subscribed.
                this.CloseControlButton.Enabled = false;
                this.ExitButton.Enabled = false;

                //事件订阅
                this.lblCaption.MouseDown += new MouseEventHandler(lblCaption_MouseDown);

                // Every step handler is attached before Initialize and the later CheckVersion
                // call. This lets the Initializing, Initialized, VersionChecking and
                // VersionChecked events raised by those calls reach this form.
                m_UpdateClient = new UpdateClient();
                m_UpdateClient.Initializing += new UpdateStepEventHander(m_UpdateClient_Initializing);
                m_UpdateClient.Initialized += new InitializedEventHander(m_UpdateClient_Initialized);
                m_UpdateClient.VersionChecking += new UpdateStepEventHander(m_UpdateClient_VersionChecking);
                m_UpdateClient.VersionChecked += new VersionCheckedEventHandler(m_UpdateClient_VersionChecked);
                m_UpdateClient.FileListGetting += new UpdateStepEventHander(m_UpdateClient_FileListGetting);
                m_UpdateClient.FileListGetted += new FileListGettedEventHandler(m_UpdateClient_FileListGetted);

                // ProgressChanged drives the per-file bar, SingleFileDownLoaded moves the overall
                // bar by CurrentFileCount, and AllFileDownLoaded carries the download step's
                // result and may end the process.
                m_UpdateClient.Downloading += new UpdateStepEventHander(m_UpdateClient_Downloading);
                m_UpdateClient.ProgressChanged += new ProgressChangedEventHandler(m_UpdateClient_ProgressChanged);
                m_UpdateClient.SingleFileDownLoaded += new SingleFileCompletedEventHandler(m_UpdateClient_SingleFileDownLoaded);
                m_UpdateClient.AllFileDownLoaded += new AllFileCompletedEventHandler(m_UpdateClient_AllFileCompletedEvent);


                m_UpdateClient.IntegrityChecking += new UpdateStepEventHander(m_UpdateClient_IntegrityChecking);
                m_UpdateClient.IntegrityChecked += new IntegrityCheckedEventHandler(m_UpdateClient_IntegrityChecked);

                m_UpdateClient.UnPacking += new UpdateStepEventHander(m_UpdateClient_UnPacking);
                m_UpdateClient.UnPacked += new AllFileUnPackedEventHandler(m_UpdateClient_UnPacked);

                // UpdateFileChanged reports each file being backed up or replaced, while
                // UpdateProcessed carries the backup and replacement stage results that set the
                // 70, 80 and 90 milestones.
                m_UpdateClient.UpdateProcessing += new UpdateStepEventHander(m_UpdateClient_UpdateProcessing);
                m_UpdateClient.UpdateFileChanged += new UpdateFileEventHandler(m_UpdateClient_UpdateFileChanged);
                m_UpdateClient.UpdateProcessed += new AllFileUpdateProcessedEventHandler(m_UpdateClient_UpdateProcessed);

                m_UpdateClient.TempFilesDeleting += new UpdateStepEventHander(m_UpdateClient_TempFilesDeleting);
                m_UpdateClient.TempFilesDeleted += new AllFileDeleteedTempEventHandler(m_UpdateClient_TempFilesDeleted);

                // Initialization uses the configured enterprise ID. Any result other than Success
                // makes m_UpdateClient_Initialized launch the installed product and end this
                // process.
                m_UpdateClient.Initialize(GlobalConfiguration.Instance.EnterpriseID);

                // Reached only if every subscription and Initialize returned without throwing.
                CommonLogger.Logger.INFO("CommonAutoUpdate", "MainForm_Load".PadRight(m_DownLoadProg), "UpdateClient初始化及事件订阅-----结束", string.Empty);
            }
            catch (Exception ex)
            {
                // Load runs on the UI thread, so the box is shown directly. After Application.Exit
                // returns, the finally block below still runs.
                MessageBox.Show(string.Format("{0} 在MainForm_Load 过程中出现异常:{1}.", GlobalConfiguration.Instance.MainWindowCaption, ex.Message), GlobalConfiguration.Instance.MainWindowCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                CommonLogger.Logger.ERROR("CommonAutoUpdate", "MainForm_Load".PadRight(m_DownLoadProg), string.Format("UpdateClient初始化及事件订阅-----异常    :{0}", ex.Message), string.Empty);
                Application.Exit();
            }
            finally
            {
                //响应窗口装载完成后开始版本检测
                StartCheckVersion();
                // Both close buttons become usable only after the version check call has returned.
                this.CloseControlButton.Enabled = true;
                this.ExitButton.Enabled = true;
            }
        }
        
        //更新文件
        void m_UpdateClient_UpdateFileChanged(object sender, UpdateFileEventArgs e)
        {
            string log = string.Empty;
            try
            {
                // Backup entries show a backing-up message and every other file type shows an
                // upgrading message, each naming the source file. The same e.ProgressValue goes to
                // progressBarFile.
                if (e.EnumUpdateFileType == EnumUpdateFileType.Backup)
                {
                    log = string.Format("{0}{0} 【 {1} 】 正在备份文件{2}....", Environment.NewLine, GlobalConfiguration.Instance.ProductName, e.RelationItemForFile.SourceFile.Name);
                }
                else
                {
                    log = string.Format("{0}{0} 【 {1} 】 正在升级文件{2}....", Environment.NewLine, GlobalConfiguration.Instance.ProductName, e.RelationItemForFile.SourceFile.Name);
                }

                // The event comes from ProcessUpdate, which runs on the worker thread, so the text
                // and the per-file bar are set through Invoke. Invoke waits until the UI thread
                // has applied each change.
                if (this.InvokeRequired)
                {
                    InfoHandler info = new InfoHandler(InfoProcessMethod);
                    this.Invoke(info, new object[] { this.InfoTextBox, log });

                    UpdateFileHandler fileProg = new UpdateFileHandler(InfoUpdateFileMethod);
                    this.Invoke(fileProg, new object[] { this.progressBarFile, e.RelationItemForFile.SourceFile, e.ProgressValue });
                }
                else
                {
                    // When already on the UI thread, the same methods are called directly.
                    InfoProcessMethod(InfoTextBox, log);
                    InfoUpdateFileMethod(this.progressBarFile, e.RelationItemForFile.SourceFile, e.ProgressValue);
                }

            }
            catch (Exception ex)
            {
                // A failure here is only logged, and the update keeps going.
                log = string.Format("m_UpdateClient_ProgressChanged Exception   : {0}", ex.Message);
                CommonLogger.Logger.ERROR("CommonAutoUpdate", "m_UpdateClient_ProgressChanged".PadRight(m_DownLoadProg), log, string.Empty);
            }
        }

        void lblCaption_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                // Exceptions from the forwarded call are swallowed, so they cannot escape the
                // label's event.
                this.OnMouseDown(e);
            }
            catch
            { }
        }
        #region 处理过程

        /// <summary>
        /// Called from the Load handler's finally block. Its outcome reaches
        /// m_UpdateClient_VersionChecked, which either enables Upgrade or launches the product and
        /// exits.
        /// </summary>
        private void StartCheckVersion()
        {
            m_UpdateClient.CheckVersion();
        }
        /// <summary>
        /// Runs on m_ThreadUpdate and calls the client steps in a fixed order: file list, download,
        /// integrity check, unpack, file replacement and temp-file removal. After each step, a true
        /// GetLastError result ends the run here without any message. Reporting of that failure
        /// comes from the step's result handler.
        /// </summary>
        private void StartUpdate()
        {
            try
            {
                m_UpdateClient.GetFileList();
                // Stops the chain here, so no later step runs.
                if (m_UpdateClient.GetLastError()) return;

                m_UpdateClient.Download();
                if (m_UpdateClient.GetLastError()) return;

                m_UpdateClient.CheckIntegrity();
                if (m_UpdateClient.GetLastError()) return;

                m_UpdateClient.UnPack();
                if (m_UpdateClient.GetLastError()) return;

                // Called with the configured product entry after unpacking and before
                // ProcessUpdate replaces files. No GetLastError check follows it.
                ProcessHelper.MutexProcess(GlobalConfiguration.Instance.ProductEntry);

                m_UpdateClient.ProcessUpdate();
                if (m_UpdateClient.GetLastError()) return;

                // The last step. Its TempFilesDeleted handler launches a program and ends the
                // process for each result it handles.
                m_UpdateClient.DeleteTempFiles();
            }
            catch (Exception ex)
            {
                // An exception from any step lands here. The message box is shown from the worker
                // thread, and the logged text has its line breaks removed. The form stays open
                // afterwards.
                string strErrMessage = string.Empty;
                strErrMessage = string.Format("系统更新过程中出现错误：" + Environment.NewLine + Environment.NewLine + ex.Message);

                MessageBox.Show(strErrMessage, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);

                CommonLogger.Logger.ERROR("CommonAutoUpdate", "StartUpdate".PadRight(m_DownLoadProg), strErrMessage.Replace(Environment.NewLine, ""), string.Empty);
            }
        }

        protected override void OnClosing(CancelEventArgs e)
        {
            string log = string.Empty;

            try
            {
                // Waits at most one second for the worker before closing. m_ThreadUpdate is a
                // background thread, so it does not keep the process alive if it is still running
                // when the form goes away.
                if (this.m_ThreadUpdate != null)
                {
                    m_ThreadUpdate.Join(1000);
                }

                // base.OnClosing raises the Closing event, where a handler can still cancel
                // through e.
                base.OnClosing(e);
            }
            catch (Exception ex)
            {
                log = string.Format("OnClosing Exception   : {0}", ex.Message);
                CommonLogger.Logger.ERROR("CommonAutoUpdate", "OnClosing".PadRight(m_DownLoadProg), log, string.Empty);
            }
        }

        /// <summary>
        /// Handles both the Exit button and the title bar close button. A forced update launches
        /// nothing. Otherwise the installed product is started unless m_IsStartUpdate shows that
        /// file replacement has begun without finishing. KillSelf then ends this process. If
        /// anything in the try throws, the error is only logged and the process keeps running.
        /// </summary>
        private void ExitButton_Click(object sender, EventArgs e)
        {
            string log = string.Empty;

            try
            {
                // A forced update skips both launch branches and goes straight to KillSelf.
                if (!m_UpdateClient.ProductInfo.ForceUpdate)
                {
                    if (m_IsStartUpdate)
                    {
                        // File replacement has started, so the product is not launched. The log
                        // records this decision.
                        log = string.Format("判断当前升级为升级过程失败,将不启动产品{0}", GlobalConfiguration.Instance.ProductEntryFullPath);
                        CommonLogger.Logger.INFO("CommonAutoUpdate", "ExitButton_Click".PadRight(m_DownLoadProg), log, string.Empty);
                    }
                    else
                    {
                        log = string.Format("判断当前升级未处于升级过程失败,将启动产品{0}", GlobalConfiguration.Instance.ProductEntryFullPath);
                        CommonLogger.Logger.INFO("CommonAutoUpdate", "ExitButton_Click".PadRight(m_DownLoadProg), log, string.Empty);

                        // No file replacement has started, so the previously installed product is
                        // started before this process ends.
                        ProcessHelper.StartObject(GlobalConfiguration.Instance.ProductEntryFullPath, string.Empty);
                    }

                }

                // Reached for forced and non-forced updates alike. It ends the process through
                // KillSelf instead of closing the form.
                ProcessHelper.KillSelf();
            }
            catch (Exception ex)
            {
                log = string.Format("ExitButton_Click Exception   : {0}", ex.Message);
                CommonLogger.Logger.ERROR("CommonAutoUpdate", "ExitButton_Click".PadRight(m_DownLoadProg), log, string.Empty);
            }
        }
        private void UpdateButton_Click(object sender, EventArgs e)
        {
            // Disabling the button first stops a second click from starting another worker.
            this.UpdateButton.Enabled = false;
            m_ThreadUpdate = new Thread(StartUpdate);
            // A background thread does not keep the process alive when the form exits mid-update.
            this.m_ThreadUpdate.IsBackground = true;
            this.m_ThreadUpdate.Start();
        }

        private void CloseControlButton_Click(object sender, EventArgs e)
        {
            // Routes the title bar close button through the same launch rules as Exit.
            ExitButton_Click(sender, e);
        }
        #endregion

        #region 界面响应
        //Info的回调
        private void InfoProcessMethod(TextBox ctlTextBox, string strContent)
        {
            // Replaces the whole text rather than appending to it.
            ctlTextBox.Text = strContent;
        }
        //单个文件下载业务的回调
        private void InfoProcessMethod(ProgressBar ctlPgb, DownLoadFileInfo fileInfo, int percentaget)
        {
            // Overload used for download progress. fileInfo is not read, which is why
            // AllFileDownLoaded can pass null when it resets the bar.
            ctlPgb.Value = percentaget;
        }
        //单个文件更新的回调 
        private void InfoUpdateFileMethod(ProgressBar ctlPgb, FileInfo fileInfo, int percentaget)
        {
            ctlPgb.Value = percentaget;
            // Refresh forces an immediate repaint after the value changes.
            ctlPgb.Refresh();
        }
        //按钮状态变更的回调
        private void ControlProcesMethod(Control control, bool visible)
        {
            // Used to hide the whole form before the final message box after a forced update.
            control.Visible = visible;
        }
        private void StateHandlerMethod(Button buttonCtl, bool bState)
        {
            // Used to enable the Upgrade button once a newer version is found.
            buttonCtl.Enabled = bState;
        }
        private void LogProgressMethod(int value)
        {
            // Sets the overall bar. It must run on the UI thread, which
            // m_UpdateClient_UpdateProgress ensures.
            this.progressBarFull.Value = value;
        }	
        #endregion

        #region UpdateClient对象事件响应
        /// <summary>
        /// Puts an overall progress value onto the UI thread. None of the subscriptions in
        /// MainForm_Load attach it. The result handlers reach it through OnFullUpdateProgress.
        /// </summary>
        private void m_UpdateClient_UpdateProgress(object sender, UpdateProgEventArgs e)
        {
            if (this.InvokeRequired)
            {
                LogProgressHandler logProg = new LogProgressHandler(LogProgressMethod);
                // Invoke blocks the worker until the bar is set, so successive milestones apply in
                // the order they are reported.
                this.Invoke(logProg, new object[] { e.ProgValue });
            }
            else LogProgressMethod(e.ProgValue);
        }
        /// <summary>
        /// Passes the form as sender. The value is assigned directly, so each milestone replaces
        /// the previous bar position.
        /// </summary>
        protected void OnFullUpdateProgress(UpdateProgEventArgs e)
        {
            m_UpdateClient_UpdateProgress(this, e);
        }

        private void m_UpdateClient_Initializing()
        {
            string log = string.Empty;

            try
            {
                // Shows the enterprise ID and installed version from configuration while the
                // client initializes. The logged copy has its line breaks removed so it stays on
                // one log line.
                log = string.Format("CommonAutoUpdate 正在初始化....{0}{0}{0} EnterpriseID  :{1} {0} InstalledVersion  : {2}", Environment.NewLine, GlobalConfiguration.Instance.EnterpriseID, GlobalConfiguration.Instance.InstalledVersion);

                if (this.InvokeRequired)
                {
                    InfoHandler info = new InfoHandler(InfoProcessMethod);
                    this.Invoke(info, new object[] { this.InfoTextBox, log });
                }
                else InfoProcessMethod(this.InfoTextBox, log);

                CommonLogger.Logger.INFO("CommonAutoUpdate", "m_UpdateClient_Initializing".PadRight(m_DownLoadProg), log.Replace(Environment.NewLine, ""), string.Empty);
            }
            catch (Exception ex)
            {
                log = string.Format("m_UpdateClient_Initializing Exception   : {0}", ex.Message);
                CommonLogger.Logger.ERROR("CommonAutoUpdate", "m_UpdateClient_Initializing".PadRight(m_DownLoadProg), log, string.Empty);
            }
        }
        private void m_UpdateClient_Initialized(object sender, InitializedEventArgs e)
        {
            string log = string.Empty;

            bool bSafe = false;
            try
            {
                // Success only shows a message and leaves the form waiting for the version check.
                // Exception and any other result set bSafe, and the finally block then launches
                // the installed product and ends this process. Unlike the later result handlers,
                // this one does not read ProductInfo.ForceUpdate before launching.
                switch (e.Result)
                {
                    case UpdateStepResult.Success:
                        log = string.Format("CommonAutoUpdate 初始化完成.{0}{0}{0} EnterpriseID  :{1} {0} InstalledVersion  : {2}", Environment.NewLine, GlobalConfiguration.Instance.EnterpriseID, GlobalConfiguration.Instance.InstalledVersion);

                        bSafe = false;
                        break;
                    case UpdateStepResult.Exception:
                        log = string.Format("CommonAutoUpdate 初始化异常.{0}{0}{0} EnterpriseID  :{1} {0} InstalledVersion  : {2}", Environment.NewLine, GlobalConfiguration.Instance.EnterpriseID, GlobalConfiguration.Instance.InstalledVersion);

                        bSafe = true;
                        break;
                    default:
                        log = string.Format("{0}{0} 初始化期间出现未知情况,将启动【 {1} 】 .....", Environment.NewLine, GlobalConfiguration.Instance.ProductName);
                        bSafe = true;
                        break;
                }
                Console.WriteLine(log);

                if (this.InvokeRequired)
                {
                    InfoHandler info = new InfoHandler(InfoProcessMethod);
                    this.Invoke(info, new object[] { this.InfoTextBox, log });
                }
                else
                {
                    InfoProcessMethod(this.InfoTextBox, log);
                }
                CommonLogger.Logger.INFO("CommonAutoUpdate", "m_UpdateClient_Initialized".PadRight(m_DownLoadProg), log.Replace(Environment.NewLine, ""), string.Empty);
            }
            catch (Exception ex)
            {
                log = string.Format("m_UpdateClient_Initialized Exception   : {0}", ex.Message);
                CommonLogger.Logger.ERROR("CommonAutoUpdate", "m_UpdateClient_Initialized".PadRight(m_DownLoadProg), log, string.Empty);
            }
            finally
            {
                // Runs even when building or showing the message threw. A failed initialization
                // therefore still leads to a launch and exit if bSafe was already set.
                if (bSafe)
                {
                    log = string.Format("finally 处理 {0}, 准备启动产品 {1}", bSafe.ToString(), GlobalConfiguration.Instance.ProductEntryFullPath);
                    CommonLogger.Logger.INFO("CommonAutoUpdate", "m_UpdateClient_Initialized".PadRight(m_DownLoadProg), log, string.Empty);

                    // The installed product is started first, and then KillSelf ends the updater.
                    ProcessHelper.StartObject(GlobalConfiguration.Instance.ProductEntryFullPath, string.Empty);

                    log = string.Format("finally 处理 {0}, 启动产品 {1} 完毕.将退出 {2}", bSafe.ToString(), GlobalConfiguration.Instance.ProductEntryFullPath, GlobalConfiguration.Instance.MainWindowCaption);
                    CommonLogger.Logger.INFO("CommonAutoUpdate", "m_UpdateClient_Initialized".PadRight(m_DownLoadProg), log, string.Empty);

                    ProcessHelper.KillSelf();
                }
            }
        }
        private void m_UpdateClient_VersionChecking()
        {
            string log = string.Empty;
            try
            {
                // Placeholder {1} appears twice, so the server alias shows both in the first line
                // and on the UpdateServer line.
                log = string.Format("正在连接服务器{1}.....{0}{0} UpdateServer  :{1}{0} EnterpriseID  :{2} {0} InstalledVersion  : {3}", Environment.NewLine, GlobalConfiguration.Instance.UpdateServerAlias, GlobalConfiguration.Instance.EnterpriseID, GlobalConfiguration.Instance.InstalledVersion);

                if (this.InvokeRequired)
                {
                    InfoHandler info = new InfoHandler(InfoProcessMethod);
                    this.Invoke(info, new object[] { this.InfoTextBox, log });
                }
                else InfoProcessMethod(this.InfoTextBox, log);

                CommonLogger.Logger.INFO("CommonAutoUpdate", "m_UpdateClient_VersionChecking".PadRight(m_DownLoadProg), log.Replace(Environment.NewLine, ""), string.Empty);
            }
            catch (Exception ex)
            {
                log = string.Format("m_UpdateClient_VersionChecking Exception   : {0}", ex.Message);
                CommonLogger.Logger.ERROR("CommonAutoUpdate", "m_UpdateClient_VersionChecking".PadRight(m_DownLoadProg), log, string.Empty);
            }
        }
        private void m_UpdateClient_VersionChecked(object sender, VersionCheckEventArgs e)
        {
            string log = string.Empty;
            bool bSafe = false;

            try
            {

                // Decides the next step from the check result. RequestFault, XMLParseFault,
                // VersionEqual, Exception and unknown results set bSafe: the message is shown, and
                // the finally block launches the installed product and exits. ForceUpdate and
                // VersionNoEqual leave bSafe false, show the server version from ProductInfo and
                // enable Upgrade, so the form waits for the user.
                switch (e.Result)
                {
                    case UpdateStepResult.RequestFault:
                        log = string.Format("{0}{0}系统向服务器 {1} 发起请求失败，将启动 【 {2} 】.....", Environment.NewLine, GlobalConfiguration.Instance.UpdateServerAlias, GlobalConfiguration.Instance.ProductName);
                        bSafe = true;
                        break;
                    case UpdateStepResult.XMLParseFault:
                        log = string.Format("{0}{0}系统解析服务器 {1} 返回信息失败，将启动 【 {2} 】 .....", Environment.NewLine, GlobalConfiguration.Instance.UpdateServerAlias, GlobalConfiguration.Instance.ProductName);
                        bSafe = true;
                        break;
                    case UpdateStepResult.ForceUpdate:
                        // Placeholder order differs from argument order: {3} is
                        // ProductInfo.Version and {2} is the installed version.
                        log = string.Format("{0}{0}发现 【 {1} 】 新版本 版本号为 {3} ,您的当前版本为 {2} 必须升级后方可使用,请点击'升级'按钮升级到最新版本!", Environment.NewLine, GlobalConfiguration.Instance.ProductName, GlobalConfiguration.Instance.InstalledVersion, m_UpdateClient.ProductInfo.Version);
                        break;
                    case UpdateStepResult.VersionEqual:
                        log = string.Format("{0}{0}系统未发现服务器存在 【 {1} 】 的新版本,将启动 【 {1} 】 .....", Environment.NewLine, GlobalConfiguration.Instance.ProductName);
                        bSafe = true;
                        break;
                    case UpdateStepResult.VersionNoEqual:

                        log = string.Format("{0}{0}系统发现服务器存在 【 {1} 】 新版本 {2},点击'升级'按钮升级到最新版本,点击'放弃升级'按钮将启动现有版本!", Environment.NewLine, GlobalConfiguration.Instance.ProductName,
                            m_UpdateClient.ProductInfo.Version);

                        break;
                    case UpdateStepResult.Exception:
                        log = string.Format("{0}{0}系统检索版本期间出现异常,将启动 【 {1} 】 .....", Environment.NewLine, GlobalConfiguration.Instance.ProductName);
                        // e.Exception is dereferenced here, so an Exception result must come with
                        // an exception object.
                        Console.WriteLine(e.Exception.Message);
                        bSafe = true;
                        break;
                    default:
                        log = string.Format("{0}{0}系统检索版本期间出现未知情况,将启动 【 {1} 】 .....", Environment.NewLine, GlobalConfiguration.Instance.ProductName);
                        bSafe = true;
                        break;
                }
                Console.WriteLine(log);

                // When bSafe is set, only the text changes, because the finally block is about to
                // end the process.
                if (bSafe)
                {
                    if (this.InvokeRequired)
                    {
                        InfoHandler info = new InfoHandler(InfoProcessMethod);
                        this.Invoke(info, new object[] { this.InfoTextBox, log });  
                    }
                    else
                    {
                        InfoProcessMethod(this.InfoTextBox, log);
                    }
                }
                else
                {
                    if (this.InvokeRequired)
                    {
                        InfoHandler info = new InfoHandler(InfoProcessMethod);
                        this.Invoke(info, new object[] { this.InfoTextBox, log });

                        StateHandler btnUpdate = new StateHandler(StateHandlerMethod);
                        // !bSafe is true on this path, so the Upgrade button is enabled.
                        this.Invoke(btnUpdate, new object[] { this.UpdateButton, !bSafe });
                    }
                    else
                    {
                        InfoProcessMethod(this.InfoTextBox, log);
                        StateHandlerMethod(this.UpdateButton, !bSafe);
                    }
                }
                CommonLogger.Logger.INFO("CommonAutoUpdate", "m_UpdateClient_VersionChecked".PadRight(m_DownLoadProg), log.Replace(Environment.NewLine, ""), string.Empty);
            }
            catch (Exception ex)
            {
                log = string.Format("m_UpdateClient_VersionChecked Exception   : {0}", ex.Message);
                CommonLogger.Logger.ERROR("CommonAutoUpdate", "m_UpdateClient_VersionChecked".PadRight(m_DownLoadProg), log, string.Empty);
            }
            finally
            {
                // This finally runs after the catch too. A failure while updating the UI therefore
                // still leads to a launch and exit for the bSafe results.
                if (bSafe)
                {
                    log = string.Format("finally 处理 {0}, 准备启动产品 {1}", bSafe.ToString(), GlobalConfiguration.Instance.ProductEntryFullPath);
                    CommonLogger.Logger.INFO("CommonAutoUpdate", "m_UpdateClient_VersionChecked".PadRight(m_DownLoadProg), log, string.Empty);

                    ProcessHelper.StartObject(GlobalConfiguration.Instance.ProductEntryFullPath, string.Empty);

                    log = string.Format("finally 处理 {0}, 启动产品 {1} 完毕.将退出 {2}", bSafe.ToString(), GlobalConfiguration.Instance.ProductEntryFullPath, GlobalConfiguration.Instance.MainWindowCaption);
                    CommonLogger.Logger.INFO("CommonAutoUpdate", "m_UpdateClient_VersionChecked".PadRight(m_DownLoadProg), log, string.Empty);

                    ProcessHelper.KillSelf();
                }
            }
        }
        
        private void m_UpdateClient_FileListGetting()
        {
            string log = string.Empty;
            try
            {
                // Announces the file-list request. Like the other step-start handlers, it only
                // sets the text and logs.
                log = string.Format("{0}{0}正在获取 【 {1} 】 的升级文件列表......", Environment.NewLine, GlobalConfiguration.Instance.ProductName);

                if (this.InvokeRequired)
                {
                    InfoHandler info = new InfoHandler(InfoProcessMethod);
                    this.Invoke(info, new object[] { this.InfoTextBox, log });
                }
                else InfoProcessMethod(this.InfoTextBox, log);

                CommonLogger.Logger.INFO("CommonAutoUpdate", "m_UpdateClient_FileListGetting".PadRight(m_DownLoadProg), log.Replace(Environment.NewLine, ""), string.Empty);
            }
            catch (Exception ex)
            {
                log = string.Format("m_UpdateClient_FileListGetting Exception   : {0}", ex.Message);
                CommonLogger.Logger.ERROR("CommonAutoUpdate", "m_UpdateClient_FileListGetting".PadRight(m_DownLoadProg), log, string.Empty);
            }
        }
        private void m_UpdateClient_FileListGetted(object sender, FileListGetEventArgs e)
        {
            string log = string.Empty;

            bool bSafe = false;
            int prog = m_TempFileDeletedProg;
            try
            {
                // Success moves the overall bar to 10 and reports the package count from
                // DownLoadFiles. Every other result sets bSafe. prog starts at 100 but is reported
                // only from the Success branch.
                switch (e.Result)
                {
                    case UpdateStepResult.RequestFault:
                        log = string.Format("{0}{0}系统向服务器 {1} 发起'升级文件列表'请求失败.", Environment.NewLine, GlobalConfiguration.Instance.ProductName);
                        bSafe = true;
                        break;
                    case UpdateStepResult.XMLParseFault:
                        log = string.Format("{0}{0}系统解析服务器 {1} 返回'升级文件列表'信息失败.", Environment.NewLine, GlobalConfiguration.Instance.ProductName);
                        bSafe = true;
                        break;
                    case UpdateStepResult.Success:
                        log = string.Format("{0}{0}获取 【 {1} 】 的'升级文件列表'成功，共计 {2} 个升级包.", Environment.NewLine, GlobalConfiguration.Instance.ProductName, m_UpdateClient.DownLoadFiles.Count);
                        prog = m_FileListGetedProg;
                        OnFullUpdateProgress(new UpdateProgEventArgs(prog));
                        break;
                    case UpdateStepResult.Exception:
                        log = string.Format("{0}{0}获取 【 {1} 】 的'升级文件列表'期间出现异常.", Environment.NewLine, GlobalConfiguration.Instance.ProductName);
                        bSafe = true;
                        break;
                    default:
                        log = string.Format("{0}{0}获取 【 {1} 】 的'升级文件列表'期间出现未知情况.", Environment.NewLine, GlobalConfiguration.Instance.ProductName);
                        bSafe = true;
                        break;
                }
                Console.WriteLine(log);

                if (this.InvokeRequired)
                {
                    InfoHandler info = new InfoHandler(InfoProcessMethod);
                    this.Invoke(info, new object[] { this.InfoTextBox, log });
                }
                else InfoProcessMethod(this.InfoTextBox, log);

                CommonLogger.Logger.INFO("CommonAutoUpdate", "m_UpdateClient_FileListGetted".PadRight(m_DownLoadProg), log.Replace(Environment.NewLine, ""), string.Empty);
            }
            catch (Exception ex)
            {
                log = string.Format(" m_UpdateClient_FileListGetted Exception   : {0}", ex.Message);
                CommonLogger.Logger.ERROR("CommonAutoUpdate", "m_UpdateClient_FileListGetted".PadRight(m_DownLoadProg), log, string.Empty);
            }
            finally
            {
                if (bSafe)
                {
                    // A failed step of a forced update ends the process without launching the
                    // installed product. Otherwise the product is launched first.
                    if (!m_UpdateClient.ProductInfo.ForceUpdate)
                    {
                        log = string.Format("finally 处理 {0}, 准备启动产品 {1}", bSafe.ToString(), GlobalConfiguration.Instance.ProductEntryFullPath);
                        CommonLogger.Logger.INFO("CommonAutoUpdate", "m_UpdateClient_FileListGetted".PadRight(m_DownLoadProg), log, string.Empty);

                        ProcessHelper.StartObject(GlobalConfiguration.Instance.ProductEntryFullPath, string.Empty);

                        log = string.Format("finally 处理 {0}, 启动产品 {1} 完毕.将退出 {2}", bSafe.ToString(), GlobalConfiguration.Instance.ProductEntryFullPath, GlobalConfiguration.Instance.MainWindowCaption);
                        CommonLogger.Logger.INFO("CommonAutoUpdate", "m_UpdateClient_FileListGetted".PadRight(m_DownLoadProg), log, string.Empty);
                    }
                    ProcessHelper.KillSelf();
                }
            }
        }
        
        private void m_UpdateClient_Downloading()
        {
            string log = string.Empty;
            try
            {
                // Start-of-download message. Per-file and per-package details follow from
                // ProgressChanged and SingleFileDownLoaded.
                log = string.Format("{0}{0}正在下载 【 {1} 】升级包文件......", Environment.NewLine, GlobalConfiguration.Instance.ProductName);

                if (this.InvokeRequired)
                {
                    InfoHandler info = new InfoHandler(InfoProcessMethod);
                    this.Invoke(info, new object[] { this.InfoTextBox, log });
                }
                else InfoProcessMethod(this.InfoTextBox, log);

                CommonLogger.Logger.INFO("CommonAutoUpdate", "m_UpdateClient_Downloading".PadRight(m_DownLoadProg), log.Replace(Environment.NewLine, ""), string.Empty);
            }
            catch (Exception ex)
            {
                log = string.Format(" m_UpdateClient_Downloading Exception   : {0}", ex.Message);
                CommonLogger.Logger.ERROR("CommonAutoUpdate", "m_UpdateClient_Downloading".PadRight(m_DownLoadProg), log, string.Empty);
            }
        }
        
        private void m_UpdateClient_ProgressChanged(object sender, DownLoadFileInfo fileInfo, int percentage)
        {
            string log = string.Empty;
            try
            {
                // Rewritten on each progress report with the package name and percentage, for
                // example ending in "----45%.". The same percentage goes to progressBarFile, so it
                // must stay within 0 to 100.
                log = string.Format("{0}{0} 【 {1} 】 升级包 {2} 正在下载----{3}%.", Environment.NewLine, GlobalConfiguration.Instance.ProductName, fileInfo.Name, percentage);

                if (this.InvokeRequired)
                {
                    InfoHandler info = new InfoHandler(InfoProcessMethod);
                    this.Invoke(info, new object[] { this.InfoTextBox, log });

                    // SingleFileHandler's signature selects the ProgressBar overload of
                    // InfoProcessMethod.
                    SingleFileHandler fileProg = new SingleFileHandler(InfoProcessMethod);
                    this.Invoke(fileProg, new object[] { this.progressBarFile, fileInfo, percentage });

                }
                else
                {
                    InfoProcessMethod(this.InfoTextBox, log);
                    InfoProcessMethod(this.progressBarFile, fileInfo, percentage);
                }

            }
            catch (Exception ex)
            {
                log = string.Format("m_UpdateClient_ProgressChanged Exception   : {0}", ex.Message);
                CommonLogger.Logger.ERROR("CommonAutoUpdate", "m_UpdateClient_ProgressChanged".PadRight(m_DownLoadProg), log, string.Empty);
            }
        }
        
        private void m_UpdateClient_SingleFileDownLoaded(object sender, DownLoadFileInfo fileInfo)
        {
            string log = string.Empty;
            try
            {
                // Moves the overall bar by packages done. mainProg is 40 - 10 = 30, and the value
                // is CurrentFileCount * 30 / DownLoadFiles.Count in integer arithmetic. With 3
                // packages, the first, second and third give 10, 20 and 30. With 7 packages, the
                // first gives 30 / 7 = 4. A zero package count would make the division throw,
                // which the catch only logs.
                int mainProg = m_DownLoadProg - m_FileListGetedProg;
                int iValue = (int)(m_UpdateClient.CurrentFileCount * mainProg) / (int)(m_UpdateClient.DownLoadFiles.Count);

                log = string.Format("{0}{0}下载 【 {1} 】 升级包文件 {2} 完成.", Environment.NewLine, GlobalConfiguration.Instance.ProductName, fileInfo.Name);

                if (this.InvokeRequired)
                {
                    InfoHandler info = new InfoHandler(InfoProcessMethod);
                    this.Invoke(info, new object[] { this.InfoTextBox, log });
                }
                else InfoProcessMethod(this.InfoTextBox, log);

                OnFullUpdateProgress(new UpdateProgEventArgs(iValue));

                CommonLogger.Logger.INFO("CommonAutoUpdate", "m_UpdateClient_SingleFileDownLoaded".PadRight(m_DownLoadProg), log.Replace(Environment.NewLine, ""), string.Empty);
            }
            catch (Exception ex)
            {
                log = string.Format("m_UpdateClient_SingleFileDownLoaded Exception   : {0}", ex.Message);
                CommonLogger.Logger.ERROR("CommonAutoUpdate", "m_UpdateClient_SingleFileDownLoaded".PadRight(m_DownLoadProg), log, string.Empty);
            }
        }
        
        private void m_UpdateClient_AllFileCompletedEvent(object sender, FileOperationEventArgs e)
        {
            string log = string.Empty;

            bool bSafe = false;
            int prog = m_TempFileDeletedProg;

            try
            {
                // On Success, the overall bar jumps to 40 and progressBarFile is reset to 0 before
                // the later stages. Exception and unknown results set bSafe and end the process in
                // finally, launching the installed product only when the update is not forced.
                switch (e.Result)
                {
                    case UpdateStepResult.Success:
                        log = string.Format("{0}{0}获取 【 {1} 】 的'升级包文件'成功，共计 {2} 个升级包.", Environment.NewLine, GlobalConfiguration.Instance.ProductName, m_UpdateClient.DownLoadFiles.Count);
                        prog = m_DownLoadProg;
                        OnFullUpdateProgress(new UpdateProgEventArgs(prog));

                        if (this.InvokeRequired)
                        {
                            SingleFileHandler fileProg = new SingleFileHandler(InfoProcessMethod);
                            // null is passed for the file because the ProgressBar overload never
                            // reads it.
                            this.Invoke(fileProg, new object[] { this.progressBarFile, null, 0 });
                        }
                        else
                        {
                            InfoProcessMethod(this.progressBarFile, null, 0);
                        }
                        break;
                    case UpdateStepResult.Exception:
                        log = string.Format("{0}{0}获取 【 {1} 】 的'升级包文件'期间出现异常.", Environment.NewLine, GlobalConfiguration.Instance.ProductName);
                        bSafe = true;
                        break;
                    default:
                        log = string.Format("{0}{0}获取 【 {1} 】 的'升级包文件'期间出现未知情况.", Environment.NewLine, GlobalConfiguration.Instance.ProductName);
                        bSafe = true;
                        break;
                }

                Console.WriteLine(log);

                if (this.InvokeRequired)
                {
                    InfoHandler info = new InfoHandler(InfoProcessMethod);
                    this.Invoke(info, new object[] { this.InfoTextBox, log });
                }
                else InfoProcessMethod(this.InfoTextBox, log);

                CommonLogger.Logger.INFO("CommonAutoUpdate", "m_UpdateClient_AllFileCompletedEvent".PadRight(m_DownLoadProg), log.Replace(Environment.NewLine, ""), string.Empty);
            }
            catch (Exception ex)
            {
                log = string.Format("m_UpdateClient_AllFileCompletedEvent Exception   : {0}", ex.Message);
                CommonLogger.Logger.ERROR("CommonAutoUpdate", "m_UpdateClient_AllFileCompletedEvent".PadRight(m_DownLoadProg), log, string.Empty);
            }
            finally
            {
                if (bSafe)
                {
                    if (!m_UpdateClient.ProductInfo.ForceUpdate)
                    {
                        log = string.Format("finally 处理 {0}, 准备启动产品 {1}", bSafe.ToString(), GlobalConfiguration.Instance.ProductEntryFullPath);
                        CommonLogger.Logger.INFO("CommonAutoUpdate", "m_UpdateClient_AllFileCompletedEvent".PadRight(m_DownLoadProg), log, string.Empty);

                        ProcessHelper.StartObject(GlobalConfiguration.Instance.ProductEntryFullPath, string.Empty);

                        log = string.Format("finally 处理 {0}, 启动产品 {1} 完毕.将退出 {2}", bSafe.ToString(), GlobalConfiguration.Instance.ProductEntryFullPath, GlobalConfiguration.Instance.MainWindowCaption);
                        CommonLogger.Logger.INFO("CommonAutoUpdate", "m_UpdateClient_FileListGetted finally".PadRight(m_DownLoadProg), log, string.Empty);
                    }
                    ProcessHelper.KillSelf();
                }
            }
        }
        
        private void m_UpdateClient_IntegrityChecking()
        {
            string log = string.Empty;
            try
            {
                // Start-of-check message for the integrity stage.
                log = string.Format("{0}{0}正在校验 【 {1} 】升级包的完整性......", Environment.NewLine, GlobalConfiguration.Instance.ProductName);

                if (this.InvokeRequired)
                {
                    InfoHandler info = new InfoHandler(InfoProcessMethod);
                    this.Invoke(info, new object[] { this.InfoTextBox, log });
                }
                else InfoProcessMethod(this.InfoTextBox, log);

                CommonLogger.Logger.INFO("CommonAutoUpdate", "m_UpdateClient_IntegrityChecking".PadRight(m_DownLoadProg), log.Replace(Environment.NewLine, ""), string.Empty);
            }
            catch (Exception ex)
            {
                log = string.Format(" m_UpdateClient_IntegrityChecking Exception   : {0}", ex.Message);
                CommonLogger.Logger.ERROR("CommonAutoUpdate", "m_UpdateClient_IntegrityChecking".PadRight(m_DownLoadProg), log, string.Empty);
            }
        }
        
        /// <summary>
        /// IntegrityFault, Exception and unknown results abort the update and may launch the
        /// installed product. Per-package IntegritySuccess moves the overall bar to 50. The overall
        /// Success result only logs.
        /// </summary>
        void m_UpdateClient_IntegrityChecked(object sender, FileOperationEventArgs e)
        {
            string log = string.Empty;

            bool bSafe = false;
            int prog = m_TempFileDeletedProg;

            try
            {
                // Each IntegritySuccess sets the bar to 50 rather than adding to it, so several
                // passing packages leave it at 50. The per-package messages take the name from
                // CurrentOperationFileInfo, so the client must have set it before raising them.
                switch (e.Result)
                {
                    case UpdateStepResult.Success:
                        log = string.Format("{0}{0}校验 【 {1} 】 的'升级包文件'成功,共计 {2} 个升级包.", Environment.NewLine, GlobalConfiguration.Instance.ProductName,
                            m_UpdateClient.DownLoadFiles.Count);
                        break;
                    case UpdateStepResult.IntegrityFault:
                        log = string.Format("{0}{0}校验 【 {1} 】的'升级包文件'失败;{0} 当前操作升级包: {2}", Environment.NewLine, GlobalConfiguration.Instance.ProductName, m_UpdateClient.CurrentOperationFileInfo.Name);
                        bSafe = true;

                        break;
                    case UpdateStepResult.IntegritySuccess:
                        log = string.Format("{0}{0}校验 【 {1} 】 的'升级包文件'成功;{0} 当前操作升级包: {2}", Environment.NewLine, GlobalConfiguration.Instance.ProductName, m_UpdateClient.CurrentOperationFileInfo.Name);
                        prog = m_IntegrityCheckedProg;
                        OnFullUpdateProgress(new UpdateProgEventArgs(prog));
                        break;
                    case UpdateStepResult.Exception:
                        log = string.Format("{0}{0}校验 【 {1} 】 的'升级包文件'期间出现异常.", Environment.NewLine, GlobalConfiguration.Instance.ProductName);
                        bSafe = true;
                        break;
                    default:
                        log = string.Format("{0}{0}校验 【 {1} 】 的'升级包文件'期间出现未知情况.", Environment.NewLine, GlobalConfiguration.Instance.ProductName);
                        bSafe = true;
                        break;
                }

                Console.WriteLine(log);

                if (this.InvokeRequired)
                {
                    InfoHandler info = new InfoHandler(InfoProcessMethod);
                    this.Invoke(info, new object[] { this.InfoTextBox, log });
                }
                else InfoProcessMethod(this.InfoTextBox, log);

                CommonLogger.Logger.INFO("CommonAutoUpdate", "m_UpdateClient_IntegrityChecked".PadRight(m_DownLoadProg), log.Replace(Environment.NewLine, ""), string.Empty);
            }
            catch (Exception ex)
            {
                log = string.Format("m_UpdateClient_IntegrityChecked Exception   : {0}", ex.Message);
                CommonLogger.Logger.ERROR("CommonAutoUpdate", "m_UpdateClient_IntegrityChecked".PadRight(m_DownLoadProg), log, string.Empty);
            }
            finally
            {
                // A failed check of a forced update launches nothing. In both cases this process
                // ends.
                if (bSafe)
                {
                    if (!m_UpdateClient.ProductInfo.ForceUpdate)
                    {
                        log = string.Format("finally 处理 {0}, 准备启动产品 {1}", bSafe.ToString(), GlobalConfiguration.Instance.ProductEntryFullPath);
                        CommonLogger.Logger.INFO("CommonAutoUpdate", "m_UpdateClient_IntegrityChecked".PadRight(m_DownLoadProg), log, string.Empty);

                        ProcessHelper.StartObject(GlobalConfiguration.Instance.ProductEntryFullPath, string.Empty);

                        log = string.Format("finally 处理 {0}, 启动产品 {1} 完毕.将退出 {2}", bSafe.ToString(), GlobalConfiguration.Instance.ProductEntryFullPath, GlobalConfiguration.Instance.MainWindowCaption);
                        CommonLogger.Logger.INFO("CommonAutoUpdate", "m_UpdateClient_IntegrityChecked".PadRight(m_DownLoadProg), log, string.Empty);
                    }

                    ProcessHelper.KillSelf();
                }

            }
        }
        
        private void m_UpdateClient_UnPacking()
        {
            string log = string.Empty;
            try
            {
                // Start-of-unpack message.
                log = string.Format("{0}{0}正在解压缩 【 {1} 】 的升级包....", Environment.NewLine, GlobalConfiguration.Instance.ProductName);

                if (this.InvokeRequired)
                {
                    InfoHandler info = new InfoHandler(InfoProcessMethod);
                    this.Invoke(info, new object[] { this.InfoTextBox, log });
                }
                else InfoProcessMethod(this.InfoTextBox, log);

                CommonLogger.Logger.INFO("CommonAutoUpdate", "m_UpdateClient_UnPacking".PadRight(m_DownLoadProg), log.Replace(Environment.NewLine, ""), string.Empty);
            }
            catch (Exception ex)
            {
                log = string.Format("m_UpdateClient_UnPacking Exception   : {0}", ex.Message);
                CommonLogger.Logger.ERROR("CommonAutoUpdate", "m_UpdateClient_UnPacking".PadRight(m_DownLoadProg), log, string.Empty);
            }
        }
        void m_UpdateClient_UnPacked(object sender, FileOperationEventArgs e)
        {
            string log = string.Empty;

            bool bSafe = false;
            int prog = m_TempFileDeletedProg;

            try
            {
                // Per-package messages (UnPackingSingleFile, UnPackSuccess, UnPackFault) name
                // CurrentOperationFileInfo. Only the overall Success moves the bar, to 60.
                // UnPackFault, Exception and unknown results set bSafe and end the process in
                // finally.
                switch (e.Result)
                {
                    case UpdateStepResult.Success:
                        log = string.Format("{0}{0}解压缩 【 {1} 】 的'升级包文件'成功,共计 {2} 个升级包.", Environment.NewLine, GlobalConfiguration.Instance.ProductName,
                            m_UpdateClient.DownLoadFiles.Count);

                        prog = m_UnpackedProg;
                        OnFullUpdateProgress(new UpdateProgEventArgs(prog));
                        break;
                    case UpdateStepResult.UnPackFault:
                        log = string.Format("{0}{0}解压缩 【 {1} 】 的'升级包文件'失败,当前操作升级包: {2}", Environment.NewLine, GlobalConfiguration.Instance.ProductName, m_UpdateClient.CurrentOperationFileInfo.Name);
                        bSafe = true;
                        break;
                    case UpdateStepResult.UnPackingSingleFile:
                        log = string.Format("{0}{0}解压缩 【 {1} 】 的'升级包文件'.....,当前操作升级包: {2}", Environment.NewLine, GlobalConfiguration.Instance.ProductName, m_UpdateClient.CurrentOperationFileInfo.Name);
                        break;
                    case UpdateStepResult.UnPackSuccess:
                        log = string.Format("{0}{0}解压缩 【 {1} 】 的'升级包文件'成功,当前操作升级包: {2}", Environment.NewLine, GlobalConfiguration.Instance.ProductName, m_UpdateClient.CurrentOperationFileInfo.Name);

                        int mainProg = m_FileListGetedProg;
                        prog = (int)(m_UpdateClient.CurrentFileCount * mainProg) / (int)(m_UpdateClient.DownLoadFiles.Count);
                        break;
                    case UpdateStepResult.Exception:
                        log = string.Format("{0}{0}解压缩 【 {1} 】 的'升级包文件'期间出现异常.", Environment.NewLine, GlobalConfiguration.Instance.ProductName);
                        bSafe = true;
                        break;
                    default:
                        log = string.Format("{0}{0}解压缩 【 {1} 】 的'升级包文件'期间出现未知情况.", Environment.NewLine, GlobalConfiguration.Instance.ProductName);
                        bSafe = true;
                        break;
                }

                Console.WriteLine(log);

                if (this.InvokeRequired)
                {
                    InfoHandler info = new InfoHandler(InfoProcessMethod);
                    this.Invoke(info, new object[] { this.InfoTextBox, log });
                }
                else InfoProcessMethod(this.InfoTextBox, log);

                CommonLogger.Logger.INFO("CommonAutoUpdate", "m_UpdateClient_UnPacked".PadRight(m_DownLoadProg), log.Replace(Environment.NewLine, ""), string.Empty);
            }
            catch (Exception ex)
            {
                log = string.Format("m_UpdateClient_UnPacked Exception   : {0}", ex.Message);
                CommonLogger.Logger.ERROR("CommonAutoUpdate", "m_UpdateClient_UnPacked".PadRight(m_DownLoadProg), log, string.Empty);
            }
            finally
            {
                if (bSafe)
                {
                    if (!m_UpdateClient.ProductInfo.ForceUpdate)
                    {
                        log = string.Format("finally 处理 {0}, 准备启动产品 {1}", bSafe.ToString(), GlobalConfiguration.Instance.ProductEntryFullPath);
                        CommonLogger.Logger.INFO("CommonAutoUpdate", "m_UpdateClient_UnPacked".PadRight(m_DownLoadProg), log, string.Empty);

                        ProcessHelper.StartObject(GlobalConfiguration.Instance.ProductEntryFullPath, string.Empty);

                        log = string.Format("finally 处理 {0}, 启动产品 {1} 完毕.将退出 {2}", bSafe.ToString(), GlobalConfiguration.Instance.ProductEntryFullPath, GlobalConfiguration.Instance.MainWindowCaption);
                        CommonLogger.Logger.INFO("CommonAutoUpdate", "m_UpdateClient_UnPacked".PadRight(m_DownLoadProg), log, string.Empty);
                    }
                    ProcessHelper.KillSelf();
                }
            }
        }
        
        private void m_UpdateClient_UpdateProcessing()
        {
            string log = string.Empty;
            try
            {
                // Start-of-update message. The backup and replacement stages report through
                // UpdateFileChanged and UpdateProcessed.
                log = string.Format("{0}{0}正在进行 【 {1} 】 的升级....", Environment.NewLine, GlobalConfiguration.Instance.ProductName);

                if (this.InvokeRequired)
                {
                    InfoHandler info = new InfoHandler(InfoProcessMethod);
                    this.Invoke(info, new object[] { this.InfoTextBox, log });
                }
                else InfoProcessMethod(this.InfoTextBox, log);

                CommonLogger.Logger.INFO("CommonAutoUpdate", "m_UpdateClient_UpdateProcessing".PadRight(m_DownLoadProg), log.Replace(Environment.NewLine, ""), string.Empty);
            }
            catch (Exception ex)
            {
                log = string.Format("m_UpdateClient_UpdateProcessing Exception   : {0}", ex.Message);
                CommonLogger.Logger.ERROR("CommonAutoUpdate", "m_UpdateClient_UpdateProcessing".PadRight(m_DownLoadProg), log, string.Empty);
            }
        }
        void m_UpdateClient_UpdateProcessed(object sender, FileOperationEventArgs e)
        {
            string log = string.Empty;

            bool bSafe = false;
            int prog = m_TempFileDeletedProg;

            try
            {

                // Carries each stage of ProcessUpdate. BackupSuccess sets the bar to 70,
                // UpdateSuccess to 80 and the final Success to 90. Updateing sets m_IsStartUpdate
                // and Success clears it. BackupFault, UpdateFault, Exception and unknown results
                // set bSafe.
                switch (e.Result)
                {
                    case UpdateStepResult.Success:
                        log = string.Format("{0}{0}升级 【 {1} 】 成功.", Environment.NewLine, GlobalConfiguration.Instance.ProductName, m_UpdateClient.DownLoadFiles.Count);

                        // Clearing the flag lets the Exit button launch the product again.
                        m_IsStartUpdate = false;
                        prog = m_UpdatedProg;
                        OnFullUpdateProgress(new UpdateProgEventArgs(prog));
                        break;
                    case UpdateStepResult.Backuping:
                        log = string.Format("{0}{0}升级 【 {1} 】 —— 开始备份原有文件......", Environment.NewLine, GlobalConfiguration.Instance.ProductName, m_UpdateClient.DownLoadFiles.Count);
                        break;
                    case UpdateStepResult.BackupSuccess:
                        log = string.Format("{0}{0}升级 【 {1} 】 —— 备份原有文件成功.", Environment.NewLine, GlobalConfiguration.Instance.ProductName, m_UpdateClient.DownLoadFiles.Count);
                        prog = m_BackupSuccessedProg;
                        OnFullUpdateProgress(new UpdateProgEventArgs(prog));
                        break;
                    case UpdateStepResult.BackupFault:
                        log = string.Format("{0}{0}升级 【 {1} 】 —— 备份原有文件失败.", Environment.NewLine, GlobalConfiguration.Instance.ProductName, m_UpdateClient.DownLoadFiles.Count);
                        bSafe = true;
                        break;
                    case UpdateStepResult.Updateing:
                        log = string.Format("{0}{0}升级 【 {1} 】 —— 开始升级......", Environment.NewLine, GlobalConfiguration.Instance.ProductName, m_UpdateClient.DownLoadFiles.Count);

                        // From here until Success, a failure will not relaunch the installed
                        // product.
                        m_IsStartUpdate = true;
                        break;
                    case UpdateStepResult.UpdateSuccess:
                        log = string.Format("{0}{0}升级 【 {1} 】 —— 升级文件成功.", Environment.NewLine, GlobalConfiguration.Instance.ProductName, m_UpdateClient.DownLoadFiles.Count);
                        prog = m_UpdateSuccessedProg;
                        OnFullUpdateProgress(new UpdateProgEventArgs(prog));
                        break;
                    case UpdateStepResult.UpdateFault:
                        log = string.Format("{0}{0}升级 【 {1} 】 —— 升级文件失败.", Environment.NewLine, GlobalConfiguration.Instance.ProductName, m_UpdateClient.DownLoadFiles.Count);
                        bSafe = true;
                        break;
                    case UpdateStepResult.Exception:
                        // e.Exception must be set for an Exception result, because its message is
                        // read.
                        log = string.Format("{0}{0}升级 【 {1} 】 期间出现异常 :{2}.", Environment.NewLine, GlobalConfiguration.Instance.ProductName, e.Exception.Message);
                        bSafe = true;
                        break;
                    default:
                        log = string.Format("{0}{0} 升级 【 {1} 】期间出现未知情况.", Environment.NewLine, GlobalConfiguration.Instance.ProductName);
                        bSafe = true;
                        break;
                }

                Console.WriteLine(log);

                if (this.InvokeRequired)
                {
                    InfoHandler info = new InfoHandler(InfoProcessMethod);
                    this.Invoke(info, new object[] { this.InfoTextBox, log });
                }
                else InfoProcessMethod(this.InfoTextBox, log);

                CommonLogger.Logger.INFO("CommonAutoUpdate", "m_UpdateClient_UpdateProcessed".PadRight(m_DownLoadProg), log.Replace(Environment.NewLine, ""), string.Empty);
            }
            catch (Exception ex)
            {
                log = string.Format("m_UpdateClient_UpdateProcessed Exception   : {0}", ex.Message);
                CommonLogger.Logger.ERROR("CommonAutoUpdate", "m_UpdateClient_UpdateProcessed".PadRight(m_DownLoadProg), log, string.Empty);
            }
            finally
            {
                // A failure ends in one of three ways. For a forced update, the process exits
                // without launching. If the update is not forced but replacement has begun, it
                // also exits without launching. If the update is not forced and still at backup,
                // it launches the installed product and exits. For example, BackupFault before any
                // Updateing result launches the product, while UpdateFault after Updateing does
                // not.
                if (bSafe)
                {
                    if (!m_UpdateClient.ProductInfo.ForceUpdate)
                    {
                        if (m_IsStartUpdate)
                        {
                            log = string.Format("finally 处理 {0}, 判断当前升级为升级过程失败,将不启动产品{1}", bSafe.ToString(), GlobalConfiguration.Instance.ProductEntryFullPath);
                            CommonLogger.Logger.INFO("CommonAutoUpdate", "m_UpdateClient_UpdateProcessed".PadRight(m_DownLoadProg), log, string.Empty);
                        }
                        else
                        {
                            log = string.Format("finally 处理 {0}, 准备启动产品 {1}", bSafe.ToString(), GlobalConfiguration.Instance.ProductEntryFullPath);
                            CommonLogger.Logger.INFO("CommonAutoUpdate", "m_UpdateClient_UpdateProcessed".PadRight(m_DownLoadProg), log, string.Empty);

                            ProcessHelper.StartObject(GlobalConfiguration.Instance.ProductEntryFullPath, string.Empty);

                            log = string.Format("finally 处理 {0}, 启动产品 {1} 完毕.将退出 {2}", bSafe.ToString(), GlobalConfiguration.Instance.ProductEntryFullPath, GlobalConfiguration.Instance.MainWindowCaption);
                            CommonLogger.Logger.INFO("CommonAutoUpdate", "m_UpdateClient_UpdateProcessed".PadRight(m_DownLoadProg), log, string.Empty);
                        }
                    }
                    ProcessHelper.KillSelf();
                }

            }
        }
        
        private void m_UpdateClient_TempFilesDeleting()
        {
            string log = string.Empty;
            try
            {
                // Start-of-cleanup message.
                log = string.Format("{0}{0}正在删除产品 {1} 的临时文件....", Environment.NewLine, GlobalConfiguration.Instance.ProductName);

                if (this.InvokeRequired)
                {
                    InfoHandler info = new InfoHandler(InfoProcessMethod);
                    this.Invoke(info, new object[] { this.InfoTextBox, log });
                }
                else InfoProcessMethod(this.InfoTextBox, log);

                CommonLogger.Logger.INFO("CommonAutoUpdate", "m_UpdateClient_TempFilesDeleting".PadRight(m_DownLoadProg), log.Replace(Environment.NewLine, ""), string.Empty);
            }
            catch (Exception ex)
            {
                log = string.Format("m_UpdateClient_TempFilesDeleting Exception   : {0}", ex.Message);
                CommonLogger.Logger.ERROR("CommonAutoUpdate", "m_UpdateClient_TempFilesDeleting".PadRight(m_DownLoadProg), log, string.Empty);
            }
        }
        void m_UpdateClient_TempFilesDeleted(object sender, FileOperationEventArgs e)
        {
            string log = string.Empty;
            bool bSafe = false;

            int prog = m_TempFileDeletedProg;
            try
            {
                // Final step. Every listed result, including Success, sets bSafe, so this handler
                // ends the process in its finally unless an exception arose before bSafe was set.
                // The program to launch is chosen from ProductInfo.ProductEntry.
                switch (e.Result)
                {
                    case UpdateStepResult.Success:
                        log = string.Format("{0}{0}删除 【 {1} 】 的全部临时文件成功.", Environment.NewLine, GlobalConfiguration.Instance.ProductName, m_UpdateClient.DownLoadFiles.Count);
                        bSafe = true;
                        break;

                    case UpdateStepResult.Exception:
                        log = string.Format("{0}{0}删除 【 {1} 】 的全部临时文件期间出现异常.", Environment.NewLine, GlobalConfiguration.Instance.ProductName);
                        bSafe = true;
                        break;
                    default:
                        log = string.Format("{0}{0}删除 【 {1} 】 的全部临时文件期间出现未知情况.", Environment.NewLine, GlobalConfiguration.Instance.ProductName);
                        bSafe = true;
                        break;
                }

                Console.WriteLine(log);

                // prog is never changed in this handler, so the bar is set to 100 for any result.
                OnFullUpdateProgress(new UpdateProgEventArgs(prog));

                if (this.InvokeRequired)
                {
                    InfoHandler info = new InfoHandler(InfoProcessMethod);
                    this.Invoke(info, new object[] { this.InfoTextBox, log });
                }
                else InfoProcessMethod(this.InfoTextBox, log);

                CommonLogger.Logger.INFO("CommonAutoUpdate", "m_UpdateClient_TempFilesDeleted".PadRight(m_DownLoadProg), log.Replace(Environment.NewLine, ""), string.Empty);
            }
            catch (Exception ex)
            {
                log = string.Format("m_UpdateClient_TempFilesDeleted Exception   : {0}", ex.Message);
                CommonLogger.Logger.ERROR("CommonAutoUpdate", "m_UpdateClient_TempFilesDeleted".PadRight(m_DownLoadProg).PadRight(m_DownLoadProg), log, string.Empty);
            }
            finally
            {
                if (bSafe)
                {
                    if (!m_UpdateClient.ProductInfo.ForceUpdate)
                    {
                        log = string.Format("finally 处理 {0}, 准备启动产品 {1}", bSafe.ToString(), GlobalConfiguration.Instance.ProductEntryFullPath);
                        CommonLogger.Logger.INFO("CommonAutoUpdate", "m_UpdateClient_TempFilesDeleted".PadRight(m_DownLoadProg), log, string.Empty);

                        // Launch choice for a non-forced update, tried in order. An entry
                        // contained in SETUP.EXE runs from StartupPath\UnpackPath\Version\Entry.
                        // One contained in DBPATCH.EXE runs from the configured ProductBasePath
                        // joined with the entry. One contained in UPDATEPATCH.EXE runs from the
                        // unpack folder, like SETUP. Anything else launches the configured product
                        // entry. Each test also requires ProductBasePath, ProductEntry and Version
                        // from ProductInfo to be non-empty. For example, start path A, unpack path
                        // U, version 2.1 and entry setup.exe give A\U\2.1\setup.exe.
                        if (
                            (!string.IsNullOrEmpty(m_UpdateClient.ProductInfo.ProductBasePath)) &&
                            (!string.IsNullOrEmpty(m_UpdateClient.ProductInfo.ProductEntry)) &&
                            (!string.IsNullOrEmpty(m_UpdateClient.ProductInfo.Version)) &&
                            (m_SETUP.IndexOf(m_UpdateClient.ProductInfo.ProductEntry, StringComparison.OrdinalIgnoreCase) >= 0)
                            )
                        {
                            // Runs the entry from the unpacked version folder rather than from the
                            // installed location.
                            ProcessHelper.StartObject(Application.StartupPath + Path.DirectorySeparatorChar + GlobalConfiguration.Instance.UnpackPath + Path.DirectorySeparatorChar + m_UpdateClient.ProductInfo.Version + Path.DirectorySeparatorChar + m_UpdateClient.ProductInfo.ProductEntry, string.Empty);
                        }
                        else if (
                            (!string.IsNullOrEmpty(m_UpdateClient.ProductInfo.ProductBasePath)) &&
                            (!string.IsNullOrEmpty(m_UpdateClient.ProductInfo.ProductEntry)) &&
                            (!string.IsNullOrEmpty(m_UpdateClient.ProductInfo.Version)) &&
                            (m_DBPATCH.IndexOf(m_UpdateClient.ProductInfo.ProductEntry, StringComparison.OrdinalIgnoreCase) >= 0)
                            )
                        {
                            // The path is built from GlobalConfiguration's ProductBasePath. The
                            // ProductInfo value is only tested for being non-empty.
                            ProcessHelper.StartObject(GlobalConfiguration.Instance.ProductBasePath + Path.DirectorySeparatorChar + m_UpdateClient.ProductInfo.ProductEntry, string.Empty);
                        }
                        else if (
                            (!string.IsNullOrEmpty(m_UpdateClient.ProductInfo.ProductBasePath)) &&
                            (!string.IsNullOrEmpty(m_UpdateClient.ProductInfo.ProductEntry)) &&
                            (!string.IsNullOrEmpty(m_UpdateClient.ProductInfo.Version)) &&
                            (m_UPDATEPATCH.IndexOf(m_UpdateClient.ProductInfo.ProductEntry, StringComparison.OrdinalIgnoreCase) >= 0)
                            )
                        {
                            ProcessHelper.StartObject(Application.StartupPath + Path.DirectorySeparatorChar + GlobalConfiguration.Instance.UnpackPath + Path.DirectorySeparatorChar + m_UpdateClient.ProductInfo.Version + Path.DirectorySeparatorChar + m_UpdateClient.ProductInfo.ProductEntry, string.Empty);
                        }
                        else
                        {
                            // No listed entry matched, so the installed product is started as
                            // configured.
                            ProcessHelper.StartObject(GlobalConfiguration.Instance.ProductEntryFullPath, string.Empty);
                        }

                        log = string.Format("finally 处理 {0}, 启动产品 {1} 完毕.将退出 {2}", bSafe.ToString(), GlobalConfiguration.Instance.ProductEntryFullPath, GlobalConfiguration.Instance.MainWindowCaption);
                        CommonLogger.Logger.INFO("CommonAutoUpdate", "m_UpdateClient_TempFilesDeleted".PadRight(m_DownLoadProg), log, string.Empty);
                    }
                    else
                    {
                        log = string.Format("finally 处理 {0}, 执行启动逻辑", bSafe.ToString(), GlobalConfiguration.Instance.ProductEntryFullPath);
                        CommonLogger.Logger.INFO("CommonAutoUpdate", "m_UpdateClient_TempFilesDeleted".PadRight(m_DownLoadProg), log, string.Empty);

                        // Forced update: the same three entry checks run. With no match, the
                        // installed product is not started; instead, the form is hidden and a
                        // message asks the user to restart the product.
                        if (
                            (!string.IsNullOrEmpty(m_UpdateClient.ProductInfo.ProductBasePath)) &&
                            (!string.IsNullOrEmpty(m_UpdateClient.ProductInfo.ProductEntry)) &&
                            (!string.IsNullOrEmpty(m_UpdateClient.ProductInfo.Version)) &&
                            (m_SETUP.IndexOf(m_UpdateClient.ProductInfo.ProductEntry, StringComparison.OrdinalIgnoreCase) >= 0)
                            )
                        {
                            ProcessHelper.StartObject(Application.StartupPath + Path.DirectorySeparatorChar + GlobalConfiguration.Instance.UnpackPath + Path.DirectorySeparatorChar + m_UpdateClient.ProductInfo.Version + Path.DirectorySeparatorChar + m_UpdateClient.ProductInfo.ProductEntry, string.Empty);
                        }
                        else if (
                            (!string.IsNullOrEmpty(m_UpdateClient.ProductInfo.ProductBasePath)) &&
                            (!string.IsNullOrEmpty(m_UpdateClient.ProductInfo.ProductEntry)) &&
                            (!string.IsNullOrEmpty(m_UpdateClient.ProductInfo.Version)) &&
                            (m_DBPATCH.IndexOf(m_UpdateClient.ProductInfo.ProductEntry, StringComparison.OrdinalIgnoreCase) >= 0)
                            )
                        {
                            ProcessHelper.StartObject(GlobalConfiguration.Instance.ProductBasePath + Path.DirectorySeparatorChar + m_UpdateClient.ProductInfo.ProductEntry, string.Empty);
                        }
                        else if (
                            (!string.IsNullOrEmpty(m_UpdateClient.ProductInfo.ProductBasePath)) &&
                            (!string.IsNullOrEmpty(m_UpdateClient.ProductInfo.ProductEntry)) &&
                            (!string.IsNullOrEmpty(m_UpdateClient.ProductInfo.Version)) &&
                            (m_UPDATEPATCH.IndexOf(m_UpdateClient.ProductInfo.ProductEntry, StringComparison.OrdinalIgnoreCase) >= 0)
                            )
                        {
                            ProcessHelper.StartObject(Application.StartupPath + Path.DirectorySeparatorChar + GlobalConfiguration.Instance.UnpackPath + Path.DirectorySeparatorChar + m_UpdateClient.ProductInfo.Version + Path.DirectorySeparatorChar + m_UpdateClient.ProductInfo.ProductEntry, string.Empty);
                        }
                        else
                        {
                            // Hiding the form before the modal message box leaves only the box on
                            // screen. ControlProcesMethod is called through Invoke because this
                            // handler may run on the worker thread.
                            if (this.InvokeRequired)
                            {
                                SafeRunHandler logProg = new SafeRunHandler(ControlProcesMethod);
                                this.Invoke(logProg, new object[] { this, false });
                            }
                            else ControlProcesMethod(this, false);
                            // Modal, so KillSelf runs only after the user dismisses this box.
                            MessageBox.Show("升级操作成功完成,请重新启动产品【 " + GlobalConfiguration.Instance.ProductName + " 】.", "HelpdeskLiveUpdate", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }

                        log = string.Format("finally 处理 {0}, 执行启动逻辑 完毕.将退出 {2}", bSafe.ToString(), GlobalConfiguration.Instance.ProductEntryFullPath, GlobalConfiguration.Instance.MainWindowCaption);
                        CommonLogger.Logger.INFO("CommonAutoUpdate", "m_UpdateClient_TempFilesDeleted".PadRight(m_DownLoadProg), log, string.Empty);
                    }
                    // Every bSafe path ends here, after any launch, by killing this process.
                    ProcessHelper.KillSelf();
                }
            }
        }

        //事件通知
        private void updateClient_UpdateLog(object sender, UpdateMsgEventArgs e)
        {
            // Writes a client log message to the console with a "Log: " prefix.
            Console.WriteLine("Log: " + e.LogMsg);

        }
        private void updateClient_UpdateError(object sender, UpdateMsgEventArgs e)
        {
            // Writes a client error message to the console with an "Error: " prefix.
            Console.WriteLine("Error: " + e.LogMsg);
        }

        #endregion

        #region 委派方法

        /// <summary>
        /// Signatures for Control.Invoke. Each one matches a UI method, and the object[] passed
        /// with it must match that method's parameters in number and type, or Invoke throws.
        /// InfoHandler and SingleFileHandler both bind to InfoProcessMethod, and the signature
        /// chooses the overload.
        /// </summary>
        private delegate void SafeRunHandler(Control control, bool visible);
        private delegate void InfoHandler(TextBox ctlTextBox, string strContent);
        private delegate void SingleFileHandler(ProgressBar ctlPgb, DownLoadFileInfo fileInfo, int percentage);
        private delegate void UpdateFileHandler(ProgressBar ctlPgb, FileInfo fileInfo, int percentage);
        private delegate void StateHandler(Button buttonCtl, bool bState);
        private delegate void LogProgressHandler(int value);
        #endregion



        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Designer components are disposed only on explicit disposal. The base form then
            // releases everything else.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// Designer layout: creates the two bars, the status box, the picture and both buttons
        /// inside TitlePanelContent, and wires Load and the button clicks. AcceptButton makes Enter
        /// press Upgrade, and CancelButton makes Esc press Exit, whose DialogResult is Cancel. The
        /// caption set here is replaced in the constructor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.progressBarFile = new System.Windows.Forms.ProgressBar();
            this.progressBarFull = new System.Windows.Forms.ProgressBar();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.InfoTextBox = new System.Windows.Forms.TextBox();
            this.UpdateButton = new RalreRio.ButtonEx();
            this.ExitButton = new RalreRio.ButtonEx();
            ((System.ComponentModel.ISupportInitialize)(this.CloseControlButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.AppICO)).BeginInit();
            this.TitlePanelContent.SuspendLayout();
            this.titlePanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.SuspendLayout();
            // 
            // CloseControlButton
            // 
            this.CloseControlButton.Location = new System.Drawing.Point(501, 3);
            this.CloseControlButton.Click += new System.EventHandler(this.CloseControlButton_Click);
            // 
            // lblCaption
            // 
            this.lblCaption.Location = new System.Drawing.Point(30, 6);
            this.lblCaption.Size = new System.Drawing.Size(463, 14);
            this.lblCaption.Text = "旺铺助手 AutoUpdate";
            // 
            // AppICO
            // 
            this.AppICO.BackColor = System.Drawing.Color.Transparent;
            this.AppICO.Image = global::CommonAutoUpdate.Properties.Resources.无线商机;
            this.AppICO.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.AppICO.Visible = false;
            // 
            // TitlePanelContent
            // 
            this.TitlePanelContent.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.TitlePanelContent.ColorBottomBegin = System.Drawing.Color.FromArgb(((int)(((byte)(118)))), ((int)(((byte)(226)))), ((int)(((byte)(243)))));
            this.TitlePanelContent.ColorTopBegin = System.Drawing.Color.FromArgb(((int)(((byte)(118)))), ((int)(((byte)(226)))), ((int)(((byte)(243)))));
            this.TitlePanelContent.ColorTopBorder = System.Drawing.Color.FromArgb(((int)(((byte)(118)))), ((int)(((byte)(226)))), ((int)(((byte)(243)))));
            this.TitlePanelContent.ColorTopEnd = System.Drawing.Color.FromArgb(((int)(((byte)(118)))), ((int)(((byte)(226)))), ((int)(((byte)(243)))));
            this.TitlePanelContent.Controls.Add(this.ExitButton);
            this.TitlePanelContent.Controls.Add(this.UpdateButton);
            this.TitlePanelContent.Controls.Add(this.InfoTextBox);
            this.TitlePanelContent.Controls.Add(this.pictureBox2);
            this.TitlePanelContent.Controls.Add(this.progressBarFile);
            this.TitlePanelContent.Controls.Add(this.progressBarFull);
            this.TitlePanelContent.Location = new System.Drawing.Point(1, 29);
            this.TitlePanelContent.PaintRatio = 0.92F;
            this.TitlePanelContent.Size = new System.Drawing.Size(526, 162);
            // 
            // titlePanel
            // 
            this.titlePanel.ColorTopBegin = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(239)))), ((int)(((byte)(252)))));
            this.titlePanel.ColorTopBorder = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(239)))), ((int)(((byte)(252)))));
            this.titlePanel.ColorTopEnd = System.Drawing.Color.FromArgb(((int)(((byte)(118)))), ((int)(((byte)(226)))), ((int)(((byte)(243)))));
            this.titlePanel.PaintRatio = 1F;
            this.titlePanel.Size = new System.Drawing.Size(526, 27);
            // 
            // progressBarFile
            // 
            this.progressBarFile.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.progressBarFile.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(238)))), ((int)(((byte)(248)))));
            this.progressBarFile.ForeColor = System.Drawing.Color.Gold;
            this.progressBarFile.Location = new System.Drawing.Point(6, 81);
            this.progressBarFile.Name = "progressBarFile";
            this.progressBarFile.Size = new System.Drawing.Size(509, 18);
            this.progressBarFile.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.progressBarFile.TabIndex = 4;
            // 
            // progressBarFull
            // 
            this.progressBarFull.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.progressBarFull.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(238)))), ((int)(((byte)(248)))));
            this.progressBarFull.Location = new System.Drawing.Point(6, 102);
            this.progressBarFull.Name = "progressBarFull";
            this.progressBarFull.Size = new System.Drawing.Size(509, 18);
            this.progressBarFull.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.progressBarFull.TabIndex = 5;
            // 
            // pictureBox2
            // 
            this.pictureBox2.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox2.Image")));
            this.pictureBox2.Location = new System.Drawing.Point(6, 16);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(48, 48);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox2.TabIndex = 9;
            this.pictureBox2.TabStop = false;
            // 
            // InfoTextBox
            // 
            this.InfoTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.InfoTextBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(118)))), ((int)(((byte)(226)))), ((int)(((byte)(243)))));
            this.InfoTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.InfoTextBox.Enabled = false;
            this.InfoTextBox.ForeColor = System.Drawing.SystemColors.WindowText;
            this.InfoTextBox.Location = new System.Drawing.Point(84, 8);
            this.InfoTextBox.Multiline = true;
            this.InfoTextBox.Name = "InfoTextBox";
            this.InfoTextBox.Size = new System.Drawing.Size(431, 66);
            this.InfoTextBox.TabIndex = 14;
            // 
            // UpdateButton
            // 
            this.UpdateButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.UpdateButton.BackColor = System.Drawing.Color.Transparent;
            this.UpdateButton.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(118)))), ((int)(((byte)(226)))), ((int)(((byte)(243)))));
            this.UpdateButton.IsFocusEffect = false;
            this.UpdateButton.Location = new System.Drawing.Point(310, 123);
            this.UpdateButton.Name = "UpdateButton";
            this.UpdateButton.Radius = 10;
            this.UpdateButton.Size = new System.Drawing.Size(99, 25);
            this.UpdateButton.TabIndex = 15;
            this.UpdateButton.Text = "升级";
            this.UpdateButton.UseVisualStyleBackColor = false;
            this.UpdateButton.Click += new System.EventHandler(this.UpdateButton_Click);
            // 
            // ExitButton
            // 
            this.ExitButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ExitButton.BackColor = System.Drawing.Color.Transparent;
            this.ExitButton.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(118)))), ((int)(((byte)(226)))), ((int)(((byte)(243)))));
            this.ExitButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.ExitButton.IsFocusEffect = false;
            this.ExitButton.Location = new System.Drawing.Point(416, 123);
            this.ExitButton.Name = "ExitButton";
            this.ExitButton.Radius = 10;
            this.ExitButton.Size = new System.Drawing.Size(99, 25);
            this.ExitButton.TabIndex = 16;
            this.ExitButton.Text = "放弃升级";
            this.ExitButton.UseVisualStyleBackColor = false;
            this.ExitButton.Click += new System.EventHandler(this.ExitButton_Click);
            // 
            // MainForm
            // 
            this.AcceptButton = this.UpdateButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.CancelButton = this.ExitButton;
            this.ClientSize = new System.Drawing.Size(528, 192);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "MainForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.MainForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.CloseControlButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.AppICO)).EndInit();
            this.TitlePanelContent.ResumeLayout(false);
            this.TitlePanelContent.PerformLayout();
            this.titlePanel.ResumeLayout(false);
            this.titlePanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion



    }
}
