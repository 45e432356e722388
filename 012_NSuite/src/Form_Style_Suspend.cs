using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

using ElraTra.NSuite.Common.Global;
using NSuite.Properties;
using NSuite.Dialer;

namespace NSuite
{
    public class Form_Style_Suspend : TemplateForm.Template_Suspend_BaseForm
    {

        /// <summary>
        /// Created once when the class loads. Every caller shares this instance through
        /// GetInstance.
        /// </summary>
        static Form_Style_Suspend m_Instance = new Form_Style_Suspend();
        const string FONTNAME = "宋体";
        const float FONTSIZE = 9;
        const FontStyle FONTSTYLE = FontStyle.Underline;

        /// <summary>
        /// These items are static and are reused in every rebuilt list. Their counts are updated in
        /// place by the service callback.
        /// </summary>
        static RollTitlesItem m_InBoundNoAnswer = new RollTitlesItem(EnumRollTitle.InboundNoAnswer, 0);
        static RollTitlesItem m_SMSNoRead = new RollTitlesItem(EnumRollTitle.SMSNoRead, 0);
        static RollTitlesItem m_TaskNoProcess = new RollTitlesItem(EnumRollTitle.TaskNoProcess, 0);
        static RollTitlesItem m_WelcomHelpDesk = new RollTitlesItem(EnumRollTitle.WelcomeHelpdesk, 0);

        static int m_iPostion = 0;
        Color m_FontColor = Color.FromArgb(0, 102, 153);
        string m_PreMessage = string.Empty;
        string m_CurMessage = string.Empty;
        string m_NextMessage = string.Empty;
        Image image = null;
        int m_iOffsetX = 0;
        bool m_bFirst = false;
        int m_iOffsetY = 0;
        string m_LastInfo = string.Empty;

        private Form_Style_Suspend()
        {
            InitializeComponent();
            // Mono maps the window when ShowInTaskbar is set on the handle that the base form made
            // in its constructor; the bar would then stand unpainted over the main window.
            if (Type.GetType("Mono.Runtime") != null)
                DestroyHandle();
            NSuiteFormEx.GetInstance().VisibleChanged += new EventHandler(Instance_VisibleChanged);
        }

        /// <summary>
        /// The bar and the main window are never shown together. Once the main window appears, the
        /// bar hides.
        /// </summary>
        void Instance_VisibleChanged(object sender, EventArgs e)
        {
            if (NSuiteFormEx.GetInstance().Visible)
                this.Hide();
        }


        #region 公共方法
        #region 静态方法
        /// <summary>
        /// 获取界面实例
        /// </summary>
        public static Form_Style_Suspend GetInstance()
        {
            return m_Instance;
        }
        #endregion

        #region 事件
        /// <summary>
        /// 关闭事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PictureButtonClose_Click(object sender, EventArgs e)
        {
            // Close is posted rather than called directly, so the confirmation prompt in
            // FormClosing runs after the click handler returns.
            BeginInvoke(new MethodInvoker(() =>
            {
                Close();
            }));
        }
        /// <summary>
        /// 显示主窗体
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PictureButtonMax_Click(object sender, EventArgs e)
        {
            OnFormMaxEventHandler(e);
        }

        /// <summary>
        /// Closing the bar exits the whole process. Answering No cancels the close and keeps the
        /// bar open.
        /// </summary>
        private void Form_Style_Suspend_FormClosing(object sender, FormClosingEventArgs e)
        {
            DialogResult ResultValue = MessageBox.Show(this, "请确认是否关闭应用程序？",
            "系统提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (ResultValue == DialogResult.Yes)
            {
                this.Hide();
                NSuiteFormEx.GetInstance().ExitProcess();
            }
            else
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// A bar dragged to within 20 px of the top of the screen snaps flush to the top edge.
        /// </summary>
        private void Form_Style_Suspend_LocationChanged(object sender, EventArgs e)
        {
            if (Location.Y < 20)
                Location = new Point(Location.X, 0);
        }
        #endregion
        #endregion

        #region 事件处理
        /// <summary>
        /// 显示主窗体事件
        /// </summary>
        public event EventHandler FormMaxEventHandler;
        /// <summary>
        /// 显示主窗体事件
        /// </summary>
        public void OnFormMaxEventHandler(EventArgs e)
        {
            var handler = FormMaxEventHandler;
            if (handler != null) handler(this, e);
        }
        /// <summary>
        /// 滚动内容点击事件
        /// </summary>
        public event InfoEventHandler ContentClickEventHandler;
        /// <summary>
        /// 滚动内容点击事件
        /// </summary>
        public void OnContentClickEventHandler(InfoEventArgs e)
        {
            var handler = ContentClickEventHandler;
            // The argument e is ignored. Subscribers always receive the name of the item being
            // shown.
            if (handler != null) handler(new InfoEventArgs(((EnumRollTitle)m_CurrentRollTitlesItem.EnumRollTitle).ToString()));
        }

        /// <summary>
        /// 带参数的按钮点击事件
        /// </summary>
        public event InfoEventHandler ButtonClickEventHandler;
        #endregion

        #region 窗体上按钮的点击:联系人 历史记录
        #region 主要事件
        private void Form_Style_Suspend_Load(object sender, EventArgs e)
        {
            try
            {
                // Centers the bar horizontally at the top of the primary screen's working area.
                Location = new Point( (Screen.PrimaryScreen.WorkingArea.Width - Width) / 2, 0);
                this.Text = "旺铺助手";
                // For this user type, the call history and dialer buttons and their separators are
                // hidden.
                if (User.UserData.Instance.IsDortavik)
                {
                    PictureButtonBoundHistory.Visible = false;
                    PictureButtonDialer.Visible = false;
                    PictureBoxLine3.Visible = false;
                    pictureBoxLine4.Visible = false;
                }
                Focus();
                // Saved so that MouseMove and MouseLeave can restore the cursor after showing the
                // hand cursor over clickable text.
                m_OrgCursor = Cursor;
                // 注册未处理事项事件
                SuspendService.Instance.CurrentNoProcessItemEventHandler += new InfoEventHandler(Instance_CurrentNoProcessItemEventHandler);
                SuspendService.Instance.StartUp();
                
                // TimerManager drives the whole rolling cycle. Nothing scrolls until it is enabled
                // here.
                TimerManager.Enabled = true;
                
            }
            catch
            {

            }
        }

        /// <summary>
        /// The payload is "inbound;sms;task", three integers separated by ';'. A short or
        /// non-numeric payload throws, and the catch leaves all three counts as they were.
        /// </summary>
        public void Instance_CurrentNoProcessItemEventHandler(InfoEventArgs e)
        {
            try
            {
                string info = e.Info ;
                string[] infos = info.Split(';');
                m_InBoundNoAnswer.ItemCount = int.Parse(infos[0]);
                m_SMSNoRead.ItemCount = int.Parse(infos[1]);
                m_TaskNoProcess.ItemCount = int.Parse(infos[2]);
                Console.WriteLine("__________________________________");
                Console.WriteLine("{0},{1},{2},{3}",m_InBoundNoAnswer.RollTitleToString,m_SMSNoRead.RollTitleToString,m_TaskNoProcess.RollTitleToString,m_WelcomHelpDesk.RollTitleToString);
                Console.WriteLine("__________________________________");
            }
            catch 
            {

            }
        }
        /// <summary>
        /// 获取滚动标题可以用的item
        /// </summary>
        public void GetAvailabilityRollTitleItem()
        {
            RollList.Clear();
            string xxInfo = string.Empty;

            if (m_InBoundNoAnswer.ItemCount == 0 && m_SMSNoRead.ItemCount == 0 && m_TaskNoProcess.ItemCount == 0)
            {
                RollList.Add(m_WelcomHelpDesk);
            }
            if (m_InBoundNoAnswer.ItemCount != 0)
            {
                RollList.Add(m_InBoundNoAnswer);
            }
            if (m_SMSNoRead.ItemCount != 0)
            {
                RollList.Add(m_SMSNoRead);
            }
            if (m_TaskNoProcess.ItemCount != 0)
            {
                RollList.Add(m_TaskNoProcess);
            }
        }
        #endregion
        #region 辅助函数
        public bool ThreadShowContent()
        {
            bool b =  ShowContent();
            PanelContent.BackgroundImage = image;
            return b;
        }
        /// <summary>
        /// Moves a fixed text 10 px left per call. When it has scrolled fully out of view it
        /// restarts at the right edge. Returns true once its right end is at or inside the panel
        /// width.
        /// </summary>
        public bool ShowContent()
        {
            bool bMove = false;
            int PanelWidth = PanelContent.Width;
            image = new Bitmap(PanelContent.Width, PanelContent.Height);
            using (Graphics grp = Graphics.FromImage(image))
            {
                using (Brush bush = new SolidBrush(Color.White))
                {
                    using (Font font = new Font(FONTNAME, FONTSIZE, FONTSTYLE))
                    {
                        m_iOffsetX = m_iOffsetX - 10;
                        string bb = @"这个就是一个测试程序这个就是一个测试程序这个就是一个测试程序这个就是一个测试程序这个就是一个测试程序";
                        m_iOffsetX = m_iOffsetX + grp.MeasureString(bb, font).Width <= 0 ? PanelContent.Width : m_iOffsetX;
                        grp.DrawString(bb, font, bush, m_iOffsetX, 1);
                        if (m_iOffsetX + grp.MeasureString(bb, font).Width <= PanelWidth)
                        {
                            bMove = true;
                            return bMove;
                        }

                    }
                }
            }
            return bMove;
        }

        public bool ThreadShowContentBack()
        {
            bool b = ShowContentBack();
            PanelContent.BackgroundImage = image;
            return b;
        }
        /// <summary>
        /// Moves the same text 10 px right per call and clamps it at x = 0. Returns true once it is
        /// back at the left edge.
        /// </summary>
        public bool ShowContentBack()
        {
            bool bMove = false;
            int PanelWidth = PanelContent.Width;
            image = new Bitmap(PanelContent.Width, PanelContent.Height);
            using (Graphics grp = Graphics.FromImage(image))
            {

                using (Brush bush = new SolidBrush(Color.White))
                {
                    using (Font font = new Font(FONTNAME, FONTSIZE, FONTSTYLE))
                    {
                        m_iOffsetX = m_iOffsetX + 10;
                        string bb = @"这个就是一个测试程序这个就是一个测试程序这个就是一个测试程序这个就是一个测试程序这个就是一个测试程序";
                        m_iOffsetX = m_iOffsetX >= 0 ? 0 : m_iOffsetX;
                        grp.DrawString(bb, font, bush, m_iOffsetX, 1);
                        if (m_iOffsetX >= 0)
                        {
                            bMove = true;
                            return bMove;
                        }
                    }
                }
            }
            return bMove;
        }

        public bool ThreadShowContentVertical()
        {
            bool b = ShowContentVertical();
            PanelContent.BackgroundImage = image;
            return b;
        }

        /// <summary>
        /// Draws the previous, current and next lines stacked at m_iOffsetY, one pixel higher per
        /// call. Once m_iOffsetY + 15 would reach 1 or less, the offset snaps to 1 and only the
        /// current line is drawn. Example: with a 15 px panel, starting at 16, the first entry
        /// needs 15 calls to settle at 1.
        /// </summary>
        public bool ShowContentVertical()
        {
            bool bMove = false;
            image = new Bitmap(PanelContent.Width, PanelContent.Height);
            using (Graphics grp = Graphics.FromImage(image))
            {
                using (Brush bush = new SolidBrush(m_FontColor))
                {
                    using (Font font = new Font(FONTNAME, FONTSIZE, FONTSTYLE))
                    {
                        m_iOffsetY = m_iOffsetY - 1;
                        // 15 matches the line height of the 9 pt font and the designer height of
                        // PanelContent. It stops the upward scroll once the previous line has
                        // moved out of view.
                        m_iOffsetY = m_iOffsetY + 15 <= 1 ? 1 : m_iOffsetY;
                        if (m_iOffsetY == 1)
                        {
                            grp.DrawString(m_CurMessage, font, bush, 0, 1);
                            bMove = true;
                            return bMove;
                        }
                        if (string.IsNullOrEmpty(m_PreMessage) && string.IsNullOrEmpty(m_NextMessage))
                        {
                            grp.DrawString(m_CurMessage, font, bush, 0, m_iOffsetY);
                        }
                        else if (string.IsNullOrEmpty(m_PreMessage) && !string.IsNullOrEmpty(m_NextMessage))
                        {
                            grp.DrawString(m_CurMessage + "\n" + m_NextMessage, font, bush, 0, m_iOffsetY);
                        }
                        else if (!string.IsNullOrEmpty(m_PreMessage) && string.IsNullOrEmpty(m_NextMessage))
                        {
                            grp.DrawString(m_PreMessage + "\n" + m_CurMessage, font, bush, 0, m_iOffsetY);
                        }
                        else if (!string.IsNullOrEmpty(m_PreMessage) && !string.IsNullOrEmpty(m_NextMessage))
                        {
                            grp.DrawString(m_PreMessage + "\n" + m_CurMessage + "\n" + m_NextMessage, font, bush, 0, m_iOffsetY);
                        }
                    }
                }
            }

            return bMove;
        }

        /// <summary>
        /// A click inside the text of a reminder item hides the bar and raises
        /// ContentClickEventHandler with the item's enum name. The welcome item is not clickable.
        /// Any double click, including one on the welcome item, hides the bar and raises
        /// FormMaxEventHandler instead.
        /// </summary>
        private void PanelContent_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                // Passes the press to the base form first, so dragging the bar still works from
                // the text area.
                OnMouseDown(e);

                if (m_CurrentRollTitlesItem != null)
                {
                    bool bMessageClick = false;
                    switch ( m_CurrentRollTitlesItem.EnumRollTitle)
                    {
                        case EnumRollTitle.InboundNoAnswer:
                        case EnumRollTitle.TaskNoProcess:
                        case EnumRollTitle.SMSNoRead:
                            bMessageClick = true;
                            break;
                        case EnumRollTitle.WelcomeHelpdesk:
                            break;
                    }
                    if (bMessageClick)
                    {
                        if ( CurContentRectangle.Contains( e.Location ) )
                        {
                            this.Hide();
                            OnContentClickEventHandler(new InfoEventArgs(((EnumRollTitle)m_CurrentRollTitlesItem.EnumRollTitle).ToString()));
                            return;
                        }
                    }
                    if (e.Clicks == 2)
                    {
                        this.Hide();
                        OnFormMaxEventHandler(e);
                        return;
                    }
                }

            }
            catch
            {

            }
            
        }
        private void PanelWorkShop_MouseDown(object sender, MouseEventArgs e)
        {
            OnMouseDown(e);
        }


        /// <summary>
        /// Each scroll timer turns itself off before drawing and re-arms only if the move is
        /// unfinished. When the move finishes, the next stage's timer takes over, so only one stage
        /// runs at a time.
        /// </summary>
        private void TimerRollTitles_Tick(object sender, EventArgs e)
        {
            try
            {
                TimerRollTitles.Enabled = false;
                bool b = ThreadShowContent();
                if (b)
                {
                    Console.WriteLine("移动到满,调用反向移动Timer");
                    TimerRoolBackTitles.Enabled = true;
                }
                else
                    TimerRollTitles.Enabled = true;
            }
            catch
            {

            }
        }
        /// <summary>
        /// 反向平移
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TimerRoolBackTitles_Tick(object sender, EventArgs e)
        {
            try
            {
                TimerRoolBackTitles.Enabled = false;
                bool b = ThreadShowContentBack();
                if (b)
                {
                    Console.WriteLine("移动到满,调用反向移动Timer");
                    TimerRepose.Enabled = true;
                }
                else
                    TimerRoolBackTitles.Enabled = true;
            }
            catch
            {

            }
        }
        /// <summary>
        /// Shows the rolling list one entry at a time by scrolling upward, then pauses about two
        /// seconds before the next entry. The pause is twenty 100 ms sleeps, each followed by
        /// Application.DoEvents, so clicks and painting are still handled. The timer is off while
        /// this runs, so ticks don't pile up. After the last entry, control goes back to
        /// TimerManager to rebuild the list.
        /// </summary>
        private void TimerRepose_Tick(object sender, EventArgs e)
        {

            try
            {
                TimerRepose.Enabled = false;

                m_PreMessage = string.Empty;
                // The line above the current entry is the previous list item. For the first item
                // it is the last message shown in the previous cycle, so the scroll carries on
                // from what was on screen.
                if ( m_iPostion - 1 >= 0)
                {
                    m_PreMessage = RollList[m_iPostion - 1].RollTitleToString;
                }
                else if (! string.IsNullOrEmpty( m_LastInfo ))
                {
                    m_PreMessage = m_LastInfo ;
                }
                m_CurMessage = string.Empty;
                if ( m_iPostion >= 0 )
                {
                    m_CurMessage = RollList[m_iPostion].RollTitleToString;
                    m_CurrentRollTitlesItem = RollList[m_iPostion];
                }
                else
                {
                    m_CurrentRollTitlesItem = null;
                }
                m_NextMessage = string.Empty;
                if (m_iPostion + 1 < RollList.Count)
                    m_NextMessage = RollList[m_iPostion + 1].RollTitleToString;


                // Returns true only when the current entry has reached its resting row. Until
                // then, re-arming the timer moves the text up one more pixel.
                bool b = ThreadShowContentVertical( );
                if (b)
                {
                m_iPostion++;
                for( int i = 0 ; i < 20 ; i++ )
                {
                    System.Threading.Thread.Sleep(100);
                    Application.DoEvents();
                }

                // m_iPostion equals RollList.Count only after the last entry has been shown, so
                // this branch starts a new cycle.
                if (m_iPostion == RollList.Count)
                {
                    TimerManager.Enabled = true;
                }
                else
                {
                    TimerRepose.Enabled = true;
                }
                }
                else
                    TimerRepose.Enabled = true;

            }
            catch
            {

            }
        }
        /// <summary>
        /// Rebuilds the rolling list from the latest counts and starts a cycle through TimerRepose.
        /// With one entry whose text matches what is already shown, there is nothing to scroll, so
        /// it waits about two seconds and checks again.
        /// </summary>
        private void TimerManager_Tick(object sender, EventArgs e)
        {
            try
            {
                TimerManager.Enabled = false;
                GetAvailabilityRollTitleItem();
                // GetAvailabilityRollTitleItem always adds at least the welcome item, so this
                // branch is only a guard against an empty list.
                if (RollList.Count == 0)
                {
                    for (int i = 0; i < 20; i++)
                    {
                        System.Threading.Thread.Sleep(100);
                        Application.DoEvents();
                    }
                    TimerManager.Enabled = true;
                    return;
                }
                
                // Captures the text on screen before m_iPostion is reset. TimerRepose uses it as
                // the line above the first new entry.
                m_LastInfo = m_CurMessage;
                
                if (RollList.Count == 1 && m_LastInfo.ToString() == RollList[0].RollTitleToString.ToString())
                {
                    for (int i = 0; i < 20; i++)
                    {
                        System.Threading.Thread.Sleep(100);
                        Application.DoEvents();
                    }
                    TimerManager.Enabled = true;
                    return;
                }

                m_iPostion = 0;

                // On the first cycle nothing has been shown yet. Starting one pixel below the
                // panel makes the first entry scroll in from the bottom.
                if (string.IsNullOrEmpty(m_LastInfo))
                {
                    m_iOffsetY = PanelContent.Height + 1;
                }
                
                TimerRepose.Enabled = true;

            }
            catch
            {
                
            }
        }

        public List<RollTitlesItem> RollList
        {
            get 
            {
                if (m_RollList == null)
                    m_RollList = new List<RollTitlesItem>();
                return m_RollList; 
            }
            set { m_RollList = value; }
        }
        private RollTitlesItem m_CurrentRollTitlesItem = null;
        private List<RollTitlesItem> m_RollList = null;
        #endregion

        private void PictureButtonLinkman_Click(object sender, EventArgs e)
        {
            try
            {
                if (ButtonClickEventHandler != null)
                {
                    ButtonClickEventHandler(new InfoEventArgs("Linkman"));
                }
            }
            catch
            {

            }
        }

        private void PictureButtonBoundHistory_Click(object sender, EventArgs e)
        {
            try
            {
                if (ButtonClickEventHandler != null)
                {
                    ButtonClickEventHandler(new InfoEventArgs("BoundHistory"));
                }
            }
            catch
            {

            }
        }
        #endregion


        private Cursor m_OrgCursor;

        private void PanelContent_MouseLeave(object sender, EventArgs e)
        {
            try
            {
                Cursor = this.m_OrgCursor;
            }
            catch
            {

            }
        }

        /// <summary>
        /// The hit area for clicks on the rolling text is the measured size of the current item's
        /// text, anchored at the panel's top-left corner. When nothing has been drawn or there is
        /// no current item, it falls back to a 1x1 rectangle at the origin.
        /// </summary>
        public Rectangle CurContentRectangle
        {
            get
            {
                
                Rectangle orec = new Rectangle(0,0, 1, 1 );
                try
                {
                    
                    
                    if (image != null && !string.IsNullOrEmpty(m_CurrentRollTitlesItem.RollTitleToString) )
                    {
                        using (Font font = new Font(FONTNAME, FONTSIZE, FONTSTYLE))
                        {
                            
                            SizeF sz = Graphics.FromImage(image).MeasureString(m_CurrentRollTitlesItem.RollTitleToString, font);
                    orec = new Rectangle(new Point(0, 0), Size.Ceiling(sz ));
                        }

                    }
                }
                catch
                {
                }
            return orec;
                
            }
        }

        private void PanelContent_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                if (CurContentRectangle.Contains(e.Location))
                {
                    Cursor = Cursors.Hand;
                }
                else
                {
                    Cursor = this.m_OrgCursor;
                }

            }
            catch
            {
            }
        }

        private void PictureBoxLogo_Click(object sender, EventArgs e)
        {
            try
            {
                try
                {
                    if (ButtonClickEventHandler != null)
                    {
                        ButtonClickEventHandler(new InfoEventArgs("HomePage"));
                    }
                }
                catch
                {
                }
            }
            catch
            {

            }
        }

        private void PictureButtonDialer_Click(object sender, EventArgs e)
        {
            try
            {
                 FormDialerEx.Instance.Show();
                 FormDialerEx.Instance.BringToFront();
            }
            catch
            {
            }
        }

        #region Windows 窗体设计器生成的代码

        private IContainer components = null;
        private Panel PanelWorkShop;
        private TemplateForm.PictureButton PictureButtonClose;
        private TemplateForm.PictureButton PictureButtonMax;
        private Panel PanelContent;
        private TemplateForm.PictureButton PictureButtonLinkman;
        private TemplateForm.PictureButton PictureButtonBoundHistory;
        private Timer TimerRollTitles;
        private Timer TimerRoolBackTitles;
        private Timer TimerRepose;
        private Timer TimerManager;
        private PictureBox PictureBoxLogo;
        private PictureBox PictureBoxLine3;
        private PictureBox PictureBoxLine2;
        private PictureBox PictureBoxLine1;
        private TemplateForm.PictureButton PictureButtonDialer;
        private PictureBox pictureBoxLine4;
        private ToolTip ToolTip;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(Form_Style_Suspend));
            this.PanelWorkShop = new Panel();
            this.pictureBoxLine4 = new PictureBox();
            this.PictureButtonDialer = new TemplateForm.PictureButton(this.components);
            this.PictureBoxLine3 = new PictureBox();
            this.PictureBoxLine2 = new PictureBox();
            this.PictureBoxLine1 = new PictureBox();
            this.PictureBoxLogo = new PictureBox();
            this.PictureButtonBoundHistory = new TemplateForm.PictureButton(this.components);
            this.PictureButtonLinkman = new TemplateForm.PictureButton(this.components);
            this.PanelContent = new Panel();
            this.PictureButtonClose = new TemplateForm.PictureButton(this.components);
            this.PictureButtonMax = new TemplateForm.PictureButton(this.components);
            this.TimerRollTitles = new Timer(this.components);
            this.TimerRoolBackTitles = new Timer(this.components);
            this.TimerRepose = new Timer(this.components);
            this.TimerManager = new Timer(this.components);
            this.ToolTip = new ToolTip(this.components);
            this.PanelWorkShop.SuspendLayout();
            ((ISupportInitialize)(this.pictureBoxLine4)).BeginInit();
            ((ISupportInitialize)(this.PictureButtonDialer)).BeginInit();
            ((ISupportInitialize)(this.PictureBoxLine3)).BeginInit();
            ((ISupportInitialize)(this.PictureBoxLine2)).BeginInit();
            ((ISupportInitialize)(this.PictureBoxLine1)).BeginInit();
            ((ISupportInitialize)(this.PictureBoxLogo)).BeginInit();
            ((ISupportInitialize)(this.PictureButtonBoundHistory)).BeginInit();
            ((ISupportInitialize)(this.PictureButtonLinkman)).BeginInit();
            ((ISupportInitialize)(this.PictureButtonClose)).BeginInit();
            ((ISupportInitialize)(this.PictureButtonMax)).BeginInit();
            this.SuspendLayout();
            // 
            // PanelWorkShop
            // 
            this.PanelWorkShop.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.PanelWorkShop.BackColor = SystemColors.Control;
            this.PanelWorkShop.BackgroundImage = Resources.bj;
            this.PanelWorkShop.BackgroundImageLayout = ImageLayout.Stretch;
            this.PanelWorkShop.Controls.Add(this.pictureBoxLine4);
            this.PanelWorkShop.Controls.Add(this.PictureButtonDialer);
            this.PanelWorkShop.Controls.Add(this.PictureBoxLine3);
            this.PanelWorkShop.Controls.Add(this.PictureBoxLine2);
            this.PanelWorkShop.Controls.Add(this.PictureBoxLine1);
            this.PanelWorkShop.Controls.Add(this.PictureBoxLogo);
            this.PanelWorkShop.Controls.Add(this.PictureButtonBoundHistory);
            this.PanelWorkShop.Controls.Add(this.PictureButtonLinkman);
            this.PanelWorkShop.Controls.Add(this.PanelContent);
            this.PanelWorkShop.Controls.Add(this.PictureButtonClose);
            this.PanelWorkShop.Controls.Add(this.PictureButtonMax);
            this.PanelWorkShop.Location = new Point(0, 0);
            this.PanelWorkShop.Name = "PanelWorkShop";
            this.PanelWorkShop.Size = new Size(466, 31);
            this.PanelWorkShop.TabIndex = 2;
            this.PanelWorkShop.MouseDown += new MouseEventHandler(this.PanelWorkShop_MouseDown);
            // 
            // pictureBoxLine4
            // 
            this.pictureBoxLine4.Image = ((Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBoxLine4.Location = new Point(194, 4);
            this.pictureBoxLine4.Name = "pictureBox1";
            this.pictureBoxLine4.Size = new Size(2, 23);
            this.pictureBoxLine4.SizeMode = PictureBoxSizeMode.AutoSize;
            this.pictureBoxLine4.TabIndex = 12;
            this.pictureBoxLine4.TabStop = false;
            // 
            // PictureButtonDialer
            // 
            this.PictureButtonDialer.BackColor = Color.Transparent;
            this.PictureButtonDialer.BackgroundImageLayout = ImageLayout.Stretch;
            this.PictureButtonDialer.Image = Resources.号盘图标;
            this.PictureButtonDialer.ImageForDisable = null;
            this.PictureButtonDialer.Location = new Point(167, 3);
            this.PictureButtonDialer.MouseDownImage = Resources.号盘图标;
            this.PictureButtonDialer.MouseEnterImage = Resources.号盘图标;
            this.PictureButtonDialer.MouseLeaveImage = Resources.号盘图标;
            this.PictureButtonDialer.Name = "PictureButtonDialer";
            this.PictureButtonDialer.Size = new Size(24, 24);
            this.PictureButtonDialer.SizeMode = PictureBoxSizeMode.AutoSize;
            this.PictureButtonDialer.TabIndex = 11;
            this.PictureButtonDialer.TabStop = false;
            this.ToolTip.SetToolTip(this.PictureButtonDialer, "打开拨号盘");
            this.PictureButtonDialer.Click += new EventHandler(this.PictureButtonDialer_Click);
            // 
            // PictureBoxLine3
            // 
            this.PictureBoxLine3.Image = ((Image)(resources.GetObject("PictureBoxLine3.Image")));
            this.PictureBoxLine3.Location = new Point(159, 4);
            this.PictureBoxLine3.Name = "PictureBoxLine3";
            this.PictureBoxLine3.Size = new Size(2, 23);
            this.PictureBoxLine3.SizeMode = PictureBoxSizeMode.AutoSize;
            this.PictureBoxLine3.TabIndex = 10;
            this.PictureBoxLine3.TabStop = false;
            // 
            // PictureBoxLine2
            // 
            this.PictureBoxLine2.Image = ((Image)(resources.GetObject("PictureBoxLine2.Image")));
            this.PictureBoxLine2.Location = new Point(124, 4);
            this.PictureBoxLine2.Name = "PictureBoxLine2";
            this.PictureBoxLine2.Size = new Size(2, 23);
            this.PictureBoxLine2.SizeMode = PictureBoxSizeMode.AutoSize;
            this.PictureBoxLine2.TabIndex = 9;
            this.PictureBoxLine2.TabStop = false;
            // 
            // PictureBoxLine1
            // 
            this.PictureBoxLine1.Image = ((Image)(resources.GetObject("PictureBoxLine1.Image")));
            this.PictureBoxLine1.Location = new Point(89, 4);
            this.PictureBoxLine1.Name = "PictureBoxLine1";
            this.PictureBoxLine1.Size = new Size(2, 23);
            this.PictureBoxLine1.SizeMode = PictureBoxSizeMode.AutoSize;
            this.PictureBoxLine1.TabIndex = 8;
            this.PictureBoxLine1.TabStop = false;
            // 
            // PictureBoxLogo
            // 
            this.PictureBoxLogo.BackColor = Color.Transparent;
            this.PictureBoxLogo.Location = new Point(8, 6);
            this.PictureBoxLogo.Name = "PictureBoxLogo";
            this.PictureBoxLogo.Size = new Size(74, 20);
            this.PictureBoxLogo.TabIndex = 7;
            this.PictureBoxLogo.TabStop = false;
            this.ToolTip.SetToolTip(this.PictureBoxLogo, "打开首页");
            this.PictureBoxLogo.Click += new EventHandler(this.PictureBoxLogo_Click);
            // 
            // PictureButtonBoundHistory
            // 
            this.PictureButtonBoundHistory.BackColor = Color.Transparent;
            this.PictureButtonBoundHistory.BackgroundImageLayout = ImageLayout.Stretch;
            this.PictureButtonBoundHistory.Image = Resources.call1;
            this.PictureButtonBoundHistory.ImageForDisable = null;
            this.PictureButtonBoundHistory.Location = new Point(130, 3);
            this.PictureButtonBoundHistory.MouseDownImage = Resources.call1;
            this.PictureButtonBoundHistory.MouseEnterImage = Resources.call1;
            this.PictureButtonBoundHistory.MouseLeaveImage = Resources.call1;
            this.PictureButtonBoundHistory.Name = "PictureButtonBoundHistory";
            this.PictureButtonBoundHistory.Size = new Size(24, 24);
            this.PictureButtonBoundHistory.SizeMode = PictureBoxSizeMode.AutoSize;
            this.PictureButtonBoundHistory.TabIndex = 6;
            this.PictureButtonBoundHistory.TabStop = false;
            this.ToolTip.SetToolTip(this.PictureButtonBoundHistory, "打开通话视图");
            this.PictureButtonBoundHistory.Click += new EventHandler(this.PictureButtonBoundHistory_Click);
            // 
            // PictureButtonLinkman
            // 
            this.PictureButtonLinkman.BackColor = Color.Transparent;
            this.PictureButtonLinkman.BackgroundImageLayout = ImageLayout.Stretch;
            this.PictureButtonLinkman.Image = Resources.contact1;
            this.PictureButtonLinkman.ImageForDisable = null;
            this.PictureButtonLinkman.Location = new Point(93, 3);
            this.PictureButtonLinkman.MouseDownImage = Resources.contact1;
            this.PictureButtonLinkman.MouseEnterImage = Resources.contact1;
            this.PictureButtonLinkman.MouseLeaveImage = Resources.contact1;
            this.PictureButtonLinkman.Name = "PictureButtonLinkman";
            this.PictureButtonLinkman.Size = new Size(24, 24);
            this.PictureButtonLinkman.SizeMode = PictureBoxSizeMode.AutoSize;
            this.PictureButtonLinkman.TabIndex = 5;
            this.PictureButtonLinkman.TabStop = false;
            this.ToolTip.SetToolTip(this.PictureButtonLinkman, "打开联系人视图");
            this.PictureButtonLinkman.Click += new EventHandler(this.PictureButtonLinkman_Click);
            // 
            // PanelContent
            // 
            this.PanelContent.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.PanelContent.BackColor = Color.Transparent;
            this.PanelContent.Location = new Point(202, 9);
            this.PanelContent.Name = "PanelContent";
            this.PanelContent.Size = new Size(196, 15);
            this.PanelContent.TabIndex = 4;
            this.PanelContent.MouseLeave += new EventHandler(this.PanelContent_MouseLeave);
            this.PanelContent.MouseMove += new MouseEventHandler(this.PanelContent_MouseMove);
            this.PanelContent.MouseDown += new MouseEventHandler(this.PanelContent_MouseDown);
            // 
            // PictureButtonClose
            // 
            this.PictureButtonClose.BackColor = Color.Transparent;
            this.PictureButtonClose.BackgroundImageLayout = ImageLayout.Stretch;
            this.PictureButtonClose.Image = Resources.cancel1;
            this.PictureButtonClose.ImageForDisable = null;
            this.PictureButtonClose.Location = new Point(432, 3);
            this.PictureButtonClose.MouseDownImage = Resources.cancel3;
            this.PictureButtonClose.MouseEnterImage = Resources.cancel2;
            this.PictureButtonClose.MouseLeaveImage = Resources.cancel1;
            this.PictureButtonClose.Name = "PictureButtonClose";
            this.PictureButtonClose.Size = new Size(24, 24);
            this.PictureButtonClose.SizeMode = PictureBoxSizeMode.AutoSize;
            this.PictureButtonClose.TabIndex = 3;
            this.PictureButtonClose.TabStop = false;
            this.ToolTip.SetToolTip(this.PictureButtonClose, "退出应用程序");
            this.PictureButtonClose.Click += new EventHandler(this.PictureButtonClose_Click);
            // 
            // PictureButtonMax
            // 
            this.PictureButtonMax.BackColor = Color.Transparent;
            this.PictureButtonMax.BackgroundImageLayout = ImageLayout.Stretch;
            this.PictureButtonMax.Image = Resources.reduction1;
            this.PictureButtonMax.ImageForDisable = null;
            this.PictureButtonMax.Location = new Point(405, 3);
            this.PictureButtonMax.MouseDownImage = Resources.reduction3;
            this.PictureButtonMax.MouseEnterImage = Resources.reduction2;
            this.PictureButtonMax.MouseLeaveImage = Resources.reduction1;
            this.PictureButtonMax.Name = "PictureButtonMax";
            this.PictureButtonMax.Size = new Size(24, 24);
            this.PictureButtonMax.SizeMode = PictureBoxSizeMode.AutoSize;
            this.PictureButtonMax.TabIndex = 2;
            this.PictureButtonMax.TabStop = false;
            this.ToolTip.SetToolTip(this.PictureButtonMax, "显示主窗体");
            this.PictureButtonMax.Click += new EventHandler(this.PictureButtonMax_Click);
            // 
            // TimerRollTitles
            // 
            this.TimerRollTitles.Tick += new EventHandler(this.TimerRollTitles_Tick);
            // 
            // TimerRoolBackTitles
            // 
            this.TimerRoolBackTitles.Tick += new EventHandler(this.TimerRoolBackTitles_Tick);
            // 
            // TimerRepose
            // 
            this.TimerRepose.Tick += new EventHandler(this.TimerRepose_Tick);
            // 
            // TimerManager
            // 
            this.TimerManager.Tick += new EventHandler(this.TimerManager_Tick);
            // 
            // Form_Style_Suspend
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.BackColor = SystemColors.Control;
            this.BorderEffect = false;
            this.ClientSize = new Size(466, 31);
            this.Controls.Add(this.PanelWorkShop);
            this.DBClkEffect = false;
            this.Location = new Point(0, 0);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form_Style_Suspend";
            this.Resizable = false;
            this.ShowInTaskbar = false;
            this.Sizeable = false;
            this.Text = "旺铺助手";
            this.TopMost = true;
            this.TransparencyKey = SystemColors.Control;
            this.Load += new EventHandler(this.Form_Style_Suspend_Load);
            this.FormClosing += new FormClosingEventHandler(this.Form_Style_Suspend_FormClosing);
            this.LocationChanged += new EventHandler(this.Form_Style_Suspend_LocationChanged);
            this.PanelWorkShop.ResumeLayout(false);
            this.PanelWorkShop.PerformLayout();
            ((ISupportInitialize)(this.pictureBoxLine4)).EndInit();
            ((ISupportInitialize)(this.PictureButtonDialer)).EndInit();
            ((ISupportInitialize)(this.PictureBoxLine3)).EndInit();
            ((ISupportInitialize)(this.PictureBoxLine2)).EndInit();
            ((ISupportInitialize)(this.PictureBoxLine1)).EndInit();
            ((ISupportInitialize)(this.PictureBoxLogo)).EndInit();
            ((ISupportInitialize)(this.PictureButtonBoundHistory)).EndInit();
            ((ISupportInitialize)(this.PictureButtonLinkman)).EndInit();
            ((ISupportInitialize)(this.PictureButtonClose)).EndInit();
            ((ISupportInitialize)(this.PictureButtonMax)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

    }
}
