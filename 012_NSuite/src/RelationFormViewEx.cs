/*
 * Shows one call record in a fixed-size window, with its time, duration, direction icon and
 * caption, an editable note, a follow-up task strip and buttons to call back or send an SMS.
 * QueryContent loads a BoundDetailInfo by ID from DAOForSQLServerCE into m_BoundDetailInfo, and
 * Refresh and RefreshTaskInfo copy it into the controls. Clicking the task strip, or picking from
 * its right-click menu, creates or changes a task through TaskManager, raises
 * TaskItemDetailChanged and reloads only the task part. A changed note is written through
 * CNoteManager when the form closes or before another record is loaded, and then
 * NoteItemDetailChanged is raised. A call back marks the record as called back and raises
 * CallBackItemDetailChanged, so owners can keep their lists in step with this window.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using SMSApplication;
using SMSApplication.SmsManager;
using ElraTra.NSuite.Common.Global;
namespace NSuite
{
    /// <summary>
    /// 通话记录详细信息窗口
    /// </summary>
    public class RelationFormViewEx : ElraTra.Common.UI.ViewForOneStateBase
    {
        /// <summary>
        /// 委托Type1
        /// </summary>
        /// <param name="e"></param>
        public event TaskItemDetailChanged TaskItemDetailChangedEventHandler;
        /// <summary>
        /// 委托Type2
        /// </summary>
        /// <param name="e"></param>
        public event NoteItemDetailChanged NoteItemDetailChangedEventHandler;

        /// <summary>
        /// 委托Type3
        /// </summary>
        /// <param name="e"></param>
        public delegate void CallBackItemDetailChanged(ItemDetailEventArgs e);
        /// <summary>
        /// Raised through OnCallBackItemDetailChanged after a call back has been recorded in the
        /// database. The arguments carry only the BoundID.
        /// </summary>
        public event CallBackItemDetailChanged CallBackItemDetailChangedEventHandler;

        #region 成员变量
        private System.ComponentModel.IContainer components = null;
        private string m_NavigatedItem = string.Empty;
        private string m_NavigatedButtonName = string.Empty;

        /// <summary>
        /// Recomputed on every editor text change by comparing the editor with the stored
        /// NoteContent. When true, the note is saved in FormClosing or before QueryContent(itemID)
        /// replaces the record.
        /// </summary>
        private bool m_IsModify = false; //默认的备注状态，未修改
        /// <summary>
        /// Entries 0 and 1 are the idle gradient of the task strip and entries 2 and 3 the hover
        /// gradient. Any array given to BackGroupColors needs at least four entries, or the mouse
        /// handlers throw IndexOutOfRangeException.
        /// </summary>
        private System.Drawing.Color[] m_BackGroupColors;//导航面板颜色
        /// <summary>
        /// Receives the assignment that TaskManager returns when a menu item adds a task or changes
        /// its flag.
        /// </summary>
        private CAssignment cAssignment = null;
        #endregion

        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        public RelationFormViewEx()
        {
            // Must run first, because every following line subscribes to controls that
            // InitializeComponent creates.
            InitializeComponent();
            this.Renderer = new ElraTra.Common.UI.ProfessionalRender(new ColorTableForNSuite());
            //组头颜色
            m_BackGroupColors = new Color[] {Color.FromArgb(227, 239, 255), Color.FromArgb(174, 210, 255),			
			                                     Color.FromArgb(255,255,220), Color.FromArgb(247,190,87)};
            // Keeps m_IsModify current while the user types in the note editor.
            RichTextBoxContent.TextChanged += new EventHandler(RichTextBoxContent_TextChanged);
            this.Load += new EventHandler(RelationFormView_Load);
            this.FormClosing += new FormClosingEventHandler(RelationFormView_FormClosing);
            // The label and the picture box lie on top of the panel, so all three share the click
            // and hover handlers and the whole strip behaves as one button.
            FBPanelTask.MouseClick += new MouseEventHandler(FBPanelTask_MouseClick);
            LabelTaskInfo.MouseClick += new MouseEventHandler(FBPanelTask_MouseClick);
            PictureBoxStatus.MouseClick += new MouseEventHandler(FBPanelTask_MouseClick);
            FBPanelTask.MouseEnter += new EventHandler(FBPanelTask_MouseEnter);
            LabelTaskInfo.MouseEnter += new EventHandler(FBPanelTask_MouseEnter);
            PictureBoxStatus.MouseEnter += new EventHandler(FBPanelTask_MouseEnter);
            FBPanelTask.MouseLeave += new EventHandler(FBPanelTask_MouseLeave);
            LabelTaskInfo.MouseLeave += new EventHandler(FBPanelTask_MouseLeave);
            PictureBoxStatus.MouseLeave += new EventHandler(FBPanelTask_MouseLeave);
        }
        
        #region 效果渲染
        /// <summary>
        /// 渲染控制器移开
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void FBPanelTask_MouseLeave(object sender, EventArgs e)
        {
            // Restores the idle gradient from entries 0 and 1.
            FBPanelTask.LinearGradientStartColor = m_BackGroupColors[0];
            FBPanelTask.LinearGradientEndColor = m_BackGroupColors[1];
        }
        /// <summary>
        /// 渲染控制器进入
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void FBPanelTask_MouseEnter(object sender, EventArgs e)
        {
            // Switches to the hover gradient from entries 2 and 3.
            FBPanelTask.LinearGradientStartColor = m_BackGroupColors[2];
            FBPanelTask.LinearGradientEndColor = m_BackGroupColors[3];
        }
        #endregion

        #region 链接任务、链接状态处理事件
        /// <summary>
        /// A left click with no linked task builds a title from the call start time, contact and
        /// number, then adds a task flagged Today and tied to the BoundID. With a task already
        /// linked, the task ID goes to ChangeTaskStatus instead. Either way, listeners are told and
        /// only the task strip is reloaded. A right click opens the flag menu, and exceptions are
        /// written to the console.
        /// </summary>
        private void FBPanelTask_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                //如果是左击
                if (e.Button == System.Windows.Forms.MouseButtons.Left)
                {
                    CAssignment AddAssignment = null;
                    //如果当前为添加任务
                    if (string.IsNullOrEmpty(m_BoundDetailInfo.TaskID))
                    {
                        string title = string.Empty;
                        string showname = string.Empty;
                        //直接添加为需后续工作
                        string content = "需后续工作";
                        // With no contact name, showname stays empty, so the title shows the
                        // number in parentheses straight after the verb.
                        if (!string.IsNullOrEmpty(m_BoundDetailInfo.ContactName))
                        {
                            showname = m_BoundDetailInfo.ContactName;
                        }
                        // A BoundType outside these four cases leaves the title empty and still
                        // adds the task.
                        switch (m_BoundDetailInfo.BoundType)
                        {
                            //呼入
                            case EnumBoundType.In:
                                // The user setting picks between the answered or missed wording
                                // and the generic incoming wording.
                                if (NSuite.User.UserData.Instance.CallLogClassification)
                                {
                                    title = m_BoundDetailInfo.BoundStartTime.ToString("MM月dd日HH点mm分") + " 来自 " + showname + "(" + m_BoundDetailInfo.OppositeNumber + ") 已接来电任务.";
                                }
                                else
                                {
                                    title = m_BoundDetailInfo.BoundStartTime.ToString("MM月dd日HH点mm分") + " 来自 " + showname + "(" + m_BoundDetailInfo.OppositeNumber + ") 来话任务.";
                                }
                                break;

                            //呼入未接
                            case EnumBoundType.InFailed:
                                if (NSuite.User.UserData.Instance.CallLogClassification)
                                {
                                    title = m_BoundDetailInfo.BoundStartTime.ToString("MM月dd日HH点mm分") + " 来自 " + showname + "(" + m_BoundDetailInfo.OppositeNumber + ") 未接来电任务.";
                                }
                                else
                                {
                                    title = m_BoundDetailInfo.BoundStartTime.ToString("MM月dd日HH点mm分") + " 来自 " + showname + "(" + m_BoundDetailInfo.OppositeNumber + ") 来话任务.";
                                }
                                break;

                            //呼出
                            case EnumBoundType.Out:
                                title = m_BoundDetailInfo.BoundStartTime.ToString("MM月dd日HH点mm分") + " 呼叫 " + showname + "(" + m_BoundDetailInfo.OppositeNumber + ") 外呼任务.";
                                break;

                            //呼出失败
                            case EnumBoundType.OutFailed:
                                title = m_BoundDetailInfo.BoundStartTime.ToString("MM月dd日HH点mm分") + " 呼叫 " + showname + "(" + m_BoundDetailInfo.OppositeNumber + ") 未接外呼任务.";
                                break;
                        }
                        // This path always uses TaskFlag.Today; the context menu is the way to
                        // pick another due flag.
                        AddAssignment = TaskManager.AddTaskWithFlag(title, content, TaskFlag.Today, m_BoundDetailInfo.BoundID);
                    }
                    //任务状态为当前任务状态，不为空
                    else
                    {
                         AddAssignment = TaskManager.ChangeTaskStatus(m_BoundDetailInfo.TaskID);
                    }
                    // The event is raised before the reload, and its arguments carry only the
                    // BoundID, so listeners must look the task up themselves.
                    OnTaskItemDetailChanged(new ItemDetailEventArgs(string.Empty, string.Empty, m_BoundDetailInfo.BoundID, string.Empty, string.Empty));
                    //刷新当前页面
                    QueryContent(m_BoundDetailInfo.BoundID, true);
                }
                //右键点击出现RightButtonMenu
                else if (e.Button == MouseButtons.Right)  //鼠标事件
                {
                    // Cursor.Position is in screen coordinates, which is what
                    // ContextMenuStrip.Show(Point) expects.
                    contextMenuStripTaskFlag.Show(Cursor.Position);
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("Exception {0}", ex.Message);
            }
        }
        #endregion


        #endregion

        #region 成员(属性)
        /// <summary>
        /// 导航项目参数
        /// </summary>
        public System.Drawing.Color[] BackGroupColors
        {
            get { return m_BackGroupColors; }
            set
            {
                m_BackGroupColors = value;
                // Invalidate forces a repaint. The strip picks up the new colors on its next mouse
                // enter or leave.
                Invalidate();
            }
        }
        /// <summary>
        /// 导航项目
        /// </summary>
        public string NavigatedItem
        {
            get
            {
                return m_NavigatedItem;
            }
            set
            {
                m_NavigatedItem = value;
            }
        }

        /// <summary>
        /// 导航项目按钮名称
        /// </summary>
        public string NavigatedItemButtonName
        {
            get
            {
                return m_NavigatedButtonName;
            }
            set
            {
                m_NavigatedButtonName = value;
            }
        }
        #endregion

        #region 构造函数
        /// <summary>
        /// Delegates with an empty task ID.
        /// </summary>
        public RelationFormViewEx(string itemid)
            : this("", itemid)
        {
        }
        /// <summary>
        /// Only stores the IDs; nothing is loaded or shown until QueryContent is called.
        /// </summary>
        public RelationFormViewEx(string taskid, string itemid)
            : this()
        {
            m_TaskID = taskid;
            m_ItemID = itemid;
        }
        #endregion

        #region 事件处理
        /// <summary>
        /// Saves an edited note when the window closes: it adds a note linked to the BoundID when
        /// none exists, otherwise it updates the existing one. The event is raised whatever the
        /// save returns. Its NoteID is the value held before saving, which is empty for a note just
        /// added. Exceptions are swallowed, so closing always continues.
        /// </summary>
        private void RelationFormView_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                m_IsModify = (RichTextBoxContent.Text != m_BoundDetailInfo.NoteContent);
                if (m_IsModify)
                {
                    bool isSuccess = false;
                    if (string.IsNullOrEmpty(m_BoundDetailInfo.NoteID))
                    {
                        isSuccess = CNoteManager.AddNote(RichTextBoxContent.Text, NoteType.BoundHistory, m_BoundDetailInfo.BoundID);
                    }
                    else
                    {
                        isSuccess = CNoteManager.UpdateNote(m_BoundDetailInfo.NoteID, RichTextBoxContent.Text);
                    }
                    this.OnNoteItemDetailChanged(new ItemDetailEventArgs(string.Empty, string.Empty, m_BoundDetailInfo.BoundID, m_BoundDetailInfo.NoteID, string.Empty));
                }
            }
            catch
            {
            }
        }

        private void RichTextBoxContent_TextChanged(object sender, EventArgs e)
        {
            try
            {
                m_IsModify = (RichTextBoxContent.Text != m_BoundDetailInfo.NoteContent);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Passes the label's mouse-down to the form's own OnMouseDown, so handlers of the form's
        /// MouseDown event see it.
        /// </summary>
        private void lblTitle_MouseDown(object sender, MouseEventArgs e)
        {
            OnMouseDown(e);
        }

        #endregion

        #region 成员(对话绑定的数据)
        /// <summary>
        /// 任务信息ID
        /// </summary>
        public string TaskID
        {
            get
            {
                return m_TaskID;
            }
            set
            {
                m_TaskID = value;
            }
        }

        private string m_TaskID = string.Empty;//任务ID

        /// <summary>
        /// 记录项信息ID
        /// </summary>
        public string ItemID
        {
            get
            {
                return m_ItemID;
            }
            set
            {
                m_ItemID = value;
            }
        }

        private string m_ItemID = string.Empty;//项记录ID
        /// <summary>
        /// Starts as an empty instance, so handlers that read its fields before the first
        /// QueryContent do not meet a null reference.
        /// </summary>
        private BoundDetailInfo m_BoundDetailInfo = new BoundDetailInfo();//项记录信息
        /// <summary>
        /// 通话记录信息
        /// </summary>
        public BoundDetailInfo BoundDetailInfo
        {
            // Read-only, but the instance is replaced on every QueryContent, so callers should
            // read it again rather than keep a reference.
            get { return m_BoundDetailInfo; }
        }

        /// <summary>
        /// 更新通过记录信息
        /// </summary>
        /// <param name="itemID">通话记录信息ID</param>
        /// <returns>布尔</returns>
        public bool QueryContent(string itemID)
        {
            // First writes any pending note edit for the record currently shown, so switching
            // records does not lose typing. It then queries the new record and refreshes the whole
            // window. The returned value is the query result, which overwrites the note-save
            // result. An exception leaves queryOK at whatever it last held.
            bool queryOK = false;
            try
            {
                if (m_BoundDetailInfo != null)
                {
                    if (m_IsModify)
                    {
                        if (string.IsNullOrEmpty(m_BoundDetailInfo.NoteID))
                        {
                            queryOK = CNoteManager.AddNote(RichTextBoxContent.Text, NoteType.BoundHistory, m_BoundDetailInfo.BoundID);
                        }
                        else
                        {
                            queryOK = CNoteManager.UpdateNote(m_BoundDetailInfo.NoteID, RichTextBoxContent.Text);
                        }
                        OnNoteItemDetailChanged(new ItemDetailEventArgs(string.Empty, string.Empty, m_BoundDetailInfo.BoundID, m_BoundDetailInfo.NoteID, string.Empty));
                    }
                }
                m_BoundDetailInfo = new BoundDetailInfo();
                queryOK = DAOForSQLServerCE.Instance.QueryBoundDetailInfoByBoundID4QuaroLix(itemID, out m_BoundDetailInfo);
                // The full refresh also replaces the editor text, which is why the note is saved
                // before this line.
                this.Refresh(m_BoundDetailInfo);
            }
            catch
            {
            }
            return queryOK;
        }

        /// <summary>
        /// 更新通话记录信息
        /// </summary>
        /// <param name="itemID">通话记录ID</param>
        /// <param name="IsRefreshTask">是否刷新任务状态</param>
        /// <returns>布尔</returns>
        public bool QueryContent(string itemID,bool IsRefreshTask)
        {
            // Unlike the other overload, this one does not save the note and has no try/catch, so
            // query exceptions reach the caller. With IsRefreshTask true, only the task strip is
            // redrawn and the note editor is left alone, so unsaved typing survives a task change.
            bool isSucess = false;
            m_BoundDetailInfo = new BoundDetailInfo();
            isSucess = DAOForSQLServerCE.Instance.QueryBoundDetailInfoByBoundID4QuaroLix(itemID, out m_BoundDetailInfo);
            if (IsRefreshTask)
            {
                this.RefreshTaskInfo(m_BoundDetailInfo);
            }
            else
            {
                this.Refresh(m_BoundDetailInfo);
            }
            return isSucess;
        }

        /// <summary>
        /// 更新Panel
        /// </summary>
        /// <param name="boundDetailInfo"></param>
        private void Refresh(BoundDetailInfo boundDetailInfo)
        {
            // An empty BoundID means nothing was found. The labels are blanked, the editor is
            // cleared and the task strip keeps its previous content.
            if (string.IsNullOrEmpty(boundDetailInfo.BoundID))
            {
                lblBoundTime.Text = string.Empty;
                lblBoundTimeSpan.Text = string.Empty;

                lblContent.Text = "无呼叫信息";
                RichTextBoxContent.Clear();
            }
            else
            {
                RichTextBoxContent.Visible = true;
                lblBoundTime.Text = boundDetailInfo.BoundStartTime.ToString();
                // The enum name is passed as text, and GetShowBoundTimespan compares it with the
                // names of the failed types.
                lblBoundTimeSpan.Text = GetShowBoundTimespan(boundDetailInfo.BoundTimeSpan, boundDetailInfo.BoundType.ToString());

                string strContent = string.Empty;
                string calllerShowName = string.Empty;
                // This placeholder name shows the number alone. A real name shows as "Name
                // (number)".
                if (boundDetailInfo.ContactName == "未知姓名")
                {
                    calllerShowName = boundDetailInfo.OppositeNumber;
                }
                else
                {
                    calllerShowName = boundDetailInfo.ContactName + " (" + boundDetailInfo.OppositeNumber + ")";
                }
                Bitmap image = null;
                switch (boundDetailInfo.BoundType)
                {
                    case EnumBoundType.In://呼入
                        strContent = "来自于 " + calllerShowName + " 的呼叫.";
                        image = NSuite.Properties.Resources.弹屏_呼入;
                        break;
                    case EnumBoundType.InFailed://呼入未接
                        strContent = "来自于 " + calllerShowName + " 的未接呼叫.";
                        image = NSuite.Properties.Resources.弹屏_挂断;
                        break;
                    case EnumBoundType.Out://呼出
                        strContent = "外呼到 " + calllerShowName;
                        image = NSuite.Properties.Resources.弹屏_呼出;
                        break;
                    // The default shares the OutFailed branch, so any unknown direction is shown
                    // as an unanswered outgoing call.
                    case EnumBoundType.OutFailed:
                    default://呼出未接
                        strContent = "外呼到 " + calllerShowName + ",未接听.";
                        image = NSuite.Properties.Resources.弹屏_呼出;
                        break;
                }
                PictureBoxBoundTypeImage.Image = image;
                lblContent.Text = strContent;
                // Setting Text fires TextChanged. Because m_BoundDetailInfo already holds this
                // record, m_IsModify goes back to false unless NoteContent and the text differ.
                RichTextBoxContent.Text = boundDetailInfo.NoteContent;
                this.RefreshTaskInfo(boundDetailInfo);
            }
        }

        /// <summary>
        /// 刷新任务状态
        /// </summary>
        /// <param name="boundDetailInfo"></param>
        private void RefreshTaskInfo(BoundDetailInfo boundDetailInfo)
        { 
            // No task, or a status other than "0" or "1", shows the prompt to add one with a blank
            // flag. Status "0" shows the completion date. Status "1" shows the task content and
            // due date, with a flag image chosen from the due date.
            string strInfo = string.Empty;
            //在这里加入任务信息的判断
            if (string.IsNullOrEmpty(boundDetailInfo.TaskID))
            {
                strInfo = "点击此处添加为待办事项.";
                PictureBoxStatus.Image = NSuite.Properties.Resources.Flag_Blank;
            }
            else
            {
                TaskFlag flag;
                if (boundDetailInfo.TaskStatus == "0")
                {
                    strInfo = "已完成. 完成时间:" + boundDetailInfo.m_TaskAccomplishedTime.ToString("yyyy-MM-dd");
                    // The key "0" in flagImageDic holds the completed image, matching the status
                    // value.
                    PictureBoxStatus.Image = TaskManager.flagImageDic["0"];
                }
                else if (boundDetailInfo.TaskStatus == "1")
                {
                    strInfo = boundDetailInfo.m_TaskContent;
                    strInfo += ". 截止日期:" + boundDetailInfo.TaskEndTime.ToString("yyyy-MM-dd");
                    // The flag comes from the due date. Its numeric value, as a string, is the
                    // dictionary key, so flagImageDic needs an entry for every flag getFlag can
                    // return, or a KeyNotFoundException is thrown.
                    flag = TaskManager.getFlag(boundDetailInfo.TaskEndTime);
                    PictureBoxStatus.Image = TaskManager.flagImageDic[((int)flag).ToString()];
                }
                else
                {
                    strInfo = "点击此处添加为待办事项.";
                    PictureBoxStatus.Image = NSuite.Properties.Resources.Flag_Blank;
                }
            }
            LabelTaskInfo.Text = strInfo;        
        }

        void RelationFormView_Load(object sender, EventArgs e)
        {
            // Centres the window in the primary screen's working area. For example, with a width
            // of 1280 and a form width of 480, the left edge goes to (1280 − 480) / 2 = 400.
            this.Location = new Point((Screen.PrimaryScreen.WorkingArea.Width - this.Width) / 2, (Screen.PrimaryScreen.WorkingArea.Height - this.Height) / 2);

            // The call button follows the user's outbound permission, and the duration label
            // follows the grid's column setting.
            ButtonExMakeCall.Enabled = NSuite.User.UserData.Instance.IsOutboundEnabled;
            lblBoundTimeSpan.Visible = GridExtend4BoundHistory.Default.Visitable_BoundTimeSpan;//是否可以显示通话时长
        }

        /// <summary>
        /// 修改任务状况
        /// </summary>
        /// <param name="e"></param>
        public void RelationFormViewEx_TaskItemDetailChangedEventHandler(ItemDetailEventArgs e)
        {
            // Reacts only to changes for the record shown. It uses the overload that saves a
            // pending note before reloading.
            if (e.BoundItemID == m_BoundDetailInfo.BoundID)
            {
                QueryContent(e.BoundItemID);
            }
        }

        /// <summary>
        /// 格式化显示时间长度
        /// </summary>
        /// <param name="timeSpan">时间单位</param>
        /// <param name="boundType">通话记录类型</param>
        /// <returns>字符串格式</returns>
        public string GetShowBoundTimespan(TimeSpan timeSpan, string boundType)
        {
            // Writes the units from the largest non-zero one down to seconds, always including the
            // smaller units once a larger one is present. For example, 1 day and 5 minutes gives
            // "1天0时5分0秒", and 2 minutes 7 seconds gives "2分7秒". Milliseconds are ignored, and a
            // negative span fails every check, like zero does. A zero span becomes "电话未接听" for
            // failed types and "0秒" for any other.
            string strSpan = string.Empty;
            bool isDay = timeSpan.Days > 0;
            bool isHour = timeSpan.Hours > 0;
            bool isMinutes = timeSpan.Minutes > 0;
            bool isSecond = timeSpan.Seconds > 0;


            if (isDay)
            {
                strSpan = timeSpan.Days + "天";
            }
            if (isDay || isHour)
            {
                strSpan += timeSpan.Hours + "时";
            }

            if (isDay || isHour || isMinutes)
            {
                strSpan += timeSpan.Minutes + "分";
            }

            if (isDay || isHour || isMinutes || isSecond)
            {
                strSpan += timeSpan.Seconds + "秒";
            }
            // Compares enum names as strings, matching the ToString call in Refresh.
            if (!isDay && !isHour && !isMinutes && !isSecond && (boundType == EnumBoundType.InFailed.ToString() ||
                boundType == EnumBoundType.OutFailed.ToString()))
            {
                strSpan = "电话未接听";
            }
            else
            {
                strSpan = (string.IsNullOrEmpty(strSpan) || strSpan.Trim().Length == 0) ? "0秒" : strSpan;
            }
            return strSpan;
        }
        #endregion

        #region 一键添加任务
        /// <summary>
        /// 一键添加任务
        /// </summary>
        /// <param name="e"></param>
        public void OnTaskItemDetailChanged(ItemDetailEventArgs e)
        {
            // With no subscribers, nothing happens.
            if (TaskItemDetailChangedEventHandler != null) TaskItemDetailChangedEventHandler(e);
        }

        public void OnNoteItemDetailChanged(ItemDetailEventArgs e)
        {
            if (NoteItemDetailChangedEventHandler != null) NoteItemDetailChangedEventHandler(e);
        }

        public void OnCallBackItemDetailChanged(ItemDetailEventArgs e)
        {
            if (CallBackItemDetailChangedEventHandler != null)
            { CallBackItemDetailChangedEventHandler(e); }
        }

        private TemplateForm.FillBorderPanel FBPanelTask;
        private Label LabelTaskInfo;
        private PictureBox PictureBoxStatus;
        private TemplateForm.FillBorderPanel FBPanelWorkArea;
        private RalreRio.ButtonEx ButtonExSendSMS;
        private RalreRio.ButtonEx ButtonExMakeCall;
        private PictureBox PictureBoxBoundTypeImage;
        private RichTextBox RichTextBoxContent;
        private Label lblContent;
        private Label lblBoundTimeSpan;
        private Label lblBoundTime;
        /// <summary>
        /// Opened by a right click on the task strip. Every item except the separator routes to
        /// ToolStripMenuItem_Click.
        /// </summary>
        private ContextMenuStrip contextMenuStripTaskFlag;//新建的右键菜单
        private ToolStripMenuItem 本周ToolStripMenuItem;
        private ToolStripMenuItem 下周ToolStripMenuItem;
        private ToolStripMenuItem 自定义ToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem 完成ToolStripMenuItem;
        private ToolStripMenuItem 今天ToolStripMenuItem;
        private ToolStripMenuItem 明天ToolStripMenuItem;

        /// <summary>
        /// 一键添加事项
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                string starttime = "";
                string strFlag = "";
                // The handler picks the due flag by the item's visible Text, so changing a menu
                // caption in the designer breaks the match. Unmatched text keeps Today as the flag
                // and leaves strFlag empty.
                ToolStripMenuItem tsit = (ToolStripMenuItem)sender;
                starttime = tsit.Text;
                TaskFlag endflag = TaskFlag.Today;
                if (starttime.Equals("今日完成"))
                {
                    endflag = TaskFlag.Today;
                    // strFlag is the flag's GetHashCode as a string; it is the form that
                    // ChangeTaskFlag receives for existing tasks.
                    strFlag = TaskFlag.Today.GetHashCode().ToString();
                }
                else if (starttime.Equals("明日完成"))
                {
                    endflag = TaskFlag.Tomorrow;
                    strFlag = TaskFlag.Tomorrow.GetHashCode().ToString();
                }
                else if (starttime.Equals("本周完成"))
                {
                    endflag = TaskFlag.ThisWeek;
                    strFlag = TaskFlag.ThisWeek.GetHashCode().ToString();
                }
                else if (starttime.Equals("下周完成"))
                {
                    endflag = TaskFlag.NextWeek;
                    strFlag = TaskFlag.NextWeek.GetHashCode().ToString();
                }
                else if (starttime.Equals("已经完成"))
                {
                    endflag = TaskFlag.TaskDone;
                    strFlag = TaskFlag.TaskDone.GetHashCode().ToString();
                }
                else if (starttime.Equals("自定义"))
                {
                    endflag = TaskFlag.Today;
                    strFlag = TaskFlag.Today.GetHashCode().ToString();
                }
                //如果任务完成时间为自定义
                if (starttime.Equals("自定义"))
                {
                    //当前任务为空，直接添加任务
                    if (string.IsNullOrEmpty(m_BoundDetailInfo.TaskID))
                    {
                        string title = string.Empty;
                        string showname = string.Empty;
                        //直接添加为需后续工作
                        string content = "需后续工作";

                        if (!string.IsNullOrEmpty(m_BoundDetailInfo.ContactName))
                        {
                            showname = m_BoundDetailInfo.ContactName;
                        }
                        switch (m_BoundDetailInfo.BoundType)
                        {
                            case EnumBoundType.In://呼入
                                if (NSuite.User.UserData.Instance.CallLogClassification)
                                {
                                    title = m_BoundDetailInfo.BoundStartTime.ToString("MM月dd日HH点mm分") + " 来自 " + showname + "(" + m_BoundDetailInfo.OppositeNumber + ") 已接来电任务.";
                                }
                                else
                                {
                                    title = m_BoundDetailInfo.BoundStartTime.ToString("MM月dd日HH点mm分") + " 来自 " + showname + "(" + m_BoundDetailInfo.OppositeNumber + ") 来话任务.";
                                }
                                break;

                            //呼入未接
                            case EnumBoundType.InFailed:
                                if (NSuite.User.UserData.Instance.CallLogClassification)
                                {
                                    title = m_BoundDetailInfo.BoundStartTime.ToString("MM月dd日HH点mm分") + " 来自 " + showname + "(" + m_BoundDetailInfo.OppositeNumber + ") 未接来电任务.";
                                }
                                else
                                {
                                    title = m_BoundDetailInfo.BoundStartTime.ToString("MM月dd日HH点mm分") + " 来自 " + showname + "(" + m_BoundDetailInfo.OppositeNumber + ") 来话任务.";
                                }
                                break;

                            //呼出
                            case EnumBoundType.Out:
                                title = m_BoundDetailInfo.BoundStartTime.ToString("MM月dd日HH点mm分") + " 呼叫 " + showname + "(" + m_BoundDetailInfo.OppositeNumber + ") 外呼任务.";
                                break;

                            //呼出失败
                            case EnumBoundType.OutFailed:
                                title = m_BoundDetailInfo.BoundStartTime.ToString("MM月dd日HH点mm分") + " 呼叫 " + showname + "(" + m_BoundDetailInfo.OppositeNumber + ") 未接外呼任务.";
                                break;
                        }
                        sMenuParam menuParam = new sMenuParam();
                        // An empty taskId tells the editor to create a new task.
                        menuParam.taskId = "";//保证为新建
                        sAssignment assignment = new sAssignment();
                        assignment.relatedId = m_BoundDetailInfo.BoundID;
                        // The type "2" links the new task to a call record through relatedId.
                        assignment.type = "2";//通话记录关联类型，为2
                        assignment.content = "需后续工作";
                        assignment.title = title;
                        NSuite.Task.AddRemindForm task = NSuite.Task.AddRemindForm.GetAddRemind();
                        task.Tag = menuParam;
                        task.loadData(assignment);
                        task.Location = System.Windows.Forms.Cursor.Position;
                        task.Visible = false;
                        task.Show(this);
                        // When the editor reports a result, ShowFlag reloads this window's task
                        // strip.
                        task.TaskEvent += new EventHandler<TaskEventArgs>(this.ShowFlag);
                    }
                    //如果任务不为空，修改任务状态
                    else
                    {
                        
                        sMenuParam menuParam = new sMenuParam();
                        string taskId = m_BoundDetailInfo.TaskID;
                        menuParam.taskId = taskId;

                        // The existing task is loaded and set to status "1", which RefreshTaskInfo
                        // treats as an open task.
                        sAssignment assignment = TaskManager.GetAssignmentByID(taskId);
                        assignment.status = "1";

                        NSuite.Task.AddRemindForm task = NSuite.Task.AddRemindForm.GetAddRemind();
                        task.Tag = menuParam;
                        task.loadData(assignment);
                        task.Location = System.Windows.Forms.Cursor.Position;
                        task.Visible = false;
                        task.Show(this);
                        task.TaskEvent += new EventHandler<TaskEventArgs>(this.ShowFlag);
                    }
                }
                else
                {
                    //当前任务为空，直接添加任务
                    if (string.IsNullOrEmpty(m_BoundDetailInfo.TaskID))
                    {
                        string title = string.Empty;
                        string showname = string.Empty;
                        //直接添加为需后续工作
                        string content = "需后续工作";

                        if (!string.IsNullOrEmpty(m_BoundDetailInfo.ContactName))
                        {
                            showname = m_BoundDetailInfo.ContactName;
                        }
                        switch (m_BoundDetailInfo.BoundType)
                        {
                            case EnumBoundType.In://呼入
                                if (NSuite.User.UserData.Instance.CallLogClassification)
                                {
                                    title = m_BoundDetailInfo.BoundStartTime.ToString("MM月dd日HH点mm分") + " 来自 " + showname + "(" + m_BoundDetailInfo.OppositeNumber + ") 已接来电任务.";
                                }
                                else
                                {
                                    title = m_BoundDetailInfo.BoundStartTime.ToString("MM月dd日HH点mm分") + " 来自 " + showname + "(" + m_BoundDetailInfo.OppositeNumber + ") 来话任务.";
                                }
                                break;

                            //呼入未接
                            case EnumBoundType.InFailed:
                                if (NSuite.User.UserData.Instance.CallLogClassification)
                                {
                                    title = m_BoundDetailInfo.BoundStartTime.ToString("MM月dd日HH点mm分") + " 来自 " + showname + "(" + m_BoundDetailInfo.OppositeNumber + ") 未接来电任务.";
                                }
                                else
                                {
                                    title = m_BoundDetailInfo.BoundStartTime.ToString("MM月dd日HH点mm分") + " 来自 " + showname + "(" + m_BoundDetailInfo.OppositeNumber + ") 来话任务.";
                                }
                                break;

                            //呼出
                            case EnumBoundType.Out:
                                title = m_BoundDetailInfo.BoundStartTime.ToString("MM月dd日HH点mm分") + " 呼叫 " + showname + "(" + m_BoundDetailInfo.OppositeNumber + ") 外呼任务.";
                                break;

                            //呼出失败
                            case EnumBoundType.OutFailed:
                                title = m_BoundDetailInfo.BoundStartTime.ToString("MM月dd日HH点mm分") + " 呼叫 " + showname + "(" + m_BoundDetailInfo.OppositeNumber + ") 未接外呼任务.";
                                break;
                        }
                        // Same title rules as the left click, but with the due flag chosen from
                        // the menu.
                        cAssignment = TaskManager.AddTaskWithFlag(title, content, endflag, m_BoundDetailInfo.BoundID);
                    }
                    //任务状态为当前任务状态，不为空
                    else
                    {
                        // An existing task keeps its content and only has its flag changed; "已经完成"
                        // passes TaskDone here.
                        cAssignment = TaskManager.ChangeTaskFlag(m_BoundDetailInfo.TaskID,strFlag);
                    }
                    // Same notify-then-reload sequence as the left click, redrawing only the task
                    // strip.
                    OnTaskItemDetailChanged(new ItemDetailEventArgs(string.Empty, string.Empty, m_BoundDetailInfo.BoundID, string.Empty, string.Empty));
                    //刷新当前页面
                    QueryContent(m_BoundDetailInfo.BoundID, true);
                }
            }
            catch
            {
            
            }
        }

        /// <summary>
        /// Called by the reminder editor. On delete, the task fields of the local record are
        /// cleared before listeners are told. Both branches then reload the task strip, and
        /// Activate brings this window back in front of the editor.
        /// </summary>
        private void ShowFlag(object sender, TaskEventArgs e)
        {
            //如果任务已经删除，则需要清除旗状图标
            if (e.Assignment.isDelete)
            {
                m_BoundDetailInfo.TaskID = "";
                m_BoundDetailInfo.TaskEndTime = DateTime.MinValue;
                m_BoundDetailInfo.TaskStatus = "";
                OnTaskItemDetailChanged(new ItemDetailEventArgs(string.Empty, string.Empty, m_BoundDetailInfo.BoundID, string.Empty, string.Empty));
                QueryContent(m_BoundDetailInfo.BoundID, true);
            }
            //刷新当前页面
            else
            {
                OnTaskItemDetailChanged(new ItemDetailEventArgs(string.Empty, string.Empty, m_BoundDetailInfo.BoundID, string.Empty, string.Empty));
                QueryContent(m_BoundDetailInfo.BoundID, true);
            }
            this.Activate();
        }
        #endregion

        #region 事件-呼叫他/发送短信
        /// <summary>
        /// 单击呼叫按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <returns></returns>
        private void ButtonExMakeCall_Click(object sender, EventArgs e)
        {
            try
            {
                // Needs a number; with an empty OppositeNumber the click does nothing.
                if (this.BoundDetailInfo != null && !string.IsNullOrEmpty(this.BoundDetailInfo.OppositeNumber))
                {
                    // Without a contact ID, the call starts with an empty name and a null ID.
                    if(string.IsNullOrEmpty(this.BoundDetailInfo.ContactID))
                        NSuite.Service.CallManagerForMultipleChannel.Instance.StartDail("", this.BoundDetailInfo.OppositeNumber,null);
                    else
                        NSuite.Service.CallManagerForMultipleChannel.Instance.StartDail(this.BoundDetailInfo.ContactName, this.BoundDetailInfo.OppositeNumber, this.BoundDetailInfo.ContactID);
                    
                    bool isCallBack = false;
                    
                    //setCallBackByBoundID
                    isCallBack = DAOForSQLServerCE.Instance.SetCallBackByBoundID(BoundDetailInfo.BoundID);
                    if (isCallBack)
                    {
                        BoundDetailInfo.IsRead = EnumReadState.CallBack;
                        this.OnCallBackItemDetailChanged(new ItemDetailEventArgs(string.Empty, string.Empty, m_BoundDetailInfo.BoundID, string.Empty, string.Empty));
                    }
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// 单击发送短信按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <returns></returns>
        private void ButtonExSendSMS_Click(object sender, EventArgs e)
        {
            try
            {
                // Opens the SMS form with the number and name. The contact ID is passed only when
                // present, otherwise null.
                if (this.BoundDetailInfo != null && !string.IsNullOrEmpty(this.BoundDetailInfo.OppositeNumber))
                {
                    if(string.IsNullOrEmpty(this.BoundDetailInfo.ContactID))
                    NSuite.Sms.SendSms.SendSmsController.Instance.ShowSmsSendForm(this.BoundDetailInfo.OppositeNumber, null, null, BoundDetailInfo.ContactName, SmsClass.Normal);
                    else NSuite.Sms.SendSms.SendSmsController.Instance.ShowSmsSendForm(this.BoundDetailInfo.OppositeNumber, null,this.BoundDetailInfo.ContactID, BoundDetailInfo.ContactName, SmsClass.Normal);
                }
            }
            catch
            {
            }
        }
        #endregion

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components holds the context menu, so disposing it releases the menu along with the
            // form.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RelationFormViewEx));
            this.FBPanelTask = new TemplateForm.FillBorderPanel();
            this.LabelTaskInfo = new System.Windows.Forms.Label();
            this.PictureBoxStatus = new System.Windows.Forms.PictureBox();
            this.FBPanelWorkArea = new TemplateForm.FillBorderPanel();
            this.ButtonExSendSMS = new RalreRio.ButtonEx();
            this.ButtonExMakeCall = new RalreRio.ButtonEx();
            this.PictureBoxBoundTypeImage = new System.Windows.Forms.PictureBox();
            this.RichTextBoxContent = new System.Windows.Forms.RichTextBox();
            this.lblContent = new System.Windows.Forms.Label();
            this.lblBoundTimeSpan = new System.Windows.Forms.Label();
            this.lblBoundTime = new System.Windows.Forms.Label();
            this.contextMenuStripTaskFlag = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.今天ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.明天ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.本周ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.下周ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.自定义ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.完成ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.FBPanelTask.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBoxStatus)).BeginInit();
            this.FBPanelWorkArea.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBoxBoundTypeImage)).BeginInit();
            this.contextMenuStripTaskFlag.SuspendLayout();
            this.SuspendLayout();
            // 
            // FBPanelTask
            // 
            this.FBPanelTask.BackColor = System.Drawing.Color.Transparent;
            this.FBPanelTask.Controls.Add(this.LabelTaskInfo);
            this.FBPanelTask.Controls.Add(this.PictureBoxStatus);
            this.FBPanelTask.Dock = System.Windows.Forms.DockStyle.Top;
            this.FBPanelTask.InBoardBorderColor = System.Drawing.Color.White;
            this.FBPanelTask.InBoardWidth = 1F;
            this.FBPanelTask.LinearGradientEndColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(238)))), ((int)(((byte)(248)))));
            this.FBPanelTask.LinearGradientStartColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(239)))), ((int)(((byte)(252)))));
            this.FBPanelTask.Location = new System.Drawing.Point(3, 24);
            this.FBPanelTask.MinimumSize = new System.Drawing.Size(420, 30);
            this.FBPanelTask.Name = "FBPanelTask";
            this.FBPanelTask.OutBoardBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(217)))), ((int)(((byte)(240)))));
            this.FBPanelTask.OutBoardWidth = 1F;
            this.FBPanelTask.Radius = 1;
            this.FBPanelTask.Size = new System.Drawing.Size(462, 43);
            this.FBPanelTask.TabIndex = 17;
            // 
            // LabelTaskInfo
            // 
            this.LabelTaskInfo.Font = new System.Drawing.Font("宋体", 9.5F);
            this.LabelTaskInfo.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(21)))), ((int)(((byte)(66)))), ((int)(((byte)(139)))));
            this.LabelTaskInfo.Location = new System.Drawing.Point(7, 3);
            this.LabelTaskInfo.Name = "LabelTaskInfo";
            this.LabelTaskInfo.Size = new System.Drawing.Size(366, 37);
            this.LabelTaskInfo.TabIndex = 1;
            this.LabelTaskInfo.Text = "点击此处添加为待办事项.";
            this.LabelTaskInfo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // PictureBoxStatus
            // 
            this.PictureBoxStatus.Image = global::NSuite.Properties.Resources.明天;
            this.PictureBoxStatus.Location = new System.Drawing.Point(379, 14);
            this.PictureBoxStatus.Name = "PictureBoxStatus";
            this.PictureBoxStatus.Size = new System.Drawing.Size(64, 18);
            this.PictureBoxStatus.TabIndex = 0;
            this.PictureBoxStatus.TabStop = false;
            // 
            // FBPanelWorkArea
            // 
            this.FBPanelWorkArea.BackColor = System.Drawing.Color.Transparent;
            this.FBPanelWorkArea.Controls.Add(this.ButtonExSendSMS);
            this.FBPanelWorkArea.Controls.Add(this.ButtonExMakeCall);
            this.FBPanelWorkArea.Controls.Add(this.PictureBoxBoundTypeImage);
            this.FBPanelWorkArea.Controls.Add(this.RichTextBoxContent);
            this.FBPanelWorkArea.Controls.Add(this.lblContent);
            this.FBPanelWorkArea.Controls.Add(this.lblBoundTimeSpan);
            this.FBPanelWorkArea.Controls.Add(this.lblBoundTime);
            this.FBPanelWorkArea.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FBPanelWorkArea.InBoardBorderColor = System.Drawing.Color.White;
            this.FBPanelWorkArea.InBoardWidth = 1F;
            this.FBPanelWorkArea.LinearGradientEndColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(238)))), ((int)(((byte)(248)))));
            this.FBPanelWorkArea.LinearGradientStartColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(239)))), ((int)(((byte)(252)))));
            this.FBPanelWorkArea.Location = new System.Drawing.Point(3, 67);
            this.FBPanelWorkArea.MinimumSize = new System.Drawing.Size(420, 30);
            this.FBPanelWorkArea.Name = "FBPanelWorkArea";
            this.FBPanelWorkArea.OutBoardBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(217)))), ((int)(((byte)(240)))));
            this.FBPanelWorkArea.OutBoardWidth = 1F;
            this.FBPanelWorkArea.Radius = 2;
            this.FBPanelWorkArea.Size = new System.Drawing.Size(462, 188);
            this.FBPanelWorkArea.TabIndex = 18;
            // 
            // ButtonExSendSMS
            // 
            this.ButtonExSendSMS.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(118)))), ((int)(((byte)(226)))), ((int)(((byte)(243)))));
            this.ButtonExSendSMS.Image = global::NSuite.Properties.Resources.message12;
            this.ButtonExSendSMS.IsFocusEffect = false;
            this.ButtonExSendSMS.Location = new System.Drawing.Point(104, 153);
            this.ButtonExSendSMS.Name = "ButtonExSendSMS";
            this.ButtonExSendSMS.Size = new System.Drawing.Size(75, 24);
            this.ButtonExSendSMS.TabIndex = 9;
            this.ButtonExSendSMS.Text = "发送短信";
            this.ButtonExSendSMS.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.ButtonExSendSMS.UseVisualStyleBackColor = true;
            this.ButtonExSendSMS.Click += new System.EventHandler(this.ButtonExSendSMS_Click);
            // 
            // ButtonExMakeCall
            // 
            this.ButtonExMakeCall.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(118)))), ((int)(((byte)(226)))), ((int)(((byte)(243)))));
            this.ButtonExMakeCall.Image = global::NSuite.Properties.Resources.call13;
            this.ButtonExMakeCall.Location = new System.Drawing.Point(13, 153);
            this.ButtonExMakeCall.Name = "ButtonExMakeCall";
            this.ButtonExMakeCall.Size = new System.Drawing.Size(75, 24);
            this.ButtonExMakeCall.TabIndex = 8;
            this.ButtonExMakeCall.Text = "呼叫他";
            this.ButtonExMakeCall.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.ButtonExMakeCall.UseVisualStyleBackColor = true;
            this.ButtonExMakeCall.Click += new System.EventHandler(this.ButtonExMakeCall_Click);
            // 
            // PictureBoxBoundTypeImage
            // 
            this.PictureBoxBoundTypeImage.Location = new System.Drawing.Point(11, 13);
            this.PictureBoxBoundTypeImage.Name = "PictureBoxBoundTypeImage";
            this.PictureBoxBoundTypeImage.Size = new System.Drawing.Size(48, 48);
            this.PictureBoxBoundTypeImage.TabIndex = 7;
            this.PictureBoxBoundTypeImage.TabStop = false;
            // 
            // RichTextBoxContent
            // 
            this.RichTextBoxContent.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(204)))));
            this.RichTextBoxContent.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.RichTextBoxContent.Location = new System.Drawing.Point(237, 6);
            this.RichTextBoxContent.Name = "RichTextBoxContent";
            this.RichTextBoxContent.Size = new System.Drawing.Size(215, 170);
            this.RichTextBoxContent.TabIndex = 6;
            this.RichTextBoxContent.Text = "";
            // 
            // lblContent
            // 
            this.lblContent.AutoEllipsis = true;
            this.lblContent.ForeColor = System.Drawing.Color.Blue;
            this.lblContent.Location = new System.Drawing.Point(11, 81);
            this.lblContent.Name = "lblContent";
            this.lblContent.Size = new System.Drawing.Size(220, 66);
            this.lblContent.TabIndex = 4;
            this.lblContent.Text = "本次呼叫为:";
            // 
            // lblBoundTimeSpan
            // 
            this.lblBoundTimeSpan.AutoEllipsis = true;
            this.lblBoundTimeSpan.ForeColor = System.Drawing.Color.Blue;
            this.lblBoundTimeSpan.Location = new System.Drawing.Point(71, 49);
            this.lblBoundTimeSpan.Name = "lblBoundTimeSpan";
            this.lblBoundTimeSpan.Size = new System.Drawing.Size(160, 12);
            this.lblBoundTimeSpan.TabIndex = 3;
            this.lblBoundTimeSpan.Text = "通话时长:";
            this.lblBoundTimeSpan.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblBoundTime
            // 
            this.lblBoundTime.AutoEllipsis = true;
            this.lblBoundTime.ForeColor = System.Drawing.Color.Blue;
            this.lblBoundTime.Location = new System.Drawing.Point(71, 13);
            this.lblBoundTime.Name = "lblBoundTime";
            this.lblBoundTime.Size = new System.Drawing.Size(160, 12);
            this.lblBoundTime.TabIndex = 2;
            this.lblBoundTime.Text = "呼叫时间:";
            this.lblBoundTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // contextMenuStripTaskFlag
            // 
            this.contextMenuStripTaskFlag.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this.contextMenuStripTaskFlag.Font = new System.Drawing.Font("宋体", 8.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.contextMenuStripTaskFlag.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.今天ToolStripMenuItem,
            this.明天ToolStripMenuItem,
            this.本周ToolStripMenuItem,
            this.下周ToolStripMenuItem,
            this.自定义ToolStripMenuItem,
            this.toolStripSeparator1,
            this.完成ToolStripMenuItem});
            this.contextMenuStripTaskFlag.Name = "contextMenuStripTaskFlag";
            this.contextMenuStripTaskFlag.Size = new System.Drawing.Size(119, 142);
            // 
            // 今天ToolStripMenuItem
            // 
            this.今天ToolStripMenuItem.Image = global::NSuite.Properties.Resources.今天1;
            this.今天ToolStripMenuItem.Name = "今天ToolStripMenuItem";
            this.今天ToolStripMenuItem.Size = new System.Drawing.Size(118, 22);
            this.今天ToolStripMenuItem.Text = "今日完成";
            this.今天ToolStripMenuItem.Click += new System.EventHandler(this.ToolStripMenuItem_Click);
            // 
            // 明天ToolStripMenuItem
            // 
            this.明天ToolStripMenuItem.Image = global::NSuite.Properties.Resources.明天1;
            this.明天ToolStripMenuItem.Name = "明天ToolStripMenuItem";
            this.明天ToolStripMenuItem.Size = new System.Drawing.Size(118, 22);
            this.明天ToolStripMenuItem.Text = "明日完成";
            this.明天ToolStripMenuItem.Click += new System.EventHandler(this.ToolStripMenuItem_Click);
            // 
            // 本周ToolStripMenuItem
            // 
            this.本周ToolStripMenuItem.Image = global::NSuite.Properties.Resources.本周1;
            this.本周ToolStripMenuItem.Name = "本周ToolStripMenuItem";
            this.本周ToolStripMenuItem.Size = new System.Drawing.Size(118, 22);
            this.本周ToolStripMenuItem.Text = "本周完成";
            this.本周ToolStripMenuItem.Click += new System.EventHandler(this.ToolStripMenuItem_Click);
            // 
            // 下周ToolStripMenuItem
            // 
            this.下周ToolStripMenuItem.Image = global::NSuite.Properties.Resources.下周1;
            this.下周ToolStripMenuItem.Name = "下周ToolStripMenuItem";
            this.下周ToolStripMenuItem.Size = new System.Drawing.Size(118, 22);
            this.下周ToolStripMenuItem.Text = "下周完成";
            this.下周ToolStripMenuItem.Click += new System.EventHandler(this.ToolStripMenuItem_Click);
            // 
            // 自定义ToolStripMenuItem
            // 
            this.自定义ToolStripMenuItem.Image = global::NSuite.Properties.Resources.自定义;
            this.自定义ToolStripMenuItem.Name = "自定义ToolStripMenuItem";
            this.自定义ToolStripMenuItem.Size = new System.Drawing.Size(118, 22);
            this.自定义ToolStripMenuItem.Text = "自定义";
            this.自定义ToolStripMenuItem.Visible = false;
            this.自定义ToolStripMenuItem.Click += new System.EventHandler(this.ToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(115, 6);
            // 
            // 完成ToolStripMenuItem
            // 
            this.完成ToolStripMenuItem.Image = global::NSuite.Properties.Resources.完成;
            this.完成ToolStripMenuItem.Name = "完成ToolStripMenuItem";
            this.完成ToolStripMenuItem.Size = new System.Drawing.Size(118, 22);
            this.完成ToolStripMenuItem.Text = "已经完成";
            this.完成ToolStripMenuItem.Click += new System.EventHandler(this.ToolStripMenuItem_Click);
            // 
            // RelationFormViewEx
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.CanResize = false;
            this.ClientSize = new System.Drawing.Size(468, 258);
            this.Controls.Add(this.FBPanelWorkArea);
            this.Controls.Add(this.FBPanelTask);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "RelationFormViewEx";
            this.Text = "通话记录详细信息";
            this.Load += new System.EventHandler(this.RelationFormView_Load);
            this.FBPanelTask.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.PictureBoxStatus)).EndInit();
            this.FBPanelWorkArea.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.PictureBoxBoundTypeImage)).EndInit();
            this.contextMenuStripTaskFlag.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

   
        #endregion





    }
}
