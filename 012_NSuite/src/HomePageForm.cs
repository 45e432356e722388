/*
 * A home page for the program's main window. The top strip shows today's date with a Chinese
 * weekday name. Below it is a row of five picture buttons that switch the main window's left
 * navigation bar or open the dialer and SMS forms. Under that, a work area holds two side-by-side
 * tab controls: call info and consumption records on the left, tasks and notes on the right. The
 * constructor places child controls that are created at field initialization into designer panels.
 * Load then calls RefreshData, and each tab selection reloads only that tab's content.
 */
namespace NSuite {
    using System;
    using System.Collections.Generic;
    using System.Data.SqlServerCe;
    using System.Diagnostics;
    using System.Drawing;
    using System.Drawing.Imaging;
    using System.Resources;
    using System.Runtime.CompilerServices;
    using System.Web;
    using System.Web.Services.Protocols;
    using System.Windows.Forms;

    public class HomePageForm : TemplateForm.Template_WorkArea_A1, ICustomControl {
        private const int arrageMinGeneralInfoWidth = 200;
        private const int arrageMinListContronWidth = 200;
        private const int arrageMinNoteControlWidth = 200;
        private const int panelTopMargin = 5;
        private System.ComponentModel.IContainer components = null;


        /// <summary>
        /// 构造函数
        /// </summary>
        public HomePageForm() {
            // InitializeComponent must run before the lines below, because the host panels are
            // created there. The child list controls exist from field initializers but get their
            // parents only here.
            this.InitializeComponent();
            this.IniColorTable(BuiltInColorTable.Instance);
            this.DoubleBuffered = true;
            RectangleF r = new RectangleF(11.3F, 12.4F, 13.5F, 14.6F);
            Rectangle r2 = Rectangle.Ceiling(r);
            // Setting all link colors to the fore color makes the label read as plain text,
            // underlined only on hover.
            this.timeInfolabel.ActiveLinkColor = this.timeInfolabel.LinkColor = this.timeInfolabel.ForeColor;
            this.timeInfolabel.LinkBehavior = LinkBehavior.HoverUnderline;
            this.timeInfolabel.LinkVisited = false;
            this.timeInfolabel.Enabled = false;
            this.panelBoundHistory.Controls.Add(this.generalInfoPanel);
            this.generalInfoPanel.Dock = DockStyle.Top;
            this.panelTaskList.Controls.Add(this.taskListControl);
            this.taskListControl.Dock = DockStyle.Top;
            this.taskListControl.BackColor = Color.White;
            // A Form must have TopLevel set to false before it can be added to another control's
            // Controls collection. It also needs Show to become visible inside the panel.
            this.m_ResultFormNoteItemForHomePage.TopLevel = false;
            this.panelNoteList.Controls.Add(this.m_ResultFormNoteItemForHomePage);
            this.m_ResultFormNoteItemForHomePage.Dock = DockStyle.Fill;
            this.m_ResultFormNoteItemForHomePage.Show();
            this.noteListControl.BackColor = Color.White;
            this.panelConsumeRecord.Controls.Add(this.consumeListControl);
            this.consumeListControl.Dock = DockStyle.Fill;
            // Resizing the whole form reuses the same two-column layout as a size change of the
            // work area.
            this.Resize += this.HomePageForm_Resize;
            this.Refresh();

        }

        private void Instance_HomePageConfigChanged() {
            RefreshData();
        }


        private void HomePageForm_Resize(object sender, System.EventArgs e) {
            this.PanelWorkAreaSizeChanged();
        }

        private void LoadTask() {
            this.taskListControl.LoadTask();
        }

        private void LoadGeneralInfo() {
            this.generalInfoPanel.LoadGeneranlInfos();
        }

        private void LoadNotes() {
            this.noteListControl.LoadNoteList();
        }

        /// <summary>
        /// 加载消费记录
        /// </summary>
        private void LoadConsumeRecord() {
            this.consumeListControl.LoadRecentConsumeRecord();
        }

        /// <summary>
        /// RefreshData already calls LoadNotesEx, so notes are loaded twice on first display. The
        /// SMS button shows its disabled image when the user's SMS flag is off.
        /// </summary>
        private void HomePageForm_Load(object sender, EventArgs e) {
            this.RefreshData();
            this.LoadNotesEx();
            this.PictureButtonSendSMS.Enabled = User.UserData.Instance.IsSmsEnabled;
        }

        /// <summary>
        /// Queries every note through CNoteManager with FilterType.All, resets the embedded note
        /// form, and then hands it the host type and the list. If the query throws, the exception
        /// is swallowed and the form keeps its previous content.
        /// </summary>
        private void LoadNotesEx() {
            try {
                List<NoteItemJ> noteItemList = new List<NoteItemJ>();
                var filterType = FilterType.None;

                filterType = FilterType.All;
                noteItemList = CNoteManager.QueryNoteItemByType(filterType);
                this.m_ResultFormNoteItemForHomePage.InitContent();
                this.m_ResultFormNoteItemForHomePage.HostType = filterType;
                this.m_ResultFormNoteItemForHomePage.NoteItemList = noteItemList;
            }
            catch { }
        }

        /// <summary>
        /// Reloads tasks, notes and general info, then rewrites the date label. Consumption records
        /// are not refreshed here; they load only when their tab is selected.
        /// </summary>
        public void RefreshData() {
            this.LoadTask();
            this.LoadNotesEx();
            this.LoadGeneralInfo();
            DateTime time = System.DateTime.Now;
            string day = null;
            // DayOfWeek has exactly seven values, so every real date maps to one character and the
            // default branch is never taken.
            switch (time.DayOfWeek) {
                case DayOfWeek.Sunday: { day = "日"; break; }
                case DayOfWeek.Monday: { day = "一"; break; }
                case DayOfWeek.Tuesday: { day = "二"; break; }
                case DayOfWeek.Wednesday: { day = "三"; break; }
                case DayOfWeek.Thursday: { day = "四"; break; }
                case DayOfWeek.Friday: { day = "五"; break; }
                case DayOfWeek.Saturday: { day = "六"; break; }
                default: { break; }
            }
            // Month and day use M and d, so single digits stay unpadded, giving "3月5日" rather than
            // "03月05日". The weekday character follows "星期".
            this.timeInfolabel.Text = time.ToString("yyyy年M月d日") + "星期" + day;
            this.Refresh();
        }

        /// <summary>
        /// Opens the Windows date and time control panel applet. Any failure to start it is
        /// ignored.
        /// </summary>
        private void timeInfolabel_Click(object sender, EventArgs e) {
            try {
                Process.Start("timedate.cpl");
            }
            catch { }
        }

        public void IniColorTable(BuiltInColorTable instance) {
        }

        /// <summary>
        /// Centers the wide navigation strip horizontally. With the designer sizes, (954 - 1440) /
        /// 2 = -243, so the 1440-pixel strip is clipped equally on both sides.
        /// </summary>
        private void panelNaviShow_SizeChanged(object sender, EventArgs e) {
            this.panelNavigation.Left = (this.panelNaviShow.Width - this.panelNavigation.Width) / 2;
        }
        /// <summary>
        /// Splits the work area into two equal columns with a 20-pixel gap. For example, a 972-wide
        /// area gives each tab control 972 / 2 - 20 = 466, and tabControlAdv2 starts at 9 + 466 +
        /// 20 = 495.
        /// </summary>
        private void PanelWorkAreaSizeChanged() {
            this.tabControlAdv1.Width = this.tabControlAdv2.Width = this.PanelWorkArea.Width / 2 - 20;
            this.tabControlAdv2.Location = new Point(this.tabControlAdv1.Location.X + this.tabControlAdv1.Width + 20, this.tabControlAdv1.Location.Y);
        }

        private void PanelWorkArea_SizeChanged(object sender, EventArgs e) {
            this.PanelWorkAreaSizeChanged();
        }

        /// <summary>
        /// Each navigation button looks up its key in the main form's NBButtonDic and selects that
        /// button in NavigateBarLeft. A missing key throws, and the exception is swallowed, so the
        /// click then does nothing.
        /// </summary>
        private void PictureButtonContact_Click(object sender, EventArgs e) {
            try {
                NSuiteFormEx.GetInstance().SetSelectedButton(NSuiteFormEx.GetInstance().NavigateBarLeft, NSuiteFormEx.GetInstance().NBButtonDic["NBButtonLinkman"]);
            }
            catch { }
        }

        private void PictureButtonBoundHist_Click(object sender, EventArgs e) {
            try {
                NSuiteFormEx.GetInstance().SetSelectedButton(NSuiteFormEx.GetInstance().NavigateBarLeft, NSuiteFormEx.GetInstance().NBButtonDic["NBButtonHistory"]);
            }
            catch { }
        }

        private void PictureButtonConsume_Click(object sender, EventArgs e) {
            try {
                NSuiteFormEx.GetInstance().SetSelectedButton(NSuiteFormEx.GetInstance().NavigateBarLeft, NSuiteFormEx.GetInstance().NBButtonDic["NBButtonConsume"]);
            }
            catch { }
        }

        /// <summary>
        /// The dialer opens only while the login service reports Online. Otherwise the user is told
        /// the program is offline and asked to check the network.
        /// </summary>
        private void PictureButtonDialer_Click(object sender, EventArgs e) {
            try {
                if (NSuite.Login.LoginService.Instance.OnlineStatus == NSuite.Login.OnlineStatus.Online) {
                    NSuite.Dialer.FormDialerEx.Instance.Show();
                    NSuite.Dialer.FormDialerEx.Instance.BringToFront();
                }
                else {
                    MessageBox.Show("当前为脱机状态，请检查网络连接状况");
                }
            }
            catch { }
        }

        /// <summary>
        /// If the SMS controller already has a task, its existing send form is shown again.
        /// Otherwise a new form opens with four empty fields and the Normal SMS class.
        /// </summary>
        private void PictureButtonSendSMS_Click(object sender, EventArgs e) {
            try {
                if (NSuite.Sms.SendSms.SendSmsController.Instance.HasTask) {
                    NSuite.Sms.SendSms.SendSmsController.Instance.ShowSendSmsForm();
                }
                else {
                    NSuite.Sms.SendSms.SendSmsController.Instance.ShowSmsSendForm(string.Empty, string.Empty, string.Empty, string.Empty, SMSApplication.SmsManager.SmsClass.Normal);
                }
            }
            catch { }
        }

        /// <summary>
        /// Reloads content on demand: general call info for the first tab, consumption records for
        /// the second.
        /// </summary>
        private void tabControlAdv1_SelectedIndexChanged(object sender, EventArgs e) {
            if (this.tabControlAdv1.SelectedTab == this.tabPageBoundHistory) {
                this.LoadGeneralInfo();
            }
            else if (this.tabControlAdv1.SelectedTab == this.tabPageConsumeRecord) {
                this.LoadConsumeRecord();
            }
        }

        /// <summary>
        /// Switching to the task tab reloads tasks. Switching to the note tab re-queries all notes.
        /// </summary>
        private void tabControlAdv2_SelectedIndexChanged(object sender, EventArgs e) {
            if (this.tabControlAdv2.SelectedTab == this.tabPageTaskList) {
                this.LoadTask();
            }
            else if (this.tabControlAdv2.SelectedTab == this.tabPageNoteList) {
                this.LoadNotesEx();
            }
        }

        /// <summary>
        /// The components container owns the picture buttons and image lists created with it in
        /// InitializeComponent, so disposing it releases them.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (this.components != null)) {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. Each image list's key order matches the tab pages' ImageIndex values:
        /// tel and money on the left, job and note on the right.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NSuite.HomePageForm));
            this.panelNavigation = new System.Windows.Forms.Panel();
            this.PictureButtonConsume = new TemplateForm.PictureButton(this.components);
            this.PictureButtonBoundHist = new TemplateForm.PictureButton(this.components);
            this.PictureButtonSendSMS = new TemplateForm.PictureButton(this.components);
            this.PictureButtonDialer = new TemplateForm.PictureButton(this.components);
            this.PictureButtonContact = new TemplateForm.PictureButton(this.components);
            this.panelNaviShow = new System.Windows.Forms.Panel();
            this.timeInfolabel = new System.Windows.Forms.LinkLabel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.fillPanelTop = new TemplateForm.FillPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.PanelWorkArea = new NSuite.NotScrollWhenFocusPanel();
            this.tabControlAdv2 = new ElraTra.Common.UI.TabControlAdv2();
            this.tabPageTaskList = new System.Windows.Forms.TabPage();
            this.panelTaskList = new System.Windows.Forms.Panel();
            this.tabPageNoteList = new System.Windows.Forms.TabPage();
            this.panelNoteList = new System.Windows.Forms.Panel();
            this.imageList2 = new System.Windows.Forms.ImageList(this.components);
            this.tabControlAdv1 = new ElraTra.Common.UI.TabControlAdv2();
            this.tabPageBoundHistory = new System.Windows.Forms.TabPage();
            this.panelBoundHistory = new System.Windows.Forms.Panel();
            this.tabPageConsumeRecord = new System.Windows.Forms.TabPage();
            this.panelConsumeRecord = new System.Windows.Forms.Panel();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.panelNavigation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PictureButtonConsume)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureButtonBoundHist)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureButtonSendSMS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureButtonDialer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureButtonContact)).BeginInit();
            this.panelNaviShow.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.fillPanelTop.SuspendLayout();
            this.panel1.SuspendLayout();
            this.PanelWorkArea.SuspendLayout();
            this.tabControlAdv2.SuspendLayout();
            this.tabPageTaskList.SuspendLayout();
            this.tabPageNoteList.SuspendLayout();
            this.tabControlAdv1.SuspendLayout();
            this.tabPageBoundHistory.SuspendLayout();
            this.tabPageConsumeRecord.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelNavigation
            // 
            this.panelNavigation.BackgroundImage = global::NSuite.Properties.Resources._1440;
            this.panelNavigation.Controls.Add(this.PictureButtonConsume);
            this.panelNavigation.Controls.Add(this.PictureButtonBoundHist);
            this.panelNavigation.Controls.Add(this.PictureButtonSendSMS);
            this.panelNavigation.Controls.Add(this.PictureButtonDialer);
            this.panelNavigation.Controls.Add(this.PictureButtonContact);
            this.panelNavigation.Location = new System.Drawing.Point(0, 0);
            this.panelNavigation.Name = "panelNavigation";
            this.panelNavigation.Size = new System.Drawing.Size(1440, 187);
            this.panelNavigation.TabIndex = 2;
            // 
            // PictureButtonConsume
            // 
            this.PictureButtonConsume.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.PictureButtonConsume.Image = global::NSuite.Properties.Resources.renmin1;
            this.PictureButtonConsume.ImageForDisable = null;
            this.PictureButtonConsume.Location = new System.Drawing.Point(908, 0);
            this.PictureButtonConsume.MouseDownImage = global::NSuite.Properties.Resources.renmin3;
            this.PictureButtonConsume.MouseEnterImage = global::NSuite.Properties.Resources.renmin2;
            this.PictureButtonConsume.MouseLeaveImage = global::NSuite.Properties.Resources.renmin1;
            this.PictureButtonConsume.Name = "PictureButtonConsume";
            this.PictureButtonConsume.Size = new System.Drawing.Size(140, 186);
            this.PictureButtonConsume.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.PictureButtonConsume.TabIndex = 4;
            this.PictureButtonConsume.TabStop = false;
            this.PictureButtonConsume.Click += new System.EventHandler(this.PictureButtonConsume_Click);
            // 
            // PictureButtonBoundHist
            // 
            this.PictureButtonBoundHist.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.PictureButtonBoundHist.Image = global::NSuite.Properties.Resources.call1__2_;
            this.PictureButtonBoundHist.ImageForDisable = null;
            this.PictureButtonBoundHist.Location = new System.Drawing.Point(768, 0);
            this.PictureButtonBoundHist.MouseDownImage = global::NSuite.Properties.Resources.call3__2_;
            this.PictureButtonBoundHist.MouseEnterImage = global::NSuite.Properties.Resources.call2__2_;
            this.PictureButtonBoundHist.MouseLeaveImage = global::NSuite.Properties.Resources.call1__2_;
            this.PictureButtonBoundHist.Name = "PictureButtonBoundHist";
            this.PictureButtonBoundHist.Size = new System.Drawing.Size(140, 186);
            this.PictureButtonBoundHist.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.PictureButtonBoundHist.TabIndex = 3;
            this.PictureButtonBoundHist.TabStop = false;
            this.PictureButtonBoundHist.Click += new System.EventHandler(this.PictureButtonBoundHist_Click);
            // 
            // PictureButtonSendSMS
            // 
            this.PictureButtonSendSMS.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.PictureButtonSendSMS.Image = global::NSuite.Properties.Resources.mail1__2_;
            this.PictureButtonSendSMS.ImageForDisable = global::NSuite.Properties.Resources.mail4__2_;
            this.PictureButtonSendSMS.Location = new System.Drawing.Point(628, 0);
            this.PictureButtonSendSMS.MouseDownImage = global::NSuite.Properties.Resources.mail3__2_;
            this.PictureButtonSendSMS.MouseEnterImage = global::NSuite.Properties.Resources.mail2__2_;
            this.PictureButtonSendSMS.MouseLeaveImage = global::NSuite.Properties.Resources.mail1__2_;
            this.PictureButtonSendSMS.Name = "PictureButtonSendSMS";
            this.PictureButtonSendSMS.Size = new System.Drawing.Size(140, 186);
            this.PictureButtonSendSMS.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.PictureButtonSendSMS.TabIndex = 2;
            this.PictureButtonSendSMS.TabStop = false;
            this.PictureButtonSendSMS.Click += new System.EventHandler(this.PictureButtonSendSMS_Click);
            // 
            // PictureButtonDialer
            // 
            this.PictureButtonDialer.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.PictureButtonDialer.Image = global::NSuite.Properties.Resources.tel11;
            this.PictureButtonDialer.ImageForDisable = global::NSuite.Properties.Resources.tel41;
            this.PictureButtonDialer.Location = new System.Drawing.Point(488, 0);
            this.PictureButtonDialer.MouseDownImage = global::NSuite.Properties.Resources.tel31;
            this.PictureButtonDialer.MouseEnterImage = global::NSuite.Properties.Resources.tel21;
            this.PictureButtonDialer.MouseLeaveImage = global::NSuite.Properties.Resources.tel11;
            this.PictureButtonDialer.Name = "PictureButtonDialer";
            this.PictureButtonDialer.Size = new System.Drawing.Size(140, 186);
            this.PictureButtonDialer.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.PictureButtonDialer.TabIndex = 1;
            this.PictureButtonDialer.TabStop = false;
            this.PictureButtonDialer.Click += new System.EventHandler(this.PictureButtonDialer_Click);
            // 
            // PictureButtonContact
            // 
            this.PictureButtonContact.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.PictureButtonContact.Image = global::NSuite.Properties.Resources.user1;
            this.PictureButtonContact.ImageForDisable = null;
            this.PictureButtonContact.Location = new System.Drawing.Point(351, 0);
            this.PictureButtonContact.MouseDownImage = global::NSuite.Properties.Resources.user3;
            this.PictureButtonContact.MouseEnterImage = global::NSuite.Properties.Resources.user2;
            this.PictureButtonContact.MouseLeaveImage = global::NSuite.Properties.Resources.user1;
            this.PictureButtonContact.Name = "PictureButtonContact";
            this.PictureButtonContact.Size = new System.Drawing.Size(137, 186);
            this.PictureButtonContact.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.PictureButtonContact.TabIndex = 0;
            this.PictureButtonContact.TabStop = false;
            this.PictureButtonContact.Click += new System.EventHandler(this.PictureButtonContact_Click);
            // 
            // panelNaviShow
            // 
            this.panelNaviShow.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.panelNaviShow.Controls.Add(this.panelNavigation);
            this.panelNaviShow.Location = new System.Drawing.Point(9, 32);
            this.panelNaviShow.Name = "panelNaviShow";
            this.panelNaviShow.Size = new System.Drawing.Size(954, 183);
            this.panelNaviShow.TabIndex = 5;
            this.panelNaviShow.SizeChanged += new System.EventHandler(this.panelNaviShow_SizeChanged);
            // 
            // timeInfolabel
            // 
            this.timeInfolabel.AutoSize = true;
            this.timeInfolabel.BackColor = System.Drawing.Color.Transparent;
            this.timeInfolabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.timeInfolabel.Location = new System.Drawing.Point(56, 4);
            this.timeInfolabel.Name = "timeInfolabel";
            this.timeInfolabel.Size = new System.Drawing.Size(51, 20);
            this.timeInfolabel.TabIndex = 3;
            this.timeInfolabel.TabStop = true;
            this.timeInfolabel.Text = "label1";
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox1.Image = global::NSuite.Properties.Resources.clock;
            this.pictureBox1.Location = new System.Drawing.Point(12, 2);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(29, 24);
            this.pictureBox1.TabIndex = 2;
            this.pictureBox1.TabStop = false;
            // 
            // fillPanelTop
            // 
            this.fillPanelTop.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.fillPanelTop.Controls.Add(this.timeInfolabel);
            this.fillPanelTop.Controls.Add(this.pictureBox1);
            this.fillPanelTop.LinearGradientEndColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(238)))), ((int)(((byte)(248)))));
            this.fillPanelTop.LinearGradientStartColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(249)))), ((int)(((byte)(253)))));
            this.fillPanelTop.Location = new System.Drawing.Point(0, 0);
            this.fillPanelTop.Name = "fillPanelTop";
            this.fillPanelTop.Size = new System.Drawing.Size(972, 28);
            this.fillPanelTop.TabIndex = 6;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.fillPanelTop);
            this.panel1.Controls.Add(this.panelNaviShow);
            this.panel1.Controls.Add(this.PanelWorkArea);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(972, 482);
            this.panel1.TabIndex = 5;
            // 
            // PanelWorkArea
            // 
            this.PanelWorkArea.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.PanelWorkArea.AutoScroll = true;
            this.PanelWorkArea.BackColor = System.Drawing.Color.White;
            this.PanelWorkArea.Controls.Add(this.tabControlAdv2);
            this.PanelWorkArea.Controls.Add(this.tabControlAdv1);
            this.PanelWorkArea.Location = new System.Drawing.Point(0, 226);
            this.PanelWorkArea.Name = "PanelWorkArea";
            this.PanelWorkArea.Padding = new System.Windows.Forms.Padding(5);
            this.PanelWorkArea.Size = new System.Drawing.Size(972, 251);
            this.PanelWorkArea.TabIndex = 1;
            this.PanelWorkArea.SizeChanged += new System.EventHandler(this.PanelWorkArea_SizeChanged);
            // 
            // tabControlAdv2
            // 
            this.tabControlAdv2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControlAdv2.Appearance = System.Windows.Forms.TabAppearance.Buttons;
            this.tabControlAdv2.ArrowColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(79)))), ((int)(((byte)(125)))));
            this.tabControlAdv2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(249)))), ((int)(((byte)(253)))));
            this.tabControlAdv2.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(65)))), ((int)(((byte)(129)))), ((int)(((byte)(201)))));
            this.tabControlAdv2.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(65)))), ((int)(((byte)(129)))), ((int)(((byte)(201)))));
            this.tabControlAdv2.Controls.Add(this.tabPageTaskList);
            this.tabControlAdv2.Controls.Add(this.tabPageNoteList);
            this.tabControlAdv2.ImageList = this.imageList2;
            this.tabControlAdv2.Location = new System.Drawing.Point(581, 8);
            this.tabControlAdv2.Name = "tabControlAdv2";
            this.tabControlAdv2.Padding = new System.Drawing.Point(0, 0);
            this.tabControlAdv2.SelectedIndex = 0;
            this.tabControlAdv2.Size = new System.Drawing.Size(379, 235);
            this.tabControlAdv2.TabIndex = 1;
            this.tabControlAdv2.SelectedIndexChanged += new System.EventHandler(this.tabControlAdv2_SelectedIndexChanged);
            // 
            // tabPageTaskList
            // 
            this.tabPageTaskList.AutoScroll = true;
            this.tabPageTaskList.Controls.Add(this.panelTaskList);
            this.tabPageTaskList.ForeColor = System.Drawing.Color.White;
            this.tabPageTaskList.ImageIndex = 0;
            this.tabPageTaskList.Location = new System.Drawing.Point(4, 29);
            this.tabPageTaskList.Margin = new System.Windows.Forms.Padding(0);
            this.tabPageTaskList.Name = "tabPageTaskList";
            this.tabPageTaskList.Padding = new System.Windows.Forms.Padding(1);
            this.tabPageTaskList.Size = new System.Drawing.Size(371, 202);
            this.tabPageTaskList.TabIndex = 0;
            this.tabPageTaskList.Text = "任务";
            this.tabPageTaskList.UseVisualStyleBackColor = true;
            // 
            // panelTaskList
            // 
            this.panelTaskList.AutoScroll = true;
            this.panelTaskList.BackColor = System.Drawing.Color.White;
            this.panelTaskList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelTaskList.Location = new System.Drawing.Point(1, 1);
            this.panelTaskList.Margin = new System.Windows.Forms.Padding(0);
            this.panelTaskList.Name = "panelTaskList";
            this.panelTaskList.Size = new System.Drawing.Size(369, 200);
            this.panelTaskList.TabIndex = 0;
            // 
            // tabPageNoteList
            // 
            this.tabPageNoteList.AutoScroll = true;
            this.tabPageNoteList.Controls.Add(this.panelNoteList);
            this.tabPageNoteList.ForeColor = System.Drawing.Color.White;
            this.tabPageNoteList.ImageIndex = 1;
            this.tabPageNoteList.Location = new System.Drawing.Point(4, 29);
            this.tabPageNoteList.Margin = new System.Windows.Forms.Padding(0);
            this.tabPageNoteList.Name = "tabPageNoteList";
            this.tabPageNoteList.Padding = new System.Windows.Forms.Padding(1);
            this.tabPageNoteList.Size = new System.Drawing.Size(371, 202);
            this.tabPageNoteList.TabIndex = 1;
            this.tabPageNoteList.Text = "便笺";
            this.tabPageNoteList.UseVisualStyleBackColor = true;
            // 
            // panelNoteList
            // 
            this.panelNoteList.BackColor = System.Drawing.Color.White;
            this.panelNoteList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelNoteList.Location = new System.Drawing.Point(1, 1);
            this.panelNoteList.Margin = new System.Windows.Forms.Padding(0);
            this.panelNoteList.Name = "panelNoteList";
            this.panelNoteList.Size = new System.Drawing.Size(369, 200);
            this.panelNoteList.TabIndex = 0;
            // 
            // imageList2
            // 
            this.imageList2.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList2.ImageStream")));
            this.imageList2.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList2.Images.SetKeyName(0, "job.gif");
            this.imageList2.Images.SetKeyName(1, "note.gif");
            // 
            // tabControlAdv1
            // 
            this.tabControlAdv1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.tabControlAdv1.Appearance = System.Windows.Forms.TabAppearance.Buttons;
            this.tabControlAdv1.ArrowColor = System.Drawing.Color.FromArgb(((int)(((byte)(65)))), ((int)(((byte)(129)))), ((int)(((byte)(201)))));
            this.tabControlAdv1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(249)))), ((int)(((byte)(253)))));
            this.tabControlAdv1.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(65)))), ((int)(((byte)(129)))), ((int)(((byte)(201)))));
            this.tabControlAdv1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(65)))), ((int)(((byte)(129)))), ((int)(((byte)(201)))));
            this.tabControlAdv1.CausesValidation = false;
            this.tabControlAdv1.Controls.Add(this.tabPageBoundHistory);
            this.tabControlAdv1.Controls.Add(this.tabPageConsumeRecord);
            this.tabControlAdv1.ImageList = this.imageList1;
            this.tabControlAdv1.Location = new System.Drawing.Point(9, 8);
            this.tabControlAdv1.Name = "tabControlAdv1";
            this.tabControlAdv1.Padding = new System.Drawing.Point(0, 0);
            this.tabControlAdv1.SelectedIndex = 0;
            this.tabControlAdv1.Size = new System.Drawing.Size(557, 235);
            this.tabControlAdv1.TabIndex = 0;
            this.tabControlAdv1.SelectedIndexChanged += new System.EventHandler(this.tabControlAdv1_SelectedIndexChanged);
            // 
            // tabPageBoundHistory
            // 
            this.tabPageBoundHistory.AutoScroll = true;
            this.tabPageBoundHistory.Controls.Add(this.panelBoundHistory);
            this.tabPageBoundHistory.ForeColor = System.Drawing.Color.White;
            this.tabPageBoundHistory.ImageIndex = 0;
            this.tabPageBoundHistory.Location = new System.Drawing.Point(4, 29);
            this.tabPageBoundHistory.Margin = new System.Windows.Forms.Padding(0);
            this.tabPageBoundHistory.Name = "tabPageBoundHistory";
            this.tabPageBoundHistory.Padding = new System.Windows.Forms.Padding(1);
            this.tabPageBoundHistory.Size = new System.Drawing.Size(549, 202);
            this.tabPageBoundHistory.TabIndex = 0;
            this.tabPageBoundHistory.Text = "最新通话信息";
            this.tabPageBoundHistory.UseVisualStyleBackColor = true;
            // 
            // panelBoundHistory
            // 
            this.panelBoundHistory.AutoScroll = true;
            this.panelBoundHistory.BackColor = System.Drawing.Color.White;
            this.panelBoundHistory.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelBoundHistory.Location = new System.Drawing.Point(1, 1);
            this.panelBoundHistory.Margin = new System.Windows.Forms.Padding(0);
            this.panelBoundHistory.Name = "panelBoundHistory";
            this.panelBoundHistory.Size = new System.Drawing.Size(547, 200);
            this.panelBoundHistory.TabIndex = 0;
            // 
            // tabPageConsumeRecord
            // 
            this.tabPageConsumeRecord.AutoScroll = true;
            this.tabPageConsumeRecord.Controls.Add(this.panelConsumeRecord);
            this.tabPageConsumeRecord.ForeColor = System.Drawing.Color.White;
            this.tabPageConsumeRecord.ImageIndex = 1;
            this.tabPageConsumeRecord.Location = new System.Drawing.Point(4, 29);
            this.tabPageConsumeRecord.Margin = new System.Windows.Forms.Padding(0);
            this.tabPageConsumeRecord.Name = "tabPageConsumeRecord";
            this.tabPageConsumeRecord.Padding = new System.Windows.Forms.Padding(1);
            this.tabPageConsumeRecord.Size = new System.Drawing.Size(549, 202);
            this.tabPageConsumeRecord.TabIndex = 1;
            this.tabPageConsumeRecord.Text = "最新消费信息";
            this.tabPageConsumeRecord.UseVisualStyleBackColor = true;
            // 
            // panelConsumeRecord
            // 
            this.panelConsumeRecord.BackColor = System.Drawing.Color.White;
            this.panelConsumeRecord.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelConsumeRecord.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.panelConsumeRecord.Location = new System.Drawing.Point(1, 1);
            this.panelConsumeRecord.Margin = new System.Windows.Forms.Padding(0);
            this.panelConsumeRecord.Name = "panelConsumeRecord";
            this.panelConsumeRecord.Padding = new System.Windows.Forms.Padding(5);
            this.panelConsumeRecord.Size = new System.Drawing.Size(547, 200);
            this.panelConsumeRecord.TabIndex = 0;
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "tel.gif");
            this.imageList1.Images.SetKeyName(1, "money.gif");
            // 
            // HomePageForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.BackColor = System.Drawing.Color.Teal;
            this.ClientSize = new System.Drawing.Size(972, 482);
            this.Controls.Add(this.panel1);
            this.Name = "HomePageForm";
            this.Load += new System.EventHandler(this.HomePageForm_Load);
            this.panelNavigation.ResumeLayout(false);
            this.panelNavigation.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PictureButtonConsume)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureButtonBoundHist)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureButtonSendSMS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureButtonDialer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureButtonContact)).EndInit();
            this.panelNaviShow.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.fillPanelTop.ResumeLayout(false);
            this.fillPanelTop.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.PanelWorkArea.ResumeLayout(false);
            this.tabControlAdv2.ResumeLayout(false);
            this.tabPageTaskList.ResumeLayout(false);
            this.tabPageNoteList.ResumeLayout(false);
            this.tabControlAdv1.ResumeLayout(false);
            this.tabPageBoundHistory.ResumeLayout(false);
            this.tabPageConsumeRecord.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Anchored on all four sides, so it resizes with the form and raises the SizeChanged that
        /// drives the column split.
        /// </summary>
        private NotScrollWhenFocusPanel PanelWorkArea;
        private ElraTra.Common.UI.TabControlAdv2 tabControlAdv1;
        private System.Windows.Forms.TabPage tabPageBoundHistory;
        private System.Windows.Forms.TabPage tabPageConsumeRecord;
        private ElraTra.Common.UI.TabControlAdv2 tabControlAdv2;
        private System.Windows.Forms.TabPage tabPageTaskList;
        private System.Windows.Forms.TabPage tabPageNoteList;
        /// <summary>
        /// A Form hosted inside panelNoteList as a child control. LoadNotesEx fills it.
        /// </summary>
        private ResultFormNoteItemForHomePage m_ResultFormNoteItemForHomePage = new ResultFormNoteItemForHomePage();
        private TaskListControl taskListControl = new TaskListControl();
        private GeneralInfoPanel generalInfoPanel = new GeneralInfoPanel();
        private System.Windows.Forms.Panel panelNavigation;
        private TemplateForm.PictureButton PictureButtonConsume;
        private TemplateForm.PictureButton PictureButtonBoundHist;
        private TemplateForm.PictureButton PictureButtonSendSMS;
        private TemplateForm.PictureButton PictureButtonDialer;
        private TemplateForm.PictureButton PictureButtonContact;
        private System.Windows.Forms.Panel panelNaviShow;
        private System.Windows.Forms.LinkLabel timeInfolabel;
        private System.Windows.Forms.PictureBox pictureBox1;
        private NoteListControl noteListControl = new NoteListControl();
        /// <summary>
        /// Docked into panelConsumeRecord by the constructor and loaded only from the consumption
        /// tab's selection handler.
        /// </summary>
        private NSuite.ConsumeHistoryControl.ControlConsumeHistory consumeListControl = new ConsumeHistoryControl.ControlConsumeHistory();
        private TemplateForm.FillPanel fillPanelTop;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panelBoundHistory;
        private System.Windows.Forms.Panel panelConsumeRecord;
        private System.Windows.Forms.Panel panelTaskList;
        private System.Windows.Forms.Panel panelNoteList;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.ImageList imageList2;
    }
}
