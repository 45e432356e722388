/*
 * Shows SMS messages in a grouped, sortable grid, with a collapsible contact-history panel beside
 * it. From the grid the user can filter, reply to, forward, delete, restore or mark messages.
 * LoadData fetches the list for the current SmsSearchType and binds it through m_GridExtend.
 * ChangeStyle then sets the title, the toolbar buttons and the hidden columns for that type.
 * Reloads, filters, sorts and menu actions all read shared state: m_searchType, the four cached
 * lists, the contact fields set by setInfo and the last sort column. A right click stores the
 * clicked message as an sMenuParam on the shown menu's Tag, and Item_Click reads it back, so each
 * menu action works on the row that opened the menu.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Collections;
using System.Reflection;

using OutlookStyleControls;

using NSuite;
using NSuite.Sms;
using NSuite.Sms.SendSms;
using NSuite.Task;

using ElraTra.NSuite.Common.Global;
using ElraTra.NSuite.Tools;
using RalreRio;
using NSuite.SmsManage;
using TemplateForm.CustomControl.PanelControl;
using NSuite.ConsumeHistoryControl;
using System.Diagnostics;
using TemplateForm;

namespace SMSApplication.SmsManager
{
    /// <summary>
    /// Work area that lists one folder or one contact's messages. Its controls are created in
    /// InitializeComponent and coloured by IniColorTable before any data is loaded.
    /// </summary>
    public class SMSInboxEx : TemplateForm.Template_WorkArea_A1, NSuite.ICustomControl
    {
        /// <summary>
        /// The order of steps matters: InitializeComponent must run first, because IniColorTable,
        /// the grid binding and the panel placement below all use controls it creates.
        /// </summary>
        public SMSInboxEx()
        {
            InitializeComponent();

            // Sets the title gradient and the send button colour from the shared colour table.
            // When the filter box gains or loses focus, its handlers later overwrite the gradient
            // from BackGroupColors.
            IniColorTable(NSuite.BuiltInColorTable.Instance);

            // The grid extension is passed to every BindData call in this class, so it must be
            // bound to outlookGrid1 before the first load.
            m_GridExtend = new GridExtend4SmsManager();
            m_GridExtend.BindGrid = this.outlookGrid1;

            // Both handlers reload only while the view is visible. A hidden view keeps stale rows
            // until LoadData or ReloadData is called again.
            SmsManager.SmsSentEvent += new InfoEventHandler(SmsManager_SmsSentEvent);
            SmsReportTask.Instance.SmsStatusReportArrived += new InfoEventHandler(Instance_SmsStatusReportArrived);
            // contactForm is created at field initialisation, so it already exists here; it is
            // docked to fill the right-hand panel that collapsibleSplitter1 hides and shows.
            contactForm.Parent = panelExpand;
            contactForm.Dock = DockStyle.Fill;
            contactForm.Visible = true;

            // SmsManager.IsEnableSms is read once here, so reply, forward and send stay in the
            // state they had when this control was constructed.
            回复ToolStripMenuItem.Enabled = SmsManager.IsEnableSms;
            转发ToolStripMenuItem.Enabled = SmsManager.IsEnableSms;
            this.ButtonExSendSMS.Enabled = SmsManager.IsEnableSms;
        }

        /// <summary>
        /// Set in SMSInbox_Load to four colours. Indices 0 and 1 are the title gradient while the
        /// filter box is unfocused, and 2 and 3 while it has focus.
        /// </summary>
        private System.Drawing.Color[] m_BackGroupColors;

        /// <summary>
        /// 背景色
        /// </summary>
        public System.Drawing.Color[] BackGroupColors
        {
            get
            {
                return m_BackGroupColors;
            }
            set
            {
                // Assigning the array repaints the control. The focus handlers read the array only
                // on the next focus change, so the title keeps its current gradient until then.
                m_BackGroupColors = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// When true, the filter runs on every text change; when false, it runs only when Enter is
        /// pressed in the filter box.
        /// </summary>
        private bool m_IsJustInTime = false;

        /// <summary>
        /// 设置是否是实时过滤，影响具体行为
        /// </summary>
        public bool JustInTime
        {
            get
            {
                return m_IsJustInTime;
            }
            set
            {
                m_IsJustInTime = value;
            }
        }

        #region 过滤

        /// <summary>
        /// Only resets the tab selection of the embedded contact history; the grid and its data are
        /// left as they are.
        /// </summary>
        public void ReShow()
        {
            this.contactForm.resetTabSelected();
        }

        /// <summary>
        /// Calls LoadData(m_searchType) rather than ReloadData, so a contact filter set through
        /// setInfo is cleared and the whole folder is shown again.
        /// </summary>
        private void SmsManager_SmsSentEvent(InfoEventArgs e)
        {
            if (this.Visible) LoadData(m_searchType);
        }

        /// <summary>
        /// Same reload as for a sent message, so a new delivery status shows up in the Status
        /// column while the view is open.
        /// </summary>
        private void Instance_SmsStatusReportArrived(InfoEventArgs e)
        {
            if (this.Visible) LoadData(m_searchType);
        }

        private IContainer components = null;
        /// <summary>
        /// Disposes the designer's component container, which owns the context menus and picture
        /// buttons created with this.components.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. The title panel is docked at the top of panelMain and the grid fills
        /// the rest, while collapsibleSplitter1 collapses panelExpand on the right. The four
        /// context menus are not attached to the grid; CellMouseClick shows them by hand. Every
        /// menu item's Click goes to a wrapper that calls Item_Click, and Item_Click dispatches on
        /// the item's Text, so 转发ToolStripMenuItem1, whose text is "查看", runs the view action.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SMSInboxEx));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.outlookGrid1 = new OutlookStyleControls.OutlookGrid();
            this.FBPanelTitle = new TemplateForm.FillBorderPanel();
            this.buttonExDeleteAll = new RalreRio.ButtonEx();
            this.PButtonSwitchToBound = new TemplateForm.PictureButton(this.components);
            this.PButtonSwitchToBoundHist = new TemplateForm.PictureButton(this.components);
            this.linkLabelSettings = new System.Windows.Forms.LinkLabel();
            this.ButtonExSendSMS = new RalreRio.ButtonEx();
            this.borderPanelEx1 = new TemplateForm.CustomControl.PanelControl.BorderPanelEx();
            this.PBButtonSearch = new System.Windows.Forms.PictureBox();
            this.WMTextBoxFilter = new NSuite.WatermarkTextBox();
            this.PBButtonMore = new System.Windows.Forms.PictureBox();
            this.lblTaskTitle = new System.Windows.Forms.Label();
            this.PictureBoxTitle = new System.Windows.Forms.PictureBox();
            this.cMenuStripOutbox = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.转发ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.删除ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStripInbox = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.标记为未读ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.回复ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.转发ToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.删除ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStripDraft = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.转发ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.删除ToolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStripDeleted = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.还原ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.彻底删除ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.panelMain = new System.Windows.Forms.Panel();
            this.collapsibleSplitter1 = new NJFLib.Controls.CollapsibleSplitter();
            this.panelExpand = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.outlookGrid1)).BeginInit();
            this.FBPanelTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PButtonSwitchToBound)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PButtonSwitchToBoundHist)).BeginInit();
            this.borderPanelEx1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PBButtonSearch)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PBButtonMore)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBoxTitle)).BeginInit();
            this.cMenuStripOutbox.SuspendLayout();
            this.contextMenuStripInbox.SuspendLayout();
            this.contextMenuStripDraft.SuspendLayout();
            this.contextMenuStripDeleted.SuspendLayout();
            this.panelMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // outlookGrid1
            // 
            this.outlookGrid1.AllowUserToAddRows = false;
            this.outlookGrid1.AllowUserToDeleteRows = false;
            this.outlookGrid1.AllowUserToOrderColumns = true;
            this.outlookGrid1.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.outlookGrid1.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.outlookGrid1.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.outlookGrid1.BackgroundColor = System.Drawing.SystemColors.Window;
            this.outlookGrid1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.outlookGrid1.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.SunkenHorizontal;
            this.outlookGrid1.CollapseIcon = ((System.Drawing.Image)(resources.GetObject("outlookGrid1.CollapseIcon")));
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.outlookGrid1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.outlookGrid1.ColumnHeadersHeight = 28;
            this.outlookGrid1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.outlookGrid1.DefaultCellStyle = dataGridViewCellStyle3;
            this.outlookGrid1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.outlookGrid1.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.outlookGrid1.ExpandIcon = ((System.Drawing.Image)(resources.GetObject("outlookGrid1.ExpandIcon")));
            this.outlookGrid1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.outlookGrid1.GridColor = System.Drawing.SystemColors.Control;
            this.outlookGrid1.GridExtend = null;
            this.outlookGrid1.Location = new System.Drawing.Point(0, 28);
            this.outlookGrid1.MultiSelect = false;
            this.outlookGrid1.Name = "outlookGrid1";
            this.outlookGrid1.ReadOnly = true;
            this.outlookGrid1.RowHeadersVisible = false;
            this.outlookGrid1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.outlookGrid1.Size = new System.Drawing.Size(348, 454);
            this.outlookGrid1.TabIndex = 0;
            this.outlookGrid1.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.outlookGrid1_CellMouseClick);
            this.outlookGrid1.CellMouseLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.outlookGrid1_CellMouseLeave);
            this.outlookGrid1.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.outlookGrid1_CellFormatting);
            this.outlookGrid1.CellMouseEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.outlookGrid1_CellMouseEnter);
            this.outlookGrid1.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.outlookGrid1_CellClick);
            this.outlookGrid1.CellToolTipTextNeeded += new System.Windows.Forms.DataGridViewCellToolTipTextNeededEventHandler(this.outlookGrid1_CellToolTipTextNeeded);
            this.outlookGrid1.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.outlookGrid1_CellEnter);
            // 
            // FBPanelTitle
            // 
            this.FBPanelTitle.BackColor = System.Drawing.Color.Transparent;
            this.FBPanelTitle.Controls.Add(this.buttonExDeleteAll);
            this.FBPanelTitle.Controls.Add(this.PButtonSwitchToBound);
            this.FBPanelTitle.Controls.Add(this.PButtonSwitchToBoundHist);
            this.FBPanelTitle.Controls.Add(this.linkLabelSettings);
            this.FBPanelTitle.Controls.Add(this.ButtonExSendSMS);
            this.FBPanelTitle.Controls.Add(this.borderPanelEx1);
            this.FBPanelTitle.Controls.Add(this.lblTaskTitle);
            this.FBPanelTitle.Controls.Add(this.PictureBoxTitle);
            this.FBPanelTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.FBPanelTitle.InBoardBorderColor = System.Drawing.Color.Transparent;
            this.FBPanelTitle.InBoardWidth = 1F;
            this.FBPanelTitle.LinearGradientEndColor = System.Drawing.Color.FromArgb(((int)(((byte)(118)))), ((int)(((byte)(226)))), ((int)(((byte)(243)))));
            this.FBPanelTitle.LinearGradientStartColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(239)))), ((int)(((byte)(252)))));
            this.FBPanelTitle.Location = new System.Drawing.Point(0, 0);
            this.FBPanelTitle.MinimumSize = new System.Drawing.Size(480, 28);
            this.FBPanelTitle.Name = "FBPanelTitle";
            this.FBPanelTitle.OutBoardBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(165)))), ((int)(((byte)(172)))), ((int)(((byte)(182)))));
            this.FBPanelTitle.OutBoardWidth = 1F;
            this.FBPanelTitle.Radius = 2;
            this.FBPanelTitle.Size = new System.Drawing.Size(480, 28);
            this.FBPanelTitle.TabIndex = 17;
            // 
            // buttonExDeleteAll
            // 
            this.buttonExDeleteAll.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(118)))), ((int)(((byte)(226)))), ((int)(((byte)(243)))));
            this.buttonExDeleteAll.Location = new System.Drawing.Point(192, 4);
            this.buttonExDeleteAll.Name = "buttonExDeleteAll";
            this.buttonExDeleteAll.Size = new System.Drawing.Size(65, 20);
            this.buttonExDeleteAll.TabIndex = 21;
            this.buttonExDeleteAll.Text = "清空";
            this.buttonExDeleteAll.UseVisualStyleBackColor = true;
            this.buttonExDeleteAll.Click += new System.EventHandler(this.buttonExDeleteAll_Click);
            // 
            // PButtonSwitchToBound
            // 
            this.PButtonSwitchToBound.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.PButtonSwitchToBound.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.PButtonSwitchToBound.Enabled = false;
            this.PButtonSwitchToBound.Image = ((System.Drawing.Image)(resources.GetObject("PButtonSwitchToBound.Image")));
            this.PButtonSwitchToBound.ImageForDisable = ((System.Drawing.Image)(resources.GetObject("PButtonSwitchToBound.ImageForDisable")));
            this.PButtonSwitchToBound.Location = new System.Drawing.Point(170, 3);
            this.PButtonSwitchToBound.MouseDownImage = ((System.Drawing.Image)(resources.GetObject("PButtonSwitchToBound.MouseDownImage")));
            this.PButtonSwitchToBound.MouseEnterImage = ((System.Drawing.Image)(resources.GetObject("PButtonSwitchToBound.MouseEnterImage")));
            this.PButtonSwitchToBound.MouseLeaveImage = ((System.Drawing.Image)(resources.GetObject("PButtonSwitchToBound.MouseLeaveImage")));
            this.PButtonSwitchToBound.Name = "PButtonSwitchToBound";
            this.PButtonSwitchToBound.Size = new System.Drawing.Size(87, 25);
            this.PButtonSwitchToBound.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.PButtonSwitchToBound.TabIndex = 20;
            this.PButtonSwitchToBound.TabStop = false;
            // 
            // PButtonSwitchToBoundHist
            // 
            this.PButtonSwitchToBoundHist.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.PButtonSwitchToBoundHist.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.PButtonSwitchToBoundHist.Image = ((System.Drawing.Image)(resources.GetObject("PButtonSwitchToBoundHist.Image")));
            this.PButtonSwitchToBoundHist.ImageForDisable = null;
            this.PButtonSwitchToBoundHist.Location = new System.Drawing.Point(263, 3);
            this.PButtonSwitchToBoundHist.MouseDownImage = ((System.Drawing.Image)(resources.GetObject("PButtonSwitchToBoundHist.MouseDownImage")));
            this.PButtonSwitchToBoundHist.MouseEnterImage = ((System.Drawing.Image)(resources.GetObject("PButtonSwitchToBoundHist.MouseEnterImage")));
            this.PButtonSwitchToBoundHist.MouseLeaveImage = ((System.Drawing.Image)(resources.GetObject("PButtonSwitchToBoundHist.MouseLeaveImage")));
            this.PButtonSwitchToBoundHist.Name = "PButtonSwitchToBoundHist";
            this.PButtonSwitchToBoundHist.Size = new System.Drawing.Size(87, 25);
            this.PButtonSwitchToBoundHist.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.PButtonSwitchToBoundHist.TabIndex = 19;
            this.PButtonSwitchToBoundHist.TabStop = false;
            this.PButtonSwitchToBoundHist.Click += new System.EventHandler(this.PButtonSwitchToBoundHist_Click);
            // 
            // linkLabelSettings
            // 
            this.linkLabelSettings.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.linkLabelSettings.AutoSize = true;
            this.linkLabelSettings.BackColor = System.Drawing.Color.Transparent;
            this.linkLabelSettings.Location = new System.Drawing.Point(312, 9);
            this.linkLabelSettings.Name = "linkLabelSettings";
            this.linkLabelSettings.Size = new System.Drawing.Size(29, 12);
            this.linkLabelSettings.TabIndex = 5;
            this.linkLabelSettings.TabStop = true;
            this.linkLabelSettings.Text = "设置";
            this.linkLabelSettings.VisitedLinkColor = System.Drawing.Color.Blue;
            this.linkLabelSettings.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelSettings_LinkClicked);
            // 
            // ButtonExSendSMS
            // 
            this.ButtonExSendSMS.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(118)))), ((int)(((byte)(226)))), ((int)(((byte)(243)))));
            this.ButtonExSendSMS.Location = new System.Drawing.Point(81, 4);
            this.ButtonExSendSMS.Name = "ButtonExSendSMS";
            this.ButtonExSendSMS.Size = new System.Drawing.Size(65, 20);
            this.ButtonExSendSMS.TabIndex = 3;
            this.ButtonExSendSMS.Text = "发短信";
            this.ButtonExSendSMS.UseVisualStyleBackColor = true;
            this.ButtonExSendSMS.Click += new System.EventHandler(this.buttonSendSms_Click);
            // 
            // borderPanelEx1
            // 
            this.borderPanelEx1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.borderPanelEx1.BackColor = System.Drawing.Color.White;
            this.borderPanelEx1.BoardWidth = 1F;
            this.borderPanelEx1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(68)))), ((int)(((byte)(68)))));
            this.borderPanelEx1.Controls.Add(this.PBButtonSearch);
            this.borderPanelEx1.Controls.Add(this.WMTextBoxFilter);
            this.borderPanelEx1.Controls.Add(this.PBButtonMore);
            this.borderPanelEx1.Location = new System.Drawing.Point(362, 2);
            this.borderPanelEx1.Name = "borderPanelEx1";
            this.borderPanelEx1.Radius = 1;
            this.borderPanelEx1.Size = new System.Drawing.Size(109, 26);
            this.borderPanelEx1.TabIndex = 2;
            // 
            // PBButtonSearch
            // 
            this.PBButtonSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.PBButtonSearch.Image = ((System.Drawing.Image)(resources.GetObject("PBButtonSearch.Image")));
            this.PBButtonSearch.Location = new System.Drawing.Point(90, 6);
            this.PBButtonSearch.Name = "PBButtonSearch";
            this.PBButtonSearch.Size = new System.Drawing.Size(14, 14);
            this.PBButtonSearch.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.PBButtonSearch.TabIndex = 0;
            this.PBButtonSearch.TabStop = false;
            // 
            // WMTextBoxFilter
            // 
            this.WMTextBoxFilter.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.WMTextBoxFilter.Font = new System.Drawing.Font("宋体", 9F);
            this.WMTextBoxFilter.Location = new System.Drawing.Point(4, 6);
            this.WMTextBoxFilter.Name = "WMTextBoxFilter";
            this.WMTextBoxFilter.Size = new System.Drawing.Size(72, 14);
            this.WMTextBoxFilter.TabIndex = 2;
            this.WMTextBoxFilter.WatermarkTextTip = "搜索 短信";
            // 
            // PBButtonMore
            // 
            this.PBButtonMore.Image = ((System.Drawing.Image)(resources.GetObject("PBButtonMore.Image")));
            this.PBButtonMore.Location = new System.Drawing.Point(181, 5);
            this.PBButtonMore.Name = "PBButtonMore";
            this.PBButtonMore.Size = new System.Drawing.Size(16, 16);
            this.PBButtonMore.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.PBButtonMore.TabIndex = 1;
            this.PBButtonMore.TabStop = false;
            this.PBButtonMore.Visible = false;
            // 
            // lblTaskTitle
            // 
            this.lblTaskTitle.AutoSize = true;
            this.lblTaskTitle.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblTaskTitle.Location = new System.Drawing.Point(21, 8);
            this.lblTaskTitle.Name = "lblTaskTitle";
            this.lblTaskTitle.Size = new System.Drawing.Size(31, 12);
            this.lblTaskTitle.TabIndex = 1;
            this.lblTaskTitle.Text = "短信";
            // 
            // PictureBoxTitle
            // 
            this.PictureBoxTitle.Image = global::NSuite.Properties.Resources.arrow3;
            this.PictureBoxTitle.Location = new System.Drawing.Point(8, 9);
            this.PictureBoxTitle.Name = "PictureBoxTitle";
            this.PictureBoxTitle.Size = new System.Drawing.Size(10, 11);
            this.PictureBoxTitle.TabIndex = 0;
            this.PictureBoxTitle.TabStop = false;
            // 
            // cMenuStripOutbox
            // 
            this.cMenuStripOutbox.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cMenuStripOutbox.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.转发ToolStripMenuItem,
            this.删除ToolStripMenuItem});
            this.cMenuStripOutbox.Name = "contextMenuStrip1";
            this.cMenuStripOutbox.Size = new System.Drawing.Size(95, 48);
            // 
            // 转发ToolStripMenuItem
            // 
            this.转发ToolStripMenuItem.Image = global::NSuite.Properties.Resources.message12;
            this.转发ToolStripMenuItem.Name = "转发ToolStripMenuItem";
            this.转发ToolStripMenuItem.Size = new System.Drawing.Size(94, 22);
            this.转发ToolStripMenuItem.Text = "转发";
            this.转发ToolStripMenuItem.Click += new System.EventHandler(this.转发ToolStripMenuItem_Click);
            // 
            // 删除ToolStripMenuItem
            // 
            this.删除ToolStripMenuItem.Image = global::NSuite.Properties.Resources.KD_Table_Delete;
            this.删除ToolStripMenuItem.Name = "删除ToolStripMenuItem";
            this.删除ToolStripMenuItem.Size = new System.Drawing.Size(94, 22);
            this.删除ToolStripMenuItem.Text = "删除";
            this.删除ToolStripMenuItem.Click += new System.EventHandler(this.删除ToolStripMenuItem_Click);
            // 
            // contextMenuStripInbox
            // 
            this.contextMenuStripInbox.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.contextMenuStripInbox.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.标记为未读ToolStripMenuItem1,
            this.回复ToolStripMenuItem,
            this.转发ToolStripMenuItem2,
            this.删除ToolStripMenuItem1});
            this.contextMenuStripInbox.Name = "contextMenuStripInbox";
            this.contextMenuStripInbox.Size = new System.Drawing.Size(131, 92);
            // 
            // 标记为未读ToolStripMenuItem1
            // 
            this.标记为未读ToolStripMenuItem1.Name = "标记为未读ToolStripMenuItem1";
            this.标记为未读ToolStripMenuItem1.Size = new System.Drawing.Size(130, 22);
            this.标记为未读ToolStripMenuItem1.Text = "标记为未读";
            this.标记为未读ToolStripMenuItem1.Click += new System.EventHandler(this.标记为未读ToolStripMenuItem1_Click);
            // 
            // 回复ToolStripMenuItem
            // 
            this.回复ToolStripMenuItem.Name = "回复ToolStripMenuItem";
            this.回复ToolStripMenuItem.Size = new System.Drawing.Size(130, 22);
            this.回复ToolStripMenuItem.Text = "回复";
            this.回复ToolStripMenuItem.Click += new System.EventHandler(this.回复ToolStripMenuItem_Click);
            // 
            // 转发ToolStripMenuItem2
            // 
            this.转发ToolStripMenuItem2.Name = "转发ToolStripMenuItem2";
            this.转发ToolStripMenuItem2.Size = new System.Drawing.Size(130, 22);
            this.转发ToolStripMenuItem2.Text = "转发";
            this.转发ToolStripMenuItem2.Click += new System.EventHandler(this.转发ToolStripMenuItem2_Click);
            // 
            // 删除ToolStripMenuItem1
            // 
            this.删除ToolStripMenuItem1.Image = global::NSuite.Properties.Resources.KD_Table_Delete;
            this.删除ToolStripMenuItem1.Name = "删除ToolStripMenuItem1";
            this.删除ToolStripMenuItem1.Size = new System.Drawing.Size(130, 22);
            this.删除ToolStripMenuItem1.Text = "删除";
            this.删除ToolStripMenuItem1.Click += new System.EventHandler(this.删除ToolStripMenuItem1_Click_1);
            // 
            // contextMenuStripDraft
            // 
            this.contextMenuStripDraft.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.contextMenuStripDraft.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.转发ToolStripMenuItem1,
            this.删除ToolStripMenuItem3});
            this.contextMenuStripDraft.Name = "contextMenuStripDraft";
            this.contextMenuStripDraft.Size = new System.Drawing.Size(95, 48);
            // 
            // 转发ToolStripMenuItem1
            // 
            this.转发ToolStripMenuItem1.Name = "转发ToolStripMenuItem1";
            this.转发ToolStripMenuItem1.Size = new System.Drawing.Size(94, 22);
            this.转发ToolStripMenuItem1.Text = "查看";
            this.转发ToolStripMenuItem1.Click += new System.EventHandler(this.转发ToolStripMenuItem1_Click);
            // 
            // 删除ToolStripMenuItem3
            // 
            this.删除ToolStripMenuItem3.Image = global::NSuite.Properties.Resources.KD_Table_Delete;
            this.删除ToolStripMenuItem3.Name = "删除ToolStripMenuItem3";
            this.删除ToolStripMenuItem3.Size = new System.Drawing.Size(94, 22);
            this.删除ToolStripMenuItem3.Text = "删除";
            this.删除ToolStripMenuItem3.Click += new System.EventHandler(this.删除ToolStripMenuItem3_Click);
            // 
            // contextMenuStripDeleted
            // 
            this.contextMenuStripDeleted.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.contextMenuStripDeleted.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.还原ToolStripMenuItem1,
            this.彻底删除ToolStripMenuItem});
            this.contextMenuStripDeleted.Name = "contextMenuStripDeleted";
            this.contextMenuStripDeleted.Size = new System.Drawing.Size(153, 70);
            // 
            // 还原ToolStripMenuItem1
            // 
            this.还原ToolStripMenuItem1.Name = "还原ToolStripMenuItem1";
            this.还原ToolStripMenuItem1.Size = new System.Drawing.Size(152, 22);
            this.还原ToolStripMenuItem1.Text = "还原";
            this.还原ToolStripMenuItem1.Click += new System.EventHandler(this.还原ToolStripMenuItem1_Click);
            // 
            // 彻底删除ToolStripMenuItem
            // 
            this.彻底删除ToolStripMenuItem.Image = global::NSuite.Properties.Resources.KD_Table_Delete;
            this.彻底删除ToolStripMenuItem.Name = "彻底删除ToolStripMenuItem";
            this.彻底删除ToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.彻底删除ToolStripMenuItem.Text = "彻底删除";
            this.彻底删除ToolStripMenuItem.Click += new System.EventHandler(this.彻底删除ToolStripMenuItem_Click);
            // 
            // panelMain
            // 
            this.panelMain.AutoSize = true;
            this.panelMain.Controls.Add(this.outlookGrid1);
            this.panelMain.Controls.Add(this.FBPanelTitle);
            this.panelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelMain.Location = new System.Drawing.Point(0, 0);
            this.panelMain.Name = "panelMain";
            this.panelMain.Size = new System.Drawing.Size(348, 482);
            this.panelMain.TabIndex = 1;
            // 
            // collapsibleSplitter1
            // 
            this.collapsibleSplitter1.AnimationDelay = 20;
            this.collapsibleSplitter1.AnimationStep = 20;
            this.collapsibleSplitter1.BorderStyle3D = System.Windows.Forms.Border3DStyle.Flat;
            this.collapsibleSplitter1.ControlToHide = this.panelExpand;
            this.collapsibleSplitter1.Dock = System.Windows.Forms.DockStyle.Right;
            this.collapsibleSplitter1.ExpandParentForm = false;
            this.collapsibleSplitter1.Location = new System.Drawing.Point(348, 0);
            this.collapsibleSplitter1.Name = "collapsibleSplitter1";
            this.collapsibleSplitter1.TabIndex = 4;
            this.collapsibleSplitter1.TabStop = false;
            this.collapsibleSplitter1.UseAnimations = false;
            this.collapsibleSplitter1.VisualStyle = NJFLib.Controls.VisualStyles.Mozilla;
            // 
            // panelExpand
            // 
            this.panelExpand.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelExpand.Location = new System.Drawing.Point(356, 0);
            this.panelExpand.Name = "panelExpand";
            this.panelExpand.Size = new System.Drawing.Size(400, 482);
            this.panelExpand.TabIndex = 1;
            // 
            // SMSInboxEx
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(756, 482);
            this.Controls.Add(this.panelMain);
            this.Controls.Add(this.collapsibleSplitter1);
            this.Controls.Add(this.panelExpand);
            this.Name = "SMSInboxEx";
            this.Load += new System.EventHandler(this.SMSInbox_Load);
            ((System.ComponentModel.ISupportInitialize)(this.outlookGrid1)).EndInit();
            this.FBPanelTitle.ResumeLayout(false);
            this.FBPanelTitle.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PButtonSwitchToBound)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PButtonSwitchToBoundHist)).EndInit();
            this.borderPanelEx1.ResumeLayout(false);
            this.borderPanelEx1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PBButtonSearch)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PBButtonMore)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBoxTitle)).EndInit();
            this.cMenuStripOutbox.ResumeLayout(false);
            this.contextMenuStripInbox.ResumeLayout(false);
            this.contextMenuStripDraft.ResumeLayout(false);
            this.contextMenuStripDeleted.ResumeLayout(false);
            this.panelMain.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private OutlookStyleControls.OutlookGrid outlookGrid1;
        private System.Windows.Forms.ContextMenuStrip cMenuStripOutbox;
        private System.Windows.Forms.ToolStripMenuItem 转发ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 删除ToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripInbox;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripDraft;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripDeleted;
        private System.Windows.Forms.ToolStripMenuItem 标记为未读ToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem 转发ToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem 删除ToolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem 还原ToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem 回复ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 转发ToolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem 删除ToolStripMenuItem1;
        private TemplateForm.FillBorderPanel FBPanelTitle;
        private TemplateForm.CustomControl.PanelControl.BorderPanelEx borderPanelEx1;
        private NSuite.WatermarkTextBox WMTextBoxFilter;
        private System.Windows.Forms.PictureBox PBButtonMore;
        private System.Windows.Forms.PictureBox PBButtonSearch;
        private System.Windows.Forms.Label lblTaskTitle;
        private System.Windows.Forms.PictureBox PictureBoxTitle;
        private System.Windows.Forms.ToolStripMenuItem 彻底删除ToolStripMenuItem;
        private RalreRio.ButtonEx ButtonExSendSMS;
        private System.Windows.Forms.Panel panelMain;
        private NJFLib.Controls.CollapsibleSplitter collapsibleSplitter1;
        private System.Windows.Forms.Panel panelExpand;
        private System.Windows.Forms.LinkLabel linkLabelSettings;
        private TemplateForm.PictureButton PButtonSwitchToBoundHist;
        private TemplateForm.PictureButton PButtonSwitchToBound;
        private RalreRio.ButtonEx buttonExDeleteAll;

        /// <summary>
        /// Side history shown in panelExpand; RefreshData points it at the linkman and number of
        /// the selected row.
        /// </summary>
        private NSuite.ConsumeHistoryControl.ControlContactHistory contactForm = new NSuite.ConsumeHistoryControl.ControlContactHistory(ShowType.SmsHist);

        /// <summary>
        /// mouseEnterColor is painted on a hovered row, and orgColor holds that row's own colour so
        /// CellMouseLeave can put it back; mouseLeaveColor is not read in this class.
        /// </summary>
        Color mouseEnterColor = Color.FromArgb(214, 240, 253);
        Color mouseLeaveColor = Color.White;
        Color orgColor = Color.White;

        /// <summary>
        /// Created in the constructor and passed to every BindData call.
        /// </summary>
        private GridExtend4SmsManager m_GridExtend = null;
        /// <summary>
        /// Starts as All, so a reload before any LoadData(type) call shows the recent outbox.
        /// </summary>
        private SmsSearchType m_searchType = SmsSearchType.All;
        
        /// <summary>
        /// Each cache holds the last list fetched for its folder. FilterItem filters the cache in
        /// memory without fetching again, and buttonExDeleteAll deletes every ID in the deleted
        /// cache, not only the rows the filter leaves shown.
        /// </summary>
        private List<CSmsInbox> m_SmsInboxList;
        private List<CSmsOutbox> m_SmsOutboxList;
        private List<CSmsDraft> m_SmsDraftList;
        private List<CSmsDeleted> m_SmsDeletedList;

        /// <summary>
        /// -1 means no row has been entered yet. RefreshData sets it, CellEnter uses it to skip
        /// repeat refreshes, and LoadData(list, type) uses it to restore the selection.
        /// </summary>
        private int m_lastSelectedRow = -1;

        /// <summary>
        /// Contact filter set by setInfo. When both phoneNumber and linkmanID are empty the view
        /// shows a folder; otherwise ReloadData fetches only this contact's outbox and RefreshData
        /// does nothing.
        /// </summary>
        private string phoneNumber;
        private string linkmanID;
        private string smsContent;
        private string linkmanName;

        /// <summary>
        /// Loads the folder picked by searchType: inbox, drafts, the deleted list, all recent
        /// outbox messages, or recent outbox messages of one SmsClass. It replaces the matching
        /// cache, binds it, and gives outbox views a default order by send time.
        /// </summary>
        public void LoadData(SmsSearchType searchType)
        {
            try
            {
                // Clears any contact filter first, so this overload always shows a whole folder. A
                // contact view has to go through setInfo and ReloadData instead.
                setInfo(string.Empty, string.Empty, string.Empty);
                m_searchType = searchType;
                // Resets the toolbar for the branch below. ChangeStyle recomputes the same
                // visibility at the end anyway.
                this.PButtonSwitchToBoundHist.Visible = false;
                this.PButtonSwitchToBound.Visible = false;
                this.buttonExDeleteAll.Visible = false;
                if (m_searchType.Equals(SmsSearchType.Inbox))
                {
                    // Inbox, draft and deleted lists keep the order they come back in, with no
                    // default sort or grouping applied.
                    m_SmsInboxList = SmsManager.GetSmsInbox();
                    this.outlookGrid1.BindData(m_SmsInboxList, null,m_GridExtend);
                }
                else if (m_searchType.Equals(SmsSearchType.All))
                {
                    this.PButtonSwitchToBoundHist.Visible = true;
                    this.PButtonSwitchToBound.Visible = true;
                    // All recent outbox messages, grouped by date and shown newest first through
                    // setDefaultOrder.
                    m_SmsOutboxList = ModelForRecentSms.GetRecentSmsOutbox();
                    this.outlookGrid1.BindData(m_SmsOutboxList, null, m_GridExtend);
                    setDefaultOrder("SendTime");
                }
                else if (m_searchType.Equals(SmsSearchType.Consume))
                {
                    this.PButtonSwitchToBoundHist.Visible = true;
                    this.PButtonSwitchToBound.Visible = true;
                    // The class branches differ from All only in the SmsClass passed to the fetch.
                    m_SmsOutboxList = ModelForRecentSms.GetRecentSmsOutboxByClass(SmsClass.Consume);
                    this.outlookGrid1.BindData(m_SmsOutboxList, null, m_GridExtend);
                    setDefaultOrder("SendTime");
                }
                else if (m_searchType.Equals(SmsSearchType.Normal))
                {
                    this.PButtonSwitchToBoundHist.Visible = true;
                    this.PButtonSwitchToBound.Visible = true;
                    m_SmsOutboxList = ModelForRecentSms.GetRecentSmsOutboxByClass(SmsClass.Normal);
                    this.outlookGrid1.BindData(m_SmsOutboxList, null, m_GridExtend);
                    setDefaultOrder("SendTime");
                }
                else if (m_searchType.Equals(SmsSearchType.Statistics))
                {
                    this.PButtonSwitchToBoundHist.Visible = true;
                    this.PButtonSwitchToBound.Visible = true;
                    m_SmsOutboxList = ModelForRecentSms.GetRecentSmsOutboxByClass(SmsClass.Statistics);
                    this.outlookGrid1.BindData(m_SmsOutboxList, null, m_GridExtend);
                    setDefaultOrder("SendTime");
                }
                else if (m_searchType.Equals(SmsSearchType.Abandon))
                {
                    this.PButtonSwitchToBoundHist.Visible = true;
                    this.PButtonSwitchToBound.Visible = true;
                    m_SmsOutboxList = ModelForRecentSms.GetRecentSmsOutboxByClass(SmsClass.Abandon);
                    this.outlookGrid1.BindData(m_SmsOutboxList, null, m_GridExtend);
                    setDefaultOrder("SendTime");
                }
                else if (m_searchType.Equals(SmsSearchType.HangUp))
                {
                    this.PButtonSwitchToBoundHist.Visible = true;
                    this.PButtonSwitchToBound.Visible = true;
                    m_SmsOutboxList = ModelForRecentSms.GetRecentSmsOutboxByClass(SmsClass.HangUp);
                    this.outlookGrid1.BindData(m_SmsOutboxList, null, m_GridExtend);
                    setDefaultOrder("SendTime");
                }
                else if (m_searchType.Equals(SmsSearchType.Manager))
                {
                    this.PButtonSwitchToBoundHist.Visible = true;
                    this.PButtonSwitchToBound.Visible = true;
                    m_SmsOutboxList = ModelForRecentSms.GetRecentSmsOutboxByClass(SmsClass.Manager);
                    this.outlookGrid1.BindData(m_SmsOutboxList, null, m_GridExtend);
                    setDefaultOrder("SendTime");
                }
                else if (m_searchType.Equals(SmsSearchType.Draft))
                {
                    m_SmsDraftList = SmsManager.GetAllSmsDraft();
                    this.outlookGrid1.BindData(m_SmsDraftList, null, m_GridExtend);
                }
                else if (m_searchType.Equals(SmsSearchType.Deleted))
                {
                    this.buttonExDeleteAll.Visible = true;
                    // Only the deleted view shows the clear-all button, which acts on this cached
                    // list.
                    m_SmsDeletedList = SmsManager.GetSmsDeleted();
                    this.outlookGrid1.BindData(m_SmsDeletedList, null, m_GridExtend);
                }
    
                // Runs after binding, because it hides columns by name and those columns exist
                // only once a list has been bound.
                ChangeStyle();

            }
            catch (Exception ex)
            {
                // Failures are logged with their stack trace only, and not shown to the user.
                // Steps that ran before the failure, such as the cleared contact filter, stay
                // applied.
                CommonLogger.Logger.ERROR(ex.StackTrace);
            }
        }

        /// <summary>
        /// Binds an outbox list supplied by the caller; ReloadData uses it for one contact's
        /// messages. It does not touch the contact fields, so the contact filter set by setInfo
        /// survives.
        /// </summary>
        public void LoadData(List<CSmsOutbox> smsList, SmsSearchType searchType)
        {
            try
            {
                m_searchType = searchType;
                m_SmsOutboxList = smsList;
                this.outlookGrid1.BindData(m_SmsOutboxList, null, m_GridExtend);
                setDefaultOrder("SendTime");

                // Reselects the row by position only if it still exists. For example, with
                // m_lastSelectedRow at 5 and a new list of 3 rows, nothing is selected.
                if (m_lastSelectedRow >= 0 && outlookGrid1.Rows.Count > m_lastSelectedRow)
                {
                    outlookGrid1.Rows[m_lastSelectedRow].Selected = true;
                }
                ChangeStyle();
            }
            catch (Exception ex)
            {
                CommonLogger.Logger.ERROR(ex.StackTrace);
            }
        }

        /// <summary>
        /// Puts the grid into colName order, newest or highest first, and groups it by a template
        /// chosen from that column name. Any error, including a missing column, leaves the grid
        /// unsorted without a message.
        /// </summary>
        private void setDefaultOrder(string colName)
        {
            try
            {
                int index = ListUtil.GetIndexByColumnName(this.outlookGrid1, colName);
                // GetIndexByColumnName gives a negative index when no column has that name, and
                // the whole step is skipped.
                if (index >= 0 && index < this.outlookGrid1.ColumnCount)
                {
                    System.ComponentModel.ListSortDirection direction = ListSortDirection.Descending;
                    if (colName.Equals("OrderID"))
                    {
                        outlookGrid1.GroupTemplate = new GridExtend4SmsManager.OutlookGridOrderGroup();
                    }
                    else if (colName.Equals("SendTime"))
                    {
                        outlookGrid1.GroupTemplate = new GridExtend4SmsManager.OutlookGridDateGroup();
                    }
                    else if (colName.Equals("SmsClass"))
                    {
                        outlookGrid1.GroupTemplate = new GridExtend4SmsManager.GridSmsClassGroup();
                    }
                    else
                    {
                        outlookGrid1.GroupTemplate = new GridExtend4SmsManager.GridSmsDefaultGroup();
                    }
                    // The group template must know its column before Sort, because the grid builds
                    // its group rows from that column.
                    outlookGrid1.GroupTemplate.Column = this.outlookGrid1.Columns[index];
                    // Always uses SmsOutboxComparer, which casts each row to CSmsOutbox. Every
                    // caller therefore binds an outbox list before calling this.
                    this.outlookGrid1.Sort(new SmsOutboxComparer(index, direction));
                }
            }
            catch { }
        }

        /// <summary>
        /// 刷新界面
        /// </summary>
        private void ChangeStyle()
        {
            // Resets every toggle first, so each branch below only turns on what its view needs.
            this.linkLabelSettings.Visible = false;
            this.PButtonSwitchToBoundHist.Visible = false;
            this.PButtonSwitchToBound.Visible = false;
            this.buttonExDeleteAll.Visible = false;
            if (m_searchType.Equals(SmsSearchType.Inbox))
            {
                this.lblTaskTitle.Text = "收件箱";
            }
            else if (m_searchType.Equals(SmsSearchType.All))
            {
                this.PButtonSwitchToBoundHist.Visible = true;
                this.PButtonSwitchToBound.Visible = true;
                this.linkLabelSettings.Visible = false;
                this.lblTaskTitle.Text = "全部短信";
            }
            else if (m_searchType.Equals(SmsSearchType.Normal))
            {
                this.PButtonSwitchToBoundHist.Visible = true;
                this.PButtonSwitchToBound.Visible = true;
                this.linkLabelSettings.Visible = false;
                this.lblTaskTitle.Text = "普通短信";
            }
            else if (m_searchType.Equals(SmsSearchType.Consume))
            {
                this.PButtonSwitchToBoundHist.Visible = true;
                this.PButtonSwitchToBound.Visible = true;
                this.linkLabelSettings.Visible = false;
                this.lblTaskTitle.Text = "消费短信";
            }
            else if (m_searchType.Equals(SmsSearchType.HangUp))
            {
                this.PButtonSwitchToBoundHist.Visible = true;
                this.PButtonSwitchToBound.Visible = true;
                // The settings link is shown only for HangUp, Statistics and Manager.
                // linkLabelSettings_LinkClicked acts on HangUp and Statistics.
                this.linkLabelSettings.Visible = true;
                this.lblTaskTitle.Text = "挂机短信";
            }
            else if (m_searchType.Equals(SmsSearchType.Statistics))
            {
                this.PButtonSwitchToBoundHist.Visible = true;
                this.PButtonSwitchToBound.Visible = true;
                this.linkLabelSettings.Visible = true;
                this.lblTaskTitle.Text = "经营短信";
            }
            else if (m_searchType.Equals(SmsSearchType.Manager))
            {
                this.PButtonSwitchToBoundHist.Visible = true;
                this.PButtonSwitchToBound.Visible = true;
                this.linkLabelSettings.Visible = true;
                this.lblTaskTitle.Text = "管理短信";
            }
            else if (m_searchType.Equals(SmsSearchType.Abandon))
            {
                this.PButtonSwitchToBoundHist.Visible = true;
                this.PButtonSwitchToBound.Visible = true;
                this.linkLabelSettings.Visible = false;
                this.lblTaskTitle.Text = "漏话短信";
            }
            else if (m_searchType.Equals(SmsSearchType.Draft))
            {
                this.lblTaskTitle.Text = "草稿";
            }
            else if (m_searchType.Equals(SmsSearchType.Deleted))
            {
                this.buttonExDeleteAll.Visible = true;
                this.lblTaskTitle.Text = "垃圾箱";
                // Hides column 8 of the deleted list by position, and only when the grid has more
                // than eight columns.
                if (outlookGrid1.Columns.Count > 8)
                {
                    outlookGrid1.Columns[8].Visible = false;
                }
            }
            // A filter that matched nothing binds null and leaves no columns, so the name lookups
            // below are skipped.
            if (!(outlookGrid1.Columns.Count > 0)) return;
            // ID is hidden in every view but stays in the grid, because the click, enter and
            // tooltip handlers read each row's ID from it.
            outlookGrid1.Columns["ID"].Visible = false;
            // In a contact view every row belongs to the same linkman, so the name column is
            // hidden for all types.
            if (!string.IsNullOrEmpty(linkmanID))
            {
                outlookGrid1.Columns["LinkmanName"].Visible = false;
            }
            if (m_searchType.Equals(SmsSearchType.Inbox))
            {
                // The inbox hides IsRead as a column; CellFormatting still reads it to bold unread
                // rows.
                outlookGrid1.Columns["IsRead"].Visible = false;
                outlookGrid1.Columns["BoundNumber"].Visible = false;
                outlookGrid1.Columns["LinkmanID"].Visible = false;
                outlookGrid1.Columns["LinkmanName"].Visible = false;
                outlookGrid1.Columns["OwnerID"].Visible = false; 
            }
            else if (m_searchType.Equals(SmsSearchType.All))
            {
                outlookGrid1.Columns["OrderID"].Visible = false;
                outlookGrid1.Columns["BoundNumber"].Visible = false;
                outlookGrid1.Columns["LinkmanID"].Visible = false;
                outlookGrid1.Columns["LinkmanName"].Visible = false;
                outlookGrid1.Columns["OwnerID"].Visible = false; 
            }
            else if (m_searchType.Equals(SmsSearchType.Normal))
            {
                outlookGrid1.Columns["OrderID"].Visible = false;
                outlookGrid1.Columns["BoundNumber"].Visible = false;
                outlookGrid1.Columns["LinkmanID"].Visible = false;
                outlookGrid1.Columns["LinkmanName"].Visible = false;
                outlookGrid1.Columns["SmsClass"].Visible = false;
                outlookGrid1.Columns["OwnerID"].Visible = false;
            }
            else if (m_searchType.Equals(SmsSearchType.Abandon) || m_searchType.Equals(SmsSearchType.Consume) || m_searchType.Equals(SmsSearchType.HangUp) || m_searchType.Equals(SmsSearchType.Manager) || m_searchType.Equals(SmsSearchType.Statistics))
            {
                // The single-class outbox views also hide SmsClass, since every row in them has
                // the same class.
                outlookGrid1.Columns["OrderID"].Visible = false;
                outlookGrid1.Columns["BoundNumber"].Visible = false;
                outlookGrid1.Columns["LinkmanID"].Visible = false;
                outlookGrid1.Columns["LinkmanName"].Visible = false;
                outlookGrid1.Columns["SmsClass"].Visible = false;
                outlookGrid1.Columns["OwnerID"].Visible = false;
            }
            else if (m_searchType.Equals(SmsSearchType.Draft))
            {
                outlookGrid1.Columns["BoundNumber"].Visible = false;
                outlookGrid1.Columns["LinkmanID"].Visible = false;
                outlookGrid1.Columns["LinkmanName"].Visible = false;
                outlookGrid1.Columns["OwnerID"].Visible = false;
            }
            else if (m_searchType.Equals(SmsSearchType.Deleted))
            {
                outlookGrid1.Columns["BoundNumber"].Visible = false;
                outlookGrid1.Columns["LinkmanID"].Visible = false;
                outlookGrid1.Columns["LinkmanName"].Visible = false;
                outlookGrid1.Columns["OwnerID"].Visible = false;
            }
            // Mono shares the Fill width among hidden columns too; taken out of Fill, they leave it to the shown ones.
            foreach (DataGridViewColumn column in outlookGrid1.Columns)
                if (!column.Visible) column.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
        }

        /// <summary>
        /// 重新载入当前显示的数据列表
        /// </summary>
        public void ReloadData()
        {
            // Re-fetches the current view. With no contact set it reloads the folder. Otherwise it
            // fetches that contact's outbox by phone number and linkman ID, whatever the search
            // type, and binds it without clearing the contact.
            if (string.IsNullOrEmpty(linkmanID) && string.IsNullOrEmpty(phoneNumber))
            {
                LoadData(m_searchType);
            }
            else
            {
                List<CSmsOutbox> smsList = SmsManager.GetSmsOutboxByPhoneNumber(this.phoneNumber, this.linkmanID);
                LoadData(smsList, m_searchType);
            }
        }

        /// <summary>
        /// Right click on a data row opens the context menu for the current folder; left click in
        /// the inbox marks the message read. Header clicks fall into the empty first branch,
        /// because column sorting is handled in CellClick.
        /// </summary>
        private void outlookGrid1_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex < 0 && e.ColumnIndex >= 0)
            {
            }
            else
            {
                OutlookGridRow tmpRow = (OutlookGridRow)outlookGrid1.Rows[e.RowIndex];
                // Group rows carry no message, so they get no menu and no read marking.
                if (tmpRow.IsGroupRow) return;
                string smsId = "";
                int idIndex = OutlookGridHelper.GetIndexByColumnName(this.outlookGrid1, "ID");
                if (idIndex >= 0)
                {
                    // The message is found again through its ID cell, which ChangeStyle hides but
                    // keeps. An empty ID ends the handler.
                    smsId = outlookGrid1.Rows[e.RowIndex].Cells[idIndex].Value.ToString();
                }
                CSmsOutbox CsmsOutbox = null;
                if (string.IsNullOrEmpty(smsId))
                {
                    return;
                }
                // The record is fetched by ID through GetSmsOutboxByID in every folder, inbox and
                // drafts included; if nothing comes back the click is ignored.
                CsmsOutbox = SmsManager.GetSmsOutboxByID(smsId);
                if (CsmsOutbox == null) return;
                string linkmanId = CsmsOutbox.LinkmanID;
                string phoneNumber = CsmsOutbox.BoundNumber;
                if (e.Button.Equals(MouseButtons.Right))
                {
                    // Selects the cell under the pointer, so the row the menu acts on is also the
                    // highlighted one.
                    if (e.RowIndex >= 0 && e.RowIndex < outlookGrid1.Rows.Count)
                    {
                        if (e.ColumnIndex >= 0 && e.ColumnIndex < outlookGrid1.Rows[e.RowIndex].Cells.Count)
                        {
                            outlookGrid1.Rows[e.RowIndex].Cells[e.ColumnIndex].Selected = true;
                        }
                    }

                    // Takes a snapshot of the clicked message. Because sMenuParam is a struct
                    // stored in Tag, later changes to the grid do not alter what the menu item
                    // acts on.
                    sMenuParam param = new sMenuParam();
                    param.rowIdx = e.RowIndex;
                    param.colIdx = e.ColumnIndex;
                    string smsContent = CsmsOutbox.Content;
                    string linkmanName = CsmsOutbox.LinkmanName;
                    param.linkmanId = linkmanId;
                    param.phoneNumber = phoneNumber;
                    param.linkmanName = linkmanName;
                    param.content = smsContent;
                    param.smsId = smsId;
                    param.smsClass = CsmsOutbox.SmsClass;
                    param.msgID = CsmsOutbox.msgId;
                    param.smsStatus = CsmsOutbox.Status;
                    // Each folder has its own menu: inbox, outbox and class views, drafts,
                    // deleted. Any other search type shows no menu.
                    if (m_searchType.Equals(SmsSearchType.Inbox))
                    {
                        this.contextMenuStripInbox.Tag = param;
                        this.contextMenuStripInbox.Show(Cursor.Position);
                    }
                    else if (m_searchType.Equals(SmsSearchType.All) || m_searchType.Equals(SmsSearchType.Abandon) || m_searchType.Equals(SmsSearchType.Consume) || m_searchType.Equals(SmsSearchType.HangUp) || m_searchType.Equals(SmsSearchType.Manager) || m_searchType.Equals(SmsSearchType.Normal) || m_searchType.Equals(SmsSearchType.Statistics))
                    {
                        this.cMenuStripOutbox.Tag = param;
                        this.cMenuStripOutbox.Show(Cursor.Position);
                    }
                    else if (m_searchType.Equals(SmsSearchType.Draft))
                    {
                        this.contextMenuStripDraft.Tag = param;
                        this.contextMenuStripDraft.Show(Cursor.Position);
                    }
                    else if (m_searchType.Equals(SmsSearchType.Deleted))
                    {
                        this.contextMenuStripDeleted.Tag = param;
                        this.contextMenuStripDeleted.Show(Cursor.Position);
                    }

                }
                else
                {
                    if (m_searchType.Equals(SmsSearchType.Inbox))
                    {
                        // The row is redrawn in the regular 9 pt font only when SetIsRead reports
                        // success; otherwise CellFormatting keeps it bold.
                        if (SmsManager.SetIsRead(smsId))
                        {
                            this.outlookGrid1.Rows[e.RowIndex].DefaultCellStyle.Font = new Font("宋体", 9, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
                        }
                    }
                }

            }
        }

        #region grid点击事件

        /// <summary>
        /// A header click sorts by that column, except on the image button columns. A cell click in
        /// a button column runs that button's action on the row's message.
        /// </summary>
        private void outlookGrid1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 && e.ColumnIndex >= 0)
            {
                string columnName = outlookGrid1.Columns[e.ColumnIndex].Name;
                // Button columns are recognised by name, the name being the SmsBtn value as text;
                // clicking their header does not sort.
                if (columnName.Equals(SmsBtn.Reply.ToString()) || columnName.Equals(SmsBtn.Delete.ToString()) || columnName.Equals(SmsBtn.Revert.ToString()) || columnName.Equals(SmsBtn.Transmit.ToString()))
                {
                    return;
                }
                sortData(this.outlookGrid1, e.ColumnIndex);
            }
            else
            {
                // Group rows have no ID and are skipped before any lookup.
                OutlookGridRow tmpRow = (OutlookGridRow)outlookGrid1.Rows[e.RowIndex];
                if (tmpRow.IsGroupRow)
                {
                    return;
                }
                string columnName = outlookGrid1.Columns[e.ColumnIndex].Name;
                string id = "", content = "", LinkmanId = "", boundNumber = "", linkmanName = "";
                int idIndex = OutlookGridHelper.GetIndexByColumnName(this.outlookGrid1, "ID");
                if (idIndex >= 0)
                {
                    id = outlookGrid1.Rows[e.RowIndex].Cells[idIndex].Value.ToString();
                }
                CSmsOutbox CsmsOutbox = null;
                if (string.IsNullOrEmpty(id))
                {
                    return;
                }
                // As in CellMouseClick, the record comes from GetSmsOutboxByID, and the button's
                // action uses its content, linkman, number and class.
                CsmsOutbox = SmsManager.GetSmsOutboxByID(id);
                if (CsmsOutbox == null)return;
                content = CsmsOutbox.Content;
                LinkmanId = CsmsOutbox.LinkmanID;
                boundNumber = CsmsOutbox.BoundNumber;
                SmsClass smsClass = CsmsOutbox.SmsClass;
                linkmanName = CsmsOutbox.LinkmanName;
                if (columnName.Equals(SmsBtn.Delete.ToString()))
                {
                    string message=string.Empty;
                    // Scheduled messages get a longer warning, because deleting one also cancels
                    // its pending send.
                    if (CsmsOutbox.status == SmsStatus.Scheduler)
                    {
                        message = "您要删除的是定时待发短信，删除该短信将取消定时发送，确认删除吗？";
                    }
                    else
                    {
                        message="确认要删除短信吗？";
                    }
                    if (MessageBox.Show(message, "删除短信", MessageBoxButtons.OKCancel) == DialogResult.OK)
                    {
                        // The scheduled send is cancelled through the message's msgId only after
                        // the delete has succeeded, and the view is reloaded only then.
                        if (ModelForSmsManager.DeleteSmsByID(id))
                        {
                            if (CsmsOutbox.status == SmsStatus.Scheduler) SmsManager.CancelScheduledSMS(CsmsOutbox.msgId);
                            ReloadData();
                        }
                    }
                }
                else if (columnName.Equals(SmsBtn.Reply.ToString()))
                {
                    // Reply addresses the form to the message's number and linkman, carries over
                    // its content, and always uses SmsClass.Normal.
                    SendSmsController.Instance.ShowSmsSendForm(boundNumber, content, LinkmanId, linkmanName, SmsClass.Normal);
                }
                else if (columnName.Equals(SmsBtn.Transmit.ToString()))
                {
                    // Forward leaves the number and name empty but keeps the content, linkman ID
                    // and original class.
                    SendSmsController.Instance.ShowSmsSendForm("", content, LinkmanId, "", smsClass);
                }
                else if (columnName.Equals(SmsBtn.Revert.ToString()))
                {
                    // Scheduled and cancelled-scheduled messages are refused before
                    // revertSmsDeleted is called, with a message box.
                    if (CsmsOutbox.Status == SmsStatus.Scheduler || CsmsOutbox.Status == SmsStatus.SchedulerCanceled)
                    {
                        MessageBox.Show("定时短信不能还原");
                        return;
                    }
                    if (SmsManager.revertSmsDeleted(id))
                    {
                        ReloadData();
                    }
                }
            }
        }

        /// <summary>
        /// prevColIndex and prevSortDirection remember the last sorted column and direction, so
        /// that a second click on the same header reverses the order.
        /// </summary>
        private int prevColIndex = -1; //记录上一个排序索引
        private System.ComponentModel.ListSortDirection prevSortDirection = System.ComponentModel.ListSortDirection.Ascending;

        /// <summary>
        /// 根据指定列名称dataSource数据集合进行排序
        /// </summary>
        private void sortData(OutlookGrid grid, int colIndex)
        {
            // Works out the direction and group template for a header click, flips the direction
            // on a repeat click, updates the sort glyphs and sorts with the comparer for the
            // current folder. An empty grid is not sorted.
            if (outlookGrid1.Rows.Count < 1) return;
            System.ComponentModel.ListSortDirection direction = ListSortDirection.Ascending;
            // Names are compared in upper case, so the checks below match whatever the casing of
            // the column name.
            string colName = ListUtil.GetColunmNameByIndex(grid, colIndex).ToUpper();

            // Time columns start newest first. For example, with prevColIndex at -1, clicking a
            // SendTime header gives Descending; clicking it again gives Ascending.
            if (colName == "SendTime".ToUpper() || colName == "ReceivedTime".ToUpper() || colName == "CreateTime".ToUpper() || colName == "BoundTime".ToUpper())
            {
                direction = ListSortDirection.Descending;
                grid.GroupTemplate = new GridExtend4SmsManager.OutlookGridDateGroup();
            }
            else if (colName == "Status".ToUpper())
            {
                grid.GroupTemplate = new GridExtend4SmsManager.OutlookGridStatusGroup();
            }
            else if (colName == "SmsClass".ToUpper())
            {
                grid.GroupTemplate = new GridExtend4SmsManager.GridSmsClassGroup();
            }
            else if (colName == "Content".ToUpper())
            {
                grid.GroupTemplate = new GridExtend4SmsManager.OutlookGridContentGroup();
            }
            else if (colName == "OrderID".ToUpper())
            {
                // Order grouping applies only to outbox views. In other folders a click on OrderID
                // returns without sorting.
                if (m_searchType.Equals(SmsSearchType.All) || m_searchType.Equals(SmsSearchType.Consume) || m_searchType.Equals(SmsSearchType.Abandon) || m_searchType.Equals(SmsSearchType.HangUp) || m_searchType.Equals(SmsSearchType.Manager) || m_searchType.Equals(SmsSearchType.Normal) || m_searchType.Equals(SmsSearchType.Statistics))
                {
                    colIndex = ListUtil.GetIndexByColumnName(this.outlookGrid1, "OrderID");
                    grid.GroupTemplate = new GridExtend4SmsManager.OutlookGridOrderGroup();
                }
                else
                {
                    return;
                }
            }
            else if (colName == "Receiver".ToUpper() || colName == "Sender".ToUpper() || colName == "PhoneNumber".ToUpper() || colName == "LinkmanID".ToUpper())
            {
                // Receiver, Sender, PhoneNumber and LinkmanID clicks all sort and group by the
                // LinkmanID column. colIndex is replaced, so the glyph and prevColIndex follow
                // that column.
                colIndex = ListUtil.GetIndexByColumnName(this.outlookGrid1, "LinkmanID");
                grid.GroupTemplate = new GridExtend4SmsManager.OutlookGridLinkmanGroup();
            }
            else
            {
                this.outlookGrid1.GroupTemplate = new GridExtend4SmsManager.GridSmsDefaultGroup();
            }

            //检查点击列是否"上次排序列"相同，执行反转.
            if (colIndex == this.prevColIndex)
                direction = (prevSortDirection == ListSortDirection.Descending) ? ListSortDirection.Ascending : ListSortDirection.Descending;
            else if (!(prevColIndex == -1) && prevColIndex < this.outlookGrid1.Columns.Count)
            {
                // Clears the arrow on the previously sorted header. The bounds check covers a
                // rebind that left fewer columns.
                this.outlookGrid1.Columns[prevColIndex].HeaderCell.SortGlyphDirection = SortOrder.None;
            }

            //记录上次所排序的列.
            grid.Columns[colIndex].HeaderCell.SortGlyphDirection =
                (direction == ListSortDirection.Ascending) ? SortOrder.Ascending : SortOrder.Descending;
            // Stored after any remapping above, so the toggle compares the column actually sorted,
            // not the header that was clicked.
            this.prevColIndex = colIndex;
            this.prevSortDirection = direction;

            this.outlookGrid1.GroupTemplate.Column = this.outlookGrid1.Columns[colIndex];


            // Each folder binds a different row type, and the comparer must match it, since each
            // comparer casts rows to its own type.
            if (m_searchType.Equals(SmsSearchType.Inbox))
            {
                this.outlookGrid1.Sort(new SmsInboxComparer(colIndex, direction));
            }
            else if (m_searchType.Equals(SmsSearchType.All) || m_searchType.Equals(SmsSearchType.Consume) || m_searchType.Equals(SmsSearchType.Abandon) || m_searchType.Equals(SmsSearchType.HangUp) || m_searchType.Equals(SmsSearchType.Manager) || m_searchType.Equals(SmsSearchType.Normal) || m_searchType.Equals(SmsSearchType.Statistics))
            {
                this.outlookGrid1.Sort(new SmsOutboxComparer(colIndex, direction));
            }
            else if (m_searchType.Equals(SmsSearchType.Draft))
            {
                this.outlookGrid1.Sort(new SmsDraftComparer(colIndex, direction));
            }
            else if (m_searchType.Equals(SmsSearchType.Deleted))
            {
                this.outlookGrid1.Sort(new SmsDeletedComparer(colIndex, direction));
            }
        }
        
        /// <summary>
        /// Orders inbox rows by the clicked column index, reversed for descending.
        /// </summary>
        public class SmsInboxComparer : IComparer
        {
            int propertyIndex;
            ListSortDirection direction;
            public SmsInboxComparer(int propertyIndex, ListSortDirection direction)
            {
                this.propertyIndex = propertyIndex;
                this.direction = direction;
            }
            public int Compare(object x, object y)
            {
                CSmsInbox rowx = (CSmsInbox)x;
                CSmsInbox rowy = (CSmsInbox)y;
                string name = rowx.GetType().GetProperties()[propertyIndex].Name;
                // Index-to-property map: 1 IsRead, 2 and 6 Sender, 3 LinkmanID, 5 Content, 7
                // ReceivedTime; any other index, 0 and 4 included, compares ID.
                switch (propertyIndex)
                {
                    case 1: return CompareStrings(rowx.IsRead, rowy.IsRead);
                    case 2: return CompareStrings(rowx.Sender, rowy.Sender);
                    case 3: return CompareStrings(rowx.LinkmanID, rowy.LinkmanID);
                    case 5: return CompareStrings(rowx.Content, rowy.Content);
                    case 6: return CompareStrings(rowx.Sender, rowy.Sender);
                    case 7: return CompareDates(rowx.ReceivedTime, rowy.ReceivedTime);
                    default: return CompareStrings(rowx.ID, rowy.ID);
                }
            }
            int CompareStrings(String val1, String val2)
            {
                // String.Compare sorts null before any string; multiplying by -1 reverses it. For
                // example, "a" against "b" gives -1 ascending and 1 descending.
                return String.Compare(val1, val2) * ((direction == ListSortDirection.Ascending) ? 1 : -1);
            }
            int CompareDates(DateTime val1, DateTime val2)
            {
                // Gives the sign directly instead of subtracting. Ascending: an earlier time
                // against a later one gives -1; equal times give 0 in both directions.
                if (val1 > val2)
                    return (direction == ListSortDirection.Ascending) ? 1 : -1;
                else if (val1 < val2)
                    return (direction == ListSortDirection.Ascending) ? -1 : 1;
                else return 0;
            }
            int CompareNumbers(double val1, double val2)
            {
                if (val1 > val2)
                    return (direction == ListSortDirection.Ascending) ? 1 : -1;
                else if (val1 < val2)
                    return (direction == ListSortDirection.Ascending) ? -1 : 1;
                else return 0;
            }
        }

        /// <summary>
        /// Same scheme for drafts: 1 and 6 BoundNumber, 2 LinkmanID, 4 Content, 5 CreateTime; any
        /// other index compares ID.
        /// </summary>
        public class SmsDraftComparer : IComparer
        {
            int propertyIndex;
            ListSortDirection direction;
            public SmsDraftComparer(int propertyIndex, ListSortDirection direction)
            {
                this.propertyIndex = propertyIndex;
                this.direction = direction;
            }
            public int Compare(object x, object y)
            {
                CSmsDraft rowx = (CSmsDraft)x;
                CSmsDraft rowy = (CSmsDraft)y;
                string name = rowx.GetType().GetProperties()[propertyIndex].Name;
                switch (propertyIndex)
                {
                    case 1: return CompareStrings(rowx.BoundNumber, rowy.BoundNumber);
                    case 2: return CompareStrings(rowx.LinkmanID, rowy.LinkmanID);
                    case 4: return CompareStrings(rowx.Content, rowy.Content);
                    case 5: return CompareDates(rowx.CreateTime, rowy.CreateTime);
                    case 6: return CompareStrings(rowx.BoundNumber, rowy.BoundNumber);
                    default: return CompareStrings(rowx.ID, rowy.ID);
                }
            }
            int CompareStrings(String val1, String val2)
            {
                return String.Compare(val1, val2) * ((direction == ListSortDirection.Ascending) ? 1 : -1);
            }
            int CompareDates(DateTime val1, DateTime val2)
            {
                if (val1 > val2)
                    return (direction == ListSortDirection.Ascending) ? 1 : -1;
                else if (val1 < val2)
                    return (direction == ListSortDirection.Ascending) ? -1 : 1;
                else return 0;
            }
            int CompareNumbers(double val1, double val2)
            {
                if (val1 > val2)
                    return (direction == ListSortDirection.Ascending) ? 1 : -1;
                else if (val1 < val2)
                    return (direction == ListSortDirection.Ascending) ? -1 : 1;
                else return 0;
            }
        }

        /// <summary>
        /// Deleted rows: 1 BoundNumber, 2 LinkmanID, 4 Content, 5 BoundTime, 6 PhoneNumber, 7 Type;
        /// any other index compares ID.
        /// </summary>
        public class SmsDeletedComparer : IComparer
        {
            int propertyIndex;
            ListSortDirection direction;
            public SmsDeletedComparer(int propertyIndex, ListSortDirection direction)
            {
                this.propertyIndex = propertyIndex;
                this.direction = direction;
            }
            public int Compare(object x, object y)
            {
                CSmsDeleted rowx = (CSmsDeleted)x;
                CSmsDeleted rowy = (CSmsDeleted)y;
                string name = rowx.GetType().GetProperties()[propertyIndex].Name;
                switch (propertyIndex)
                {
                    case 1: return CompareStrings(rowx.BoundNumber, rowy.BoundNumber);
                    case 2: return CompareStrings(rowx.LinkmanID, rowy.LinkmanID);
                    case 4: return CompareStrings(rowx.Content, rowy.Content);
                    case 5: return CompareDates(rowx.BoundTime, rowy.BoundTime);
                    case 6: return CompareStrings(rowx.PhoneNumber, rowy.PhoneNumber);
                    // Type is compared by its enum name as text, so the order is alphabetical by
                    // name, not by value.
                    case 7: return CompareStrings(rowx.Type.ToString(), rowy.Type.ToString());
                    default: return CompareStrings(rowx.ID, rowy.ID);
                }
            }
            int CompareStrings(String val1, String val2)
            {
                return String.Compare(val1, val2) * ((direction == ListSortDirection.Ascending) ? 1 : -1);
            }
            int CompareDates(DateTime val1, DateTime val2)
            {
                if (val1 > val2)
                    return (direction == ListSortDirection.Ascending) ? 1 : -1;
                else if (val1 < val2)
                    return (direction == ListSortDirection.Ascending) ? -1 : 1;
                else return 0;
            }
            int CompareNumbers(double val1, double val2)
            {
                if (val1 > val2)
                    return (direction == ListSortDirection.Ascending) ? 1 : -1;
                else if (val1 < val2)
                    return (direction == ListSortDirection.Ascending) ? -1 : 1;
                else return 0;
            }
        }

        /// <summary>
        /// Unlike the other comparers it finds the property by name, using the CSmsOutbox property
        /// at the clicked column index. Column positions must therefore follow the property order
        /// that GetProperties returns.
        /// </summary>
        public class SmsOutboxComparer : IComparer
        {
            int propertyIndex;
            ListSortDirection direction;
            public SmsOutboxComparer(int propertyIndex, ListSortDirection direction)
            {
                this.propertyIndex = propertyIndex;
                this.direction = direction;
            }
            public int Compare(object x, object y)
            {
                CSmsOutbox rowx = (CSmsOutbox)x;
                CSmsOutbox rowy = (CSmsOutbox)y;
                string name = rowx.GetType().GetProperties()[propertyIndex].Name;
                if (name.Equals("SmsClass"))
                {
                    // SmsClass and Status are compared as enum names, so they sort alphabetically.
                    return CompareStrings(rowx.SmsClass.ToString(), rowy.SmsClass.ToString());
                }
                else if (name.Equals("OrderID"))
                {
                    return CompareStrings(rowx.OrderID, rowy.OrderID);
                }
                else if (name.Equals("BoundNumber"))
                {
                    return CompareStrings(rowx.BoundNumber, rowy.BoundNumber);
                }
                else if (name.Equals("LinkmanID"))
                {
                    return CompareStrings(rowx.LinkmanID, rowy.LinkmanID);
                }
                else if (name.Equals("Content"))
                {
                    return CompareStrings(rowx.Content, rowy.Content);
                }
                else if (name.Equals("Status"))
                {
                    return CompareStrings(rowx.Status.ToString(), rowy.Status.ToString());
                }
                else if (name.Equals("SendTime"))
                {
                    return CompareDates(rowx.SendTime, rowy.SendTime);
                }
                else if (name.Equals("Count"))
                {
                    // Count is compared as a number, so 10 sorts after 9, where text comparison
                    // would put "10" first.
                    return CompareNumbers(rowx.Count, rowy.Count);
                }
                else
                {
                    return CompareStrings(rowx.ID, rowy.ID);
                }
            }
            int CompareStrings(String val1, String val2)
            {
                return String.Compare(val1, val2) * ((direction == ListSortDirection.Ascending) ? 1 : -1);
            }
            int CompareDates(DateTime val1, DateTime val2)
            {
                if (val1 > val2)
                    return (direction == ListSortDirection.Ascending) ? 1 : -1;
                else if (val1 < val2)
                    return (direction == ListSortDirection.Ascending) ? -1 : 1;
                else return 0;
            }
            int CompareNumbers(double val1, double val2)
            {
                if (val1 > val2)
                    return (direction == ListSortDirection.Ascending) ? 1 : -1;
                else if (val1 < val2)
                    return (direction == ListSortDirection.Ascending) ? -1 : 1;
                else return 0;
            }
        }
        #endregion

        /// <summary>
        /// Keeps the row's colour before hover in orgColor and paints the hover colour. Only one
        /// colour is stored, so each leave restores the colour saved by the latest enter.
        /// </summary>
        private void outlookGrid1_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                orgColor = outlookGrid1.Rows[e.RowIndex].DefaultCellStyle.BackColor;
                this.outlookGrid1.Rows[e.RowIndex].DefaultCellStyle.BackColor = mouseEnterColor;

            }
        }

        /// <summary>
        /// Puts back the colour saved on enter, undoing the hover tint on that row.
        /// </summary>
        private void outlookGrid1_CellMouseLeave(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0) this.outlookGrid1.Rows[e.RowIndex].DefaultCellStyle.BackColor = orgColor;
        }

        /// <summary>
        /// Turns a time text into the short form shown in the grid: a date without the year for
        /// this year, with the year otherwise, then hours and minutes. The text must parse with
        /// DateTime.Parse.
        /// </summary>
        private string getShowTimeStr(string value)
        {
            string showTime = "";
            DateTime d = DateTime.Parse(value.ToString());
            TimeSpan span = d.Date.Subtract(DateTime.Today);
            int days = (int)span.Days;
            // DateTime.MinValue, and anything not later than it, shows "未指定" instead of a date.
            if (!(d.CompareTo(DateTime.MinValue) > 0))
            {
                showTime = "未指定";
                return showTime;
            }
            // Only the calendar year is compared, so a message from last December still shows its
            // year.
            if (DateTime.Today.Year.Equals(d.Year))
            {
                showTime = d.ToString("MM月dd日");
            }
            else
            {
                showTime = d.ToString("yyyy年MM月dd日");
            }
            showTime += d.ToString(" HH时mm分");
            return showTime;
        }

        /// <summary>
        /// Changes only what is shown, not the bound value. Time columns get short text, button
        /// columns get icons, and enum text for Type, Status and SmsClass gets display labels.
        /// Unread inbox rows are bolded as they are drawn.
        /// </summary>
        private void outlookGrid1_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (this.outlookGrid1.Columns[e.ColumnIndex].Name == "ReceivedTime")
            {
                if (e != null)
                {
                    if (e.Value != null)
                    {
                        e.Value = getShowTimeStr(e.Value.ToString());
                        int isReadIndex = -1;
                        isReadIndex = OutlookGridHelper.GetIndexByColumnName(this.outlookGrid1, "IsRead");
                        if (isReadIndex >= 0)
                        {
                            // The IsRead cell is compared against SmsIsRead.Read's hash code as
                            // text. Any other value bolds the whole row at 8.5 pt, until a left
                            // click marks it read.
                            if (!this.outlookGrid1.Rows[e.RowIndex].Cells[isReadIndex].Value.Equals(SmsIsRead.Read.GetHashCode().ToString()))
                            {
                                this.outlookGrid1.Rows[e.RowIndex].DefaultCellStyle.Font = new Font("宋体", 8.5f, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
                            }
                        }
                    }
                }
            }
            else if (this.outlookGrid1.Columns[e.ColumnIndex].Name == "SendTime" || this.outlookGrid1.Columns[e.ColumnIndex].Name == "BoundTime" || this.outlookGrid1.Columns[e.ColumnIndex].Name == "CreateTime")
            {
                if (e != null)
                {
                    if (e.Value != null)
                    {
                        e.Value = getShowTimeStr(e.Value.ToString());
                    }
                }
            }
            else if (this.outlookGrid1.Columns[e.ColumnIndex].Name == SmsBtn.Delete.ToString())
            {
                if (e != null)
                {
                    if (e.Value != null)
                    {
                        // The icon replaces the value only when the cell holds one; an empty cell
                        // stays empty.
                        e.Value = NSuite.Properties.Resources.KD_Table_Delete;
                    }
                }
            }
            else if (this.outlookGrid1.Columns[e.ColumnIndex].Name == SmsBtn.Reply.ToString())
            {
                if (e != null)
                {
                    if (e.Value != null)
                    {
                        e.Value = NSuite.Properties.Resources.Sms_Reply;
                    }
                }
            }
            else if (this.outlookGrid1.Columns[e.ColumnIndex].Name == SmsBtn.Revert.ToString())
            {
                if (e != null)
                {
                    if (e.Value != null)
                    {
                        // Revert cells use the same image as Reply.
                        e.Value = NSuite.Properties.Resources.Sms_Reply;
                    }
                }
            }
            else if (this.outlookGrid1.Columns[e.ColumnIndex].Name == SmsBtn.Transmit.ToString())
            {
                if (e != null)
                {
                    if (e.Value != null)
                    {
                        e.Value = NSuite.Properties.Resources.message12;
                    }
                }
            }
            else if (outlookGrid1.Columns[e.ColumnIndex].Name == "Type")
            {
                if (e != null)
                {
                    if (e.Value != null)
                    {
                        // Type values not listed keep their raw enum text.
                        if (e.Value.Equals(SmsType.Draft.ToString()))
                        {
                            e.Value = "草稿箱";
                        }
                        else if (e.Value.Equals(SmsType.Inbox.ToString()))
                        {
                            e.Value = "收件箱";
                        }
                        else if (e.Value.Equals(SmsType.Outbox.ToString()))
                        {
                            e.Value = "已发送";
                        }
                    }
                }
            }
            else if (outlookGrid1.Columns[e.ColumnIndex].Name == "Status")
            {
                if (e != null)
                {
                    if (e.Value != null)
                    {
                        // Any status not listed shows "未知" instead of the raw value.
                        if (e.Value.Equals(SmsStatus.Draft.ToString()))
                        {
                            e.Value = "草稿";
                        }
                        else if (e.Value.Equals(SmsStatus.Sent.ToString()))
                        {
                            e.Value = "已发送";
                        }
                        else if (e.Value.Equals(SmsStatus.Failed.ToString()))
                        {
                            e.Value = "发送失败";
                        }
                        else if (e.Value.Equals(SmsStatus.Succeed.ToString()))
                        {
                            e.Value = "发送成功";
                        }
                        else if (e.Value.Equals(SmsStatus.Scheduler.ToString()))
                        {
                            e.Value = "定时待发";
                        }
                        else if (e.Value.Equals(SmsStatus.SchedulerCanceled.ToString()))
                        {
                            e.Value = "定时已取消";
                        }
                        else
                        {
                            e.Value = "未知";
                        }
                    }
                }
            }
            else if (outlookGrid1.Columns[e.ColumnIndex].Name == "SmsClass")
            {
                if (e != null)
                {
                    if (e.Value != null)
                    {
                        int outboxTypeIndex = 0;
                        string value = e.Value.ToString();
                        // Class values not listed show "未知类型".
                        if (value.Equals(SmsClass.Normal.ToString()))
                        {
                            e.Value = "普通短信";
                        }
                        else if (value.Equals(SmsClass.Consume.ToString()))
                        {
                            e.Value = "消费短信";
                        }
                        else if (value.Equals(SmsClass.Abandon.ToString()))
                        {
                            e.Value = "漏话短信";
                        }
                        else if (value.Equals(SmsClass.HangUp.ToString()))
                        {
                            e.Value = "挂机短信";
                        }
                        else if (value.Equals(SmsClass.Manager.ToString()))
                        {
                            e.Value = "管理短信";
                        }
                        else if (value.Equals(SmsClass.Statistics.ToString()))
                        {
                            e.Value = "经营短信";
                        }
                        else
                        {
                            e.Value = "未知类型";
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The clicked message's data, carried from CellMouseClick to Item_Click through the menu's
        /// Tag. Item_Click reads smsStatus and msgID to handle scheduled messages.
        /// </summary>
        public struct sMenuParam
        {
            public int rowIdx;
            public int colIdx;
            public string smsId;
            /// <summary>
            /// 联系人ID
            /// </summary>
            public string linkmanId;
            /// <summary>
            /// 电话号码
            /// </summary>
            public string phoneNumber;
            /// <summary>
            /// 短信内容
            /// </summary>
            public string content;
            /// <summary>
            /// 联系人姓名
            /// </summary>
            public string linkmanName;

            public SmsClass smsClass;

            public string msgID;
            public SmsStatus smsStatus;
        }

        /// <summary>
        /// Like every menu wrapper below, it forwards to Item_Click, which picks the action from
        /// the item's text.
        /// </summary>
        private void 删除ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Item_Click(sender, e);
        }

        /// <summary>
        /// Runs the action named by the clicked item's text on the message stored in its menu's
        /// Tag. Items are told apart by text, not by which menu they belong to, so equal texts in
        /// different menus run the same action.
        /// </summary>
        void Item_Click(object sender, EventArgs e)
        {
            string txt = "";
            ToolStripMenuItem item = (ToolStripMenuItem)sender;
            txt = item.Text;
            if (string.IsNullOrEmpty(txt)) return;
            // GetCurrentParent returns the context menu that holds the item. Its Tag is set by
            // CellMouseClick before the menu is shown, so the cast to sMenuParam finds data there.
            sMenuParam m_ContextMenuStripOutboxStruct_param = (sMenuParam)item.GetCurrentParent().Tag;
            if (txt.Equals("查看"))
            {
                // "查看" opens the send form filled with everything from the row, class included;
                // this is the action of the draft menu's first item.
                SendSmsController.Instance.ShowSmsSendForm(m_ContextMenuStripOutboxStruct_param.phoneNumber, m_ContextMenuStripOutboxStruct_param.content, m_ContextMenuStripOutboxStruct_param.linkmanId, m_ContextMenuStripOutboxStruct_param.linkmanName, m_ContextMenuStripOutboxStruct_param.smsClass);
            }
            else if (txt.Equals("转发"))
            {
                // Forward clears number, linkman and name and keeps the content and class, just as
                // the Transmit button column does.
                SendSmsController.Instance.ShowSmsSendForm("", m_ContextMenuStripOutboxStruct_param.content, "", "", m_ContextMenuStripOutboxStruct_param.smsClass);
            }
            else if (txt.Equals("回复"))
            {
                // Reply keeps the recipient but starts with empty content and SmsClass.Normal,
                // unlike the Reply button column, which carries the content over.
                SendSmsController.Instance.ShowSmsSendForm(m_ContextMenuStripOutboxStruct_param.phoneNumber, "", m_ContextMenuStripOutboxStruct_param.linkmanId, m_ContextMenuStripOutboxStruct_param.linkmanName, SmsClass.Normal);
            }
            else if (txt.Equals("删除"))
            {
                string message = string.Empty;
                if (m_ContextMenuStripOutboxStruct_param.smsStatus == SmsStatus.Scheduler)
                {
                    message = "您要删除的是定时待发短信，删除该短信将取消定时发送，确认删除吗？";
                }
                else
                {
                    message = "确认要删除短信吗？";
                }
                if (MessageBox.Show(message, "删除短信", MessageBoxButtons.OKCancel) == DialogResult.OK)
                {
                    // Same sequence as the Delete button column: confirm, delete, cancel a
                    // scheduled send by msgID only after success, then reload.
                    if (ModelForSmsManager.DeleteSmsByID(m_ContextMenuStripOutboxStruct_param.smsId))
                    {
                        if (m_ContextMenuStripOutboxStruct_param.smsStatus == SmsStatus.Scheduler) SmsManager.CancelScheduledSMS(m_ContextMenuStripOutboxStruct_param.msgID);
                        ReloadData();
                    }
                }
            }
            else if (txt.Equals("还原"))
            {
                // Scheduled and cancelled-scheduled messages are refused with a message box,
                // before anything is restored.
                if (m_ContextMenuStripOutboxStruct_param.smsStatus == SmsStatus.SchedulerCanceled || m_ContextMenuStripOutboxStruct_param.smsStatus == SmsStatus.Scheduler)
                {
                    MessageBox.Show("定时短信不能还原");
                    return;
                }

                if (SmsManager.revertSmsDeleted(m_ContextMenuStripOutboxStruct_param.smsId))
                {
                    ReloadData();
                }
            }
            else if (txt.Equals("标记为未读"))
            {
                // The row's bold font comes back on the reload through CellFormatting's IsRead
                // check.
                if (SmsManager.SetIsUnRead(m_ContextMenuStripOutboxStruct_param.smsId))
                {
                    ReloadData();
                }
            }
            else if (txt.Equals("彻底删除"))
            {
                // Permanent delete goes through FDeleteSmsByID with no confirmation dialog, unlike
                // the ordinary delete.
                if (ModelForSmsManager.FDeleteSmsByID(m_ContextMenuStripOutboxStruct_param.smsId))
                {
                    ReloadData();
                }
            }
        }

        private void 转发ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Item_Click(sender, e);
        }

        private void 查看ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Item_Click(sender, e);
        }

        private void 还原ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Item_Click(sender, e);
        }

        private void 标记为未读ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Item_Click(sender, e);
        }

        private void 标记为未读ToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            Item_Click(sender, e);
        }

        private void 删除ToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            Item_Click(sender, e);
        }

        private void 删除ToolStripMenuItem2_Click(object sender, EventArgs e)
        {
            Item_Click(sender, e);
        }

        private void 转发ToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            Item_Click(sender, e);
        }

        private void 删除ToolStripMenuItem3_Click(object sender, EventArgs e)
        {
            Item_Click(sender, e);
        }



        private void 还原ToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            Item_Click(sender, e);
        }

        private void 转发ToolStripMenuItem2_Click(object sender, EventArgs e)
        {
            Item_Click(sender, e);
        }

        private void 回复ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Item_Click(sender, e);
        }

        private void 删除ToolStripMenuItem1_Click_1(object sender, EventArgs e)
        {
            Item_Click(sender, e);
        }

        /// <summary>
        /// Sets the four focus colours and hooks the filter box events. These run at Load, not in
        /// the constructor, so focus changes before Load change nothing.
        /// </summary>
        private void SMSInbox_Load(object sender, EventArgs e)
        {
            m_BackGroupColors = new Color[] { Color.FromArgb(244, 244, 244), Color.FromArgb(210, 210, 210), Color.FromArgb(255, 255, 220), Color.FromArgb(247, 190, 87) };
            this.WMTextBoxFilter.GotFocus += new EventHandler(WMTextBoxFilter_GotFocus);
            this.WMTextBoxFilter.LostFocus += new EventHandler(WMTextBoxFilter_LostFocus);
            this.WMTextBoxFilter.KeyDown += new KeyEventHandler(WMTextBoxFilter_KeyDown);
            this.WMTextBoxFilter.TextChanged += new EventHandler(WMTextBoxFilter_TextChanged);
        }

        private void WMTextBoxFilter_GotFocus(object sender, EventArgs e)
        {
            try
            {
                // Indices 2 and 3 need an array of at least four colours; if BackGroupColors is
                // null or shorter, the catch leaves the title as it was.
                this.FBPanelTitle.LinearGradientStartColor = this.BackGroupColors[2];
                this.FBPanelTitle.LinearGradientEndColor = this.BackGroupColors[3];
            }
            catch
            {
            }
        }

        private void WMTextBoxFilter_LostFocus(object sender, EventArgs e)
        {
            try
            {
                // Goes back to the unfocused pair at indices 0 and 1, with the same silent
                // fallback.
                this.FBPanelTitle.LinearGradientStartColor = this.BackGroupColors[0];
                this.FBPanelTitle.LinearGradientEndColor = this.BackGroupColors[1];
            }
            catch
            {
            }
        }

        private void WMTextBoxFilter_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Filters on each keystroke only when JustInTime is set; errors are swallowed so
                // typing never raises.
                if (m_IsJustInTime)
                {
                    FilterItem(this.WMTextBoxFilter.Text);
                }
            }
            catch
            {
            }
        }

        private void WMTextBoxFilter_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Enter filters whatever JustInTime is, so the filter can be applied on demand.
                if (e.KeyData == Keys.Return)
                {
                    FilterItem(this.WMTextBoxFilter.Text);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 过滤
        /// </summary>
        /// <param name="filterString"></param>
        private void FilterItem(string filterString)
        {
            // Filters the cached list of the current folder in memory and rebinds the result. The
            // match is a case-insensitive substring of Content or one address field. An empty
            // filter restores the full cache, and an empty or missing cache does nothing.
            if (m_searchType.Equals(SmsSearchType.Inbox))
            {
                List<CSmsInbox> smsList = null;
                if (m_SmsInboxList == null || m_SmsInboxList.Count == 0) return;

                if (string.IsNullOrEmpty(filterString))
                {
                    this.outlookGrid1.BindData(m_SmsInboxList, null, m_GridExtend);
                    ChangeStyle();
                    return;
                }
                smsList = new List<CSmsInbox>();
                foreach (CSmsInbox sms in m_SmsInboxList)
                {
                    // Ordinal, case-insensitive search: for example "abc" matches content "xABCy".
                    // The inbox also matches Sender, and the deleted list matches PhoneNumber.
                    if (sms.Content.IndexOf(filterString, System.StringComparison.OrdinalIgnoreCase) >= 0 || sms.Sender.IndexOf(filterString, System.StringComparison.OrdinalIgnoreCase) >= 0)
                    {
                        smsList.Add(sms);
                    }
                }
                // With no match, null is bound, which leaves the grid without columns; ChangeStyle
                // then stops before its column lookups.
                if (smsList.Count == 0) smsList = null;
                this.outlookGrid1.BindData(smsList, null, m_GridExtend);
                ChangeStyle();
            }
            else if (m_searchType.Equals(SmsSearchType.Deleted))
            {
                List<CSmsDeleted> smsList = null;
                if (m_SmsDeletedList == null || m_SmsDeletedList.Count == 0) return;

                if (string.IsNullOrEmpty(filterString))
                {
                    this.outlookGrid1.BindData(m_SmsDeletedList, null, m_GridExtend);
                    ChangeStyle();
                    return;
                }
                smsList = new List<CSmsDeleted>();
                foreach (CSmsDeleted sms in m_SmsDeletedList)
                {
                    if (sms.Content.IndexOf(filterString, System.StringComparison.OrdinalIgnoreCase) >= 0 || sms.PhoneNumber.IndexOf(filterString, System.StringComparison.OrdinalIgnoreCase) >= 0)
                    {
                        smsList.Add(sms);
                    }
                }
                if (smsList.Count == 0) smsList = null;
                this.outlookGrid1.BindData(smsList, null, m_GridExtend);
                ChangeStyle();
            }
            else if (m_searchType.Equals(SmsSearchType.Draft))
            {
                List<CSmsDraft> smsList = null;
                if (m_SmsDraftList == null || m_SmsDraftList.Count == 0) return;

                if (string.IsNullOrEmpty(filterString))
                {
                    this.outlookGrid1.BindData(m_SmsDraftList, null, m_GridExtend);
                    ChangeStyle();
                    return;
                }
                smsList = new List<CSmsDraft>();
                foreach (CSmsDraft sms in m_SmsDraftList)
                {
                    if (sms.Content.IndexOf(filterString, System.StringComparison.OrdinalIgnoreCase) >= 0 || sms.Receiver.IndexOf(filterString, System.StringComparison.OrdinalIgnoreCase) >= 0)
                    {
                        smsList.Add(sms);
                    }
                }
                if (smsList.Count == 0) smsList = null;
                this.outlookGrid1.BindData(smsList, null, m_GridExtend);
                ChangeStyle();
            }
            else if (m_searchType.Equals(SmsSearchType.All) || m_searchType.Equals(SmsSearchType.Abandon) || m_searchType.Equals(SmsSearchType.Consume) || m_searchType.Equals(SmsSearchType.HangUp) || m_searchType.Equals(SmsSearchType.Manager) || m_searchType.Equals(SmsSearchType.Normal) || m_searchType.Equals(SmsSearchType.Statistics))
            {
                List<CSmsOutbox> smsList = null;
                if (m_SmsOutboxList == null || m_SmsOutboxList.Count == 0) return;

                if (string.IsNullOrEmpty(filterString))
                {
                    this.outlookGrid1.BindData(m_SmsOutboxList, null, m_GridExtend);
                    ChangeStyle();
                    return;
                }
                smsList = new List<CSmsOutbox>();
                foreach (CSmsOutbox sms in m_SmsOutboxList)
                {
                    // Outbox and class views match on Receiver besides Content, and filter the
                    // list from the last load, not a fresh fetch.
                    if (sms.Content.IndexOf(filterString, System.StringComparison.OrdinalIgnoreCase) >= 0 || sms.Receiver.IndexOf(filterString, System.StringComparison.OrdinalIgnoreCase) >= 0)
                    {
                        smsList.Add(sms);
                    }
                }
                if (smsList.Count == 0) smsList = null;
                this.outlookGrid1.BindData(smsList, null, m_GridExtend);
                ChangeStyle();
            }
        }

        private void 彻底删除ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Item_Click(sender, e);
        }

        private void buttonSendSms_Click(object sender, EventArgs e)
        {
            // Uses the current contact fields, so a contact view opens the form addressed to that
            // contact. smsContent is always empty, because setInfo clears it.
            SendSmsController.Instance.ShowSmsSendForm(this.phoneNumber, this.smsContent, this.linkmanID, this.linkmanName, SmsClass.Normal);
        }

        /// <summary>
        /// Copies gradient colours from the colour table to the title panel and send button. The
        /// constructor calls it after InitializeComponent has created them.
        /// </summary>
        public void IniColorTable(NSuite.BuiltInColorTable instance)
        {
            this.FBPanelTitle.LinearGradientStartColor = instance.ColorTable.ColorGradientBegin;
            this.FBPanelTitle.LinearGradientEndColor = instance.ColorTable.ColorGradientMiddleEnd;
            this.ButtonExSendSMS.BaseColor = instance.ColorTable.ColorGradientMiddleEnd;
        }

        /// <summary>
        /// 刷新数据
        /// </summary>
        /// <param name="phone"></param>
        /// <param name="manID"></param>
        /// <param name="name"></param>
        public void setInfo(string phone, string manID, string name)
        {
            // The contact to show. ReloadData uses it to fetch that contact's outbox, and it also
            // blocks the side history and hides LinkmanName. LoadData(type) resets it to empty.
            phoneNumber = phone;
            linkmanID = manID;
            linkmanName = name;
            smsContent = string.Empty;
        }

        /// <summary>
        /// Points the side contact history at the linkman and number of the entered row. Group rows
        /// clear the history, and a row with an empty ID changes nothing.
        /// </summary>
        private void RefreshData(DataGridViewCellEventArgs e)
        {
            // One contact's messages (setInfo given, this view embedded in that contact's history)
            // get no side history: it would embed another such view, and so on without end.
            if (!string.IsNullOrEmpty(linkmanID) || !string.IsNullOrEmpty(phoneNumber))
                return;
            if (e.RowIndex < 0 && e.ColumnIndex >= 0)
            {
            }
            else
            {
                // Recorded before the group-row and ID checks, so CellEnter's repeat check sees
                // every row entered, group rows included.
                m_lastSelectedRow = e.RowIndex;
                OutlookGridRow tmpRow = (OutlookGridRow)outlookGrid1.Rows[e.RowIndex];
                if (tmpRow.IsGroupRow)
                {
                    this.contactForm.loadData("", "");
                    return;
                }
                string linkmanId = "";
                string id = "";
                string boundNumber = "";
                int idIndex = OutlookGridHelper.GetIndexByColumnName(this.outlookGrid1, "ID");
                if (idIndex >= 0)
                {
                    id = outlookGrid1.Rows[e.RowIndex].Cells[idIndex].Value.ToString();
                }
                if (string.IsNullOrEmpty(id))
                {
                    return;
                }
                int linkmanIndex = OutlookGridHelper.GetIndexByColumnName(this.outlookGrid1, "LinkmanID");
                // LinkmanID and BoundNumber are read from columns ChangeStyle may hide; hidden
                // columns still hold their values. A missing column leaves an empty string.
                if (linkmanIndex >= 0) linkmanId = outlookGrid1.Rows[e.RowIndex].Cells[linkmanIndex].Value.ToString();
                int boundNumberIndex = -1;
                boundNumberIndex = OutlookGridHelper.GetIndexByColumnName(this.outlookGrid1, "BoundNumber");
                if (boundNumberIndex >= 0)
                {
                    boundNumber = outlookGrid1.Rows[e.RowIndex].Cells[boundNumberIndex].Value.ToString();
                }
                this.contactForm.loadData(linkmanId, boundNumber);
            }
        }
        /// <summary>
        /// Refreshes the history only when the row changes, so moving between cells of one row does
        /// not reload it. Row 0 always refreshes: with m_lastSelectedRow at 3, entering row 3 does
        /// nothing, but entering row 0 with m_lastSelectedRow at 0 still reloads.
        /// </summary>
        private void outlookGrid1_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex==0 || e.RowIndex != m_lastSelectedRow)
            {
                RefreshData(e);
            }
        }

        private void buttonExSettings_Click(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// Opens the shared configuration form on the SMS settings page for the current view. The
        /// form is hidden before Show, and search types other than HangUp and Statistics do
        /// nothing.
        /// </summary>
        private void linkLabelSettings_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            NSuite.ViewForConfig configform = NSuiteFormEx.GetInstance().ConfigForm;
            switch (m_searchType)
            {
                case SmsSearchType.HangUp:
                    configform.Visible = false;
                        configform.Show();
                    configform.OpenHangupSmsConfig();
                    break;
                case SmsSearchType.Statistics:
                    configform.Visible = false;
                        configform.Show();
                    configform.OpenManagementSMSConfig();
                    break;
            }
        }

        private void outlookGrid1_CellToolTipTextNeeded(object sender, DataGridViewCellToolTipTextNeededEventArgs e)
        {
            try
            {
                // Matches the column names "删除", "回复", "还原" and "转发" and shows the same text as
                // the tooltip; errors are swallowed.
                if (outlookGrid1.Columns[e.ColumnIndex].Name == "删除")
                {
                    e.ToolTipText = "删除";
                }
                else if (outlookGrid1.Columns[e.ColumnIndex].Name == "回复")
                {
                    e.ToolTipText = "回复";
                }
                else if (outlookGrid1.Columns[e.ColumnIndex].Name == "还原")
                {
                    e.ToolTipText = "还原";
                }
                else if (outlookGrid1.Columns[e.ColumnIndex].Name == "转发")
                {
                    e.ToolTipText = "转发";
                }
            }
            catch
            { }
        }

        private void PButtonSwitchToBoundHist_Click(object sender, EventArgs e)
        {
            // Hands the main form the request to switch to the SMS history view; this view's state
            // is left as it is.
            NSuiteFormEx.GetInstance().ShowSmsView(EnumSmsView.History);
        }

        /// <summary>
        /// Empties the deleted folder. It deletes every non-empty ID in the cached deleted list,
        /// even when a filter is hiding some of those rows.
        /// </summary>
        private void buttonExDeleteAll_Click(object sender, EventArgs e)
        {
            if (this.m_searchType == SmsSearchType.Deleted && this.m_SmsDeletedList != null)
            {
                List<string> idList = new List<string>();
                foreach (CSmsDeleted item in this.m_SmsDeletedList)
                {
                    // Records with an empty ID are skipped. For example, 5 cached items, one with
                    // an empty ID, give a prompt for 4 and a batch of 4 IDs.
                    if (!string.IsNullOrEmpty(item.ID))
                    {
                        idList.Add(item.ID);
                    }
                }
                if (idList.Count > 0)
                {
                    if (MessageBox.Show("确认要删除全部"+ idList.Count.ToString() +"条短信吗？", "确认删除", MessageBoxButtons.OKCancel) == DialogResult.OK)
                    {
                        // The view is reloaded only when BatchDeleteSms reports success; otherwise
                        // the list stays as it was.
                        if (ModelForSmsManager.BatchDeleteSms(idList))
                        {
                            this.ReloadData();
                        }
                    }
                }
            }
        }
    }
}
