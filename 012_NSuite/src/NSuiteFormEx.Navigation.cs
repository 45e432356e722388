/*
 * Routes the main window's navigation. The left navigation bar and its per-module trees decide
 * which child view fills RelatePanel and what that view loads. Each view field is created on first
 * use, made a fill-docked child of RelatePanel, and reused after that by showing it and bringing
 * it to the front. Tree node text is mapped to a search or filter enum before the view's loader
 * runs. Button handlers close floating detail forms and bring back the module's last view, while
 * one-shot flags limit the call-history and SMS tree rebuild to the first selection. Helpers at
 * the end start data sync, SMS reports, reminders and the heartbeat.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using NSuite.ConsumeManage;
using NSuite.LinkmanManage;
using NSuite.SmsManage;
using ElraTra.NSuite.Common.Global;
using NSuite.Login;
using NSuite.User;
using CommonLogger;
using ElraTra.NSuite.Tools;
using ElraTra.Common.UI;
using SMSApplication.SmsManager;

namespace NSuite
{
    public partial class NSuiteFormEx : ViewForThreeStateBase
    {
        #region 事件处理器
        /// <summary>
        /// When the form is minimized, this hides the main window and shows the suspend form
        /// singleton instead. Any other window state is stored in m_OrgFormWindowState.
        /// </summary>
        private void NSuiteFormEx_Resize(object sender, EventArgs e)
        {
            if (this.WindowState == FormWindowState.Minimized)
            {
                HideMainWindow();
                Form_Style_Suspend.GetInstance().Show();
            }
            else
            {
                // The minimized case never reaches this branch, so m_OrgFormWindowState only ever
                // holds Normal or Maximized.
                m_OrgFormWindowState = WindowState;
            }
        }


        /// <summary>
        /// 打开短信模板管理
        /// </summary>
        public void OpenSmsTemplateManage()
        {
            // The dictionary lookup throws KeyNotFoundException if the key is missing, and nothing
            // here catches it. Selecting the button first makes SelectedButton.RelatedControl the
            // SMS tree, which the next line uses.
            SetSelectedButton(NavigateBarLeft, NBButtonDic["NBButtonSmsManage"]);
            // The cast assumes the related control implements INavigation; otherwise
            // InvalidCastException propagates to the caller. The node is chosen by matching its
            // display text.
            SetSelectedNode((INavigation)NavigateBarLeft.SelectedButton.RelatedControl, "短信模板");
            return;
        }

        /// <summary>
        /// Selects the consume button and, when pageName is not null, the tree node with that text;
        /// a null pageName leaves the tree selection as it was. It then always loads the full
        /// record list, whatever pageName named.
        /// </summary>
        private void OpenConsume(String pageName)
        {
            SetSelectedButton(NavigateBarLeft, NBButtonDic["NBButtonConsume"]);
            if (pageName != null)
                SetSelectedNode((INavigation)NavigateBarLeft.SelectedButton.RelatedControl, pageName);

            ConsumeListSearchType tConsumeListSearchType = ConsumeListSearchType.All;
            // This method does not create the list view, so m_ConsumeRecordList must already be
            // set, for example by m_ConsumeRecordNavigationItem_SelectedChanged.
            m_ConsumeRecordList.LoadData(tConsumeListSearchType);
        }

        /// <summary>
        /// Requests the admin number over HTTP only when the login service reports Online and the
        /// manager has not fetched it yet, so repeated calls after a successful fetch do nothing.
        /// Every exception is swallowed, so callers go on without the number.
        /// </summary>
        private void GetOnlineParam()
        {
            try
            {
                if (NSuite.Login.LoginService.Instance.OnlineStatus == OnlineStatus.Online)
                {
                    if (BindMobileNoManager.Instance.AlreadyGet == false)
                        BindMobileNoManager.Instance.HttpGetAdminNo();

                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// This overload selects the same "NBButtonConsume" button and loads the records for the
        /// given date instead of by search type.
        /// </summary>
        private void OpenConsume(DateTime curr, String pageName)
        {

            SetSelectedButton(NavigateBarLeft, NBButtonDic["NBButtonConsume"]);
            if (pageName != null)
                SetSelectedNode((INavigation)NavigateBarLeft.SelectedButton.RelatedControl, pageName);
            // This uses the LoadData overload that takes a date, so the list is filtered by that
            // date rather than by a ConsumeListSearchType.
            m_ConsumeRecordList.LoadData(curr);
        }

        /// <summary>
        /// Both overloads go through the shared m_Instance rather than this, so they act on that
        /// stored form whichever instance they are called on. This one selects the "全部" node and
        /// loads every record.
        /// </summary>
        public void OpenConsumeList()
        {
            m_Instance.OpenConsume("全部");
        }
        public void OpenConsumeList(DateTime curTime, String pageName)
        {
            m_Instance.OpenConsume(curTime, pageName);
        }

        #region 联系人导航栏
        /// <summary>
        /// Shows the details of a clicked contact. The RelatePanel.Controls.Contains check decides
        /// whether frmInfo is live: a null field, or a form that has been removed from the panel,
        /// counts as absent and leads to a new instance.
        /// </summary>
        private void m_ContactTreeView_ContactClicked(object sender, string ContactId, string gid)
        {
            try
            {
                if (RelatePanel.Controls.Contains(frmInfo))
                {
                    frmInfo.LoadDetails(ContactId, gid);
                    frmInfo.Visible = true;
                    frmInfo.BringToFront();
                }
                else
                {
                    // Assigning Parent below adds the control to RelatePanel.Controls, which makes
                    // the Contains check above succeed on the next click, so later clicks reuse
                    // this instance.
                    frmInfo = new ContactDetailsEx();
                    frmInfo.LoadDetails(ContactId, gid);
                    frmInfo.Parent = RelatePanel;
                    frmInfo.Dock = DockStyle.Fill;
                    frmInfo.Visible = true;
                    frmInfo.Show();
                    frmInfo.BringToFront();
                }
            }
            catch (Exception ex)
            {
                // The method name is padded to 30 characters so log columns line up. The exception
                // is logged and swallowed so one failed click does not end the UI loop.
                CommonLogger.Logger.ERROR("NSuiteFormEx", "m_ContactTreeView_ContactClicked".PadRight(30), ex.ToString());
            }
        }

        /// <summary>
        /// Records in LinkManFlag that a group, not a single contact, is current by clearing id,
        /// then shows the group's members as cards. The flags are updated even when the Linkman
        /// button is not selected; in that case no view is loaded or created.
        /// </summary>
        private void m_ContactTreeView_GroupClicked(object sender, List<Linkman> groupMem, string gid, string gname)
        {
            try
            {
                LinkManFlag.IsLinkman = false;
                LinkManFlag.gid = gid;
                LinkManFlag.id = "";
                if (RelatePanel.Controls.Contains(m_ContactForm))
                {
                    if (NavigateBarLeft.SelectedButton == NBButtonLinkman)
                    {
                        m_ContactForm.LoadData(groupMem, gid, gname);
                        m_ContactForm.BringToFront();
                        m_ContactForm.ReShow();
                    }
                }
                else
                {
                    if (NavigateBarLeft.SelectedButton == NBButtonLinkman)
                    {
                        // The card list is built straight from the group's member list.
                        // Subscribing to CardDoubleClickEvent only on this creation path keeps
                        // reuse from adding the handler twice; a double-click opens the details
                        // through ContactForm_CardDoubleClickEvent.
                        m_ContactForm = new ContactCardListEx(groupMem, gid, gname);
                        m_ContactForm.CardDoubleClickEvent += new ContactCardListEx.CardClickEventHandler(ContactForm_CardDoubleClickEvent);
                        m_ContactForm.FormBorderStyle = FormBorderStyle.None;
                        // TopLevel must be false before Parent is set, because WinForms throws
                        // ArgumentException when a top-level form is added to another control.
                        m_ContactForm.TopLevel = false;
                        m_ContactForm.Parent = RelatePanel;
                        m_ContactForm.Dock = DockStyle.Fill;
                        m_ContactForm.Show();
                        m_ContactForm.BringToFront();
                        m_ContactForm.ReShow();
                    }
                }
            }
            catch (Exception ex)
            {

                CommonLogger.Logger.ERROR("NSuiteFormEx", "m_ContactTreeView_GroupClicked".PadRight(30), ex.ToString());
            }
        }

        #endregion

        #region 短信导航栏
        /// <summary>
        /// Maps the selected SMS tree node text to a pair of currentSmsSearchType and
        /// currentSmsClass, then shows the recent view. Null or empty text returns early and
        /// changes nothing.
        /// </summary>
        private void m_SmsInbox_NavigationItemSelectedChanged(object sender, string param)
        {
            try
            {
                if (string.IsNullOrEmpty(param))
                {
                    return;
                }
                // The search type is reset so any unmatched text ends up as All, but
                // currentSmsClass is not reset. For example, "消费短信" followed by unknown text gives
                // search type All with class Consume still set.
                currentSmsSearchType = SmsSearchType.All;
                if (param == "全部短信")
                {
                    currentSmsSearchType = SmsSearchType.All;
                    currentSmsClass = SmsClass.All;
                }
                else if (param == "普通短信")
                {
                    currentSmsSearchType = SmsSearchType.Normal;
                    currentSmsClass = SmsClass.Normal;
                }
                else if (param == "管理短信")
                {
                    currentSmsSearchType = SmsSearchType.Manager;
                    currentSmsClass = SmsClass.Manager;
                }
                else if (param == "漏话短信")
                {
                    currentSmsSearchType = SmsSearchType.Abandon;
                    currentSmsClass = SmsClass.Abandon;
                }
                else if (param == "消费短信")
                {
                    currentSmsSearchType = SmsSearchType.Consume;
                    currentSmsClass = SmsClass.Consume;
                }
                else if (param == "经营短信")
                {
                    currentSmsSearchType = SmsSearchType.Statistics;
                    currentSmsClass = SmsClass.Statistics;
                }
                else if (param == "挂机短信")
                {
                    currentSmsSearchType = SmsSearchType.HangUp;
                    currentSmsClass = SmsClass.HangUp;
                }
                else if (param == "草稿")
                {
                    // This branch and the folder and template branches below it reset the class to
                    // All, so no category filter from an earlier selection carries into them.
                    currentSmsSearchType = SmsSearchType.Draft;
                    currentSmsClass = SmsClass.All;
                }
                else if (param == "收件箱")
                {
                    currentSmsSearchType = SmsSearchType.Inbox;
                    currentSmsClass = SmsClass.All;
                }
                else if (param == "垃圾箱")
                {
                    currentSmsSearchType = SmsSearchType.Deleted;
                    currentSmsClass = SmsClass.All;
                }
                else if (param == "短信模板")
                {
                    currentSmsSearchType = SmsSearchType.SetupTemplate;
                    currentSmsClass = SmsClass.All;
                }

                // Any non-empty text reaches this call, including text that matched no branch, so
                // the recent view is always shown.
                ShowSmsView(EnumSmsView.Recent);

            }
            catch (Exception ex)
            {
                // Only the stack trace is logged, not the exception message or type.
                CommonLogger.Logger.ERROR(ex.StackTrace);
            }

        }
        #endregion

        #region 首页导航栏

        /// <summary>
        /// Shows the home page form, reusing it and calling RefreshData when it is already hosted.
        /// On the first selection, a new form is constructed and shown without a RefreshData call.
        /// </summary>
        private void m_HomePage_HomePageItemSelectedChanged(object sender, string param)
        {
            try
            {
                if (RelatePanel.Controls.Contains(m_homePageForm))
                {
                    m_homePageForm.RefreshData();
                    m_homePageForm.Visible = true;
                    m_homePageForm.BringToFront();
                }
                else
                {
                    // The new form is made a non-top-level child of RelatePanel and docked to fill
                    // it, the same hosting pattern every other view in this class uses.
                    m_homePageForm = new HomePageForm();
                    m_homePageForm.TopLevel = false;
                    m_homePageForm.Parent = RelatePanel;
                    m_homePageForm.Dock = DockStyle.Fill;
                    m_homePageForm.Visible = true;
                    m_homePageForm.Show();
                    m_homePageForm.BringToFront();
                }

                FilterType tFilterType = FilterType.None;

                switch (param)
                {
                    case " 今日":
                        {
                            tFilterType = FilterType.Person;
                            break;
                        }
                    case "未完成的任务":
                        {
                            tFilterType = FilterType.BoundHistory;
                            break;
                        }
                    case "过期的任务":
                        {
                            tFilterType = FilterType.SmsHistory;
                            break;
                        }
                    default:
                        break;
                }

            }
            catch (Exception ex)
            {
                CommonLogger.Logger.ERROR(this.GetType().ToString(), "m_HomePage_HomePageItemSelectedChanged", ex.ToString());
            }
        }
        #endregion

        #region 任务导航栏
        /// <summary>
        /// Shows the task list, creating it on the first call, then maps the node text to a
        /// TaskSearchType and reloads. Text that matches no case keeps the default All. Exceptions
        /// are swallowed silently.
        /// </summary>
        private void m_taskManager_TaskItemSelectedChanged(object sender, string param)
        {
            try
            {
                if (RelatePanel.Controls.Contains(m_taskListForm))
                {
                    m_taskListForm.Visible = true;
                    m_taskListForm.BringToFront();
                }
                else
                {
                    m_taskListForm = new TaskListForm();
                    m_taskListForm.TopLevel = false;
                    m_taskListForm.Parent = RelatePanel;
                    m_taskListForm.Dock = DockStyle.Fill;
                    m_taskListForm.Visible = true;
                    m_taskListForm.Show();
                    m_taskListForm.BringToFront();
                }

                TaskSearchType searchType = TaskSearchType.All;
                switch (param)
                {
                    case "待办任务":
                        {
                            searchType = TaskSearchType.UnDone;
                            break;
                        }
                    case "所有任务":
                        {
                            searchType = TaskSearchType.All;
                            break;
                        }
                    case "过期任务":
                        {
                            searchType = TaskSearchType.Expire;
                            break;
                        }
                    case "今日任务":
                        {
                            searchType = TaskSearchType.Totay;
                            break;
                        }
                    case "7天内任务":
                        {
                            searchType = TaskSearchType.InSevenDay;
                            break;
                        }
                    default:
                        break;
                }

                // This runs on both the create path and the reuse path, so every node selection
                // reloads the task list.
                m_taskListForm.loadData(searchType);
            }
            catch
            {
            }
        }
        #endregion

        #region 便笺导航栏
        /// <summary>
        /// Shows the note view, maps the node text to a FilterType, queries the matching notes and
        /// hands them to the view. Text that matches no case is queried as FilterType.None.
        /// </summary>
        private void m_NotepadSimpleExample_NotepadItemSelectedChanged(object sender, string param)
        {
            try
            {
                List<NoteItemJ> userAddedNoteItemList = new List<NoteItemJ>();
                if (RelatePanel.Controls.Contains(m_ResultFormNoteItem))
                {
                    m_ResultFormNoteItem.Visible = true;
                    m_ResultFormNoteItem.BringToFront();
                }
                else
                {
                    // The view receives this main form in its constructor.
                    m_ResultFormNoteItem = new ResultFormNoteItem(this);
                    m_ResultFormNoteItem.TopLevel = false;
                    m_ResultFormNoteItem.Parent = RelatePanel;
                    m_ResultFormNoteItem.Dock = DockStyle.Fill;
                    m_ResultFormNoteItem.Visible = true;
                    m_ResultFormNoteItem.Show();
                    m_ResultFormNoteItem.BringToFront();
                }
                FilterType tFilterType = FilterType.None;

                switch (param)
                {
                    case "联系人便笺":
                        {
                            tFilterType = FilterType.Person;
                            break;
                        }
                    case "通话记录便笺":
                        {
                            tFilterType = FilterType.BoundHistory;
                            break;
                        }
                    case "短信历史关联便笺":
                        {
                            tFilterType = FilterType.SmsHistory;
                            break;
                        }
                    case "全部":
                        {
                            tFilterType = FilterType.All;
                            break;
                        }
                    case "普通":
                        {
                            tFilterType = FilterType.Common;
                            break;
                        }
                    default:
                        break;
                }

                // The query result replaces the empty list created at the top of the method.
                userAddedNoteItemList = CNoteManager.QueryNoteItemByType(tFilterType);
                // InitContent runs before HostType and NoteItemList are assigned; keep that order
                // when adding steps.
                m_ResultFormNoteItem.InitContent();
                m_ResultFormNoteItem.HostType = tFilterType;
                m_ResultFormNoteItem.NoteItemList = userAddedNoteItemList;
            }
            catch
            {
            }

        }
        #endregion

        #region 联系人详细信息
        /// <summary>
        /// Marks a single contact as current by setting IsLinkman to true and storing both gid and
        /// id in LinkManFlag, then shows that contact's details. Unlike the group handler, the
        /// shared flags now carry a contact id.
        /// </summary>
        private void ContactForm_CardDoubleClickEvent(object sender, string contactId, string gid)
        {
            try
            {
                LinkManFlag.IsLinkman = true;
                LinkManFlag.gid = gid;
                LinkManFlag.id = contactId;
                if (RelatePanel.Controls.Contains(frmInfo))
                {

                    frmInfo.LoadDetails(contactId, gid);
                    frmInfo.Visible = true;
                    frmInfo.BringToFront();
                    // Only the reuse path calls ReShow; a newly created form gets LoadDetails and
                    // Show instead.
                    frmInfo.ReShow();
                }
                else
                {
                    frmInfo = new ContactDetailsEx();
                    // The LinkManUpdate handler is attached only when the form is created here, so
                    // reusing the form does not attach it again.
                    frmInfo.LinkManUpdate += new ContactDetailsEx.LinkmanUpdateEventHandler(frmInfo_LinkManUpdate);
                    frmInfo.Parent = RelatePanel;
                    frmInfo.TopLevel = false;
                    frmInfo.Dock = DockStyle.Fill;
                    frmInfo.LoadDetails(contactId, gid);
                    frmInfo.Show();
                    frmInfo.BringToFront();
                }
            }
            catch (Exception ex)
            {

                // The exception is logged with the class and method name, then swallowed.
                CommonLogger.Logger.ERROR("NSuiteFormEx", "ContactForm_CardDoubleClickEvent", ex.ToString());
            }
        }

        #endregion

        #region 通话记录每个分组点击事件和所有的通话记录切换事件

        /// <summary>
        /// Handles a click on a call-history group. It stores CurrentBoundType, makes sure the
        /// history form exists and is in front, and sets FilterBoundType last, so the filter
        /// reaches the instance that is actually shown. Exceptions are swallowed silently.
        /// </summary>
        public void CSE_HistoryChanged(object sender, EnumBoundType enumBoundType)
        {

            try
            {
                CurrentBoundType = enumBoundType;
                if (RelatePanel.Controls.Contains(m_ResultFormBoundHistory))
                {
                    m_ResultFormBoundHistory.Visible = true;
                    m_ResultFormBoundHistory.BringToFront();
                    m_ResultFormBoundHistory.ReShow();
                }
                else
                {
                    m_ResultFormBoundHistory = new ResultFormBoundHistoryEx(this);
                    m_ResultFormBoundHistory.TopLevel = false;
                    m_ResultFormBoundHistory.Parent = RelatePanel;
                    m_ResultFormBoundHistory.Dock = DockStyle.Fill;
                    m_ResultFormBoundHistory.Visible = true;
                    m_ResultFormBoundHistory.Show();
                    m_ResultFormBoundHistory.BringToFront();
                }
                // This assignment runs on both the create and reuse paths, so the current group's
                // filter is applied every time.
                m_ResultFormBoundHistory.FilterBoundType = enumBoundType;
            }
            catch
            { }
        }

        /// <summary>
        /// Switches to the call-history view that CurrentBoundView selects. The Bound view is only
        /// shown here and gets no FilterBoundType, while the BoundHist view passes the type to the
        /// ControllerForBoundHist singleton. Any other CurrentBoundView value matches no case, so
        /// only CurrentBoundType changes.
        /// </summary>
        public void ViewSwitch(object sender, EnumBoundType enumBoundType)
        {
            try
            {
                CurrentBoundType = enumBoundType;
                switch (CurrentBoundView)
                {
                    case EnumBoundView.Bound:
                        {
                            if (RelatePanel.Controls.Contains(m_ResultFormBoundHistory))
                            {
                                m_ResultFormBoundHistory.Visible = true;
                                m_ResultFormBoundHistory.BringToFront();
                                m_ResultFormBoundHistory.ReShow();
                            }
                            else
                            {
                                m_ResultFormBoundHistory = new ResultFormBoundHistoryEx(this);
                                m_ResultFormBoundHistory.TopLevel = false;
                                m_ResultFormBoundHistory.Parent = RelatePanel;
                                m_ResultFormBoundHistory.Dock = DockStyle.Fill;
                                m_ResultFormBoundHistory.Visible = true;
                                m_ResultFormBoundHistory.Show();
                                m_ResultFormBoundHistory.BringToFront();

                            }
                        }
                        break;
                    case EnumBoundView.BoundHist:
                        {
                            if (RelatePanel.Controls.Contains(m_ViewForBoundHist))
                            {
                                m_ViewForBoundHist.Visible = true;
                                m_ViewForBoundHist.BringToFront();
                            }
                            else
                            {
                                m_ViewForBoundHist = new ViewForBoundHist();
                                m_ViewForBoundHist.TopLevel = false;
                                m_ViewForBoundHist.Parent = RelatePanel;
                                m_ViewForBoundHist.Dock = DockStyle.Fill;
                                m_ViewForBoundHist.Visible = true;
                                m_ViewForBoundHist.Show();
                                m_ViewForBoundHist.BringToFront();
                            }
                            // This call runs on both the create and reuse paths, so the controller
                            // always gets the latest type.
                            ControllerForBoundHist.Instance.OnSelectionChanged(enumBoundType);
                        }
                        break;
                }

            }
            catch
            {
            }

        }
        #endregion

        #region 消费导航栏
        /// <summary>
        /// Shows the consume list and maps the node text to a ConsumeListSearchType, where
        /// unmatched text loads All. There is no try block here, so exceptions from creating or
        /// loading the view propagate to whatever raised the event.
        /// </summary>
        private void m_ConsumeRecordNavigationItem_SelectedChanged(object sender, string param)
        {
            if (RelatePanel.Controls.Contains(m_ConsumeRecordList))
            {
                m_ConsumeRecordList.Visible = true;
                m_ConsumeRecordList.BringToFront();
                m_ConsumeRecordList.ReShow();
            }
            else
            {
                m_ConsumeRecordList = new ConsumeManage.FormConsumeListEx();
                m_ConsumeRecordList.TopLevel = false;
                m_ConsumeRecordList.Parent = RelatePanel;
                m_ConsumeRecordList.Dock = DockStyle.Fill;
                m_ConsumeRecordList.Visible = true;
                m_ConsumeRecordList.Show();
                m_ConsumeRecordList.BringToFront();
            }
            NSuite.ConsumeManage.ConsumeListSearchType tConsumeListSearchType = NSuite.ConsumeManage.ConsumeListSearchType.All;


            switch (param)
            {
                case "全部":
                    {
                        tConsumeListSearchType = NSuite.ConsumeManage.ConsumeListSearchType.All;
                        break;
                    }
                case "消费记录":
                    {
                        tConsumeListSearchType = NSuite.ConsumeManage.ConsumeListSearchType.Pay;
                        break;
                    }
                case "积分管理":
                    {
                        List<Linkman> m_LinkManList = new List<Linkman>();
                        // This branch loads contacts that have points instead of records and
                        // returns, which skips the LoadData call at the end of the method.
                        m_LinkManList = PointExchange.PointExchangeManager.GetAllLinkmanHasPoints();
                        m_ConsumeRecordList.LoadData(m_LinkManList);
                        return;
                    }
                case "充值记录":
                    {
                        tConsumeListSearchType = NSuite.ConsumeManage.ConsumeListSearchType.Recharge;
                        break;
                    }
                case "撤销记录":
                    {
                        tConsumeListSearchType = NSuite.ConsumeManage.ConsumeListSearchType.CancelPay;
                        break;
                    }
                default:
                    break;
            }

            // Every case except the points branch reaches this call.
            m_ConsumeRecordList.LoadData(tConsumeListSearchType);


        }
        #endregion

        #region 导航栏通用处理事件
        /// <summary>
        /// Runs whenever a navigation bar button is chosen. It first closes the floating relation
        /// form and the note edit form, then shows the selected module's existing view and restores
        /// its tree selection. A view that does not exist yet is left alone; the node handlers
        /// create it.
        /// </summary>
        private void navigateBar1_OnNavigateBarButtonSelected(MT.WindowsUI.NavigationPane.NavigateBarButton tNavigateBarButton)
        {
            try
            {
                if (m_ResultFormBoundHistory != null && m_ResultFormBoundHistory.RelationFormViewEx != null)
                {
                    m_ResultFormBoundHistory.RelationFormViewEx.Close();
                    // Clearing the reference after Close means the null check skips the form on
                    // later button changes instead of closing it again.
                    m_ResultFormBoundHistory.RelationFormViewEx = null;
                }

                //当再次进入到便签模块时如果还有 便条详情内容页打开， 关掉
                if (m_ResultFormNoteItem != null && m_ResultFormNoteItem.NoteItemEditForm != null)
                {
                    // IsCloseEvent is set before Close so the edit form's close handling can see
                    // it.
                    m_ResultFormNoteItem.NoteItemEditForm.IsCloseEvent = true;
                    m_ResultFormNoteItem.NoteItemEditForm.Close();
                    m_ResultFormNoteItem.NoteItemEditForm = null;
                }
                // Both floating forms above are closed even when NavigateBarLeft is null.
                if (NavigateBarLeft == null) return;
                // When no button is selected the name stays empty, so a name-based branch below
                // matches only if that button's Name is also empty.
                string selectedBtnName = "";
                if (NavigateBarLeft.SelectedButton != null)
                    selectedBtnName = NavigateBarLeft.SelectedButton.Name;
                // The branches compare button names rather than button references.
                if (selectedBtnName == NBButtonHomePage.Name)
                {
                    if (m_homePageForm != null)
                        m_homePageForm.RefreshData();
                }
                else if (selectedBtnName == NBButtonLinkman.Name)
                {
                    // Records that the Linkman section has been visited and closes the birthday
                    // tooltip if one exists.
                    m_IsClickedForBirthday = true;
                    if (m_ToolTipForBirthday != null)
                    {
                        m_ToolTipForBirthday.Close();
                    }
                    if (RelatePanel.Controls.Contains(m_ContactForm))
                    {
                        m_ContactForm.Visible = true;
                        m_ContactForm.BringToFront();
                    }
                }
                else if (selectedBtnName == NBButtonHistory.Name)
                {
                    // Brings back whichever call-history view CurrentBoundView names, then
                    // re-applies the tree's selected node so the displayed group matches the tree.
                    switch (CurrentBoundView)
                    {
                        case EnumBoundView.Bound:
                            {
                                if (RelatePanel.Controls.Contains(m_ResultFormBoundHistory))
                                {
                                    m_ResultFormBoundHistory.Visible = true;
                                    m_ResultFormBoundHistory.BringToFront();
                                    //切换到通话记录分组选中的还是全部分组
                                    RefreshSelectedNode(m_BoundHistoryNavigationItem);
                                }
                            }
                            break;
                        case EnumBoundView.BoundHist:
                            {
                                if (RelatePanel.Controls.Contains(m_ViewForBoundHist))
                                {
                                    m_ViewForBoundHist.Visible = true;
                                    m_ViewForBoundHist.BringToFront();
                                    //切换到通话记录分组选中的还是全部分组
                                    RefreshSelectedNode(m_BoundHistoryNavigationItem);
                                }
                            }
                            break;
                    }
                }
                else if (selectedBtnName == NBButtonNotepad.Name)
                {
                    if (RelatePanel.Controls.Contains(m_ResultFormNoteItem))
                    {
                        m_ResultFormNoteItem.Visible = true;
                        m_ResultFormNoteItem.BringToFront();
                        RefreshSelectedNode(m_NotepadNavigationItem);
                    }
                }
                else if (selectedBtnName == NBButtonTaskManager.Name)
                {
                    if (RelatePanel.Controls.Contains(m_taskListForm))
                    {
                        m_taskListForm.Visible = true;
                        m_taskListForm.BringToFront();
                    }
                }

                else if (selectedBtnName == NBButtonSmsManage.Name)
                {
                    // Records that the SMS section has been visited and closes the template
                    // tooltip if one exists.
                    m_IsClickedForSMSTemplate = true;
                    if (m_ToolTipForSMSTemplate != null)
                    {
                        m_ToolTipForSMSTemplate.Close();
                    }
                    if (RelatePanel.Controls.Contains(m_smsInboxForm))
                    {
                        m_smsInboxForm.Visible = true;
                        m_smsInboxForm.BringToFront();
                    }

                    // The template view is checked after the inbox, so when both are hosted the
                    // template view ends up in front.
                    if (RelatePanel.Controls.Contains(m_SetupSmsTemplate))
                    {
                        m_SetupSmsTemplate.Visible = true;
                        m_SetupSmsTemplate.BringToFront();
                    }
                    // The SMS tree selection is refreshed even when neither SMS view is hosted.
                    RefreshSelectedNode(m_SmsNavigationItem);
                }
                else if (selectedBtnName == NBButtonConsume.Name)
                {
                    if (RelatePanel.Controls.Contains(m_ConsumeRecordList))
                    {
                        m_ConsumeRecordList.Visible = true;
                        m_ConsumeRecordList.BringToFront();
                        RefreshSelectedNode(m_ConsumeRecordNavigationItem);
                    }
                }
                else if (tNavigateBarButton == NBButtonReport)
                {
                    if (RelatePanel.Controls.Contains(m_ReportForm))
                    {
                        m_ReportForm.Visible = true;
                        m_ReportForm.BringToFront();
                    }
                }
                else if (selectedBtnName == NBButtonHangUpSMS.Name)
                {
                    if (RelatePanel.Controls.Contains(m_ViewForHangUpSMS))
                    {
                        m_ViewForHangUpSMS.Visible = true;
                        m_ViewForHangUpSMS.BringToFront();
                        RefreshSelectedNode(m_NavigationHangUpSMS);
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Rebuilds the call-history tree and selects its first node only on the first selection.
        /// Clearing the flag makes later selections keep the existing tree, which the general
        /// handler restores with RefreshSelectedNode.
        /// </summary>
        private void NBButtonHistory_OnNavigateBarButtonSelected(MT.WindowsUI.NavigationPane.NavigateBarButtonEventArgs e)
        {
            try
            {
                if (m_IsFireSelectedForBound)
                {
                    m_BoundHistoryNavigationItem.SetupAllGroup();
                    m_BoundHistoryNavigationItem.SetFirstSelectedNode();
                    //当第一次进去事件触发完成置为False
                    m_IsFireSelectedForBound = false;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Unlike the call-history and SMS handlers, this rebuilds the note tree and re-selects its
        /// first node on every selection.
        /// </summary>
        private void NBButtonNotepad_OnNavigateBarButtonSelected(MT.WindowsUI.NavigationPane.NavigateBarButtonEventArgs e)
        {
            try
            {
                m_NotepadNavigationItem.SetupAllGroup();
                m_NotepadNavigationItem.SetFirstSelectedNode();
            }
            catch (Exception ex)
            {
                // Only ex.Message is logged here, so the stack trace is lost; the exception is
                // then swallowed.
                CommonLogger.Logger.ERROR("NSuiteFormEx", "NBButtonNotepad".PadRight(30), "选择'便笺'按钮 异常:" + ex.Message, string.Empty);
            }
        }

        /// <summary>
        /// Rebuilds the task tree and selects its first node on every selection, which in turn
        /// reaches m_taskManager_TaskItemSelectedChanged through the tree's selection event.
        /// </summary>
        private void NBButtonTaskManager_OnNavigateBarButtonSelected(MT.WindowsUI.NavigationPane.NavigateBarButtonEventArgs e)
        {
            try
            {
                m_TaskManagerNavigationItem.SetupAllGroup();
                m_TaskManagerNavigationItem.SetFirstSelectedNode();
            }
            catch (Exception ex)
            {
                CommonLogger.Logger.ERROR("NSuiteFormEx", "NBButtonTaskManager".PadRight(30), "选择'任务'按钮 异常:" + ex.Message, string.Empty);
            }
        }

        /// <summary>
        /// Reloads all groups and people into the contact tree every time the Linkman button is
        /// selected.
        /// </summary>
        private void NBButtonLinkman_OnNavigateBarButtonSelected(MT.WindowsUI.NavigationPane.NavigateBarButtonEventArgs e)
        {
            try
            {
                m_ContactNavigationItem.GetAllGroupAndPerson();
            }
            catch (Exception ex)
            {
                CommonLogger.Logger.ERROR("NSuiteFormEx", "NBButtonLinkman".PadRight(30), "选择'联系人'按钮 异常:" + ex.Message, string.Empty);
            }
        }

        /// <summary>
        /// Rebuilds the home page tree on every selection, the same way the task and note handlers
        /// do.
        /// </summary>
        private void NBButtonHomePage_OnNavigateBarButtonSelected(MT.WindowsUI.NavigationPane.NavigateBarButtonEventArgs e)
        {

            try
            {
                m_HomePageNavigationItem.SetupAllGroup();
                m_HomePageNavigationItem.SetFirstSelectedNode();
            }
            catch (Exception ex)
            {
                CommonLogger.Logger.ERROR("NSuiteFormEx", "NBButtonHomePage".PadRight(30), "选择'首页'按钮 异常:" + ex.Message, string.Empty);
            }
        }

        /// <summary>
        /// Like the call-history handler, this rebuilds the SMS tree only once, guarded by
        /// m_IsFireSelectedForSMS.
        /// </summary>
        private void NBButtonSmsManage_OnNavigateBarButtonSelected(MT.WindowsUI.NavigationPane.NavigateBarButtonEventArgs e)
        {
            try
            {
                if (m_IsFireSelectedForSMS)
                {
                    m_SmsNavigationItem.SetupAllGroup();
                    m_SmsNavigationItem.SetFirstSelectedNode();
                    m_IsFireSelectedForSMS = false;
                }
            }
            catch (Exception ex)
            {
                CommonLogger.Logger.ERROR("NSuiteFormEx", "NBButtonSmsManage".PadRight(30), "选择'短信'按钮 异常:" + ex.Message, string.Empty);
            }
        }
        #endregion

        #endregion

        #region 函数
        /// <summary>
        /// Init must run before Start and reads AppNodeUrl from the user data singleton, so this
        /// method belongs after that value has been populated.
        /// </summary>
        private void StartDataSynchronizer()
        {
            NSuite.DataSync.DataSyncService.Instance.Init(NSuite.User.UserData.Instance.AppNodeUrl);
            NSuite.DataSync.DataSyncService.Instance.Start();
        }

        private void StartSmsReportTask()
        {
            // Starts the SMS report task singleton.
            NSuite.SmsManage.SmsReportTask.Instance.start();
        }

        /// <summary>
        /// TaskArrived becomes the handler for every task alert that AlertManager raises.
        /// </summary>
        private void StartReminder()
        {
            AlertManager.Start();
            AlertManager.TaskAlert += new NSuite.RemindManager.TaskAlertHandler(TaskArrived);
        }

        /// <summary>
        /// Starts the heartbeat singleton and subscribes seven handlers: valid, invalid and timeout
        /// for both online and offline, plus the online invalid-up-to-count event. Each
        /// subscription uses +=, so calling this method twice would attach every handler twice.
        /// </summary>
        private void StartHeartBeat()
        {
            DataSynchronise.Synchronizer.HeartBeat.Instance.start();
            //注册心跳超时事件，心跳超时发生时，自动切换到离线模式
            DataSynchronise.Synchronizer.HeartBeat.Instance.HeartBeatOfflineInvalid += new ElraTra.NSuite.Common.Global.InfoEventHandler(Instance_HeartBeatOfflineInvalid);
            DataSynchronise.Synchronizer.HeartBeat.Instance.HeartBeatOfflineTimeout += new ElraTra.NSuite.Common.Global.InfoEventHandler(Instance_HeartBeatOfflineTimeout);
            DataSynchronise.Synchronizer.HeartBeat.Instance.HeartBeatOffLineValid += new ElraTra.NSuite.Common.Global.InfoEventHandler(Instance_HeartBeatOffLineValid);
            DataSynchronise.Synchronizer.HeartBeat.Instance.HeartBeatOnlineInvalid += new ElraTra.NSuite.Common.Global.InfoEventHandler(Instance_HeartBeatOnlineInvalid);
            DataSynchronise.Synchronizer.HeartBeat.Instance.HeartBeatOnlineInvalidUpToCount += new ElraTra.NSuite.Common.Global.InfoEventHandler(Instance_HeartBeatOnlineInvalidUpToCount);
            DataSynchronise.Synchronizer.HeartBeat.Instance.HeartBeatOnlineTimeout += new ElraTra.NSuite.Common.Global.InfoEventHandler(Instance_HeartBeatOnlineTimeout);
            DataSynchronise.Synchronizer.HeartBeat.Instance.HeartBeatOnlineValid += new ElraTra.NSuite.Common.Global.InfoEventHandler(Instance_HeartBeatOnlineValid);
        }
        #endregion
    }
}
