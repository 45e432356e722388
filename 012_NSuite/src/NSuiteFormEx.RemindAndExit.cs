/*
 * Runs the main form's background and shell behaviour: task reminders, heartbeat-driven online and
 * offline switching, jumps into navigation modules, closing and exit, and the handlers for tray,
 * menu and panel buttons. LoadAllTask reads the assignments that need a reminder and queues them
 * with AlertManager. TaskArrived then marshals to the UI thread to show the reminder form while
 * RemindManager.CAlertManager.g_CurrentTaskList is non-empty, and to hide it otherwise. Heartbeat
 * events change LoginService.Instance.OnlineStatus, refresh the window title and raise relogin or
 * exit prompts; m_IsFailForExit is shared between the exit and relogin paths. Module jumps first
 * click a navigation bar button and then select a node by name on that button's related control.
 * Each ExitProcess overload commits sync data, closes the database, logs out, shuts down the
 * suspend service and the logger, and then kills the process from a finally block.
 */
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Web;
using System.Windows.Forms;

using ElraTra.Common.Tools;
using ElraTra.Common.UI;
using ElraTra.NSuite.Common.Global;
using ElraTra.NSuite.ImportAndExport;
using ElraTra.NSuite.ImportAndExport.Excel;
using CommonLogger;
using DataSynchronise.Synchronizer;
using MT.WindowsUI.NavigationPane;
using NSuite.DataSync;
using NSuite.Login;
using NSuite.Sms.SendSms;
using NSuite.User;
using SMSApplication.SmsManager;
using System.Threading;
using System;
using System.Windows.Forms;
using System.IO;
using System.Reflection;
using CommonLogger;
using MT.WindowsUI.NavigationPane;
using NSuite.Login;
using NSuite.User;
using System.Diagnostics;
using ElraTra.NSuite.Common.Global;
using NSuite.DataSync;
using ElraTra.Common.Tools;
using DataSynchronise.Synchronizer;
using ElraTra.NSuite.ImportAndExport;
using ElraTra.NSuite.ImportAndExport.Excel;
using NSuite.Sms.SendSms;
using SMSApplication.SmsManager;
using System.Threading;
using System.Reflection;
using System.Web;
using System.Web.Services;
using NSuite.PopUp;

namespace NSuite
{	
	public partial class NSuiteFormEx : ViewForThreeStateBase
	{
		#region 提醒管理

        /// <summary>
        /// 加载所有待办任务
        /// </summary>
        public static void LoadAllTask()
        {
            // Static, so it works without the form instance; DataSyncDone calls it to reload
            // reminders after a business data sync.
            List<CAssignment> listTask = TaskManager.GetAllAssignmentNeedRemind();
            CommonLogger.Logger.INFO("NSuiteFormEx", "LoadAllTask".PadRight(30), "加载提醒", (listTask.Count + "条"));
            Console.WriteLine("加载提醒，共{0}条", listTask.Count);
            foreach (CAssignment task in listTask)
            {
                // The reminder entry starts from its default value and every field is set before
                // it is queued.
                RemindManager.sTask t = default(RemindManager.sTask);
                t.lID = task.ID;
                t.strContent = task.Content;
                t.strTitle = task.Title;
                // Uses the later of the delay time and the remind time; on a tie delayTime is
                // taken, which is the same moment. For example, remind 09:00 and delayed to 09:30
                // gives 09:30, while a delay of 08:00 leaves 09:00.
                if (task.m_assign.delayTime.CompareTo(task.RemindTime) >= 0)
                {
                    t.time = task.m_assign.delayTime;
                }
                else
                {
                    t.time = task.RemindTime;
                }
                // Each assignment is handed on in the order returned by TaskManager; nothing here
                // checks for duplicates.
                AlertManager.addTask(t);
            }
        }
        /// <summary>
        /// 当时间到达时会调用此方法
        /// </summary>
        private void TaskArrived()
        {
            // The current task list is read three times here, once for the count, once for the
            // per-entry log lines and once for the show-or-hide decision.
            CommonLogger.Logger.INFO("NSuiteFormEx", "TaskArrived".PadRight(30), "提醒到达", ("条数：" + RemindManager.CAlertManager.g_CurrentTaskList.Count));
            foreach (KeyValuePair<string, RemindManager.sTask> kPair in RemindManager.CAlertManager.g_CurrentTaskList)
            {
                CommonLogger.Logger.INFO("NSuiteFormEx", "TaskArrived".PadRight(30), "提醒", "条数：" + "time = " + kPair.Value.time.ToString() + "   ID = " + kPair.Value.lID.ToString());
            }
            // A non-empty list shows the reminder form and an empty one hides it, so one method
            // keeps the form in step with the list in both directions.
            if (RemindManager.CAlertManager.g_CurrentTaskList.Count > 0)
            {
                SafeOpenReminderForm();
            }
            else
            {
                SafeHideReminderForm();
            }
        }
        private void SafeOpenReminderForm()
        {
            // Invoke runs ShowReminder on the form's UI thread and blocks the caller until it
            // returns. This works whether or not the caller is already on that thread, provided
            // the form's handle exists.
            this.Invoke(new GetActiveWindowHandle(ShowReminder));
        }

        /// <summary>
        /// Mirrors SafeOpenReminderForm; both route through the GetActiveWindowHandle delegate
        /// type, so the target methods must stay parameterless and return void.
        /// </summary>
        private void SafeHideReminderForm()
        {
            this.Invoke(new GetActiveWindowHandle(HideReminder));
        }

        private void HideReminder()
        {
            TaskRemindForm.HideTasks();
        }

        private void ShowReminder()
        {
            TaskRemindForm.ShowTasks();
        }

        /// <summary>
        /// 启动待办任务提醒检查器
        /// </summary>
        private void StartRemindChecker()
        {
            // A Windows Forms timer raises Tick on the UI thread, so reminderChecker_Tick can
            // touch controls directly.
            m_ReminderChecker = new System.Windows.Forms.Timer();
            // 1000 * 60 * 10 = 600000 milliseconds.
            m_ReminderChecker.Interval = 1000 * 60 * 10;    //每十分钟检查一次
            m_ReminderChecker.Tick += new EventHandler(reminderChecker_Tick);
            m_ReminderChecker.Start();
        }

        private void reminderChecker_Tick(object sender, EventArgs e)
        {
        }

		#endregion

        #region 系统事件处理


        #region 心跳事件处理
        /// <summary>
        /// A valid heartbeat while online needs no change, so it only writes a debug log.
        /// </summary>
        void Instance_HeartBeatOnlineValid(InfoEventArgs e)
        {
            CommonLogger.Logger.DEBUG("NSuiteFormEx", "OnlineValid".PadRight(30), "在线 心跳 合法->什么都不作", string.Empty);
        }

        void Instance_HeartBeatOnlineTimeout(InfoEventArgs e)
        {
            // Any exception here, including one thrown by Invoke, is logged and not rethrown, so
            // the heartbeat source never sees it.
            try
            {
                Logger.DEBUG("NSuiteFormEx", "OnlineTimeout".PadRight(30), "在线 心跳 超时->在线状态转到脱机状态", string.Empty);
                // The status is set before the title refresh below because
                // SafeHeartBeatLoginModeChange reads it to decide whether to add the offline
                // suffix.
                LoginService.Instance.OnlineStatus = OnlineStatus.Offline;
                Logger.DEBUG("NSuiteFormEx", "OffLineValid".PadRight(30), "LoginModel.GetInstance().LoginMode =" + LoginService.Instance.OnlineStatus, string.Empty);
                //窗口UI线程安全调用
                if (this.InvokeRequired)
                    this.Invoke(new MethodInvoker(delegate()
                                                  {
                                                      SafeHeartBeatLoginModeChange();
                                                  }));
                else
                    SafeHeartBeatLoginModeChange();
            }
            catch (Exception ex)
            {
                CommonLogger.Logger.ERROR("NSuiteFormEx", "OnlineTimeout".PadRight(30), ("在线 心跳 超时->在线状态转到脱机状态" + " 异常:" + ex.Message), string.Empty);
            }
        }

        /// <summary>
        /// Raised when invalid heartbeats reach their limit; it takes the one-time exit path that
        /// is guarded by m_IsFailForExit.
        /// </summary>
        void Instance_HeartBeatOnlineInvalidUpToCount(InfoEventArgs e)
        {
            try
            {
                Logger.DEBUG("NSuiteFormEx", "OnlineInvalidUpToCount".PadRight(30), "在线 心跳 非法 到达上限->退出应用", string.Empty);
                // When the event arrives off the UI thread, the call is marshalled synchronously;
                // otherwise it runs directly.
                if (this.InvokeRequired)
                    this.Invoke(new MethodInvoker(delegate()
                                                       {
                                                           SafeHeartBeatFailForExit();
                                                       }));
                else
                    SafeHeartBeatFailForExit();
            }
            catch (Exception ex)
            {
                CommonLogger.Logger.ERROR("NSuiteFormEx", "OnlineInvalidUpToCount".PadRight(30), ("在线 心跳 非法 到达上限->退出应用" + " 异常:" + ex.Message), string.Empty);
            }
        }

        /// <summary>
        /// Raised for an invalid heartbeat below the limit; it shows the relogin notice unless the
        /// exit path has already started.
        /// </summary>
        void Instance_HeartBeatOnlineInvalid(InfoEventArgs e)
        {
            try
            {
                Logger.DEBUG("NSuiteFormEx", "OnlineInvalid".PadRight(30), "在线 心跳 非法 (未到上限)->显示重新登录界面", string.Empty);
                if (this.InvokeRequired)
                    this.Invoke(new MethodInvoker(delegate()
                                                       {
                                                           SafeHeartBeatFailForRelogin();
                                                       }));
                else
                    SafeHeartBeatFailForRelogin();
            }
            catch (Exception ex)
            {
                CommonLogger.Logger.ERROR("NSuiteFormEx", "OnlineInvalid".PadRight(30), ("在线 心跳 非法 (未到上限)->显示重新登录界面" + " 异常:" + ex.Message), string.Empty);
            }
        }

        void Instance_HeartBeatOffLineValid(InfoEventArgs e)
        {
            //脱机状态转到在线状态
            try
            {
                Logger.DEBUG("NSuiteFormEx", "OffLineValid".PadRight(30), "脱机 心跳 合法->脱机状态转到在线状态", string.Empty);
                // Set before the title refresh so the offline suffix is removed.
                LoginService.Instance.OnlineStatus = OnlineStatus.Online;
                Logger.DEBUG("NSuiteFormEx", "OffLineValid".PadRight(30), "LoginModel.GetInstance().LoginMode =" + LoginService.Instance.OnlineStatus, string.Empty);
                //窗口UI线程安全调用
                if (this.InvokeRequired)
                    this.Invoke(new MethodInvoker(delegate()
                              {
                                  SafeHeartBeatLoginModeChange();
                              }));
                else
                    SafeHeartBeatLoginModeChange();
            }
            catch (Exception ex)
            {
                CommonLogger.Logger.ERROR("NSuiteFormEx", "OffLineValid".PadRight(30), ("脱机 心跳 合法->脱机状态转到在线状态" + " 异常:" + ex.Message), string.Empty);
            }
        }

        /// <summary>
        /// A timeout while already offline leaves the status unchanged.
        /// </summary>
        void Instance_HeartBeatOfflineTimeout(InfoEventArgs e)
        {
            Logger.DEBUG("NSuiteFormEx", "OfflineTimeout".PadRight(30), "脱机 心跳 超时->什么都不作", string.Empty);
        }

        void Instance_HeartBeatOfflineInvalid(InfoEventArgs e)
        {
            //调用没有UI的Relogin
            CommonLogger.Logger.DEBUG("NSuiteFormEx", "OfflineInvalid".PadRight(30), "脱机 心跳 非法->调用没有UI的Relogin", string.Empty);
            try
            {
                // Relogs in without any window. On success the last heartbeat is marked valid, the
                // status goes back to Online and the title is refreshed; on false nothing changes,
                // so the client stays offline.
                bool ret = LoginService.Instance.ReLogin();
                Logger.DEBUG("NSuiteFormEx", "OfflineInvalid".PadRight(30), "发现脱机状态下的心跳非法,尝试重新登录,登录结果 =" + ret, string.Empty);
                if (ret)
                {
                    // Marked valid together with the Online status so the heartbeat state and the
                    // login status agree after the relogin.
                    HeartBeat.Instance.IsLastHeartBeatValid = true;
                    LoginService.Instance.OnlineStatus = OnlineStatus.Online;
                    //窗口UI线程安全调用
                    if (this.InvokeRequired)
                        this.Invoke(new MethodInvoker(delegate()
                        {
                            SafeHeartBeatLoginModeChange();
                        }));
                    else
                        this.SafeHeartBeatLoginModeChange();
                }
            }
            catch (Exception ex)
            {
                CommonLogger.Logger.ERROR("NSuiteFormEx", "OfflineInvalid".PadRight(30), ("脱机 心跳 非法->调用没有UI的Relogin" + " 异常:" + ex.Message), string.Empty);
            }
        }

        /// <summary>
        /// Runs on the UI thread through the heartbeat handlers.
        /// </summary>
        void SafeHeartBeatFailForRelogin()
        {
            // Once SafeHeartBeatFailForExit has set m_IsFailForExit, no relogin notice is raised
            // any more, so the exit notice is the last one started.
            if (!m_IsFailForExit)
            {
                // The relogin path passes true and the exit path passes false to the same shared
                // notify window.
                FormReLoginNotify.Instance.Start(true);
            }
        }

        private void SafeHeartBeatLoginModeChange()
        {
            // The title is the fixed prefix plus the product version, with the offline suffix
            // added only while the status is Offline; an Online status gives just the prefix and
            // version.
            this.Text = "旺铺助手 " + Application.ProductVersion + (LoginService.Instance.OnlineStatus == OnlineStatus.Offline ? " - 脱机" : string.Empty);
        }

        void SafeHeartBeatFailForExit()
        {
            // Both the heartbeat-limit handler and the force-logout handler reach this method, so
            // the flag makes the exit notice start only once, whichever comes first.
            if (!m_IsFailForExit)
            {
                // The flag is set before Start so a second call that arrives while the notice is
                // starting finds it already true.
                m_IsFailForExit = true;

                FormReLoginNotify.Instance.Start(false);
                return;
            }
        }
        #endregion

        #region 其他页面打开指定功能模块
        /// <summary>
        /// 打开通话历史中指定的页面
        /// </summary>
        /// <param name="pageName"></param>
        private void OpenBoundHistoryPageInOtherPage(string pageName)
        {
            // Clicks the history button first so that SelectedButton refers to it. A null pageName
            // leaves the module on whatever node the click selected.
            SetSelectedButton(this.NavigateBarLeft, NBButtonDic["NBButtonHistory"]);
            if (pageName != null)
                SetSelectedNode((INavigation)this.NavigateBarLeft.SelectedButton.RelatedControl, pageName);
        }

        /// <summary>
        /// 打开任务管理中指定的页面
        /// </summary>
        /// <param name="pageName"></param>
        private void OpenTaskPageInOtherPage(string pageName)
        {
            // Follows the same click-then-select-by-name sequence as the history page, for the
            // task manager module.
            SetSelectedButton(this.NavigateBarLeft, NBButtonDic["NBButtonTaskManager"]);
            if (pageName != null)
                SetSelectedNode((INavigation)this.NavigateBarLeft.SelectedButton.RelatedControl, pageName);
        }

        /// <summary>
        /// 打开记事本中指定的页面
        /// </summary>
        /// <param name="pageName"></param>
        private void OpenNotePageInOtherPage(string pageName)
        {
            // Follows the same sequence, for the notepad module.
            SetSelectedButton(this.NavigateBarLeft, NBButtonDic["NBButtonNotepad"]);
            if (pageName != null)
                SetSelectedNode((INavigation)this.NavigateBarLeft.SelectedButton.RelatedControl, pageName);
        }

        /// <summary>
        /// 打开待办任务列表
        /// </summary>
        public void OpenTaskList()
        {
            // Goes through the m_Instance field rather than this, so the jump acts on the instance
            // that field holds.
            m_Instance.OpenTaskPageInOtherPage("待办任务");
        }

        /// <summary>
        /// 打开全部记事列表
        /// </summary>
        public void OpenNoteList()
        {
            // Selects the notepad node named for all notes.
            m_Instance.OpenNotePageInOtherPage("全部");
        }

        /// <summary>
        /// 打开通话历史
        /// </summary>
        /// <param name="pageName"></param>
        public void OpenBoundHistory(string pageName)
        {
            // The page name is passed through unchanged; null just opens the history module.
            m_Instance.OpenBoundHistoryPageInOtherPage(pageName);
        }

        /// <summary>
        /// 联系人更新后刷新联系人列表
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="ContactId"></param>
        private void frmInfo_LinkManUpdate(object sender, string ContactId)
        {
            // Reloads every group and person so the list shows the updated contact; the contact id
            // is not used to narrow the reload.
            m_ContactNavigationItem.GetAllGroupAndPerson();
        }
        #endregion

        #region 系统退出事件处理
        /// <summary>
        /// A forced logout from the push server takes the same one-time exit path as too many
        /// invalid heartbeats.
        /// </summary>
        void Instance_ForceLogoutEvent(com.ElraTra.pushserver.protocol.ForceLogoutRequestMessage msg)
        {
            // Any exception here is discarded without being logged.
            try
            {
                if (this.InvokeRequired)
                    this.Invoke(new MethodInvoker(delegate()
                                                  {
                                                      SafeHeartBeatFailForExit();
                                                  }));
                else
                    this.SafeHeartBeatFailForExit();
            }
            catch
            {
            }
        }
        #endregion

        /// <summary>
        /// 业务数据同步完成后
        /// </summary>
        void DataSyncDone()
        {
            // Runs after each completed business data sync so newly synced assignments get
            // reminders.
            LoadAllTask();
        }
		#endregion

		/// <summary>
		/// 业务挂件点击后打开相应的界面
		/// </summary>
		/// <param name="e"></param>
		public void NSuiteForm_ButtonClickEventHandler(ElraTra.NSuite.Common.Global.InfoEventArgs e)
		{
            // Both sides are upper-cased, so the match ignores case; for example "homepage"
            // selects the home page button.
            if (e.Info.ToUpper() == "HomePage".ToUpper())			//首页
			{
				SetSelectedButton(this.NavigateBarLeft, NBButtonDic["NBButtonHomePage"]);
			}
            else if (e.Info.ToUpper() == "Linkman".ToUpper())	//联系人
			{
				// Selects the contacts button.
				SetSelectedButton(this.NavigateBarLeft, NBButtonDic["NBButtonLinkman"]);
			}
            else if (e.Info.ToUpper() == "BoundHistory".ToUpper())	//通话历史
			{
				// Selects the call history button.
				SetSelectedButton(this.NavigateBarLeft, NBButtonDic["NBButtonHistory"]);
			}
			// Runs for every value, including unmatched ones, so an unknown widget name still
			// shows the main window without changing the module.
			ShowMainWindow();
        }

        /// <summary>
        /// 消息传递:打开联系人中的生日子功能模块
        /// </summary>
        public void OpenContactForBirthdayNotify()
        {
            // The contacts module must be selected first, so that its navigation is active before
            // the birthday view is opened.
            SetSelectedButton(this.NavigateBarLeft, NBButtonDic["NBButtonLinkman"]);
            NavigationConatact.Instance.OpenBirthday();
        }

        /// <summary>
        /// 消息传递：打开菜单树上短信中的添加短信功能模块
        /// </summary>
        public void OpenSMSForSMSTemplateNofity()
        {
            SetSelectedButton(this.NavigateBarLeft, NBButtonDic["NBButtonSmsManage"]);
            // The SMS module is clicked first so SelectedButton.RelatedControl is the SMS
            // navigation, and the template node is then selected by its display name.
            SetSelectedNode((INavigation)this.NavigateBarLeft.SelectedButton.RelatedControl, "短信模板"); ;
            // After the template node is selected, the system templates view is opened inside it.
            m_SetupSmsTemplate.OpenSystemTemplate();
        }

		/// <summary>
		/// 滚动条点击后打开相应的界面
		/// </summary>
		/// <param name="e"></param>
		private void NSuiteForm_ContentClickEventHandler(ElraTra.NSuite.Common.Global.InfoEventArgs e)
		{
			// A parse failure or a navigation error is shown to the user in a message box instead
			// of being logged.
			try
			{
				bool openWindow = true;
				// Enum.Parse needs e.Info to be an exact member name of EnumRollTitle, and by
				// default the match is case-sensitive. Any other text throws ArgumentException,
				// which the catch below shows.
				switch ((EnumRollTitle)Enum.Parse(typeof(EnumRollTitle), e.Info))
				{
					case EnumRollTitle.InboundNoAnswer:
						SetSelectedButton(this.NavigateBarLeft, NBButtonDic["NBButtonHistory"]);
						SetSelectedNode((INavigation)this.NavigateBarLeft.SelectedButton.RelatedControl, "未接来电");
						break;
					case EnumRollTitle.SMSNoRead:
						SetSelectedButton(this.NavigateBarLeft, NBButtonDic["NBButtonSmsManage"]);
						SetSelectedNode((INavigation)this.NavigateBarLeft.SelectedButton.RelatedControl, "收件箱");
						break;
					case EnumRollTitle.TaskNoProcess:
						SetSelectedButton(this.NavigateBarLeft, NBButtonDic["NBButtonTaskManager"]);
						SetSelectedNode((INavigation)this.NavigateBarLeft.SelectedButton.RelatedControl, "待办任务");
						break;
					case EnumRollTitle.WelcomeHelpdesk:
					// The welcome entry and any other member set openWindow to false, so the main
					// window is left as it is.
					default:
						openWindow = false;
						break;
				}
				// The window is brought up only after a module and node were selected, so the user
				// lands on the chosen page.
				if (openWindow)
				{
					ShowMainWindow();
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.ToString());
			}
		}

        #region main窗体最小化，隐藏、打开显示

        /// <summary>
        /// The tray icon is visible only while the main window is hidden; ShowMainWindow reverses
        /// both steps.
        /// </summary>
        public void HideMainWindow()
        {
            this.systemNotifyIcon.Visible = true;
            this.Hide();
        }

        public void ShowMainWindow()
        {
            this.systemNotifyIcon.Visible = false;
            // The minimise prompt is closed whenever the main window comes back, so the two are
            // never shown together.
            FormMinPrompt.GetInstance().Close();
            this.Show();
            this.BringToFront();
            // Show, BringToFront and Activate are followed by restoring m_OrgFormWindowState, so a
            // window hidden to the tray comes back in the state it had before.
            this.Activate();

            //设置主窗口状态与未最小化化之前一致
            this.WindowState = m_OrgFormWindowState;
        }
        #endregion

        #region 系统提醒运行环境

        /// <summary>
        /// 位运行环境线程方便执行
        /// </summary>
        private void SafeRunTest()
        {
            try
            {
                // BeginInvoke queues the dialog on the UI thread and returns at once, so a
                // background caller does not wait for the dialog to close.
                if (this.InvokeRequired)
                    this.BeginInvoke(new MethodInvoker(delegate()
                                                           {
                                                               FormForQuickAddContact formForQuickAddContact = new FormForQuickAddContact();
                                                               formForQuickAddContact.ShowDialog();
                                                           }
                    ), null);
                else
                {
                    FormForQuickAddContact formForQuickAddContact = new FormForQuickAddContact();
                    DialogResult rt = formForQuickAddContact.ShowDialog();
                    MessageBox.Show(rt.ToString());
                }
            }
            catch (Exception ex)
            {
                CommonLogger.Logger.ERROR("FormLogin", "SafeRun".PadRight(30), "执行跨线程安全调用逻辑------异常:" + ex.Message, string.Empty);
            }
        }
        #endregion

		#region 菜单树导航命令
		/// <summary>
        /// 根据Key值选中菜单按钮
        /// </summary>
        /// <param name="navigateBar"></param>
        /// <param name="strKey"></param>
        public void SetSelectedButton(NavigateBar navigateBar, string strKey)
        {
            // FindByKey gives null for an unknown key, and then nothing is clicked. Callers that
            // afterwards read NavigateBarLeft.SelectedButton then act on whichever button was
            // already selected.
            var navigateBarButton = navigateBar.NavigateBarButtons.FindByKey(strKey);
            if (navigateBarButton == null)
                return;

            SetSelectedButton(navigateBarButton);
        }

        /// <summary>
        /// 根据NavigateBarButton选中菜单按钮
        /// </summary>
        /// <param name="navigateBarButton"></param>
        public void SetSelectedButton(NavigateBarButton navigateBarButton)
        {
            if (navigateBarButton == null)
                return;

            // PerformClick runs the same path as a user click, so the button's selection handlers,
            // such as the ones further down, fire as well.
            navigateBarButton.PerformClick();
        }

        /// <summary>
        /// 刷新树控件上当前节点顶级节点数据
        /// </summary>
        /// <param name="navigationControl"></param>
        public void RefreshSelectedNode(INavigation navigationControl)
        {
            // Delegates to the navigation control, which refreshes the data of its current node.
            navigationControl.RefreshSelectedNode();
        }

        /// <summary>
        /// 设置树上的顶级节点
        /// </summary>
        /// <param name="navigationControl"></param>
        public void SetSelectedNode(INavigation navigationControl)
        {
            // Index 0 selects the first top-level node.
            navigationControl.SetSelectedNode(0);
        }

        /// <summary>
        /// 根据节点的名称设置顶级节点
        /// </summary>
        /// <param name="navigationControl"></param>
        /// <param name="index"></param>
        public void SetSelectedNode(INavigation navigationControl, int index)
        {
            // Delegates to the control's index overload.
            navigationControl.SetSelectedNode(index);
            return;
        }

        /// <summary>
        /// 根据节点的名称设置顶级节点
        /// </summary>
        /// <param name="navigationControl"></param>
        /// <param name="name"></param>
        public void SetSelectedNode(INavigation navigationControl, string name)
        {
            // Nodes are matched by their display name, for example a Chinese node title passed by
            // the module jump methods above.
            navigationControl.SetSelectedNode(name);
            return;
        }
        #endregion

        #region 系统退出逻辑
        /// <summary>
        /// 最大化处理事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void NSuiteForm_FormMaxEventHandler(object sender, EventArgs e)
        {
            // Maximising from elsewhere leads back to the normal show path, so the tray icon and
            // the minimise prompt are handled the same way.
            ShowMainWindow();
        }

        /// <summary>
        /// 询问用户是否需要退出系统
        /// </summary>
        private void PromptToExit()
        {
            // Only Yes exits; any other answer leaves the application running.
            DialogResult dr = MessageBox.Show(this, "请确认是否关闭应用程序？", "系统提示", System.Windows.Forms.MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (dr == DialogResult.Yes)
                ExitProcess();
        }

        /// <summary>
        /// 企业版电话软件窗体退出时，判断是否需要退出
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void NSuiteFormEx_FormClosing(object sender, FormClosingEventArgs e)
        {
            // When the close type must be chosen each time, a Cancel in that dialog keeps the form
            // open and skips the rest. CloseType is read only after the dialog has closed.
            if (ConfigManager.Instance.IsSelectCloseType)
            {
                if (ViewForCloseType.Instance.ShowDialog(GetInstance()) == DialogResult.Cancel)
                {
                    e.Cancel = true;
                    return;
                }
            }
            // In minimise mode the close is turned into a hide to the tray, with an optional
            // prompt.
            if (ConfigManager.Instance.CloseType == EnumCloseType.MIN)
            {
                HideMainWindow();
                if (ConfigManager.Instance.IsShowMinPrompt)
                {
                    FormMinPrompt.GetInstance().Start();
                }
                // Cancelling keeps the form and its handle alive, so ShowMainWindow can bring it
                // back later.
                e.Cancel = true;
            }
            else
            {
                // On Yes, ExitProcess kills the process, so the close never finishes normally; on
                // No the close is cancelled.
                DialogResult dr = MessageBox.Show(this, "请确认是否关闭应用程序？", "系统提示", System.Windows.Forms.MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (dr == DialogResult.Yes)
                    ExitProcess();
                else
                    e.Cancel = true;
            }
        }

        /// <summary>
        /// 退出系统
        /// </summary>
        public void ExitProcess()
        {
            // The order matters: sync data is committed before the database connection is closed,
            // and the logger is shut down last so the earlier steps can still log. An exception
            // skips the remaining steps, but the finally block still ends the process.
            try
            {
                this.Hide();
                this.systemNotifyIcon.Visible = false;
                this.timerWizard.Stop();
                CommonLogger.Logger.INFO("NSuiteFormEx", "ExitProcess()".PadRight(30), "执行提交逻辑.", string.Empty);
                DataSyncService.Instance.CommitAll();
                CommonLogger.Logger.INFO("NSuiteFormEx", "ExitProcess()".PadRight(30), "执行退出逻辑.", string.Empty);
                DAOForSQLServerCE.Instance.CloseConnection();
                //退出登陆
                LoginService.Instance.LogoutHelpdesk();
                //退出挂起服务
                SuspendService.Instance.ShutDown();
                //停用日志
                CommonLogger.Logger.Instance.UnInitLogger();
            }
            catch (Exception ex)
            {
                CommonLogger.Logger.ERROR("NSuiteFormEx", "ExitProcess()".PadRight(30), "执行SysCommit逻辑异常:" + ex.Message, string.Empty);
            }
            finally
            {
                // Kill ends the process at once without running the usual form close, so the code
                // after this call never runs.
                Process.GetCurrentProcess().Kill();
            }
        }

        /// <summary>
        /// 退出系统
        /// </summary>
        public void ExitProcess(string isMerge)
        {
            // Same shutdown order as the parameterless overload, and it also tries to delete the
            // user database file at the end.
            try
            {
                this.Hide();
                this.systemNotifyIcon.Visible = false;
                this.timerWizard.Stop();
                CommonLogger.Logger.INFO("NSuiteFormEx", "ExitProcess()".PadRight(30), "执行提交逻辑.", string.Empty);
                DataSyncService.Instance.CommitAll();
                CommonLogger.Logger.INFO("NSuiteFormEx", "ExitProcess()".PadRight(30), "执行退出逻辑.", string.Empty);
                DAOForSQLServerCE.Instance.CloseConnection();
                //退出登陆
                LoginService.Instance.LogoutHelpdesk();
                //退出挂起服务
                SuspendService.Instance.ShutDown();
                //停用日志
                CommonLogger.Logger.Instance.UnInitLogger();
            }
            catch (Exception ex)
            {
                CommonLogger.Logger.ERROR("NSuiteFormEx", "ExitProcess()".PadRight(30), "执行SysCommit逻辑异常:" + ex.Message, string.Empty);
            }
            finally
            {
                try
                {
                    // The delete runs in finally, after the connection was closed if the try block
                    // got that far. Any failure, such as a file still in use, is ignored so the
                    // process is still killed.
                    System.IO.File.Delete(UserData.Instance.UserDatabasePath);
                }
                catch { }
                Process.GetCurrentProcess().Kill();
            }
        }

        /// <summary>
        /// 脱机状态退出系统
        /// </summary>
        public void ExitProcess(bool isRelogin)
        {
            // Same sequence as the parameterless overload, except that the wizard timer is not
            // stopped before the commit.
            try
            {
                this.Hide();
                this.systemNotifyIcon.Visible = false;
                CommonLogger.Logger.INFO("NSuiteFormEx", "ExitProcess(bool)".PadRight(30), "执行退出逻辑.", string.Empty);
                DataSyncService.Instance.CommitAll();
                DAOForSQLServerCE.Instance.CloseConnection();
                //退出登陆
                LoginService.Instance.LogoutHelpdesk();
                //退出挂起服务
                SuspendService.Instance.ShutDown();
                //停用日志
                CommonLogger.Logger.Instance.UnInitLogger();
            }
            catch (Exception ex)
            {
                CommonLogger.Logger.ERROR("NSuiteFormEx", "ExitProcess()".PadRight(30), "执行SysCommit逻辑异常:" + ex.Message, string.Empty);
            }
            finally
            {
                // Ends the process whether or not the steps above succeeded.
                Process.GetCurrentProcess().Kill();
            }
        }
        #endregion

		#region 系统通知图标

        /// <summary>
        /// 双击图标打开主窗口
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void systemNotifyIcon_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Double-clicking the tray icon restores the window through the same path as the other
            // restore actions.
            ShowMainWindow();
        }

        /// <summary>
        /// 图标右键点击退出事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ExitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Exiting from the tray menu always asks for confirmation, whatever close type is
            // configured.
            PromptToExit();
        }

        /// <summary>
        /// 通知图标右键菜单点击打开主窗口
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void openMainWndToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens the main window from the tray menu.
            ShowMainWindow();
        }
		#endregion

		#region 导航条选择更改事件
		/// <summary>
		/// 导航条选中事件处理，消费记录
		/// </summary>
		/// <param name="e">事件参数</param>
		private void NBButtonConsume_OnNavigateBarButtonSelected(NavigateBarButtonEventArgs e)
		{
			try
			{
				// The consume groups are built only while m_IsFireSelectedForConsume is true. The
				// flag is cleared after the first build, so later selections keep the existing
				// tree until the flag is set again.
				if (m_IsFireSelectedForConsume)
				{
					//只做了积分消费记录
					m_ConsumeRecordNavigationItem.SetupAllGroups();
					// The first node is selected after the groups are built so the view shows
					// content at once.
					m_ConsumeRecordNavigationItem.SetFirstSelectedNode();
					m_IsFireSelectedForConsume = false;
				}
			}
			catch (Exception ex)
			{
				CommonLogger.Logger.ERROR("NSuiteFormEx", "NBButtonConsumeRecord".PadRight(30), "选择'消费记录'按钮 异常:" + ex.Message, ex.StackTrace);
			}
		}

        /// <summary>
        /// 导航条选中事件处理，积分兑换
        /// </summary>
        /// <param name="e">事件参数</param>
        private void navigateBarButtonExchangePoint_OnNavigateBarButtonSelected(NavigateBarButtonEventArgs e)
        {
            try
            {
                // Unlike the consume view, the exchange groups are rebuilt and the first node is
                // selected on every selection of the button.
                m_navigationExchangePoints.SetupAllGroups();
                m_navigationExchangePoints.SetSelectedNode(0);
            }
            catch (Exception ex)
            {
                CommonLogger.Logger.ERROR("NSuiteFormEx", "NBButtonExchangePoints".PadRight(30), "选择'积分兑换'按钮 异常:" + ex.Message, ex.StackTrace);
            }
        }

        /// <summary>
        /// 导航条选中事件处理，报表浏览
        /// </summary>
        /// <param name="e">事件参数</param>
        private void NBButtonReport_OnNavigateBarButtonSelected(NavigateBarButtonEventArgs e)
        {
            try
            {
                // The report groups are also rebuilt on every selection, with node 0 selected.
                m_NavigationForReport.SetupAllGroups();
                m_NavigationForReport.SetSelectedNode(0);
            }
            catch (Exception ex)
            {
                CommonLogger.Logger.ERROR("NSuiteFormEx", "NBButtonExchangePoints".PadRight(30), "选择'积分兑换'按钮 异常:" + ex.Message, ex.StackTrace);
            }
        }
		#endregion

		/// <summary>
		/// 系统配置
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void linkLabelSystemConfig_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
		}

        #region 帮助
        /// <summary>
        /// 帮助
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void linkLabelHelp_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                //打开帮助文档
                string strPath = Application.StartupPath + "\\HelpCenter"; ;
                // Explorer opens the HelpCenter folder under the application's startup directory;
                // if that fails, only the stack trace is logged.
                Process.Start("explorer.exe", strPath);
            }
            catch (Exception ex)
            {
                CommonLogger.Logger.ERROR(ex.StackTrace);
            }
        }

        /// <summary>
        /// 导入导出
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void linkLabelImportAndExport_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
        }

        /// <summary>
        /// 帮助视频
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void 帮助视频ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                //打开帮助文档
                string strPath = Application.StartupPath + "\\HelpCenter"; ;
                // Opens the same HelpCenter folder as the help link.
                Process.Start("explorer.exe", strPath);
            }
            catch (Exception ex)
            {
                CommonLogger.Logger.ERROR(ex.StackTrace);
            }
        }
        #endregion

        #region 导入导出
        /// <summary>
        /// 打开导入窗口
        /// </summary>
        public void OpenImport()
        {
            try
            {
                // The import window is reused until it is disposed. The import-done handler is
                // attached only when a new window is created, so each window raises it to this
                // form once per import.
                if (m_ViewForImportExcel == null || m_ViewForImportExcel.IsDisposed)
                {
                    m_ViewForImportExcel = new ViewForImportExcel();

                    m_ViewForImportExcel.ExcelDateImported += new EventHandler(m_ViewForImportExcel_ExcelDateImported);
                }

                // Hiding first lets Show(owner) be called again while the window is already open,
                // since Show with an owner rejects a form that is already visible.
                m_ViewForImportExcel.Visible = false;
                //以父窗体方式显示子窗体
                m_ViewForImportExcel.Show(this);
            }
            catch (Exception ex)
            {
                CommonLogger.Logger.ERROR(ex.StackTrace);
            }
        }

        /// <summary>
        /// 从excel导入联系人完成后
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void m_ViewForImportExcel_ExcelDateImported(object sender, EventArgs e)
        {
            try
            {
                // Reloads every contact group and person after an Excel import so the imported
                // contacts appear.
                NavigationConatact.Instance.GetAllGroupAndPerson();
            }
            catch (Exception)
            {
                CommonLogger.Logger.ERROR("导入联系人失败后刷新联系人列表失败.");
            }
        }

        /// <summary>
        /// 导入菜单点击
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void 导入ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Both this menu item and other callers share OpenImport, which reuses the same
            // window.
            OpenImport();
        }

        /// <summary>
        /// 导出菜单点击
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void 导出ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Exceptions from the export check or the window are logged by their stack trace
                // only.
                ExportData();
            }
            catch (Exception ex)
            {
                CommonLogger.Logger.ERROR(ex.StackTrace);
            }
        }

        /// <summary>
        /// 导出数据
        /// </summary>
        public void ExportData()
        {
            // Export is refused while offline.
            if (LoginService.Instance.OnlineStatus == OnlineStatus.Offline)
            {
                MessageBox.Show("您好，离线的时候不能进行导出", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                //如果不是商铺管理员，进行特权控制
                if (!UserData.Instance.IsAdmin && UserData.Instance.GetFuncIsNeedValidate("export"))
                {
                    //检测管理员电话号码是否设置
                    if (string.IsNullOrEmpty(UserData.Instance.AdminNumber))
                    {
                        // A non-admin whose export function needs validation cannot export when no
                        // admin number is set.
                        MessageBox.Show("系统没有设置老板手机号码，\r\n不能导出数据。");
                    }
                    else
                    {
                        // Only a Yes result from the verification dialog continues to the export;
                        // any other result ends silently.
                        DialogResult dr = new ViewForExportContactVerifyCode().ShowDialog();
                        if (dr == DialogResult.Yes)
                        {
                            Export();
                        }
                    }
                }
                else
                {
                    // Admins, or users whose export function needs no validation, go straight to
                    // the export window.
                    Export();
                }
            }
        }

        /// <summary>
        /// 导出数据
        /// </summary>
        private void Export()
        {
            try
            {
                // The export window is reused unless it was never created or has been disposed.
                if (m_ViewForExportExcelEX == null || m_ViewForExportExcelEX.IsDisposed)
                    m_ViewForExportExcelEX = new ViewForExportExcelEX();
                m_ViewForExportExcelEX.Show(this);
            }
            catch (Exception ex)
            {
                CommonLogger.Logger.ERROR(ex.StackTrace);
            }
        }

        private void pictureBox1_Click(object sender, EventArgs e)
        {

        }

        private void pictureBox2_Click(object sender, EventArgs e)
        {

        }

        private void pictureBox3_Click(object sender, EventArgs e)
        {

        }
        #endregion

        /// <summary>
        /// 数据迁移
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void linkLabelWizard_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Migration is offered only while online.
            if (LoginService.Instance.OnlineStatus == OnlineStatus.Offline)
            {
                MessageBox.Show("您当前为离线登录，不能进行该操作，请稍候再试。", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                if (MessageBox.Show("您确定要迁移您的企业业务数据么（如\r\n联系人资料、通话记录等）？", "提示信息", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    string message = "";
                    // MigrateData fills message through ref, and the message is shown whatever the
                    // result, so success and failure both report to the user.
                    bool ret = OnlineRunInfoHelper.MigrateData(ref message);
                    //弹出对话框提示用户迁移结果
                    MessageBox.Show(message, "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    if (ret)
                    {
                    }
                }
            }
        }

        /// <summary>
        /// 小喇叭定时器提示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void timerNotify_Tick(object sender, EventArgs e)
        {
            // Counts ticks and then switches the timer off. Starting from 0, three ticks raise the
            // counter to 3 and the fourth tick disables the timer.
            if (m_NotifyMaxCount < 3)
            {
                m_NotifyMaxCount++;
            }
            else
            {
                timerNotify.Enabled = false;
            }
        }

        #region 发送短信
        /// <summary>
        /// 获取程序运行名称
        /// </summary>
        /// <returns></returns>
        private string GetAppId()
        {
            // The first command-line argument is the program path, and GetFileName keeps only its
            // last part; for example C:\App\Tool.exe gives Tool.exe.
            return Path.GetFileName(Environment.GetCommandLineArgs()[0]);
        }
        #endregion

        #region 发送短信
        /// <summary>
        /// 发送短信主面板按钮动作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PictureButtonForSendSMS_Click(object sender, EventArgs e)
        {
            // While a send task is running, its progress window is shown instead of opening a new
            // compose window.
            if (SendSmsController.Instance.HasTask)
            {
                SendSmsController.Instance.ShowSendSmsForm();
            }
            else
            {
                // With no running task, a new compose window opens for ordinary messages.
                SendSmsController.Instance.ShowSmsSendForm(SmsClass.Normal);
            }
        }

        /// <summary>
        /// 发送短信工作状态
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void linkLabelSmsStatus_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Always shows the send progress window, with or without a task.
            SendSmsController.Instance.ShowSendSmsForm();
        }
        #endregion

        #region 主面板中按钮，发短信，拨号键盘，激活向导，系统设置，导入导出
        /// <summary>
        /// 发送短信
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pictureButton1_Click(object sender, EventArgs e)
        {
            // Same running-task check as the SMS panel button; this one uses the overload with
            // four null arguments.
            if (SendSmsController.Instance.HasTask)
            {
                SendSmsController.Instance.ShowSendSmsForm();
            }
            else
            {
                SendSmsController.Instance.ShowSmsSendForm(null, null, null, null, SmsClass.Normal);
            }
        }

        /// <summary>
        /// 打开拨号键盘
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pictureButton_Click(object sender, EventArgs e)
        {
            // The dialer opens only while online; otherwise a message asks the user to check the
            // network.
            if (LoginService.Instance.OnlineStatus == OnlineStatus.Online)
                NSuite.Dialer.FormDialerEx.Instance.ShowInstance();
            else
                MessageBox.Show("当前为脱机状态，请检查网络连接状况");
        }

        /// <summary>
        /// 激活向导
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pictureButton2_Click(object sender, EventArgs e)
        {
            // While offline a click does nothing and shows no message.
            if (LoginService.Instance.OnlineStatus == OnlineStatus.Online)
                ControllerForWizard.Instance.ShowForm();
        }

        /// <summary>
        /// 系统设置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pictureButton4_Click(object sender, EventArgs e)
        {
            // The config window is reused until disposed.
            if (viewForConfig == null || viewForConfig.IsDisposed)
            {
                viewForConfig = new ViewForConfig();
            }
            // Reset on every open so the window starts in its normal mode.
            viewForConfig.IsFouseModifyPWD = false;
            // Hidden first so Show(this) also works when the window is already open.
            viewForConfig.Visible = false;
            viewForConfig.Show(this);
        }

        /// <summary>
        /// 帮助中心
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pictureButton5_Click(object sender, EventArgs e)
        {
            try
            {
                // The page name is joined to a fixed base address and opened through
                // UtilityHelper; a failure is logged by its stack trace.
                string webPage = "xxzx.html";
                string webURLCenter = "http://helpcenter.example/" + webPage;
                UtilityHelper.OpenUrl(webURLCenter);
            }
            catch (Exception ex)
            {
                CommonLogger.Logger.ERROR(ex.StackTrace);
            }
        }

        /// <summary>
        /// 打开帮助窗口
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pictureButton6_Click(object sender, EventArgs e)
        {
            // The help window is shown with this form as the owner.
            HelpFormEx.Instance.ShowHelpForm(this);
        }

        /// <summary>
        /// 导入导出菜单
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pictureButton3_Click(object sender, EventArgs e)
        {
            // The menu opens directly below the export button: x offset 0 and y offset equal to
            // the button's height.
            contextMenuStripImportExport.Show(this.pictureButtonExport, 0, this.pictureButtonExport.Height);
        }
        #endregion
    }
}
