/*
 * Main shell window: the constructor builds one navigation panel per left-bar button and
 * subscribes to panel selection, SMS status and admin-number events. The Load handler then
 * initialises logging, the local database and background services, and trims the left bar and
 * toolbar for the regional variant or the standard layout. Panel selections open their views as
 * child forms docked inside RelatePanel, reusing a view that is already in the panel. Reminder
 * events from other threads are marshalled onto the UI thread, and each popup shows a single
 * reusable window whose close event resets a shared flag. The wizard, password and SMS-quota
 * prompts are put off to a one-shot timer tick so that they appear after loading finishes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Resources;
using System.Text;
using System.Windows.Forms;
using ElraTra.Common;
using ElraTra.Common.UI;
using MT.WindowsUI.NavigationPane;
using ElraTra.NSuite.Common.Global;
using  ElraTra.NSuite.ImportAndExport;
using NSuite.Login;
using NSuite.Service;
using SMSApplication;
using NSuite.User;

#region using PushClient
using ElraTra.PushClient;
using SmsManager = SMSApplication.SmsManager;
#endregion
namespace NSuite
{
    public partial class NSuiteFormEx : ViewForThreeStateBase
    {
        /// <summary>
        /// Returns whatever is stored in the static m_Instance field; nothing in this class assigns
        /// it, so callers get null until it is set elsewhere.
        /// </summary>
        public static NSuiteFormEx GetInstance()
        {
            return m_Instance;
        }
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// These three flags are true while no popup of that kind is waiting to be seen. The
        /// reminder handlers set them to false when they show the popup, and the popup's FormClosed
        /// handler sets them back to true.
        /// </summary>
        private bool m_IsClickedForBirthday = true;
        private bool m_IsClickedForSMSTemplate = true;
        private bool m_IsClickedForSystemNofigy = true;

        public NSuiteFormEx()
        {
            InitializeComponent();

            try
            {
                // Work that needs services, the database or the logged-in user's data is left to
                // NSuiteFormEx_Load, so the constructor only wires up controls and event handlers.
                this.Load += new EventHandler(NSuiteFormEx_Load);
                this.Renderer = new ProfessionalRender(new ColorTableForNSuite());
                #region 短信事件相关
                // These are subscriptions to process-wide singletons: SMS send progress updates
                // the status link label, and a successful admin-number update refreshes the user
                // info label.
                Sms.SendSms.SendSmsController.Instance.SmsSendStatusEvent += new Sms.SendSms.SendSmsController.SmsSendStatusHandler(Instance_SmsSendStatusEvent);
                VertifyNoBySmsManager.Instance.UpdateAdminNoSuccessed += new VertifyNoBySmsManager.UpdateAdminNoSuccessEventHandler(Instance_UpdateAdminNoSuccessed);
                #endregion
                this.DoubleBuffered = true;
                #region 联系人
                // Each key maps to itself and must equal the button's Name, because the Load
                // handler looks up NBButtonDic[button.Name] to choose the selected button. Add
                // throws on a duplicate key, so each name may appear only once.
                NBButtonDic.Add("NBButtonHomePage", "NBButtonHomePage");
                NBButtonDic.Add("NBButtonLinkman", "NBButtonLinkman");
                NBButtonDic.Add("NBButtonHistory", "NBButtonHistory");
                NBButtonDic.Add("NBButtonNotepad", "NBButtonNotepad");
                NBButtonDic.Add("NBButtonTaskManager", "NBButtonTaskManager");
                NBButtonDic.Add("NBButtonSmsManage", "NBButtonSmsManage");
                NBButtonDic.Add("NBButtonConsume", "NBButtonConsume");
                NBButtonDic.Add("NBButtonReport", "NBButtonReport");
                NBButtonDic.Add("NBButtonHangUpSMS", "NBButtonHangUpSMS");
                // From here on, each navigation panel is created, its selection event is hooked to
                // a handler that shows a view in RelatePanel, and it is attached to its left-bar
                // button through RelatedControl.
                NavigateBarLeft.OnNavigateBarButtonSelected += new NavigateBar.OnNavigateBarButtonEventHandler(navigateBar1_OnNavigateBarButtonSelected);
                m_HomePageNavigationItem = new NavigationHomePage(this);
                m_HomePageNavigationItem.HomePageItemSelectedChanged += new NavigationHomePage.HomePageItemSelectedChangedEventHandler(m_HomePage_HomePageItemSelectedChanged);
                NBButtonHomePage.RelatedControl = m_HomePageNavigationItem;
                NBButtonHomePage.IsShowCollapseScreenCaption = true;

                // The contact panel is a shared singleton, unlike the other panels, which are
                // created per form and given this form as their owner.
                m_ContactNavigationItem = NavigationConatact.Instance;
                m_ContactNavigationItem.GroupClicked += new NavigationConatact.GroupClickedEventHandler(m_ContactTreeView_GroupClicked);
                m_ContactNavigationItem.ContactClicked += new NavigationConatact.ContactClickedEventHandler(m_ContactTreeView_ContactClicked);

                m_ContactNavigationItem.Visible = true;
                NBButtonLinkman.RelatedControl = m_ContactNavigationItem;
                NBButtonLinkman.IsShowCollapseScreenCaption = true;

                m_BoundHistoryNavigationItem = new NavigationBoundHistory(this);
                m_BoundHistoryNavigationItem.HistoryChanged += new NavigationBoundHistory.HistoryChangedEventHandler(CSE_HistoryChanged);
                NBButtonHistory.RelatedControl = m_BoundHistoryNavigationItem;
                NBButtonHistory.IsShowCollapseScreenCaption = true;
                m_NotepadNavigationItem = new NavigationNoteItem(this);
                m_NotepadNavigationItem.NotepadItemSelectedChanged += new NavigationNoteItem.NotepadItemSelectedChangedEventHandler(m_NotepadSimpleExample_NotepadItemSelectedChanged);
                NBButtonNotepad.RelatedControl = m_NotepadNavigationItem;
                NBButtonNotepad.IsShowCollapseScreenCaption = true;
                m_TaskManagerNavigationItem = new NavigationTaskManager(this);
                m_TaskManagerNavigationItem.TaskItemSelectedChanged += new NavigationTaskManager.TaskItemSelectedChangedEventHandler(m_taskManager_TaskItemSelectedChanged);
                NBButtonTaskManager.RelatedControl = m_TaskManagerNavigationItem;
                NBButtonTaskManager.IsShowCollapseScreenCaption = true;
                m_SmsNavigationItem = new SMSApplication.Navigation.SmsNavigation(this);
                m_SmsNavigationItem.NavigationItemSelectedChanged += new SMSApplication.Navigation.SmsNavigation.NavigationItemSelectedChangedEventHandler(m_SmsInbox_NavigationItemSelectedChanged);
                NBButtonSmsManage.RelatedControl = m_SmsNavigationItem;
                NBButtonSmsManage.IsShowCollapseScreenCaption = true;
                m_ConsumeRecordNavigationItem = new Navigation.NavigationConsumeRecord(this);
                m_ConsumeRecordNavigationItem.SelectedChanged += new Navigation.NavigationConsumeRecord.ConsumeChangedEventHandler(m_ConsumeRecordNavigationItem_SelectedChanged);
                NBButtonConsume.RelatedControl = m_ConsumeRecordNavigationItem;
                NBButtonConsume.IsShowCollapseScreenCaption = true;
                m_NavigationForReport = new NavigationForReports(this);
                m_NavigationForReport.SelectChanged += new NavigationForReports.ReportChangedEventHandler(m_NavigationForReport_SelectChanged);
                NBButtonReport.RelatedControl = m_NavigationForReport;
                NBButtonReport.IsShowCollapseScreenCaption = true;
                //挂机短信
                m_NavigationHangUpSMS = new NavigationHangUpSMS(this);
                m_NavigationHangUpSMS.HangUpSMSChanged += new NavigationHangUpSMS.HangupSMSChangedEventHandler(m_NavigationHangUpSMS_HangUpSMSChanged);
                NBButtonHangUpSMS.RelatedControl = m_NavigationHangUpSMS;
                NBButtonHangUpSMS.IsShowCollapseScreenCaption = true;

                // popUpSwitcher is only initialised in the Load handler, and only for non-admin
                // users.
                popUpSwitcher = new NSuite.Service.PopUpSwitcher();
                #endregion
                // The notify-icon text has its own empty catch, so a failure here does not skip
                // the AdminNoGetSuccess subscription that follows.
                try
                {
                    systemNotifyIcon.Text = "旺铺助手";
                }
                catch
                {
                }
                // When the admin number has been fetched, SetLabelInfoForUser runs again so the
                // bottom label picks up the new value.
                BindMobileNoManager.Instance.AdminNoGetSuccess += new BindMobileNoManager.AdminNoGetSuccessEventHandler(Instance_AdminNoGetSuccess);
            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// Opens the hang-up SMS view inside RelatePanel. If an instance is already among
        /// RelatePanel's controls it is brought to the front; otherwise a new one is created,
        /// embedded and docked.
        /// </summary>
        private void m_NavigationHangUpSMS_HangUpSMSChanged(object sender, string param)
        {
            try
            {
                // Contains returns false when the field is still null, so the first selection
                // always goes to the creation branch.
                if (RelatePanel.Controls.Contains(m_ViewForHangUpSMS))
                {
                    m_ViewForHangUpSMS.Visible = true;
                    m_ViewForHangUpSMS.BringToFront();
                }
                else
                {
                    m_ViewForHangUpSMS = new ViewForHangUpSMS();
                    // TopLevel must be set to false before Parent is assigned, because Windows
                    // Forms does not allow a top-level form to be added to another control.
                    m_ViewForHangUpSMS.TopLevel = false;
                    m_ViewForHangUpSMS.Parent = RelatePanel;
                    m_ViewForHangUpSMS.Dock = DockStyle.Fill;
                    m_ViewForHangUpSMS.Visible = true;
                    m_ViewForHangUpSMS.Show();
                    m_ViewForHangUpSMS.BringToFront();
                }
                m_ViewForHangUpSMS.Refresh();
                // ItemContent is assigned after the view is shown and refreshed, so each selection
                // passes the clicked item's parameter to the view that is already visible.
                m_ViewForHangUpSMS.ItemContent = param;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Turns a send-status change into status-link text. Only Success also clears the
        /// controller's HasTask flag; Failed leaves it set. The label is made visible for every
        /// status.
        /// </summary>
        private void Instance_SmsSendStatusEvent(object sender, Sms.SendSms.SmsSendStatus status, int totalCount, int successCount)
        {
            this.linkLabelSmsStatus.Visible = true;
            switch (status)
            {
                case Sms.SendSms.SmsSendStatus.Preparing:
                    this.linkLabelSmsStatus.Text = "正在准备发送短信";
                    break;
                case Sms.SendSms.SmsSendStatus.Sending:
                    this.linkLabelSmsStatus.Text = "正在发送短信";
                    break;
                case Sms.SendSms.SmsSendStatus.Success:
                    this.linkLabelSmsStatus.Text = "短信发送成功";
                    Sms.SendSms.SendSmsController.Instance.HasTask = false;
                    break;
                case Sms.SendSms.SmsSendStatus.Failed:
                    this.linkLabelSmsStatus.Text = "短信发送失败";
                    break;
                default:
                    break;
            }
            // The timer restarts on every status event, including unknown ones that leave the text
            // unchanged.
            this.timerSmsStatus.Start();

        }

        NavigationBoundHistory m_BoundHistoryNavigationItem = null;
        /// <summary>
        /// Exposes the history panel so other parts of the program can reach it through this form.
        /// </summary>
        public NavigationBoundHistory NavigationBoundHistory
        {
            get { return m_BoundHistoryNavigationItem; }
        }
        NavigationConatact m_ContactNavigationItem = null;
        NavigationNoteItem m_NotepadNavigationItem = null;
        public NavigationNoteItem NavigationNoteItem
        {
            get { return m_NotepadNavigationItem; }
        }
        NavigationTaskManager m_TaskManagerNavigationItem = null;
        NavigationHomePage m_HomePageNavigationItem = null;
        SMSApplication.Navigation.SmsNavigation m_SmsNavigationItem = null;
        NSuite.Navigation.NavigationConsumeRecord m_ConsumeRecordNavigationItem = null;
        NSuite.PointExchange.NavigationExchangePoints m_navigationExchangePoints = null;
        NavigationForReports m_NavigationForReport = null;
        private NavigationHangUpSMS m_NavigationHangUpSMS = null;

        /// <summary>
        /// Lookup table from navigation button name to that same name; it is filled in the
        /// constructor and read by the Load handler when it selects the start button.
        /// </summary>
        public Dictionary<string, string> NBButtonDic = new Dictionary<string, string>();

        private void Instance_UpdateAdminNoSuccessed(string No)
        {
            SetLabelInfoForUser();
        }
        private void Instance_AdminNoGetSuccess()
        {
            SetLabelInfoForUser();
        }
        /// <summary>
        /// Does not show anything directly. It starts timerWizard, and timerWizard_Tick shows the
        /// prompts after the current message has been handled.
        /// </summary>
        private void ShowWizard()
        {
            timerWizard.Start();
        }

        /// <summary>
        /// Builds the user info label from live login data. When the user is online and the admin
        /// number has not been fetched, this method fetches it first.
        /// </summary>
        private void SetBottomLabelInfo()
        {
            try
            {
                this.LabelInfoForStatus.Text = string.Empty;
                // Only the UTF-16 byte length of this string is used, as the cap for the
                // company-name length on the label; its content is never shown.
                string StrTest = "防守对方快乐是菲拉斯快递费打了手机发的看法就是到路口附近";
                string entname = "";
                byte[] StrTestBytes = Encoding.Unicode.GetBytes(StrTest);
                int lenTest = StrTestBytes.Length;
                string phone = "";
                string adminnumber = "";
                if (NSuite.Login.LoginService.Instance.OnlineStatus == NSuite.Login.OnlineStatus.Online)
                {
                    entname = NSuite.User.UserData.Instance.EntName;
                    phone = NSuite.User.UserData.Instance.PhoneNumber;
                    if (!BindMobileNoManager.Instance.AlreadyGet)
                        BindMobileNoManager.Instance.HttpGetAdminNo();
                    adminnumber = BindMobileNoManager.Instance.AdminNo;
                }
                // A name longer than the cap is cut to the cap minus 4 bytes, which is two UTF-16
                // characters, and "..." is appended. For example, with a 56-byte cap an 80-byte
                // (40-character) name becomes 52 bytes (26 characters) plus "...". Since UTF-16
                // byte counts are even, the cut always falls on a character boundary for
                // characters in the Basic Multilingual Plane.
                if (!string.IsNullOrEmpty(entname))
                {
                    byte[] Names = System.Text.Encoding.Unicode.GetBytes(entname);
                    int len = Names.Length;//字节length
                    if (len > lenTest)
                    {
                        entname = System.Text.Encoding.Unicode.GetString(Names, 0, lenTest - 4);
                        entname += "...";
                    }
                    entname = "企业名称：" + entname;
                }
                else
                {
                    entname = "企业名称：  ";
                }
                // Empty phone or admin-number values stay empty with no prefix, so the label can
                // end in separator spaces.
                if (!string.IsNullOrEmpty(phone))
                    phone = "电话：" + phone;
                if (!string.IsNullOrEmpty(adminnumber))
                    adminnumber = "老板手机号：" + adminnumber;

                this.LabelInfoForUser.Text = entname + " " + phone + " " + adminnumber; ;
            }
            catch
            {

            }
        }
        /// <summary>
        /// Warns once the monthly free SMS quota is used up. The count is this month's synced total
        /// plus the unsynced local sends. For example, with a quota of 100, 95 synced plus 7
        /// unsynced gives 102, which is at least 100 and so triggers the warning. A quota of 0
        /// turns the check off.
        /// </summary>
        private void ShowSmsRemind()
        {
            try
            {
                int smscount = 0;
                m_SmsCountService.GetAllSmsCount();
                smscount = m_SmsCountService.SmsCountThisMonth;
                if (m_SmsCountService.GetUnCommitSmsCount())
                {
                    smscount += m_SmsCountService.UnSyncSmsCountThisMonth;//加上未同步的
                }
                if (NSuite.User.UserData.Instance.SmsFreeAmount > 0 && smscount >= NSuite.User.UserData.Instance.SmsFreeAmount)
                {//用完套内短信时
                    string RemindStr = NSuite.User.UserData.Instance.SmsFreeAmountMessage;
                    // Mode "2" asks the user to confirm paid sending. Confirming with OK stores
                    // the out-of-package mark, and the dialog is skipped when the mark is already
                    // set or when SmsFreeRemindShowStr equals the current month string. Any mode
                    // other than "2" or "0" shows nothing.
                    if (NSuite.User.UserData.Instance.SmsOutSideProdInfoEnabled == "2")
                    {
                        if (!m_SmsCountService.GetOutSideProdInfoMark())
                        {//未确认套外信息
                            // The null test comes first so that Equals is never called on a null
                            // config value.
                            if (NSuite.User.UserConfig.Instance.SmsFreeRemindShowStr == null || !NSuite.User.UserConfig.Instance.SmsFreeRemindShowStr.Equals(m_SmsCountService.GetMonthStr()))
                            {
                                if (string.IsNullOrEmpty(RemindStr))
                                {
                                    RemindStr = "尊敬的用户，您的套餐内短信已经使用完毕，继续发送将按标准收取信息费，是否继续？";
                                }
                                NSuite.Sms.FormSmsFreeRemind2 f = new NSuite.Sms.FormSmsFreeRemind2();
                                f.RemindStr = RemindStr;
                                if (f.ShowDialog() == DialogResult.OK)
                                {
                                    m_SmsCountService.SetOutSideProdInfoMark(true);
                                }
                            }
                        }
                    }
                    else if (NSuite.User.UserData.Instance.SmsOutSideProdInfoEnabled == "0")
                    {
                        if ((string.IsNullOrEmpty(RemindStr)))
                        {
                            RemindStr = "尊敬的用户，您的套餐内短信已经使用完毕！";
                        }
                        if (NSuite.User.UserConfig.Instance.IsHideUserSmsRemind == null || !NSuite.User.UserConfig.Instance.IsHideUserSmsRemind.Equals(m_SmsCountService.GetMonthStr()))
                        {
                            Sms.SendSms.FormUseSmsRemind f = new NSuite.Sms.SendSms.FormUseSmsRemind();
                            f.RemindStr = RemindStr;
                            f.ShowDialog();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                CommonLogger.Logger.ERROR(ex.StackTrace);
            }
        }

        /// <summary>
        /// Runs once per ShowWizard call, because the timer is stopped first. The SMS quota check
        /// always runs. After that, either the setup wizard opens (wizard never opened, it is
        /// needed, and the user is online), or, if the wizard has already been opened, a forced
        /// password change opens when the user is online with a default password and did not log in
        /// through UDB.
        /// </summary>
        private void timerWizard_Tick(object sender, EventArgs e)
        {
            try
            {
                timerWizard.Stop();
                timerWizard.Enabled = false;
                ShowSmsRemind();
                //设置初始时未显示向导
                if (!NSuite.User.UserConfig.Instance.IsWizardOpend)
                {
                    //1：未激活是向导显示
                    if (ConfigManager.Instance.NeedShowWizard && LoginService.Instance.OnlineStatus == OnlineStatus.Online)
                    {
                        ControllerForWizard.Instance.ShowForm();
                    }
                }
                else
                {
                    //2：初始密码是改密界面显示
                    if (NSuite.User.UserData.Instance.IsDefaultPwd
                        && !NSuite.User.UserData.Instance.IsUDBLogin
                        && LoginService.Instance.OnlineStatus == OnlineStatus.Online)
                    {
                        // viewForConfig is created again if it was never made or has been
                        // disposed, because ShowDialog cannot be called on a disposed form.
                        if (viewForConfig == null || viewForConfig.IsDisposed)
                        {
                            viewForConfig = new ViewForConfig();
                        }
                        viewForConfig.IsFouseModifyPWD = true;
                        // The form is hidden first because ShowDialog throws on a form that is
                        // already visible.
                        viewForConfig.Visible = false;
                        viewForConfig.ShowDialog(this);
                    }
                }
            }
            catch
            {
                // If any of the steps above throws, the wizard is still shown as a fallback.
                ControllerForWizard.Instance.ShowForm();
            }
        }

        /// <summary>
        /// Rebuilds the bottom user label from the cached user data. The company and phone prefixes
        /// are always written even when their values are empty; the admin-number part is left out
        /// entirely when it is empty.
        /// </summary>
        public void SetLabelInfoForUser()
        {
            try
            {
                this.LabelInfoForStatus.Text = string.Empty;
                string entname = "企业名称：" + NSuite.User.UserData.Instance.EntName;
                string phone = "电话：" + NSuite.User.UserData.Instance.PhoneNumber;
                string adminnumber = "老板手机号：" + NSuite.User.UserData.Instance.AdminNumber;
                if (String.IsNullOrEmpty(NSuite.User.UserData.Instance.AdminNumber))
                {
                    adminnumber = string.Empty;
                }
                this.LabelInfoForUser.Text = entname + " " + phone + " " + adminnumber;
            }
            catch
            {

            }
        }
        /// <summary>
        /// Each button is added to both the bar's Controls and its NavigateBarButtons collection.
        /// The Load handler removes buttons from both collections in the same way, so the two stay
        /// in step.
        /// </summary>
        void InitControlVisible()
        {
            this.NavigateBarLeft.Controls.Add(this.NBButtonTaskManager);
            this.NavigateBarLeft.Controls.Add(this.NBButtonNotepad);
            this.NavigateBarLeft.NavigateBarButtons.AddRange(new NavigateBarButton[] { this.NBButtonTaskManager, this.NBButtonNotepad });
        }

        /// <summary>
        /// Shows the report view in RelatePanel, reusing the embedded instance if it is present,
        /// and then passes the selected report name to it.
        /// </summary>
        private void m_NavigationForReport_SelectChanged(object sender, string param)
        {
            try
            {
                if (RelatePanel.Controls.Contains(m_ReportForm))
                {
                    m_ReportForm.Visible = true;
                    m_ReportForm.BringToFront();
                }
                else
                {
                    m_ReportForm = new ReportForm();
                    m_ReportForm.TopLevel = false;
                    m_ReportForm.Parent = RelatePanel;
                    m_ReportForm.Dock = DockStyle.Fill;
                    m_ReportForm.Visible = true;
                    m_ReportForm.Show();
                    m_ReportForm.BringToFront();
                }
                // ReportName is set last, so a reused view switches to the newly selected report.
                m_ReportForm.ReportName = param;
            }
            catch
            { }
        }

        /// <summary>
        /// Shows the points-exchange form in RelatePanel and loads it with contacts. Only the
        /// parameter "联系人" loads the contacts that have points; any other value passes an empty
        /// list. Unlike the sibling handlers, this one has no try/catch, so exceptions go to the
        /// caller.
        /// </summary>
        private void m_navigationExchangePoints_SelectedChanged(object sender, string param)
        {
            if (this.RelatePanel.Controls.Contains(m_exchangePointForm))
            {
                m_exchangePointForm.Visible = true;
                m_exchangePointForm.BringToFront();
            }
            else
            {
                m_exchangePointForm = new NSuite.PointExchange.FormPointLinkman();
                m_exchangePointForm.TopLevel = false;
                m_exchangePointForm.Parent = this.RelatePanel;
                m_exchangePointForm.Dock = DockStyle.Fill;
                m_exchangePointForm.Visible = true;
                m_exchangePointForm.Show();
                m_exchangePointForm.BringToFront();
            }
            System.Collections.Generic.List<NSuite.LinkmanManage.Linkman> linkmans = new List<LinkmanManage.Linkman>();
            if (param == "联系人")
            {
                linkmans = NSuite.PointExchange.PointExchangeManager.GetAllLinkmanHasPoints();
            }
            m_exchangePointForm.LoadData(linkmans);
        }

        #region 系统配置选项
        int m_NotifyMaxCount = 0;

        /// <summary>
        /// Starts the application once the form loads. The steps run in this order: logging, then
        /// services, then the database, then event subscriptions, then background tasks, and
        /// finally the layout for the variant. Any exception is logged and reported in a message
        /// box, and the rest of the steps are skipped.
        /// </summary>
        private void NSuiteFormEx_Load(object sender, EventArgs e)
        {
            try
            {
                // The logger is set up first so that failures in the later steps can be written to
                // the LOG folder under the startup path.
                CommonLogger.Logger.Instance.IniLogger(CommonLogger.Level.ALL, Path.Combine(Application.StartupPath, "LOG"), "NSuite");
                this.Text = this.systemNotifyIcon.Text = "旺铺助手";
                // Only non-admin users get the pop-up switcher in the toolbar and the
                // forced-logout push notification.
                if (!NSuite.User.UserData.Instance.IsAdmin)
                {
                    popUpSwitcher.Init(this.ToolBarPanel);
                    #region 使用推送接口
                    PushClient.Instance.ForceLogoutEvent += new NotifyHandler<com.ElraTra.pushserver.protocol.ForceLogoutRequestMessage>(Instance_ForceLogoutEvent);
                    #endregion
                }
                DAOForSQLServerCE.Instance.Ini();
                // The self-repair step runs on the connection that Ini has just opened, so it has
                // to come after Ini.
                ElraTra.NSuite.Tools.CESelfRepair.Instance.Repair(DAOForSQLServerCE.Instance.Connection);
                NSuite.DataSync.DataSyncService.Instance.DataSyncDone += new NSuite.DataSync.DataSyncService.DataSyncHandler(DataSyncDone);

                this.Resize += new EventHandler(NSuiteFormEx_Resize);
                NSuiteContext.Instance.SmsTemplateService.RemindNewTemplateEvent += new ElraTra.NSuite.Common.Global.InfoEventHandler(SmsTemplateService_RemindNewTemplateEvent);
                NSuiteContext.Instance.SmsTemplateService.RemindNewBirthdayLinkmanEvent += new InfoEventHandler(SmsTemplateService_RemindNewBirthdayLinkmanEvent);


                Form_Style_Suspend.GetInstance().FormMaxEventHandler += new EventHandler(NSuiteForm_FormMaxEventHandler);
                Form_Style_Suspend.GetInstance().ContentClickEventHandler += new ElraTra.NSuite.Common.Global.InfoEventHandler(NSuiteForm_ContentClickEventHandler);
                Form_Style_Suspend.GetInstance().ButtonClickEventHandler += new ElraTra.NSuite.Common.Global.InfoEventHandler(NSuiteForm_ButtonClickEventHandler);

                // The title shows the product version and adds an offline suffix when the login is
                // offline.
                this.Text = "旺铺助手 " + Application.ProductVersion + (LoginService.Instance.OnlineStatus == OnlineStatus.Offline ? " - 脱机" : string.Empty);
                SetLabelInfoForUser();

                // These four Start methods launch the heartbeat, data synchronisation, SMS report
                // and reminder work after the user label has been set.
                StartHeartBeat();
                StartDataSynchronizer();
                StartSmsReportTask();
                StartReminder();

                // The regional variant hides three toolbar buttons and shifts the remaining ones
                // right by 68 pixels for each hidden button to their left: the send button moves
                // 136 pixels (two slots), and export and settings move 68 pixels each.
                if (NSuite.User.UserData.Instance.IsAnhui)
                {
                    /* 安徽隐藏管理 */
                    pictureButtonDialer.Visible = false;
                    pictureButtonStudy.Visible = false;
                    pictureButtonHangupSms.Visible = false;

                    pictureButtonSendSms.Location = new System.Drawing.Point(pictureButtonSendSms.Location.X + 68 + 68, pictureButtonSendSms.Location.Y);
                    pictureButtonExport.Location = new System.Drawing.Point(pictureButtonExport.Location.X + 68, pictureButtonExport.Location.Y);
                    pictureButtonSettings.Location = new System.Drawing.Point(pictureButtonSettings.Location.X + 68, pictureButtonSettings.Location.Y);


                    // Six of the nine navigation buttons are removed from both collections, which
                    // leaves Linkman, SmsManage and HangUpSMS; hence the displayed counts of 3.
                    this.NavigateBarLeft.Controls.Remove(this.NBButtonHomePage);
                    this.NavigateBarLeft.Controls.Remove(this.NBButtonHistory);
                    this.NavigateBarLeft.Controls.Remove(this.NBButtonConsume);
                    this.NavigateBarLeft.Controls.Remove(this.NBButtonReport);
                    this.NavigateBarLeft.Controls.Remove(this.NBButtonTaskManager);
                    this.NavigateBarLeft.Controls.Remove(this.NBButtonNotepad);
                    this.NavigateBarLeft.NavigateBarButtons.Remove(this.NBButtonHomePage);
                    this.NavigateBarLeft.NavigateBarButtons.Remove(this.NBButtonHistory);
                    this.NavigateBarLeft.NavigateBarButtons.Remove(this.NBButtonConsume);
                    this.NavigateBarLeft.NavigateBarButtons.Remove(this.NBButtonReport);
                    this.NavigateBarLeft.NavigateBarButtons.Remove(this.NBButtonTaskManager);
                    this.NavigateBarLeft.NavigateBarButtons.Remove(this.NBButtonNotepad);
                    this.NavigateBarLeft.NavigateBarDisplayedButtonCount = 3;
                    this.NavigateBarLeft.DisplayedButtonCount = 3;
                    SetSelectedButton(NavigateBarLeft, NBButtonDic[this.NBButtonLinkman.Name]);
                    // This variant does not use the wizard timer, so the forced password change is
                    // checked here immediately and is shown modally during Load.
                    if (NSuite.User.UserData.Instance.IsDefaultPwd
                         && !NSuite.User.UserData.Instance.IsUDBLogin
                         && LoginService.Instance.OnlineStatus == OnlineStatus.Online)
                    {
                        if (viewForConfig == null || viewForConfig.IsDisposed)
                        {
                            viewForConfig = new ViewForConfig();
                        }
                        viewForConfig.IsFouseModifyPWD = true;
                        viewForConfig.Visible = false;
                        viewForConfig.ShowDialog(this);
                    }
                }
                else
                {
                    // The standard layout drops only the hang-up SMS button, which leaves eight
                    // buttons, starts on the home page, and puts the prompts off to timerWizard.
                    this.NavigateBarLeft.Controls.Remove(this.NBButtonHangUpSMS);
                    this.NavigateBarLeft.NavigateBarButtons.Remove(this.NBButtonHangUpSMS);
                    this.NavigateBarLeft.NavigateBarDisplayedButtonCount = 8;
                    this.NavigateBarLeft.DisplayedButtonCount = 7;
                    SetSelectedButton(NavigateBarLeft, NBButtonDic[this.NBButtonHomePage.Name]);
                    ShowWizard();
                }


                ElraTra.NSuite.ImportAndExport.LocalDataSource.Instance.Init(pmSys.Connectstring);
                pictureButtonSendSms.Enabled = NSuite.User.UserData.Instance.IsSmsEnabled;
                // The system notice is shown once now, and TimerForSystemNotify then keeps
                // checking on a schedule.
                ShowSystemNotify();
                TimerForSystemNotify.Start();
            }
            catch (Exception ex)
            {
                CommonLogger.Logger.ERROR(ex.ToString());
                MessageBox.Show(this, "程序初始化失败：" + ex.Message, ConstContent.MAINTITLE, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// The reminder can be raised on a worker thread, so the work is marshalled with Invoke,
        /// which blocks the caller until the UI thread has run it. Both branches do the same work:
        /// clear the flag, reuse or recreate the tooltip, show it owned by this form, set the count
        /// and reposition it.
        /// </summary>
        void SmsTemplateService_RemindNewBirthdayLinkmanEvent(InfoEventArgs e)
        {
            if (this.InvokeRequired)
            {
                MethodInvoker d = delegate()
                {
                    m_IsClickedForBirthday = false;
                    // FormClosed is subscribed only when a new tooltip is created, so a reused
                    // tooltip never gets a second handler.
                    if (m_ToolTipForBirthday == null || m_ToolTipForBirthday.IsDisposed)
                    {
                        m_ToolTipForBirthday = new ToolTipForBirthday();
                        m_ToolTipForBirthday.FormClosed += new FormClosedEventHandler(m_ToolTipForBirthday_FormClosed);
                    }
                    // The tooltip is hidden before Show(this) so that the owner is set on each
                    // call and the later repositioning happens before the user sees it.
                    m_ToolTipForBirthday.Visible = false;
                    m_ToolTipForBirthday.Show(this);
                    m_ToolTipForBirthday.Count = e.Info;
                    RefreshToolTipLocationForContact();
                };
                this.Invoke(d);
            }
            else
            {
                m_IsClickedForBirthday = false;
                if (m_ToolTipForBirthday == null || m_ToolTipForBirthday.IsDisposed)
                {
                    m_ToolTipForBirthday = new ToolTipForBirthday();
                    m_ToolTipForBirthday.FormClosed += new FormClosedEventHandler(m_ToolTipForBirthday_FormClosed);
                }
                m_ToolTipForBirthday.Visible = false;
                m_ToolTipForBirthday.Show(this);
                m_ToolTipForBirthday.Count = e.Info;
                RefreshToolTipLocationForContact();
            }
            
        }
        /// <summary>
        /// Runs when the birthday tooltip closes and marks that reminder as seen.
        /// </summary>
        void m_ToolTipForBirthday_FormClosed(object sender, FormClosedEventArgs e)
        {
            m_IsClickedForBirthday = true;
        }
        /// <summary>
        /// Shows a system notice whose text comes from InfoEventArgs. It follows the same
        /// thread-marshalling and window-reuse pattern as the tooltips, except that Info is set
        /// before Show.
        /// </summary>
        void SystemService_RemindNewNotifyEvent(InfoEventArgs e)
        {
            if (this.InvokeRequired)
            {
                MethodInvoker d = delegate()
                {
                    m_IsClickedForSystemNofigy = false;
                    if (m_ViewForSystemNotify == null || m_ViewForSystemNotify.IsDisposed)
                    {
                        m_ViewForSystemNotify = new ViewForSystemNotify();
                        m_ViewForSystemNotify.FormClosed += new FormClosedEventHandler(m_ViewForSystemNotify_FormClosed);
                    }
                    m_ViewForSystemNotify.Visible = false;
                    m_ViewForSystemNotify.Info = e.Info;
                    m_ViewForSystemNotify.Show(this);
                    RefreshSystemNotifyLocation();
                };
                this.Invoke(d);
            }
            else
            {
                m_IsClickedForSystemNofigy = false;
                if (m_ViewForSystemNotify == null || m_ViewForSystemNotify.IsDisposed)
                {
                    m_ViewForSystemNotify = new ViewForSystemNotify();
                    m_ViewForSystemNotify.FormClosed += new FormClosedEventHandler(m_ViewForSystemNotify_FormClosed);
                }
                m_ViewForSystemNotify.Visible = false;
                m_ViewForSystemNotify.Info = e.Info;
                m_ViewForSystemNotify.Show(this);
                RefreshSystemNotifyLocation();
            }
        }
        /// <summary>
        /// Overload for a Bulletin object; it differs from the InfoEventArgs overload only in
        /// assigning Bulletin instead of Info.
        /// </summary>
        void SystemService_RemindNewNotifyEvent(Bulletin e)
        {
            if (this.InvokeRequired)
            {
                MethodInvoker d = delegate()
                {
                    m_IsClickedForSystemNofigy = false;
                    if (m_ViewForSystemNotify == null || m_ViewForSystemNotify.IsDisposed)
                    {
                        m_ViewForSystemNotify = new ViewForSystemNotify();
                        m_ViewForSystemNotify.FormClosed += new FormClosedEventHandler(m_ViewForSystemNotify_FormClosed);
                    }
                    m_ViewForSystemNotify.Visible = false;
                    m_ViewForSystemNotify.Bulletin = e;
                    m_ViewForSystemNotify.Show(this);
                    RefreshSystemNotifyLocation();
                };
                this.Invoke(d);
            }
            else
            {
                m_IsClickedForSystemNofigy = false;
                if (m_ViewForSystemNotify == null || m_ViewForSystemNotify.IsDisposed)
                {
                    m_ViewForSystemNotify = new ViewForSystemNotify();
                    m_ViewForSystemNotify.FormClosed += new FormClosedEventHandler(m_ViewForSystemNotify_FormClosed);
                }
                m_ViewForSystemNotify.Visible = false;
                m_ViewForSystemNotify.Bulletin = e;
                m_ViewForSystemNotify.Show(this);
                RefreshSystemNotifyLocation();
            }
        }
        /// <summary>
        /// Runs when the notice window closes and marks the notice as seen.
        /// </summary>
        void m_ViewForSystemNotify_FormClosed(object sender, FormClosedEventArgs e)
        {
            m_IsClickedForSystemNofigy = true;
        }
        /// <summary>
        /// Shows the new-template tooltip with the count from the event, using the same Invoke and
        /// reuse steps as the birthday reminder.
        /// </summary>
        void SmsTemplateService_RemindNewTemplateEvent(InfoEventArgs e)
        {
            if (this.InvokeRequired)
            {
                MethodInvoker d = delegate()
                {
                    m_IsClickedForSMSTemplate = false;
                    if (m_ToolTipForSMSTemplate == null || m_ToolTipForSMSTemplate.IsDisposed)
                    {
                        m_ToolTipForSMSTemplate = new ToolTipForSMSTemplate();
                        m_ToolTipForSMSTemplate.FormClosed += new FormClosedEventHandler(m_ToolTipForSMSTemplate_FormClosed);
                    }
                    m_ToolTipForSMSTemplate.Visible = false;
                    m_ToolTipForSMSTemplate.Show(this);
                    m_ToolTipForSMSTemplate.Count = e.Info;
                    RefreshToolTipLocationForSMSTemplate();
                };
                this.Invoke(d);
            }
            else
            {
                m_IsClickedForSMSTemplate = false;
                if (m_ToolTipForSMSTemplate == null || m_ToolTipForSMSTemplate.IsDisposed)
                {
                    m_ToolTipForSMSTemplate = new ToolTipForSMSTemplate();
                    m_ToolTipForSMSTemplate.FormClosed += new FormClosedEventHandler(m_ToolTipForSMSTemplate_FormClosed);
                }
                m_ToolTipForSMSTemplate.Visible = false;
                m_ToolTipForSMSTemplate.Show(this);
                m_ToolTipForSMSTemplate.Count = e.Info;
                RefreshToolTipLocationForSMSTemplate();
            }
            
        }
        /// <summary>
        /// Runs when the template tooltip closes and marks that reminder as seen.
        /// </summary>
        void m_ToolTipForSMSTemplate_FormClosed(object sender, FormClosedEventArgs e)
        {
            m_IsClickedForSMSTemplate = true;
        }
        bool m_IsFailForExit = false;
        bool m_IsFireSelectedForBound = true;
        bool m_IsFireSelectedForSMS = true;
        bool m_IsFireSelectedForConsume = true;
        FormWindowState m_OrgFormWindowState = FormWindowState.Maximized;

        /// <summary>
        /// These hold the current SMS and history view selections, starting on All, Bound and
        /// Recent.
        /// </summary>
        private SmsManager.SmsSearchType currentSmsSearchType = SmsManager.SmsSearchType.All;
        EnumBoundType m_EnumBoundType = EnumBoundType.All;
        EnumBoundView m_EnumBoundView = EnumBoundView.Bound;
        EnumSmsView m_EnumSmsView = EnumSmsView.Recent;
        SmsManager.SmsClass currentSmsClass = SmsManager.SmsClass.All;
        #endregion
    }
}
