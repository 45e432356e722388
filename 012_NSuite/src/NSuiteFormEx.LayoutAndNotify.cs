/*
 * Partial main form that keeps floating notices aligned with the left navigation bar, lets the
 * window be dragged or minimized from its title panel, opens the support pages and forms, and
 * swaps the SMS child views hosted in RelatePanel. The location-change and navigation-bar events
 * all go through RefreshToolTipLocation, which moves the birthday and template tooltips unless
 * their clicked flag is set. A timer tick starts a worker thread that fetches bulletins and passes
 * the first one to the reminder handler. The viewForConfig field is shared: ConfigForm and the
 * hang-up SMS button both create it again when it is null or disposed.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using ElraTra.Common.UI;
using ElraTra.NSuite.Common.Global;
using CommonLogger;
using NSuite;
using NSuite.User;
using SMSApplication.SmsManager;
using NSuite.SmsTemplateManage;
using MT.WindowsUI.NavigationPane;
using NSuite.RemindManager;
using System.Threading;
using NSuite.PopUp;
using System.Web;
using System.Diagnostics;
using NSuite.Sms;
using System.Windows.Forms.VisualStyles;



namespace NSuite
{
    public partial class NSuiteFormEx : ElraTra.Common.UI.ViewForThreeStateBase
    {
        #region MemberVariables

        /// <summary>
        /// Created eagerly when the type is first used, so the form exists before any caller
        /// reaches it through this field.
        /// </summary>
        private static NSuiteFormEx m_Instance = new NSuiteFormEx();

        #endregion

        #region PrivateMethod
        /// <summary>
        /// Runs on every tick while the timer is running and hides the status link; the hover and
        /// leave handlers below stop and restart the timer around it.
        /// </summary>
        private void timerSmsStatus_Tick(object sender, EventArgs e)
        {
            linkLabelSmsStatus.Visible = false;
        }

        private void linkLabelSmsStatus_MouseHover(object sender, EventArgs e)
        {
            // Stopping the timer while the pointer is over the link keeps the link visible for as
            // long as the user is reading it.
            timerSmsStatus.Stop();
        }

        private void linkLabelSmsStatus_MouseLeave(object sender, EventArgs e)
        {
            timerSmsStatus.Start();
        }
        #endregion

        public ViewForConfig ConfigForm
        {
            get
            {
                // A disposed config window cannot be shown again, so a fresh one replaces it;
                // pictureButtonHangupSms_Click repeats this check on the same field.
                if (viewForConfig == null || viewForConfig.IsDisposed)
                    viewForConfig = new ViewForConfig();
                return viewForConfig;
            }
        }

        /// <summary>
        /// Static, so every instance of the form shares this alert manager and the SMS count
        /// service below, both created at type initialization.
        /// </summary>
        public static CAlertManager AlertManager = new CAlertManager();
        public static SmsCountService m_SmsCountService = new SmsCountService();


        private void ButtonForSmsTemplateNotify_Click(object sender, EventArgs e)
        {
            // Nothing happens when fetching fails or the list is empty; otherwise only the first
            // bulletin is passed on to the reminder handler.
            bool isSucess = ControllerForSystemNotify.Instance.GetBulletins();
            if (isSucess)
            {
                string str = string.Empty;

                ResultForSystemNotify result = ControllerForSystemNotify.Instance.ResultForSystemNotify;
                Bulletin notify = null;
                if (result.BulletinList.Count > 0)
                {
                    notify = result.BulletinList[0];
                    str = "";
                    this.SystemService_RemindNewNotifyEvent(notify);

                }

            }
        }

        private void PanelTitle_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Double-clicking the title panel minimizes the window instead of maximizing it as a
            // standard caption would.
            this.WindowState = FormWindowState.Minimized;
        }

        private void PanelTitle_MouseDown(object sender, MouseEventArgs e)
        {
            // Only single clicks start a drag, so the second click of a double click reaches the
            // minimize handler above instead of starting a move.
            if (e.Clicks == 1)
            {
                // Releasing the mouse capture and sending a system move command with the caption
                // hit-test code makes Windows drag the form as if its native title bar had been
                // grabbed.
                ElraTra.Common.NativeMethods.ReleaseCapture();
                ElraTra.Common.NativeMethods.SendMessage(
                    this.Handle, ElraTra.Common.NativeMethods.WM_SYSCOMMAND, ElraTra.Common.NativeMethods.SC_MOVE + ElraTra.Common.NativeMethods.HTCAPTION, 0);
            }
        }


        public void SafeShow()
        {
            MethodInvoker d = null;
            // Off the UI thread the Show call is queued with BeginInvoke, so this method can
            // return before the form is actually shown.
            if (this.InvokeRequired)
            {
                if (d == null) d = () => this.Show();
                this.BeginInvoke(d);
            }
            else
            {
                this.Show();
            }
        }

        #region AdjustLocation

        //"提示框的位置"刷新
        private void NSuiteFormEx_LocationChanged(object sender, EventArgs e)
        {
            RefreshToolTipLocation();
        }

        //"提示框的位置"刷新
        private void NavigateBarLeft_OnNavigateBarCollapseModeChanged(bool tIsCollaped)
        {
            RefreshToolTipLocation();
        }

        //"提示框的位置"刷新
        private void NavigateBarLeft_OnNavigateBarDisplayedButtonCountChanged()
        {
            RefreshToolTipLocation();
        }
        //"提示框的位置"刷新
        private void NavigateBarLeft_SizeChanged(object sender, EventArgs e)
        {
            RefreshToolTipLocation();
        }

        //刷新 生日提示框 位置 和 模版提示框 位置。注意：受左按钮栏的变化而变化
        void RefreshToolTipLocation()
        {
            // Both tooltips sit beside buttons in the same navigation bar, so any collapse, resize
            // or button-count change has to move both of them.
            RefreshToolTipLocationForContact();
            RefreshToolTipLocationForSMSTemplate();
        }
        //刷新 模版提示框 位置。注意：受左按钮栏的变化而变化
        private void RefreshToolTipLocationForSMSTemplate()
        {
            // Once the tooltip has been clicked its flag is set and the tooltip is no longer moved
            // or shown again.
            if (!m_IsClickedForSMSTemplate)
            {
                // The tooltip overlaps the right edge of the navigation bar by 20 pixels.
                int left = NavigateBarLeft.Right - 20;
                // Example: button Bottom 300, Height 40 and CaptionHeight 30 give top = 300 + 20 +
                // 30 = 350.
                int top = NBButtonSmsManage.Bottom + NBButtonSmsManage.Height / 2 + this.CaptionHeight;
                // Continuing the example, if the status panel starts at 320 then 350 is below it,
                // and top becomes 320 minus the overflow panel height, say 40, giving 280.
                if (top > this.PointToClient(this.PointToScreen(new Point(0, PanelWithFillStyleForStatus.Top))).Y)
                {
                    top = this.PointToClient(this.PointToScreen(new Point(0, PanelWithFillStyleForStatus.Top - NavigateBarLeft.OverFlowPanelHeight))).Y;

                }
                // A lower bound is applied second, so when both limits conflict the home button's
                // top edge wins.
                if (top < this.PointToClient(this.PointToScreen(new Point(0, NBButtonHomePage.Top))).Y)
                {
                    top = this.PointToClient(this.PointToScreen(new Point(0, NBButtonHomePage.Top))).Y;
                }
                if (NBButtonSmsManage.IsDisplayed)
                {
                    m_ToolTipForSMSTemplate.Visible = true;
                    // When the button is displayed but not visible, the tooltip is pinned just
                    // above the overflow panel instead of next to the button.
                    if (NBButtonSmsManage.Visible)
                    {
                        m_ToolTipForSMSTemplate.Location = this.PointToScreen(new Point(left, top));
                    }
                    else
                    {
                        top = this.PointToClient(this.PointToScreen(new Point(0, PanelWithFillStyleForStatus.Top - NavigateBarLeft.OverFlowPanelHeight))).Y;
                        m_ToolTipForSMSTemplate.Location = this.PointToScreen(new Point(left, top));
                    }
                }
                else
                {
                    // A button that is not displayed in the bar gets no tooltip at all.
                    m_ToolTipForSMSTemplate.Visible = false;
                }
            }
        }
        //刷新 生日提示框 位置。注意：受左按钮栏的变化而变化
        private void RefreshToolTipLocationForContact()
        {
            // Same placement and clamping as the template tooltip, anchored to the contacts button
            // instead.
            if (!m_IsClickedForBirthday)
            {
                int left = NavigateBarLeft.Right - 20;
                int top = NBButtonLinkman.Bottom + NBButtonLinkman.Height / 2 + this.CaptionHeight;

                if (top > this.PointToClient(this.PointToScreen(new Point(0, PanelWithFillStyleForStatus.Top))).Y)
                {
                    top = this.PointToClient(this.PointToScreen(new Point(0, PanelWithFillStyleForStatus.Top - NavigateBarLeft.OverFlowPanelHeight))).Y;

                }
                if (top < this.PointToClient(this.PointToScreen(new Point(0, NBButtonHomePage.Top))).Y)
                {
                    top = this.PointToClient(this.PointToScreen(new Point(0, NBButtonHomePage.Top))).Y;
                }

                if (NBButtonLinkman.IsDisplayed)
                {
                    m_ToolTipForBirthday.Visible = true;
                    if (NBButtonLinkman.Visible)
                    {
                        m_ToolTipForBirthday.Location = this.PointToScreen(new Point(left, top));
                    }
                    else
                    {
                        top = this.PointToClient(this.PointToScreen(new Point(0, PanelWithFillStyleForStatus.Top - NavigateBarLeft.OverFlowPanelHeight))).Y;

                        m_ToolTipForBirthday.Location = this.PointToScreen(new Point(left, top));
                    }

                }
                else
                {
                    m_ToolTipForBirthday.Visible = false;
                }

            }
        }
        //刷新 系统通知 位置
        private void RefreshSystemNotifyLocation()
        {
            if (!m_IsClickedForSystemNofigy)
            {
                // Aligns the notice to the bottom-right of the client area, 20 pixels from the
                // right edge; for example, width 800 and a 250-wide notice give left = 530.
                int left = this.ClientSize.Width - 20 - m_ViewForSystemNotify.Width;
                // The notice's bottom edge sits on the top of the status panel.
                int top = PanelWithFillStyleForStatus.Top - m_ViewForSystemNotify.Height;

                m_ViewForSystemNotify.Visible = true;
                // The notice is positioned in screen coordinates, so the client point is converted
                // first.
                m_ViewForSystemNotify.Location = this.PointToScreen(new Point(left, top));
                m_ViewForSystemNotify.BringToFront();
            }
        }

        #endregion

        /// <summary>
        /// “在线客服”按钮按下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pictureButtonOnlineService_Click(object sender, EventArgs e)
        {
            try
            {
                string UATicket = "";
                string AccountID = UserData.Instance.EntID ;
                string Tel=UserData.Instance.SpecifyPhoneWapper!=null?UserData.Instance.SpecifyPhoneWapper.PhoneNumber:"";
                string EntName = UserData.Instance.EntName;
                // Tel is empty when no phone wrapper is set; the request is refused only when both
                // the phone number and the enterprise name are empty.
                if (string.IsNullOrEmpty(Tel) && string.IsNullOrEmpty(EntName))
                {
                    MessageBox.Show("请确认当前处于联机状态! —— 用户信息与电话信息不合法!");
                    return;
                }
                // The type code depends on whether IsMobileNum returns true for Tel, and
                // AccountList below takes the matching label for that code.
                string AccountType = UtilityHelper.IsMobileNum(Tel) == true ? "2000004" : "2000001" ;
                string CityCode = UserData.Instance.AreaCode;
                string Grade = "";
                string AccountList = (AccountType == "2000001") ? "固话" : "手机";
                string UserType = "04";
                string Name = UserData.Instance.EntName;
                string UserCorp = "";
                // Ticks are 100-nanosecond units, so dividing by 10000 gives milliseconds since
                // the 1970 epoch converted to local time; one second is 10,000,000 ticks and gives
                // 1000.
                long Timestamp = (DateTime.Now.Ticks - TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 1, 1)).Ticks) / 10000;

                string TimestampStr = Timestamp.ToString();
                // The HashCode value is the plain concatenation of every field in the same order
                // as the query, ending with the timestamp string.
                string HashCode = UATicket+AccountID+Tel+AccountType+CityCode+Grade+AccountList+UserType+Name+UserCorp+TimestampStr;
                HashCode = HttpUtility.UrlEncode(HashCode, System.Text.Encoding.UTF8);
                CommonLogger.Logger.DEBUG("HelpForm", "LinkLabelCallAgent_LinkClicked", "HashCode = " + HashCode, "");

                string infoValue = "UATicket=" + UATicket + "&AccountID=" + AccountID + "&AccountName=" + Tel + "&AccountType=" + AccountType + "&CityCode=" + CityCode + "&Grade=" + Grade +
                    "&AccountList=" + AccountList + "&UserType=" + UserType + "&Name=" + Name + "&UserCorp=" + UserCorp + "&HashCode=" + HashCode + "&Timestamp=" + TimestampStr;
                // The whole query string is URL-encoded once more, so the HashCode part inside it
                // ends up encoded twice.
                infoValue = HttpUtility.UrlEncode(infoValue, System.Text.Encoding.UTF8);
                CommonLogger.Logger.DEBUG("HelpForm", "LinkLabelCallAgent_LinkClicked", "infoValue = " + infoValue, "");

                string CSUrl = "http://support.example/webclient/index.html" + "?cityId=" + "1031" + "&info=" + infoValue;
                UtilityHelper.OpenUrl(@CSUrl);

            }
            catch (System.Exception ex)
            {
                MessageBox.Show("发起请求失败! —— " + ex.Message);
            }
        }
        /// <summary>
        /// “电话客服”按钮按下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pictureButtonPhoneService_Click(object sender, EventArgs e)
        {
            // A single phone-service window is reused until it is disposed, and only then is a new
            // one created.
            if (phoneServicePhone == null || phoneServicePhone.IsDisposed)//新创建一个。。。
                phoneServicePhone = new FormPhoneService();
            phoneServicePhone.Visible = false;
            // Hiding the window and then showing it with this form as owner works both for a new
            // window and for one that is already open.
            phoneServicePhone.Show(this);
        }
        /// <summary>
        /// “QQ客服”按钮按下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pictureButtonQQService_Click(object sender, EventArgs e)
        {
            try
            {
                string CSUrl = "http://support.example/qqcs/QQCustomerService.html";
                UtilityHelper.OpenUrl(@CSUrl);
            }
            catch (Exception ex)
            {
                // Failures are only logged, with no message to the user, unlike the online-service
                // button.
                Logger.ERROR(ex.StackTrace);
            }
        }

        #region History

        public ElraTra.NSuite.Common.Global.EnumBoundType CurrentBoundType
        {
            get { return m_EnumBoundType; }
            set
            {
                // Setting the current value again returns early, so CSE_HistoryChanged is raised
                // only on a real change.
                if (value == m_EnumBoundType) return;
                m_EnumBoundType = value;
                this.CSE_HistoryChanged(this, m_EnumBoundType);
            }
        }

        public EnumBoundView CurrentBoundView
        {
            get { return m_EnumBoundView; }
            set
            {
                // Unlike CurrentBoundType this setter has no equality check, so every assignment
                // runs ViewSwitch.
                m_EnumBoundView = value;
                ViewSwitch(this, m_EnumBoundType);
            }
        }

        public EnumSmsView CurrentSmsView
        {
            get { return m_EnumSmsView; }
            set
            {
                m_EnumSmsView = value;

            }
        }



        public void ShowSmsView(EnumSmsView smsView)
        {
            CurrentSmsView = smsView;

            //最近联系人视图
            if (CurrentSmsView == EnumSmsView.Recent)
            {
                // In the recent-contacts view the search type picks between the template setup
                // form and the inbox.
                if (currentSmsSearchType == SmsSearchType.SetupTemplate)
                {
                    // A child form already hosted in RelatePanel is reused; otherwise a new one is
                    // created and embedded.
                    if (RelatePanel.Controls.Contains(m_SetupSmsTemplate))
                    {
                        m_SetupSmsTemplate.Visible = true;
                        m_SetupSmsTemplate.BringToFront();
                    }
                    else
                    {
                        m_SetupSmsTemplate = new FormSmsTemplate();
                        // A form must stop being top-level before it can be given a parent
                        // control; WinForms rejects adding a top-level form to a control's
                        // children.
                        m_SetupSmsTemplate.TopLevel = false;
                        m_SetupSmsTemplate.Parent = RelatePanel;
                        m_SetupSmsTemplate.Dock = System.Windows.Forms.DockStyle.Fill;
                        m_SetupSmsTemplate.Visible = true;
                        m_SetupSmsTemplate.Show();
                        m_SetupSmsTemplate.BringToFront();
                    }
                }
                else
                {
                    //收件箱
                    if (RelatePanel.Controls.Contains(m_smsInboxForm))
                    {
                        m_smsInboxForm.Visible = true;
                        m_smsInboxForm.BringToFront();
                        m_smsInboxForm.ReShow();
                    }
                    else
                    {
                        m_smsInboxForm = new SMSInboxEx();
                        m_smsInboxForm.TopLevel = false;
                        m_smsInboxForm.Parent = RelatePanel;
                        m_smsInboxForm.Dock = System.Windows.Forms.DockStyle.Fill;
                        m_smsInboxForm.Visible = false;
                        m_smsInboxForm.Show();
                        m_smsInboxForm.BringToFront();
                    }
                    // Runs in both branches, so the inbox reloads for the current search type
                    // whether it was reused or newly created.
                    m_smsInboxForm.LoadData(currentSmsSearchType);
                }

            }
            //短信箱视图
            else
            {
                if (RelatePanel.Controls.Contains(m_ViewForSmsManage))
                {
                    // The SMS class is assigned before showing, so a reused manager view picks up
                    // the current class each time.
                    m_ViewForSmsManage.SmsClass = currentSmsClass;
                    m_ViewForSmsManage.Visible = false;
                    m_ViewForSmsManage.Show();
                    m_ViewForSmsManage.BringToFront();
                }
                else
                {
                    m_ViewForSmsManage = new ViewForSmsManager();
                    m_ViewForSmsManage.SmsClass = currentSmsClass;
                    m_ViewForSmsManage.TopLevel = false;
                    m_ViewForSmsManage.Parent = RelatePanel;
                    m_ViewForSmsManage.Dock = System.Windows.Forms.DockStyle.Fill;
                    m_ViewForSmsManage.Visible = false;
                    m_ViewForSmsManage.Show();
                    m_ViewForSmsManage.BringToFront();
                }

            }
        }

        /// <summary>
        /// Both history moves only set CurrentBoundView, whose setter calls ViewSwitch.
        /// </summary>
        internal void OnGoForward()
        {
            this.CurrentBoundView = EnumBoundView.Bound;
        }

        internal void OnGoBackward()
        {
            this.CurrentBoundView = EnumBoundView.BoundHist;
        }

        #endregion

        private void NBButtonHangUpSMS_OnNavigateBarButtonSelected(NavigateBarButtonEventArgs e)
        {
            try
            {
                // Group setup comes before selecting the first node so that the selection refers
                // to the rebuilt tree; any failure is logged rather than raised.
                this.m_NavigationHangUpSMS.SetupAllGroup();
                this.m_NavigationHangUpSMS.SetFirstSelectedNode();
            }
            catch (Exception ee)
            {
                CommonLogger.Logger.ERROR("NSuiteFormEx", "NBButtonHangUpSMS".PadRight(30), "选择'挂机短信'按钮 异常:" + ee.Message, string.Empty);
            }
        }

        private void ShowInfo()
        {
            try
            {
                // Runs on the worker thread started by ShowSystemNotify, so this two-second wait
                // does not block the UI.
                Thread.Sleep(2000);
                bool isSucess = ControllerForSystemNotify.Instance.GetBulletins();
                if (isSucess)
                {

                    ResultForSystemNotify result = ControllerForSystemNotify.Instance.ResultForSystemNotify;
                    Bulletin notify = null;
                    if (result.BulletinList.Count > 0)
                    {
                        notify = result.BulletinList[0];

                        string timestamp = "0";
                        bool ifFirst = false;
                        // A reminder is raised only when the timestamp can be read and ifFirst
                        // comes back false; every exception in this method is swallowed.
                        bool IsSucess = ControllerForSystemNotify.Instance.ReadTimeStamp(out timestamp, out ifFirst);
                        if (IsSucess)
                        {
                            if (!ifFirst)
                                this.SystemService_RemindNewNotifyEvent(notify);
                        }
                    }
                }
            }
            catch
            { }
        }
        private void ShowSystemNotify()
        {
            //如果通知消息数据有更新，且最新的更新有提示意义。则显示提示消息
            Thread isViewInfo = new Thread(new ThreadStart(this.ShowInfo));
            // Each timer tick starts a new thread, so a slow fetch can overlap with the next tick.
            isViewInfo.Start();


        }
        private void TimerForSystemNotify_Tick(object sender, EventArgs e)
        {

            ShowSystemNotify();
        }

        private void pictureButtonHangupSms_Click(object sender, EventArgs e)
        {
            if (viewForConfig == null || viewForConfig.IsDisposed)
            {
                viewForConfig = new ViewForConfig();
            }
            // The window is hidden and shown again with this form as owner before the hang-up SMS
            // page is opened in it.
            viewForConfig.Visible = false;
            viewForConfig.Show(this);

            viewForConfig.OpenHangupSmsConfig();
        }

        private delegate void GetActiveWindowHandle();
    }



}
