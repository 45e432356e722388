/*
 * Runs a single popup window that follows phone calls on one channel strip and lets the user edit
 * the caller's contact data, memo and task while a list holds the calls still to be handled.
 * Telephony code calls NotifyAlertingCall, NotifyAnswerCall, NotifyCallFinish and
 * NotifyOutBountCall. Each runs on the UI thread through Invoke, stores a ListItemData on the
 * channel's CallingInfoControl and adds it to lstWait through AddToCallInfoList. The shared state
 * is currentShowCallItem, the call bound to the editable fields. Before it is replaced, SaveItem
 * writes the fields back to the contact and note stores. History tabs are built lazily and loaded
 * for that call, and a user close only hides and clears the form.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using RalreRio;
using ElraTra.Common.UI;
using ElraTra.NSuite.Common.Global;
using ElraTra.NSuite.Tools;
using ElraTra.NSuite.ImportAndExport.Excel;
using ElraTra.NSuite.ImportAndExport;
using NSuite;
using ElraTra.Common.Tools;
using NSuite.ContactEdit;
using NSuite.ContactManage;
using NSuite.ContactHistoryControl;
using NSuite.ConsumeManage;
using SMSApplication.SmsManager;
using NSuite.Task;
using NSuite.ConsumeHistoryControl;

namespace NSuite.PopUp.controls
{
	/// <summary>
	/// The constructor is private, so Instance is the only way to get this form.
	/// </summary>
	public class CallPopUpEx : ViewForOneStateBase
	{
		/// <summary>
		/// ListItemData.callType holds only In or Out. UnAccept and OutBoundUnAccept are passed to
		/// ShowCallGeneralInfo by NotifyCallFinish to word a missed incoming call or an unanswered
		/// outgoing one.
		/// </summary>
		private enum CallType
		{
			In,
			Out,
			UnAccept,
			OutBoundUnAccept
		}
	
		private const int tipShowSeconds = 5;

		private const string currCallMark = "当前通话--";

		#region 控件
		private TemplateForm.FillPanel fillPanelContainer;
		private System.Windows.Forms.ContextMenuStrip contextMenu;
		private System.Windows.Forms.ToolStripMenuItem todayItem;
		private System.Windows.Forms.ToolStripMenuItem tommorItem;
		private System.Windows.Forms.ToolStripMenuItem thisweekItem;
		private System.Windows.Forms.ToolStripMenuItem nextWeekItem;
		private System.Windows.Forms.ToolStripMenuItem CustomizeItem;
		private System.Windows.Forms.ToolStripMenuItem clearTaskMenuItem;
		private System.Windows.Forms.Panel panelBottom;
		protected TemplateForm.FillPanel fillPanelBottom;
		private ButtonEx ButtonExSave;
		private System.Windows.Forms.ImageList imageList1;
		private System.Windows.Forms.ToolTip toolTip1;
		private TemplateForm.FillBorderPanel mainInfoFillBorderPanel;
		private System.Windows.Forms.SplitContainer childSplitPanel;
		private System.Windows.Forms.TextBox txtBoundMemo;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.Panel leftTopPanel;
		private ButtonEx contactDetailInfoButton;
		private ButtonEx taskRemindButton;
		private ButtonEx taskOptButton;
		private ButtonEx buttonExConsumeRecord;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Panel namePanel;
		private WatermarkTextBox textboxContactAddress;
		private System.Windows.Forms.PictureBox contactImage;
		private System.Windows.Forms.Panel rightBottomPanel;
		private ElraTra.Common.UI.TabControlAdv2 tabControlAdv21;
		private System.Windows.Forms.TabPage tabPageBoundHistory;
		private System.Windows.Forms.Panel panelBoundHistory;
		private System.Windows.Forms.TabPage tabPageSmsHistory;
		private System.Windows.Forms.Panel panelSmsHistory;
		private System.Windows.Forms.TabPage tabPageConsumeHistory;
		private System.Windows.Forms.Panel panelConsumeHistory;
		private System.Windows.Forms.Label lblCallState;
		private TemplateForm.FillBorderPanel phoneGeneralInfoFillBorderPanel;
		private TemplateForm.PictureButton pictureButton1;
		private TemplateForm.PictureButton pictureButton3;
		private TemplateForm.PictureButton pictureButton2;

		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox textBoxUserName;
		private System.Windows.Forms.TextBox textBoxUnit;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.TextBox textBoxDepartment;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.TextBox textBoxBirthday;
		private System.Windows.Forms.Label label4;
		private ListBoxEx lstWait;
		private System.Windows.Forms.Label label6; 
		private TemplateForm.FillBorderPanel Panel2;
		private System.Windows.Forms.PictureBox pictureBox1;



		#endregion

		/// <summary>
		/// Disposes the designer container, which owns the tooltip, image list, context menu and
		/// picture buttons, before the base form disposes its controls.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows 窗体设计器生成的代码

		/// <summary>
		/// Lays out a top strip for the channel controls and a split panel. The upper half holds
		/// the wait bar, the action buttons and the editable contact fields, and the lower half
		/// holds the three history tabs; the close button sits at the bottom. The five contact
		/// boxes share textboxContactAddress_TextChanged, and each picture button reuses the
		/// handler of a matching text button.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CallPopUpEx));
			this.fillPanelContainer = new TemplateForm.FillPanel();
			this.mainInfoFillBorderPanel = new TemplateForm.FillBorderPanel();
			this.childSplitPanel = new System.Windows.Forms.SplitContainer();
			this.leftTopPanel = new System.Windows.Forms.Panel();
			this.lstWait = new RalreRio.ListBoxEx();
			this.panel1 = new System.Windows.Forms.Panel();
			this.pictureButton1 = new TemplateForm.PictureButton(this.components);
			this.pictureButton3 = new TemplateForm.PictureButton(this.components);
			this.contextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.todayItem = new System.Windows.Forms.ToolStripMenuItem();
			this.tommorItem = new System.Windows.Forms.ToolStripMenuItem();
			this.thisweekItem = new System.Windows.Forms.ToolStripMenuItem();
			this.nextWeekItem = new System.Windows.Forms.ToolStripMenuItem();
			this.CustomizeItem = new System.Windows.Forms.ToolStripMenuItem();
			this.clearTaskMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.pictureButton2 = new TemplateForm.PictureButton(this.components);
			this.contactDetailInfoButton = new RalreRio.ButtonEx();
			this.buttonExConsumeRecord = new RalreRio.ButtonEx();
			this.taskOptButton = new RalreRio.ButtonEx();
			this.taskRemindButton = new RalreRio.ButtonEx();
			this.Panel2 = new TemplateForm.FillBorderPanel();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.label6 = new System.Windows.Forms.Label();
			this.textBoxDepartment = new System.Windows.Forms.TextBox();
			this.label5 = new System.Windows.Forms.Label();
			this.textBoxBirthday = new System.Windows.Forms.TextBox();
			this.label4 = new System.Windows.Forms.Label();
			this.textBoxUnit = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.textBoxUserName = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.txtBoundMemo = new System.Windows.Forms.TextBox();
			this.label13 = new System.Windows.Forms.Label();
			this.contactImage = new System.Windows.Forms.PictureBox();
			this.namePanel = new System.Windows.Forms.Panel();
			this.textboxContactAddress = new WatermarkTextBox();
			this.rightBottomPanel = new System.Windows.Forms.Panel();
			this.tabControlAdv21 = new ElraTra.Common.UI.TabControlAdv2();
			this.tabPageBoundHistory = new System.Windows.Forms.TabPage();
			this.panelBoundHistory = new System.Windows.Forms.Panel();
			this.tabPageSmsHistory = new System.Windows.Forms.TabPage();
			this.panelSmsHistory = new System.Windows.Forms.Panel();
			this.tabPageConsumeHistory = new System.Windows.Forms.TabPage();
			this.panelConsumeHistory = new System.Windows.Forms.Panel();
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this.lblCallState = new System.Windows.Forms.Label();
			this.panelBottom = new System.Windows.Forms.Panel();
			this.fillPanelBottom = new TemplateForm.FillPanel();
			this.ButtonExSave = new RalreRio.ButtonEx();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.phoneGeneralInfoFillBorderPanel = new TemplateForm.FillBorderPanel();
			this.fillPanelContainer.SuspendLayout();
			this.mainInfoFillBorderPanel.SuspendLayout();
			this.childSplitPanel.Panel1.SuspendLayout();
			this.childSplitPanel.Panel2.SuspendLayout();
			this.childSplitPanel.SuspendLayout();
			this.leftTopPanel.SuspendLayout();
			this.panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureButton1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureButton3)).BeginInit();
			this.contextMenu.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureButton2)).BeginInit();
			this.Panel2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.contactImage)).BeginInit();
			this.rightBottomPanel.SuspendLayout();
			this.tabControlAdv21.SuspendLayout();
			this.tabPageBoundHistory.SuspendLayout();
			this.tabPageSmsHistory.SuspendLayout();
			this.tabPageConsumeHistory.SuspendLayout();
			this.panelBottom.SuspendLayout();
			this.fillPanelBottom.SuspendLayout();
			this.SuspendLayout();
			// 
			// fillPanelContainer
			// 
			this.fillPanelContainer.Controls.Add(this.mainInfoFillBorderPanel);
			this.fillPanelContainer.Dock = System.Windows.Forms.DockStyle.Fill;
			this.fillPanelContainer.LinearGradientEndColor = System.Drawing.Color.FromArgb(230, 238, 248);
			this.fillPanelContainer.LinearGradientStartColor = System.Drawing.Color.FromArgb(246, 249, 253);
			this.fillPanelContainer.Location = new System.Drawing.Point(3, 82);
			this.fillPanelContainer.Name = "fillPanelContainer";
			this.fillPanelContainer.Size = new System.Drawing.Size(767, 455);
			this.fillPanelContainer.TabIndex = 0;
			// 
			// mainInfoFillBorderPanel
			// 
			this.mainInfoFillBorderPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.mainInfoFillBorderPanel.BackColor = System.Drawing.Color.FromArgb(191, 219, 255);
			this.mainInfoFillBorderPanel.Controls.Add(this.childSplitPanel);
			this.mainInfoFillBorderPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.mainInfoFillBorderPanel.InBoardBorderColor = System.Drawing.Color.FromArgb(176, 203, 239);
			this.mainInfoFillBorderPanel.InBoardWidth = 2F;
			this.mainInfoFillBorderPanel.LinearGradientEndColor = System.Drawing.Color.FromArgb(230, 238, 248);
			this.mainInfoFillBorderPanel.LinearGradientStartColor = System.Drawing.Color.FromArgb(246, 249, 253);
			this.mainInfoFillBorderPanel.Location = new System.Drawing.Point(0, 0);
			this.mainInfoFillBorderPanel.Name = "mainInfoFillBorderPanel";
			this.mainInfoFillBorderPanel.OutBoardBorderColor = System.Drawing.Color.FromArgb(216, 232, 240);
			this.mainInfoFillBorderPanel.OutBoardWidth = 1F;
			this.mainInfoFillBorderPanel.Radius = 1;
			this.mainInfoFillBorderPanel.Size = new System.Drawing.Size(767, 455);
			this.mainInfoFillBorderPanel.TabIndex = 4;
			// 
			// childSplitPanel
			// 
			this.childSplitPanel.BackColor = System.Drawing.Color.Transparent;
			this.childSplitPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.childSplitPanel.IsSplitterFixed = true;
			this.childSplitPanel.Location = new System.Drawing.Point(0, 0);
			this.childSplitPanel.Name = "childSplitPanel";
			this.childSplitPanel.Orientation = System.Windows.Forms.Orientation.Horizontal;
			// 
			// childSplitPanel.Panel1
			// 
			this.childSplitPanel.Panel1.BackColor = System.Drawing.Color.Transparent;
			this.childSplitPanel.Panel1.Controls.Add(this.leftTopPanel);
			this.childSplitPanel.Panel1.Click += new System.EventHandler(this.AllPanleForExpandoBarCollapse);
			// 
			// childSplitPanel.Panel2
			// 
			this.childSplitPanel.Panel2.BackColor = System.Drawing.Color.FromArgb(191, 219, 255);
			this.childSplitPanel.Panel2.Controls.Add(this.rightBottomPanel);
			this.childSplitPanel.Size = new System.Drawing.Size(767, 455);
			this.childSplitPanel.SplitterDistance = 218;
			this.childSplitPanel.SplitterIncrement = 2;
			this.childSplitPanel.SplitterWidth = 2;
			this.childSplitPanel.TabIndex = 99;
			this.childSplitPanel.TabStop = false;
			// 
			// leftTopPanel
			// 
			this.leftTopPanel.BackColor = System.Drawing.Color.FromArgb(230, 230, 230);
			this.leftTopPanel.Controls.Add(this.lstWait);
			this.leftTopPanel.Controls.Add(this.panel1);
			this.leftTopPanel.Controls.Add(this.Panel2);
			this.leftTopPanel.Controls.Add(this.textBoxDepartment);
			this.leftTopPanel.Controls.Add(this.label5);
			this.leftTopPanel.Controls.Add(this.textBoxBirthday);
			this.leftTopPanel.Controls.Add(this.label4);
			this.leftTopPanel.Controls.Add(this.textBoxUnit);
			this.leftTopPanel.Controls.Add(this.label3);
			this.leftTopPanel.Controls.Add(this.textBoxUserName);
			this.leftTopPanel.Controls.Add(this.label2);
			this.leftTopPanel.Controls.Add(this.label1);
			this.leftTopPanel.Controls.Add(this.txtBoundMemo);
			this.leftTopPanel.Controls.Add(this.label13);
			this.leftTopPanel.Controls.Add(this.contactImage);
			this.leftTopPanel.Controls.Add(this.namePanel);
			this.leftTopPanel.Controls.Add(this.textboxContactAddress);
			this.leftTopPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.leftTopPanel.Location = new System.Drawing.Point(0, 0);
			this.leftTopPanel.Name = "leftTopPanel";
			this.leftTopPanel.Padding = new System.Windows.Forms.Padding(1, 2, 1, 1);
			this.leftTopPanel.Size = new System.Drawing.Size(767, 218);
			this.leftTopPanel.TabIndex = 1;
			// 
			// lstWait
			// 
			this.lstWait.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.lstWait.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.lstWait.FormattingEnabled = true;
			this.lstWait.ItemHeight = 20;
			this.lstWait.Location = new System.Drawing.Point(1, 36);
			this.lstWait.Name = "lstWait";
			this.lstWait.RowBackColor2 = System.Drawing.Color.FromArgb(224, 224, 224);
			this.lstWait.SelectedColor = System.Drawing.Color.FromArgb(214, 240, 253);
			this.lstWait.Size = new System.Drawing.Size(765, 104);
			this.lstWait.TabIndex = 88;
			this.lstWait.Visible = false;
			this.lstWait.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lstWait_MouseClick);
			this.lstWait.SelectedIndexChanged += new System.EventHandler(this.lstWait_SelectedIndexChanged);
			this.lstWait.Leave += new System.EventHandler(this.lstWait_Leave);
			this.lstWait.MouseLeave += new System.EventHandler(this.lstWait_MouseLeave);
			// 
			// panel1
			// 
			this.panel1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panel1.BackgroundImage")));
			this.panel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.panel1.Controls.Add(this.pictureButton1);
			this.panel1.Controls.Add(this.pictureButton3);
			this.panel1.Controls.Add(this.pictureButton2);
			this.panel1.Controls.Add(this.contactDetailInfoButton);
			this.panel1.Controls.Add(this.buttonExConsumeRecord);
			this.panel1.Controls.Add(this.taskOptButton);
			this.panel1.Controls.Add(this.taskRemindButton);
			this.panel1.Location = new System.Drawing.Point(31, 37);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(181, 162);
			this.panel1.TabIndex = 80;
			// 
			// pictureButton1
			// 
			this.pictureButton1.BackColor = System.Drawing.Color.Transparent;
			this.pictureButton1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.pictureButton1.Image = ((System.Drawing.Image)(resources.GetObject("pictureButton1.Image")));
			this.pictureButton1.ImageForDisable = ((System.Drawing.Image)(resources.GetObject("pictureButton1.ImageForDisable")));
			this.pictureButton1.Location = new System.Drawing.Point(98, 31);
			this.pictureButton1.MouseDownImage = ((System.Drawing.Image)(resources.GetObject("pictureButton1.MouseDownImage")));
			this.pictureButton1.MouseEnterImage = ((System.Drawing.Image)(resources.GetObject("pictureButton1.MouseEnterImage")));
			this.pictureButton1.MouseLeaveImage = ((System.Drawing.Image)(resources.GetObject("pictureButton1.MouseLeaveImage")));
			this.pictureButton1.Name = "pictureButton1";
			this.pictureButton1.Size = new System.Drawing.Size(80, 29);
			this.pictureButton1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.pictureButton1.TabIndex = 77;
			this.pictureButton1.TabStop = false;
			this.pictureButton1.Click += new System.EventHandler(this.contactDetailInfoButton_Click);
			// 
			// pictureButton3
			// 
			this.pictureButton3.BackColor = System.Drawing.Color.Transparent;
			this.pictureButton3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.pictureButton3.ContextMenuStrip = this.contextMenu;
			this.pictureButton3.Image = ((System.Drawing.Image)(resources.GetObject("pictureButton3.Image")));
			this.pictureButton3.ImageForDisable = ((System.Drawing.Image)(resources.GetObject("pictureButton3.ImageForDisable")));
			this.pictureButton3.Location = new System.Drawing.Point(98, 101);
			this.pictureButton3.MouseDownImage = ((System.Drawing.Image)(resources.GetObject("pictureButton3.MouseDownImage")));
			this.pictureButton3.MouseEnterImage = ((System.Drawing.Image)(resources.GetObject("pictureButton3.MouseEnterImage")));
			this.pictureButton3.MouseLeaveImage = ((System.Drawing.Image)(resources.GetObject("pictureButton3.MouseLeaveImage")));
			this.pictureButton3.Name = "pictureButton3";
			this.pictureButton3.Size = new System.Drawing.Size(80, 29);
			this.pictureButton3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.pictureButton3.TabIndex = 79;
			this.pictureButton3.TabStop = false;
			this.pictureButton3.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pictureButton3_MouseClick);
			// 
			// contextMenu
			// 
			this.contextMenu.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.contextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.todayItem,
			this.tommorItem,
			this.thisweekItem,
			this.nextWeekItem,
			this.CustomizeItem,
			this.clearTaskMenuItem});
			this.contextMenu.Name = "contextMenu";
			this.contextMenu.Size = new System.Drawing.Size(119, 136);
			// 
			// todayItem
			// 
			this.todayItem.Image = NSuite.Properties.Resources.今天1;
			this.todayItem.Name = "todayItem";
			this.todayItem.Size = new System.Drawing.Size(118, 22);
			this.todayItem.Text = "今日完成";
			this.todayItem.Click += new System.EventHandler(this.Item_Click);
			// 
			// tommorItem
			// 
			this.tommorItem.Image = NSuite.Properties.Resources.明天1;
			this.tommorItem.Name = "tommorItem";
			this.tommorItem.Size = new System.Drawing.Size(118, 22);
			this.tommorItem.Text = "明日完成";
			this.tommorItem.Click += new System.EventHandler(this.Item_Click);
			// 
			// thisweekItem
			// 
			this.thisweekItem.Image = NSuite.Properties.Resources.本周1;
			this.thisweekItem.Name = "thisweekItem";
			this.thisweekItem.Size = new System.Drawing.Size(118, 22);
			this.thisweekItem.Text = "本周完成";
			this.thisweekItem.Click += new System.EventHandler(this.Item_Click);
			// 
			// nextWeekItem
			// 
			this.nextWeekItem.Image = NSuite.Properties.Resources.下周1;
			this.nextWeekItem.Name = "nextWeekItem";
			this.nextWeekItem.Size = new System.Drawing.Size(118, 22);
			this.nextWeekItem.Text = "下周完成";
			this.nextWeekItem.Click += new System.EventHandler(this.Item_Click);
			// 
			// CustomizeItem
			// 
			this.CustomizeItem.Image = NSuite.Properties.Resources.自定义;
			this.CustomizeItem.Name = "CustomizeItem";
			this.CustomizeItem.Size = new System.Drawing.Size(118, 22);
			this.CustomizeItem.Text = "自定义";
			this.CustomizeItem.Visible = false;
			this.CustomizeItem.Click += new System.EventHandler(this.Item_Click);
			// 
			// clearTaskMenuItem
			// 
			this.clearTaskMenuItem.Image = NSuite.Properties.Resources.删除;
			this.clearTaskMenuItem.Name = "clearTaskMenuItem";
			this.clearTaskMenuItem.Size = new System.Drawing.Size(118, 22);
			this.clearTaskMenuItem.Text = "删除任务";
			this.clearTaskMenuItem.Click += new System.EventHandler(this.Item_Click);
			// 
			// pictureButton2
			// 
			this.pictureButton2.BackColor = System.Drawing.Color.Transparent;
			this.pictureButton2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.pictureButton2.Image = ((System.Drawing.Image)(resources.GetObject("pictureButton2.Image")));
			this.pictureButton2.ImageForDisable = ((System.Drawing.Image)(resources.GetObject("pictureButton2.ImageForDisable")));
			this.pictureButton2.Location = new System.Drawing.Point(98, 66);
			this.pictureButton2.MouseDownImage = ((System.Drawing.Image)(resources.GetObject("pictureButton2.MouseDownImage")));
			this.pictureButton2.MouseEnterImage = ((System.Drawing.Image)(resources.GetObject("pictureButton2.MouseEnterImage")));
			this.pictureButton2.MouseLeaveImage = ((System.Drawing.Image)(resources.GetObject("pictureButton2.MouseLeaveImage")));
			this.pictureButton2.Name = "pictureButton2";
			this.pictureButton2.Size = new System.Drawing.Size(80, 29);
			this.pictureButton2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.pictureButton2.TabIndex = 78;
			this.pictureButton2.TabStop = false;
			this.pictureButton2.Click += new System.EventHandler(this.buttonExConsumeRecord_Click);
			// 
			// contactDetailInfoButton
			// 
			this.contactDetailInfoButton.BaseColor = System.Drawing.Color.FromArgb(191, 219, 255);
			this.contactDetailInfoButton.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.contactDetailInfoButton.Image = NSuite.Properties.Resources.look;
			this.contactDetailInfoButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.contactDetailInfoButton.ImageWidth = 12;
			this.contactDetailInfoButton.IsFocusEffect = false;
			this.contactDetailInfoButton.IsGlassEffect = false;
			this.contactDetailInfoButton.IsTopEffect = false;
			this.contactDetailInfoButton.Location = new System.Drawing.Point(-33, 166);
			this.contactDetailInfoButton.Name = "contactDetailInfoButton";
			this.contactDetailInfoButton.Size = new System.Drawing.Size(70, 24);
			this.contactDetailInfoButton.TabIndex = 57;
			this.contactDetailInfoButton.Text = "  详细资料";
			this.contactDetailInfoButton.UseVisualStyleBackColor = true;
			this.contactDetailInfoButton.Visible = false;
			this.contactDetailInfoButton.Click += new System.EventHandler(this.contactDetailInfoButton_Click);
			// 
			// buttonExConsumeRecord
			// 
			this.buttonExConsumeRecord.BaseColor = System.Drawing.Color.FromArgb(191, 219, 255);
			this.buttonExConsumeRecord.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.buttonExConsumeRecord.Image = NSuite.Properties.Resources.add1;
			this.buttonExConsumeRecord.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.buttonExConsumeRecord.ImageWidth = 12;
			this.buttonExConsumeRecord.IsFocusEffect = false;
			this.buttonExConsumeRecord.IsGlassEffect = false;
			this.buttonExConsumeRecord.IsTopEffect = false;
			this.buttonExConsumeRecord.Location = new System.Drawing.Point(45, 166);
			this.buttonExConsumeRecord.Name = "buttonExConsumeRecord";
			this.buttonExConsumeRecord.Size = new System.Drawing.Size(70, 24);
			this.buttonExConsumeRecord.TabIndex = 56;
			this.buttonExConsumeRecord.Text = "  新增消费";
			this.buttonExConsumeRecord.UseVisualStyleBackColor = true;
			this.buttonExConsumeRecord.Visible = false;
			this.buttonExConsumeRecord.Click += new System.EventHandler(this.buttonExConsumeRecord_Click);
			// 
			// taskOptButton
			// 
			this.taskOptButton.BaseColor = System.Drawing.Color.FromArgb(191, 219, 255);
			this.taskOptButton.ContextMenuStrip = this.contextMenu;
			this.taskOptButton.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.taskOptButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.taskOptButton.ImageWidth = 12;
			this.taskOptButton.IsFocusEffect = false;
			this.taskOptButton.IsGlassEffect = false;
			this.taskOptButton.IsTopEffect = false;
			this.taskOptButton.Location = new System.Drawing.Point(123, 166);
			this.taskOptButton.Name = "taskOptButton";
			this.taskOptButton.Size = new System.Drawing.Size(76, 24);
			this.taskOptButton.TabIndex = 4;
			this.taskOptButton.Text = "待办事项";
			this.taskOptButton.UseVisualStyleBackColor = true;
			this.taskOptButton.Visible = false;
			this.taskOptButton.Click += new System.EventHandler(this.taskOptButton_Click);
			// 
			// taskRemindButton
			// 
			this.taskRemindButton.BaseColor = System.Drawing.Color.FromArgb(191, 219, 255);
			this.taskRemindButton.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.taskRemindButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.taskRemindButton.ImageWidth = 12;
			this.taskRemindButton.IsFocusEffect = false;
			this.taskRemindButton.IsGlassEffect = false;
			this.taskRemindButton.IsTopEffect = false;
			this.taskRemindButton.Location = new System.Drawing.Point(207, 166);
			this.taskRemindButton.Name = "taskRemindButton";
			this.taskRemindButton.Size = new System.Drawing.Size(65, 24);
			this.taskRemindButton.TabIndex = 5;
			this.taskRemindButton.Text = "提醒";
			this.taskRemindButton.UseVisualStyleBackColor = true;
			this.taskRemindButton.Visible = false;
			this.taskRemindButton.Click += new System.EventHandler(this.taskRemindButton_Click);
			// 
			// Panel2
			// 
			this.Panel2.BackColor = System.Drawing.Color.Transparent;
			this.Panel2.Controls.Add(this.pictureBox1);
			this.Panel2.Controls.Add(this.label6);
			this.Panel2.Dock = System.Windows.Forms.DockStyle.Top;
			this.Panel2.InBoardBorderColor = System.Drawing.Color.Transparent;
			this.Panel2.InBoardWidth = 1F;
			this.Panel2.LinearGradientEndColor = System.Drawing.Color.LightBlue;
			this.Panel2.LinearGradientStartColor = System.Drawing.Color.White;
			this.Panel2.Location = new System.Drawing.Point(1, 2);
			this.Panel2.Name = "Panel2";
			this.Panel2.OutBoardBorderColor = System.Drawing.Color.FromArgb(216, 232, 240);
			this.Panel2.OutBoardWidth = 1F;
			this.Panel2.Radius = 8;
			this.Panel2.Size = new System.Drawing.Size(765, 34);
			this.Panel2.TabIndex = 90;
			this.Panel2.MouseClick += new System.Windows.Forms.MouseEventHandler(this.panel2_MouseClick);
			// 
			// pictureBox1
			// 
			this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
			this.pictureBox1.Location = new System.Drawing.Point(27, 5);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(24, 22);
			this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.pictureBox1.TabIndex = 1;
			this.pictureBox1.TabStop = false;
			this.pictureBox1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.panel2_MouseClick);
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.label6.Location = new System.Drawing.Point(78, 6);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(87, 21);
			this.label6.TabIndex = 0;
			this.label6.Text = "待处理:0个";
			this.label6.MouseClick += new System.Windows.Forms.MouseEventHandler(this.panel2_MouseClick);
			// 
			// textBoxDepartment
			// 
			this.textBoxDepartment.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.textBoxDepartment.Location = new System.Drawing.Point(517, 101);
			this.textBoxDepartment.Name = "textBoxDepartment";
			this.textBoxDepartment.Size = new System.Drawing.Size(232, 21);
			this.textBoxDepartment.TabIndex = 4;
			this.textBoxDepartment.TextChanged += new System.EventHandler(this.textboxContactAddress_TextChanged);
			this.textBoxDepartment.Leave += new System.EventHandler(this.InputField_Leave);
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(516, 83);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(35, 12);
			this.label5.TabIndex = 87;
			this.label5.Text = "部门:";
			// 
			// textBoxBirthday
			// 
			this.textBoxBirthday.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.textBoxBirthday.Location = new System.Drawing.Point(517, 53);
			this.textBoxBirthday.Name = "textBoxBirthday";
			this.textBoxBirthday.Size = new System.Drawing.Size(232, 21);
			this.textBoxBirthday.TabIndex = 1;
			this.textBoxBirthday.TextChanged += new System.EventHandler(this.textboxContactAddress_TextChanged);
			this.textBoxBirthday.Leave += new System.EventHandler(this.InputField_Leave);
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(516, 37);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(35, 12);
			this.label4.TabIndex = 85;
			this.label4.Text = "生日:";
			// 
			// textBoxUnit
			// 
			this.textBoxUnit.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.textBoxUnit.Location = new System.Drawing.Point(261, 101);
			this.textBoxUnit.Name = "textBoxUnit";
			this.textBoxUnit.Size = new System.Drawing.Size(232, 21);
			this.textBoxUnit.TabIndex = 3;
			this.textBoxUnit.TextChanged += new System.EventHandler(this.textboxContactAddress_TextChanged);
			this.textBoxUnit.Leave += new System.EventHandler(this.InputField_Leave);
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(260, 83);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(35, 12);
			this.label3.TabIndex = 83;
			this.label3.Text = "单位:";
			// 
			// textBoxUserName
			// 
			this.textBoxUserName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.textBoxUserName.Location = new System.Drawing.Point(261, 53);
			this.textBoxUserName.Name = "textBoxUserName";
			this.textBoxUserName.Size = new System.Drawing.Size(232, 21);
			this.textBoxUserName.TabIndex = 0;
			this.textBoxUserName.TextChanged += new System.EventHandler(this.textboxContactAddress_TextChanged);
			this.textBoxUserName.Leave += new System.EventHandler(this.InputField_Leave);
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(260, 37);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(35, 12);
			this.label2.TabIndex = 81;
			this.label2.Text = "姓名:";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(256, 140);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(35, 12);
			this.label1.TabIndex = 14;
			this.label1.Text = "地址:";
			// 
			// txtBoundMemo
			// 
			this.txtBoundMemo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
			| System.Windows.Forms.AnchorStyles.Right)));
			this.txtBoundMemo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtBoundMemo.HideSelection = false;
			this.txtBoundMemo.Location = new System.Drawing.Point(515, 160);
			this.txtBoundMemo.MaxLength = 500;
			this.txtBoundMemo.Multiline = true;
			this.txtBoundMemo.Name = "txtBoundMemo";
			this.txtBoundMemo.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.txtBoundMemo.Size = new System.Drawing.Size(236, 47);
			this.txtBoundMemo.TabIndex = 6;
			this.txtBoundMemo.Text = "便笺";
			this.txtBoundMemo.Leave += new System.EventHandler(this.txtBoundMemo_LostFocus);
			// 
			// label13
			// 
			this.label13.AutoSize = true;
			this.label13.BackColor = System.Drawing.Color.Transparent;
			this.label13.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.label13.Location = new System.Drawing.Point(516, 140);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(53, 12);
			this.label13.TabIndex = 57;
			this.label13.Text = "通话便笺";
			this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// contactImage
			// 
			this.contactImage.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
			| System.Windows.Forms.AnchorStyles.Left)));
			this.contactImage.Image = ((System.Drawing.Image)(resources.GetObject("contactImage.Image")));
			this.contactImage.Location = new System.Drawing.Point(32, 47);
			this.contactImage.Name = "contactImage";
			this.contactImage.Size = new System.Drawing.Size(171, 151);
			this.contactImage.TabIndex = 0;
			this.contactImage.TabStop = false;
			this.contactImage.Visible = false;
			// 
			// namePanel
			// 
			this.namePanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
			| System.Windows.Forms.AnchorStyles.Right)));
			this.namePanel.Location = new System.Drawing.Point(262, 39);
			this.namePanel.Name = "namePanel";
			this.namePanel.Size = new System.Drawing.Size(192, 35);
			this.namePanel.TabIndex = 12;
			this.namePanel.Visible = false;
			// 
			// textboxContactAddress
			// 
			this.textboxContactAddress.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
			| System.Windows.Forms.AnchorStyles.Right)));
			this.textboxContactAddress.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.textboxContactAddress.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.textboxContactAddress.Location = new System.Drawing.Point(259, 161);
			this.textboxContactAddress.MaxLength = 200;
			this.textboxContactAddress.Multiline = true;
			this.textboxContactAddress.Name = "textboxContactAddress";
			this.textboxContactAddress.Size = new System.Drawing.Size(236, 47);
			this.textboxContactAddress.TabIndex = 5;
			this.textboxContactAddress.WatermarkTextTip = "在此输入地址";
			this.textboxContactAddress.TextChanged += new System.EventHandler(this.textboxContactAddress_TextChanged);
			this.textboxContactAddress.Leave += new System.EventHandler(this.InputField_Leave);
			// 
			// rightBottomPanel
			// 
			this.rightBottomPanel.Controls.Add(this.tabControlAdv21);
			this.rightBottomPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.rightBottomPanel.Location = new System.Drawing.Point(0, 0);
			this.rightBottomPanel.Name = "rightBottomPanel";
			this.rightBottomPanel.Size = new System.Drawing.Size(767, 235);
			this.rightBottomPanel.TabIndex = 4;
			// 
			// tabControlAdv21
			// 
			this.tabControlAdv21.Appearance = System.Windows.Forms.TabAppearance.Buttons;
			this.tabControlAdv21.ArrowColor = System.Drawing.Color.FromArgb(0, 79, 125);
			this.tabControlAdv21.BackColor = System.Drawing.Color.FromArgb(230, 238, 248);
			this.tabControlAdv21.BaseColor = System.Drawing.Color.FromArgb(118, 226, 243);
			this.tabControlAdv21.BorderColor = System.Drawing.Color.FromArgb(143, 165, 194);
			this.tabControlAdv21.Controls.Add(this.tabPageBoundHistory);
			this.tabControlAdv21.Controls.Add(this.tabPageSmsHistory);
			this.tabControlAdv21.Controls.Add(this.tabPageConsumeHistory);
			this.tabControlAdv21.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabControlAdv21.ImageList = this.imageList1;
			this.tabControlAdv21.Location = new System.Drawing.Point(0, 0);
			this.tabControlAdv21.Name = "tabControlAdv21";
			this.tabControlAdv21.SelectedIndex = 0;
			this.tabControlAdv21.Size = new System.Drawing.Size(767, 235);
			this.tabControlAdv21.TabIndex = 0;
			this.tabControlAdv21.SelectedIndexChanged += new System.EventHandler(this.tabControlAdv21_SelectedIndexChanged);
			// 
			// tabPageBoundHistory
			// 
			this.tabPageBoundHistory.AutoScroll = true;
			this.tabPageBoundHistory.Controls.Add(this.panelBoundHistory);
			this.tabPageBoundHistory.ImageIndex = 0;
			this.tabPageBoundHistory.Location = new System.Drawing.Point(4, 29);
			this.tabPageBoundHistory.Name = "tabPageBoundHistory";
			this.tabPageBoundHistory.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageBoundHistory.Size = new System.Drawing.Size(759, 202);
			this.tabPageBoundHistory.TabIndex = 0;
			this.tabPageBoundHistory.Text = "通话记录";
			this.tabPageBoundHistory.UseVisualStyleBackColor = true;
			// 
			// panelBoundHistory
			// 
			this.panelBoundHistory.BackColor = System.Drawing.Color.White;
			this.panelBoundHistory.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelBoundHistory.Location = new System.Drawing.Point(3, 3);
			this.panelBoundHistory.Name = "panelBoundHistory";
			this.panelBoundHistory.Size = new System.Drawing.Size(753, 196);
			this.panelBoundHistory.TabIndex = 0;
			// 
			// tabPageSmsHistory
			// 
			this.tabPageSmsHistory.AutoScroll = true;
			this.tabPageSmsHistory.Controls.Add(this.panelSmsHistory);
			this.tabPageSmsHistory.ImageIndex = 1;
			this.tabPageSmsHistory.Location = new System.Drawing.Point(4, 29);
			this.tabPageSmsHistory.Name = "tabPageSmsHistory";
			this.tabPageSmsHistory.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageSmsHistory.Size = new System.Drawing.Size(759, 202);
			this.tabPageSmsHistory.TabIndex = 1;
			this.tabPageSmsHistory.Text = "短信记录";
			this.tabPageSmsHistory.UseVisualStyleBackColor = true;
			// 
			// panelSmsHistory
			// 
			this.panelSmsHistory.BackColor = System.Drawing.Color.White;
			this.panelSmsHistory.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelSmsHistory.Location = new System.Drawing.Point(3, 3);
			this.panelSmsHistory.Name = "panelSmsHistory";
			this.panelSmsHistory.Size = new System.Drawing.Size(753, 196);
			this.panelSmsHistory.TabIndex = 0;
			// 
			// tabPageConsumeHistory
			// 
			this.tabPageConsumeHistory.AutoScroll = true;
			this.tabPageConsumeHistory.Controls.Add(this.panelConsumeHistory);
			this.tabPageConsumeHistory.ImageIndex = 2;
			this.tabPageConsumeHistory.Location = new System.Drawing.Point(4, 29);
			this.tabPageConsumeHistory.Name = "tabPageConsumeHistory";
			this.tabPageConsumeHistory.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageConsumeHistory.Size = new System.Drawing.Size(759, 202);
			this.tabPageConsumeHistory.TabIndex = 2;
			this.tabPageConsumeHistory.Text = "消费记录";
			this.tabPageConsumeHistory.UseVisualStyleBackColor = true;
			// 
			// panelConsumeHistory
			// 
			this.panelConsumeHistory.BackColor = System.Drawing.Color.White;
			this.panelConsumeHistory.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelConsumeHistory.Location = new System.Drawing.Point(3, 3);
			this.panelConsumeHistory.Name = "panelConsumeHistory";
			this.panelConsumeHistory.Size = new System.Drawing.Size(753, 196);
			this.panelConsumeHistory.TabIndex = 0;
			// 
			// imageList1
			// 
			this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
			this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
			this.imageList1.Images.SetKeyName(0, "tel.gif");
			this.imageList1.Images.SetKeyName(1, "all-message.png");
			this.imageList1.Images.SetKeyName(2, "money.gif");
			this.imageList1.Images.SetKeyName(3, "contact1.gif");
			// 
			// lblCallState
			// 
			this.lblCallState.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.lblCallState.AutoEllipsis = true;
			this.lblCallState.BackColor = System.Drawing.Color.Transparent;
			this.lblCallState.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.lblCallState.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lblCallState.Location = new System.Drawing.Point(124, 12);
			this.lblCallState.Margin = new System.Windows.Forms.Padding(8);
			this.lblCallState.Name = "lblCallState";
			this.lblCallState.Size = new System.Drawing.Size(564, 15);
			this.lblCallState.TabIndex = 54;
			this.lblCallState.Text = "电话状态信息";
			// 
			// panelBottom
			// 
			this.panelBottom.BackColor = System.Drawing.Color.FromArgb(143, 165, 194);
			this.panelBottom.Controls.Add(this.fillPanelBottom);
			this.panelBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelBottom.Location = new System.Drawing.Point(3, 537);
			this.panelBottom.Name = "panelBottom";
			this.panelBottom.Padding = new System.Windows.Forms.Padding(0, 1, 0, 0);
			this.panelBottom.Size = new System.Drawing.Size(767, 33);
			this.panelBottom.TabIndex = 12;
			// 
			// fillPanelBottom
			// 
			this.fillPanelBottom.Controls.Add(this.ButtonExSave);
			this.fillPanelBottom.Dock = System.Windows.Forms.DockStyle.Fill;
			this.fillPanelBottom.LinearGradientEndColor = System.Drawing.Color.FromArgb(218, 224, 230);
			this.fillPanelBottom.LinearGradientStartColor = System.Drawing.Color.FromArgb(242, 245, 249);
			this.fillPanelBottom.Location = new System.Drawing.Point(0, 1);
			this.fillPanelBottom.Name = "fillPanelBottom";
			this.fillPanelBottom.Size = new System.Drawing.Size(767, 32);
			this.fillPanelBottom.TabIndex = 9;
			// 
			// ButtonExSave
			// 
			this.ButtonExSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.ButtonExSave.BaseColor = System.Drawing.Color.FromArgb(191, 219, 255);
			this.ButtonExSave.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.ButtonExSave.Location = new System.Drawing.Point(684, 5);
			this.ButtonExSave.Name = "ButtonExSave";
			this.ButtonExSave.Size = new System.Drawing.Size(60, 23);
			this.ButtonExSave.TabIndex = 10;
			this.ButtonExSave.Text = "关闭";
			this.ButtonExSave.UseVisualStyleBackColor = true;
			this.ButtonExSave.Click += new System.EventHandler(this.Save_Click);
			// 
			// toolTip1
			// 
			this.toolTip1.AutoPopDelay = 20000;
			this.toolTip1.InitialDelay = 500;
			this.toolTip1.IsBalloon = true;
			this.toolTip1.ReshowDelay = 100;
			// 
			// phoneGeneralInfoFillBorderPanel
			// 
			this.phoneGeneralInfoFillBorderPanel.BackColor = System.Drawing.Color.Transparent;
			this.phoneGeneralInfoFillBorderPanel.Dock = System.Windows.Forms.DockStyle.Top;
			this.phoneGeneralInfoFillBorderPanel.InBoardBorderColor = System.Drawing.Color.Transparent;
			this.phoneGeneralInfoFillBorderPanel.InBoardWidth = 1F;
			this.phoneGeneralInfoFillBorderPanel.LinearGradientEndColor = System.Drawing.Color.FromArgb(255, 255, 153);
			this.phoneGeneralInfoFillBorderPanel.LinearGradientStartColor = System.Drawing.Color.White;
			this.phoneGeneralInfoFillBorderPanel.Location = new System.Drawing.Point(3, 24);
			this.phoneGeneralInfoFillBorderPanel.Name = "phoneGeneralInfoFillBorderPanel";
			this.phoneGeneralInfoFillBorderPanel.OutBoardBorderColor = System.Drawing.Color.FromArgb(216, 232, 240);
			this.phoneGeneralInfoFillBorderPanel.OutBoardWidth = 1F;
			this.phoneGeneralInfoFillBorderPanel.Radius = 8;
			this.phoneGeneralInfoFillBorderPanel.Size = new System.Drawing.Size(767, 58);
			this.phoneGeneralInfoFillBorderPanel.TabIndex = 64;
			// 
			// CallPopUpEx
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(773, 573);
			this.Controls.Add(this.fillPanelContainer);
			this.Controls.Add(this.phoneGeneralInfoFillBorderPanel);
			this.Controls.Add(this.panelBottom);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "CallPopUpEx";
			this.Text = "来电";
			this.Load += new System.EventHandler(this.CallPopUpEx_Load);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CallPopUp_FormClosing);
			this.fillPanelContainer.ResumeLayout(false);
			this.mainInfoFillBorderPanel.ResumeLayout(false);
			this.childSplitPanel.Panel1.ResumeLayout(false);
			this.childSplitPanel.Panel2.ResumeLayout(false);
			this.childSplitPanel.ResumeLayout(false);
			this.leftTopPanel.ResumeLayout(false);
			this.leftTopPanel.PerformLayout();
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureButton1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureButton3)).EndInit();
			this.contextMenu.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pictureButton2)).EndInit();
			this.Panel2.ResumeLayout(false);
			this.Panel2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.contactImage)).EndInit();
			this.rightBottomPanel.ResumeLayout(false);
			this.tabControlAdv21.ResumeLayout(false);
			this.tabPageBoundHistory.ResumeLayout(false);
			this.tabPageSmsHistory.ResumeLayout(false);
			this.tabPageConsumeHistory.ResumeLayout(false);
			this.panelBottom.ResumeLayout(false);
			this.fillPanelBottom.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		#endregion

		/// <summary>
		/// Raised by SaveSimpleContactInfo with "manID;callNumber" after a contact is added or
		/// updated. The constructor subscribes CallPopUp_AddContactEventHandler to it.
		/// </summary>
		public event InfoEventHandler AddContactEventHandler;
		private void OnAddContact(InfoEventArgs e)
		{
			// The null check skips the call when no handler is subscribed.
			if (AddContactEventHandler != null) AddContactEventHandler(e);
		}


		/// <summary>
		/// Lazily created singleton. Showing it minimized and hiding it at once creates the window
		/// handle, which the Invoke calls in ShowPhoneInfo and the Notify methods need. The getter
		/// takes no lock.
		/// </summary>
		static CallPopUpEx instance;
		static public CallPopUpEx Instance
		{
			get
			{
				if (instance == null)
				{
					instance = new CallPopUpEx();

					int bottom = Screen.PrimaryScreen.WorkingArea.Bottom;
					instance.WindowState = FormWindowState.Minimized;
					instance.Show();
					instance.Hide();
				}

				return instance;
			}
		}

		private System.ComponentModel.IContainer components = null;

		private bool isShowTip = true;
		/// <summary>
		/// Controls that InitToolTip registers for extra tips, namely taskOptButton and
		/// pictureButton3.
		/// </summary>
		private List<Control> needTipsControls = new List<Control>();
		/// <summary>
		/// SMS view that ShowSmsHistoryPage creates as a child form on the first visit to the SMS
		/// tab.
		/// </summary>
		private SMSApplication.SmsManager.SMSInboxEx formSms;
		/// <summary>
		/// Decides when a new call takes over the detail area. ImmediatelyShowDetail switches on
		/// alerting in NotifyAlertingCall, and AnswerToShowDetail switches on answer in
		/// NotifyAnswerCall. It is not reassigned here.
		/// </summary>
		private CallPopUpType popupType = CallPopUpType.ImmediatelyShowDetail;
		/// <summary>
		/// The call whose contact fields, memo and task the form shows and edits. Several button
		/// and tab handlers use it directly, so they expect a call to be shown.
		/// </summary>
		private ListItemData currentShowCallItem = null;
		/// <summary>
		/// InitializeComponent must come first because every later step uses its controls.
		/// InitVocabulary runs after nameEdit is placed into namePanel, so its walk over the
		/// control tree also hooks the label's controls.
		/// </summary>
		private CallPopUpEx()
		{
			InitializeComponent();
			//初始化主颜色表
			Renderer = new ProfessionalRender(new ColorTableForNSuite());

			this.Text = "旺铺助手";
			InitCallingInfoControl();

			//图标

			this.Icon = NSuite.Properties.Resources.Logo_QuaroLix;

			// Text is assigned twice in this constructor; this later value is the one displayed.
			this.Text = "电话信息";

			// Click-to-edit name label hosted in namePanel, which the designer leaves hidden.
			// SaveSimpleContactInfo reads the name from textBoxUserName, not from this label.
			nameEdit = new ClickToEditLabel();

			nameEdit.SetTextFont(new Font("宋体", 14));
			nameEdit.AddToParent(namePanel, namePanel.BackColor);
			nameEdit.tipLabel.Text = "";
			nameEdit.mainTextBox.MaxLength = 30;

			nameEdit.InputConfirm += new EventHandler(Contact_LostFocus);
			textboxContactAddress.Enter += new EventHandler(contactAddressTextbox_Enter);
			textboxContactAddress.Leave += new EventHandler(Contact_LostFocus);


			// The designer's Leave hook calls the same handler, so leaving the memo saves it
			// through SaveCallNote. A click on the memo opens the quick phrase panel.
			txtBoundMemo.LostFocus += new EventHandler(txtBoundMemo_LostFocus);
			txtBoundMemo.MouseClick += new MouseEventHandler(txtBoundMemo_MouseClick);
			lstWait.SelectedIndexChanged += new EventHandler(lstWait_SelectedIndexChanged);

			// Starts on the call history tab.
			this.tabControlAdv21.SelectTab(0);
			this.AddContactEventHandler += new InfoEventHandler(CallPopUp_AddContactEventHandler);
			this.SizeChanged += new EventHandler(CallPopUp_SizeChanged);
			InitToolTip();

			InitVocabulary();

			// Second Load handler; the designer's CallPopUpEx_Load does nothing.
			Load += new EventHandler(CallPopUp_Load);
		}


		/// <summary>
		/// 窗体加载时
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void CallPopUp_Load(object sender, EventArgs e)
		{
			InitControlVisible();
			// Picture buttons 1 and 2 start disabled. textboxContactAddress_TextChanged and
			// SaveSimpleContactInfo enable them once the shown call has a contact or some typed
			// contact data.
			pictureButton1.Enabled = false;
			pictureButton2.Enabled = false;

		}


		private void InitControlVisible()
		{
			#region 客户详细信息+新建客户

			contactDetailInfoButton.Visible = true;
			#endregion
		}


		private void contactAddressTextbox_Enter(object sender, EventArgs e)
		{
			textboxContactAddress.Refresh();
		}



		
		private void CallPopUp_SizeChanged(object sender, EventArgs e)
		{
			// Re-splits the strip width among the visible channel controls whenever the form is
			// resized.
			ArrangePhonePanel(GetVisibleCallingInfoControlCount());
		}

		/// <summary>
		/// Hooks the main form's visibility so the popup hides when the main form is hidden.
		/// CallPopUp_FormClosing removes the hook on a close that is not a user close.
		/// </summary>
		public void Init()
		{
			NSuiteFormEx.GetInstance().VisibleChanged += new EventHandler(NSuiteForm_VisibleChanged);
		}

		/// <summary>
		/// Channel controls, indexed by channel minus one. The loop below creates only one, for
		/// channel 1, so every channel the Notify methods receive must be 1 or the list indexer
		/// throws ArgumentOutOfRangeException.
		/// </summary>
		private IList<CallingInfoControl> callingInfoControlList;
		private void InitCallingInfoControl()
		{
			callingInfoControlList = new List<CallingInfoControl>(2);

			for (int i = 0; i < 1; i++)
			{
				CallingInfoControl callingInfoContol = new CallingInfoControl();
				callingInfoContol.Channel = i + 1;
				callingInfoControlList.Add(callingInfoContol);
				phoneGeneralInfoFillBorderPanel.Controls.Add(callingInfoContol);
				callingInfoContol.Location = new Point(0, 0);

				// Starts hidden; ShowAndGetCallingInfoControl marks it to show when a call
				// arrives.
				callingInfoContol.ToShow = false;
			}
		}

		/// <summary>
		/// 当NSuiteForm激活和关闭时，触发的方法
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void NSuiteForm_VisibleChanged(object sender, EventArgs e)
		{
			// Acts only when the popup is visible and the main form has just become invisible.
			// HideMySelf then minimizes, hides and clears the popup, saving the shown call first.
			if (!this.Visible) return;
			if (NSuiteFormEx.GetInstance().Visible) return; //如果nsuite主窗体为激活，则直接返回

			HideMySelf(false);
		}

		private void CallPopUp_AddContactEventHandler(InfoEventArgs e)
		{
			// Reloads all groups and people in the contact navigation, so a contact just added or
			// renamed here appears there.
			NavigationConatact.Instance.GetAllGroupAndPerson();
		}

		/// <summary>
		/// 接受详细面板窗口返回值
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="param"></param>
		private void detailForm_DataChanged(object sender, object param)
		{
			// Receives the changed contact id from the contact edit window. If it belongs to the
			// shown call, the call's contact fields are reloaded from the store and displayed
			// again.
			ListItemData el = currentShowCallItem;
			if (el == null) return;

			if (param.ToString() == el.manID)
			{
				ReLoadItemContactInfo(el);
				ShowItemData(el, false);
			}
		}



		private void txtBoundMemo_MouseClick(object sender, MouseEventArgs e)
		{
			ShowSimpleInputForm();
		}

		private void txtBoundMemo_LostFocus(object sender, EventArgs e)
		{
			// Stores the memo as the shown call's note. SaveCallNote decides whether to add,
			// update or delete it.
			SaveCallNote(currentShowCallItem);
		}

		#region 快捷输入面板-start
		/// <summary>
		/// Quick phrase picker: a non-top-level SimpleInputForm hosted in a plain panel inside
		/// mainInfoFillBorderPanel. InitVocabulary builds it, and it is shown under the memo box.
		/// </summary>
		private System.Windows.Forms.Panel simpleInputPanel;
		private SimpleInputForm simpleInputControl;
		/// <summary>
		/// Returns the memo box's top-left corner relative to mainInfoFillBorderPanel, moved down
		/// by the memo height less 2 pixels so the panel overlaps the memo's bottom edge. Example:
		/// memo at screen (800, 400), panel at (300, 200) and height 47 give (500, 245).
		/// </summary>
		private Point CalculateSimpleInputForm()
		{

			int x, y;

			Point relativeToScreen = txtBoundMemo.PointToScreen(Point.Empty);
			Point relativeToparent = mainInfoFillBorderPanel.PointToScreen(Point.Empty);

			int tb = relativeToScreen.Y - relativeToparent.Y;
			x = relativeToScreen.X - relativeToparent.X;
			y = relativeToScreen.Y - relativeToparent.Y + txtBoundMemo.Height - 2;

			return new Point(x, y);
		}

		private void ShowSimpleInputForm()
		{
			// Visible also reflects the hosting panel, so the method returns while the picker is
			// already on screen.
			if (simpleInputControl.Visible) return;

			List<string> words = VocabularyManager.GetSimpleStringVocabulary();
			// With no phrases in the vocabulary, no picker is shown.
			if (!(words.Count > 0)) return;

			simpleInputControl.SetWords(words);

			simpleInputPanel.Location = CalculateSimpleInputForm();
			simpleInputPanel.Size = simpleInputControl.Size;
			simpleInputPanel.Visible = true;
			simpleInputPanel.BringToFront();
		}

		#endregion 快捷输入面板-end





		private void lstWait_SelectedIndexChanged(object sender, EventArgs e)
		{
		}



		private ClickToEditLabel nameEdit;
		private RelativeContactList relativeBoundHistory;
		/// <summary>
		/// boundHistoryControl and consumeHistoryControl are created on the first visit to their
		/// tabs.
		/// </summary>
		private BoundHistoryControl boundHistoryControl;
		private FormContactSelectList myRelativeContact;
		private ControlConsumeHistory consumeHistoryControl;




		///<summary>
		/// 初始化提示信息
		///</summary>
		private void InitToolTip()
		{
			// Overrides the designer settings: plain tips that hide after 5 seconds instead of
			// balloons that hide after 20.
			toolTip1.IsBalloon = false;
			// Set up the delays for the ToolTip.
			toolTip1.AutoPopDelay = 5000;

			toolTip1.SetToolTip(this.taskRemindButton, "单击此处添加提醒任务");
			toolTip1.SetToolTip(this.taskOptButton, "单击左键快速添加待办事项，单击右键选择时间");
			toolTip1.SetToolTip(this.Panel2, "单击切换电话信息");
			toolTip1.SetToolTip(this.pictureButton3, "单击左键快速添加待办事项，单击右键选择时间");
			needTipsControls.Add(taskOptButton);
			needTipsControls.Add(pictureButton3);
		}



		#region 通话状态

		/// <summary>
		/// Brings the popup up on the UI thread. It shows the form owned by NSuiteFormEx if it is
		/// hidden, restores and centers it, activates it and loads call history for the shown call.
		/// Invoke blocks the caller until the lambda has run and rethrows its exceptions, which the
		/// catch logs and swallows.
		/// </summary>
		public void ShowPhoneInfo()
		{
			MethodInvoker show = null;
			try
			{
				if (show == null)
					show = () =>
					{
						if (!Visible)
							Show(NSuiteFormEx.GetInstance());

						WindowState = FormWindowState.Normal;

						FormLocationHelper.ToLocateTheCenterScreen(this);
						Activate();
						BringToFront(); // Mono without a window manager raises a window only so

						// The history load below runs whether or not the tab changed, because
						// SelectedIndexChanged fires only on a change.
						if (tabControlAdv21.SelectedTab != tabPageBoundHistory)
						{
							tabPageBoundHistory.Select();
						}

						ShowBoundHistoryPage();



					};

				Invoke(show);

			}
			catch (System.Exception ex)
			{
				CommonLogger.Logger.ERROR(GetType() + ":" + ex.ToString());
			}
		}

		/// <summary>
		/// Marks the control for the channel to be shown and returns it. ArrangePhonePanel applies
		/// the actual visibility and layout later.
		/// </summary>
		private CallingInfoControl ShowAndGetCallingInfoControl(int channel)
		{
			CallingInfoControl ct = callingInfoControlList[channel - 1];
			if (ct.ToShow) return ct;
			ct.ToShow = true;
			return ct;
		}

		/// <summary>
		/// Splits the strip width evenly among controls with ToShow set and hides the rest. Each
		/// info label gets the slot width minus 130 when that is positive. Example: width 767 with
		/// 2 visible gives 383-wide slots at x 0 and 383 with 253-pixel labels; with 1 visible the
		/// slot is 767 wide and the label 637. A count of zero returns before the division.
		/// </summary>
		private void ArrangePhonePanel(int visibleCount)
		{
			if (visibleCount == 0) return;

			int panelWidth = phoneGeneralInfoFillBorderPanel.Width / visibleCount;
			int index = -1;
			foreach (CallingInfoControl ctrl in callingInfoControlList)
			{
				ctrl.Visible = ctrl.ToShow;
				if (!ctrl.ToShow) continue;
				index++;
				ctrl.Width = panelWidth;
				
				if (panelWidth-130>0)
				{
					ctrl.phoneGeneralInfoLabel.Width = panelWidth-130;
				}
				ctrl.Height = phoneGeneralInfoFillBorderPanel.Height;
				ctrl.Location = new Point(panelWidth * index, 0);
				ctrl.Arrange();
			}
		}

		/// <summary>
		/// Same layout, but passes isAlerting on to each control's Arrange.
		/// </summary>
		private void ArrangePhonePanel(int visibleCount, bool isAlerting)
		{
			if (visibleCount == 0) return;

			int panelWidth = phoneGeneralInfoFillBorderPanel.Width / visibleCount;
			int index = -1;
			foreach (CallingInfoControl ctrl in callingInfoControlList)
			{
				ctrl.Visible = ctrl.ToShow;
				if (!ctrl.ToShow) continue;
				index++;
				ctrl.Width = panelWidth;

                if (panelWidth - 130 > 0)
                {
                    ctrl.phoneGeneralInfoLabel.Width = panelWidth - 130;
                }
				ctrl.Height = phoneGeneralInfoFillBorderPanel.Height;
				ctrl.Location = new Point(panelWidth * index, 0);
				ctrl.Arrange(isAlerting);
			}
		}

		/// <summary>
		/// Clears ToShow on every control whose phone is idle, then counts those still shown. This
		/// way a finished channel drops out of the layout when a new call arrives.
		/// </summary>
		private int HideIdlePhoneControlAndGetVisibleCount()
		{
			int count = 0;
			foreach (CallingInfoControl ctrl in callingInfoControlList)
			{
				if (ctrl.IsPhoneIdle()) ctrl.ToShow = false;
				if (ctrl.ToShow) count++;
			}

			return count;
		}

		private int GetVisibleCallingInfoControlCount()
		{
			int count = 0;
			foreach (CallingInfoControl ctrl in callingInfoControlList)
			{
				if (ctrl.ToShow) count++;
			}

			return count;
		}

		/// <summary>
		/// Detaches the finished call from its channel. If this is the only visible control it
		/// stays shown, so the strip keeps the ended call's text. With more visible it is hidden
		/// and the rest are laid out again; for example, with 2 visible the remaining one takes the
		/// full width.
		/// </summary>
		private void CallingInfoControlEnd(int channel)
		{
			CallingInfoControl ct = callingInfoControlList[channel - 1];
			ct.CallID = null;
			ct.CallData = null;

			if (!ct.ToShow) return;
			int visibleCount = GetVisibleCallingInfoControlCount();
			if (visibleCount == 1) return;
			ct.ToShow = false;
			visibleCount--;

			ArrangePhonePanel(visibleCount);
		}

		/// <summary>
		/// NSuite有来电时
		/// </summary>
		/// <param name="callID"></param>
		/// <param name="phoneNumber"></param>
		public void NotifyAlertingCall(string callID, string phoneNumber, string areaCode, string manID, string manName, string address, int channel, string company, string department, string birthday)
		{
			// Builds the ListItemData for the ringing call on the UI thread.
			Invoke(new MethodInvoker(() =>
			{
				ListItemData newPhoneItem = new ListItemData();
				newPhoneItem.callID = callID;
				newPhoneItem.callNumber = phoneNumber;
				newPhoneItem.callType = CallType.In;
				newPhoneItem.occuredTime = DateTime.Now;
				newPhoneItem.callChannel = channel;
				newPhoneItem.areaCode = areaCode;

				newPhoneItem.department = department;
				newPhoneItem.birthday = birthday;

				CallingInfoControl ct = ShowAndGetCallingInfoControl(channel);

				ct.callTypePictureBox.Image = NSuite.Properties.Resources.Icon_Call_In;
				ct.CallID = callID;
				ct.CallData = newPhoneItem;

				// Idle channels are dropped from the strip before the layout, and the ringing
				// control is then arranged in alerting mode.
				ArrangePhonePanel(HideIdlePhoneControlAndGetVisibleCount());
				ct.Arrange(true);

				// Unknown caller: the number is looked up in the yellow page service, and company
				// and address are filled from it, each with a fixed source suffix. The contact
				// detail button stays disabled.
				if (string.IsNullOrEmpty(manID))
				{
					contactDetailInfoButton.Enabled = false;

					//在号码百事通中查找用户信息
					NSuite.YellowPage.YellowPageInfo pageInfo = NSuite.YellowPage.YellowPageManager.getYellowPageInfoByPhone(newPhoneItem.callNumber);
					if (pageInfo != null)
					{
						if (!string.IsNullOrEmpty(pageInfo.Cust_name))
						{
							if (!string.IsNullOrEmpty("数据来自号码百事通"))
							{
								newPhoneItem.company = pageInfo.Cust_name + "（数据来自号码百事通）";
							}
							else
							{
								newPhoneItem.company = pageInfo.Cust_name;
							}
						}

						if (!string.IsNullOrEmpty(pageInfo.Cust_addr))
						{
							if (!string.IsNullOrEmpty("数据来自号码百事通"))
							{
								newPhoneItem.address = pageInfo.Cust_addr + "（数据来自号码百事通）";
							}
							else
							{
								newPhoneItem.address = pageInfo.Cust_addr;
							}
						}
					}

					ShowCallGeneralInfo(newPhoneItem.name, newPhoneItem.company, newPhoneItem.callNumber, newPhoneItem.areaCode, newPhoneItem.callType,
						newPhoneItem.occuredTime.ToString("HH:mm:ss"), ct);
				}
				else
				{
					// Known contact: the name, address, company and id come from the caller of
					// this method.
					contactDetailInfoButton.Enabled = true;
					newPhoneItem.address = address;
					newPhoneItem.name = manName;
					newPhoneItem.manID = manID;
					newPhoneItem.company = company;

					ShowCallGeneralInfo(newPhoneItem.name, newPhoneItem.company, newPhoneItem.callNumber, newPhoneItem.areaCode, newPhoneItem.callType,
						newPhoneItem.occuredTime.ToString("HH:mm:ss"), ct);
				}



				// The new call takes over the detail area when details show on alerting, or when
				// nothing is listed yet. The previous item is saved first and removed from the
				// list if it was neither answered nor dealt with. Otherwise the new call only
				// occupies its channel until it is answered.
				if (popupType == CallPopUpType.ImmediatelyShowDetail || lstWait.Items.Count == 0)
				{
					SaveItem(currentShowCallItem);
					if (currentShowCallItem != null && !currentShowCallItem.isAcceptCall && !currentShowCallItem.isDeal) RemoveFromList(currentShowCallItem);
					currentShowCallItem = newPhoneItem;
					AddToCallInfoList(newPhoneItem);
				}


				// NotifyAnswerCall and NotifyCallFinish later branch on this status value.
				ct.PhoneStatus = 1;
			}));
		}

		/// <summary>
		/// Ignores the notice unless this channel holds a call with the same callID. It marks the
		/// call accepted and dealt, starts the call timer and sets status 2. Under
		/// AnswerToShowDetail it also hides the phrase picker, saves the shown item and switches to
		/// this call.
		/// </summary>
		public void NotifyAnswerCall(string callID, int channel)
		{
			Invoke(new MethodInvoker(() =>
			{
				CallingInfoControl ct = callingInfoControlList[channel - 1];
				//先判断是否已有同称，如果没有则不接电话

				if (ct.CallData == null || ct.CallID != callID)
				{
					CommonLogger.Logger.WARN("NotifyAnserwerCall, error state, callID={0} currentCallID={1}", callID, ct.CallData);
					return;
				}

				ct.callTypePictureBox.Image = NSuite.Properties.Resources.Icon_Calling;
				ct.Arrange(false);
				ListItemData currCallInList = ct.CallData as ListItemData;
				currCallInList.isAcceptCall = true;
				currCallInList.isDeal = true;
				ct.StartTimer();

				ct.PhoneStatus = 2;
				if (popupType == CallPopUpType.AnswerToShowDetail)
				{
					simpleInputPanel.Visible = false;
					SaveItem(currentShowCallItem);
					currentShowCallItem = currCallInList;
					AddToCallInfoList(currCallInList);
				}
			}));
		}

		/// <summary>
		/// Ignores mismatched callIDs, as NotifyAnswerCall does. Status 2 stops the timer and shows
		/// the answered icon. Status 1 shows a missed call when ConstContent.IsShowUnAcceptStatus
		/// is set and is otherwise treated like an answered call. Status 3 shows an unanswered
		/// outgoing call. Every path ends in CallingInfoControlEnd.
		/// </summary>
		public void NotifyCallFinish(string callID, int channel)
		{
			Invoke(new MethodInvoker(() =>
			{
				CallingInfoControl ct = callingInfoControlList[channel - 1];
				if (ct.CallData == null || ct.CallID != callID)
				{
					CommonLogger.Logger.WARN("NotifyCallFinish, error state, callID={0} currentCallID={1}", callID, ct.CallData);
					return;
				}

				ct.Arrange(false);
				ListItemData currCallInList = ct.CallData as ListItemData;
				// The call is flagged accepted and dealt even on the missed paths below, so the
				// removal check in NotifyAlertingCall never drops a finished call.
				currCallInList.isAcceptCall = true;
				currCallInList.isDeal = true;
				currCallInList.endTime = DateTime.Now;

				if (ct.PhoneStatus == 2)
				{
					ct.StopTimer();

					ct.PhoneStatus = 0;
					ct.callTypePictureBox.Image = NSuite.Properties.Resources.Icon_AnwseredCall;
				}
				else
				{
					if (ct.PhoneStatus == 1)
					{
						if (ConstContent.IsShowUnAcceptStatus)
						{
							ct.PhoneStatus = 0;
							string actContact = null;
							// The name is shown only for recognised numbers; otherwise
							// ShowCallGeneralInfo falls back to the company or the bare number.
							if (currCallInList.IsRecognizeNumber) actContact = currCallInList.name;
							else actContact = "";

							ct.callTypePictureBox.Image = NSuite.Properties.Resources.Icon_MissedCall;

							ShowCallGeneralInfo(actContact, currCallInList.company, currCallInList.callNumber, currCallInList.areaCode, CallType.UnAccept,
								currCallInList.occuredTime.ToString("HH:mm:ss"), ct);
						}
						else
						{
							ct.StopTimer();
							ct.PhoneStatus = 0;
							ct.callTypePictureBox.Image = NSuite.Properties.Resources.Icon_AnwseredCall;
						}
					}
					else if (ct.PhoneStatus == 3)
					{
						ct.PhoneStatus = 0;
						string actContact = null;
						if (currCallInList.IsRecognizeNumber) actContact = currCallInList.name;
						else actContact = "";

						ct.callTypePictureBox.Image = NSuite.Properties.Resources.Icon_MissedCall;

						ShowCallGeneralInfo(actContact, currCallInList.company, currCallInList.callNumber, currCallInList.areaCode, CallType.OutBoundUnAccept,
							currCallInList.occuredTime.ToString("HH:mm:ss"), ct);
					}
				}

				CallingInfoControlEnd(channel);
			}));
		}

		/// <summary>
		/// Uses the channel only if it holds no call; a busy channel logs a warning and the notice
		/// is dropped. Outgoing calls are accepted and dealt from the start and get status 2.
		/// Unlike incoming calls, they always take over the detail area.
		/// </summary>
		public void NotifyOutBountCall(string callID, string phoneNumber, string contactID, int channel)
		{
			Invoke(new MethodInvoker(() =>
			{
				CallingInfoControl ct = ShowAndGetCallingInfoControl(channel);

				if (ct.CallData != null)
				{
					CommonLogger.Logger.WARN("NotifyOutBountCall, error state");
					return;
				}

				ListItemData newPhoneItem = new ListItemData();
				newPhoneItem.callID = callID;
				newPhoneItem.callNumber = phoneNumber;
				newPhoneItem.callType = CallType.Out;
				newPhoneItem.occuredTime = DateTime.Now;
				newPhoneItem.isAcceptCall = true;
				newPhoneItem.isDeal = true;
				newPhoneItem.callChannel = channel;

				ct.callTypePictureBox.Image = NSuite.Properties.Resources.Icon_Call_Out;
				ct.CallData = newPhoneItem;
				ct.CallID = callID;
				ct.PhoneStatus = 2;
				ArrangePhonePanel(HideIdlePhoneControlAndGetVisibleCount(), false);

				if (contactID != null)
				{
					// Name, address and id come from the stored contact before the remaining
					// fields are reloaded.
					sLinkMan sLink = ContactManager.GetLinkManByID(contactID);
					newPhoneItem.address = sLink.address.HomeAddress;
					newPhoneItem.name = sLink.name;
					newPhoneItem.manID = sLink.Id;
					ReLoadItemContactInfo(newPhoneItem); // company, department and birthday too, or saving the item blanks them
					ShowCallGeneralInfo(newPhoneItem.name, newPhoneItem.company, newPhoneItem.callNumber, newPhoneItem.areaCode, newPhoneItem.callType,
						newPhoneItem.occuredTime.ToString("HH:mm:ss"), ct);
				}
				else
				{
					newPhoneItem.name = "";
					ShowCallGeneralInfo("", newPhoneItem.company, newPhoneItem.callNumber, newPhoneItem.areaCode, newPhoneItem.callType,
						newPhoneItem.occuredTime.ToString("HH:mm:ss"), ct);
				}

				SaveItem(currentShowCallItem);


				currentShowCallItem = newPhoneItem;
				AddToCallInfoList(currentShowCallItem);
			}));
		}

		/// <summary>
		/// Removes the first entry whose Tag is this same object, compared by reference. An item
		/// that is not listed leaves the list unchanged.
		/// </summary>
		private void RemoveFromList(ListItemData data)
		{
			lock (lstWait)
			{
				for (int i = 0; i < lstWait.Items.Count; i++)
				{
					ListItemData eachData = lstWait.Items[i].Tag as ListItemData;
					if (eachData == data)
					{
						lstWait.Items.RemoveAt(i);
						return;
					}
				}
			}
		}

		/// <summary>
		/// Tells whether a channel control holds this item, compared by reference. channel receives
		/// the zero-based index, or -1 when there is none.
		/// </summary>
		private bool IsCurrentCallingItem(ListItemData item, out int channel)
		{
			channel = 0;
			for (; channel < callingInfoControlList.Count; channel++)
			{
				CallingInfoControl ct = callingInfoControlList[channel];
				if (ct.CallData == item)
					return true;
			}
			channel = -1;
			return false;
		}

		/// <summary>
		/// Returns without change when a different item is current, so callers set
		/// currentShowCallItem first. The status line names a live or ended, incoming or outgoing
		/// call with its number, area code and time. It is prefixed with the channel number when
		/// more than one channel is visible. Then the method fills the task buttons and the memo
		/// and selects the history tab.
		/// </summary>
		private void ShowItemData(ListItemData data, bool isRightPanelChangeToFirst)
		{
			if (currentShowCallItem != null && data != null && data != currentShowCallItem) return;

			ShowSimpleContactInfo(data);

			string callSimpleInfo = "号码：" + data.callNumber + "[" + data.areaCode + "]，时间：" + data.occuredTime.ToShortTimeString();

			int channel = -1;
			if (IsCurrentCallingItem(data, out channel))
			{
				if (data.callType == CallType.Out) callSimpleInfo = "当前呼出通话，" + callSimpleInfo;
				else callSimpleInfo = "当前呼入通话，" + callSimpleInfo;

				if (GetVisibleCallingInfoControlCount() > 1) callSimpleInfo = string.Format("通道{0}：{1}", channel + 1, callSimpleInfo);
			}
			else
			{
				if (data.callType == CallType.Out) callSimpleInfo = "已结束呼出通话，" + callSimpleInfo;
				else callSimpleInfo = "已结束呼入通话，" + callSimpleInfo;
			}

			//编辑客户详细资料
			if (data.IsRecognizeNumber)
			{
				contactDetailInfoButton.Enabled = true;
			}
			else
			{
				contactDetailInfoButton.Enabled = false;
			}

			lblCallState.Text = callSimpleInfo;

			ShowCallTask(data);

			txtBoundMemo.Text = data.cNote;

			SetRightFirstForm(data);

		}

		private void ShowItemData(ListItemData data)
		{
			ShowItemData(data, true);
		}

		/// <summary>
		/// Only the current item is shown. The task's due-date flag sets taskOptButton's text and
		/// image and pictureButton3's three state images; an item without a task gets the default
		/// to-do look.
		/// </summary>
		private void ShowCallTask(ListItemData data)
		{
			if (currentShowCallItem != null && currentShowCallItem != data) return;

			if (data.HasTask)
			{
				TaskFlag flag = TaskManager.getFlag(data.callTask.endDate);

				if (flag == TaskFlag.Today)
				{
					taskOptButton.Image = NSuite.Properties.Resources.今天1;
					this.taskOptButton.Text = "  今天完成";
					pictureButton3.MouseLeaveImage = NSuite.Properties.Resources.LDTP_UserHead_Btn_Today_Normal;
					pictureButton3.MouseEnterImage = NSuite.Properties.Resources.LDTP_UserHead_Btn_Today_Hover;
					pictureButton3.MouseDownImage = NSuite.Properties.Resources.LDTP_UserHead_Btn_Today_Pressed;
				}
				else if (flag == TaskFlag.Tomorrow)
				{
					taskOptButton.Image = NSuite.Properties.Resources.明天1;
					this.taskOptButton.Text = "  明天完成";
					pictureButton3.MouseLeaveImage = NSuite.Properties.Resources.LDTP_UserHead_Btn_NextDay_Normal;
					pictureButton3.MouseEnterImage = NSuite.Properties.Resources.LDTP_UserHead_Btn_NextDay_Hover;
					pictureButton3.MouseDownImage = NSuite.Properties.Resources.LDTP_UserHead_Btn_NextDay_Pressed;
				}
				else if (flag == TaskFlag.ThisWeek)
				{
					taskOptButton.Image = NSuite.Properties.Resources.本周1;
					this.taskOptButton.Text = "  本周完成";
					pictureButton3.MouseLeaveImage = NSuite.Properties.Resources.LDTP_UserHead_Btn_ThisWeek_Normal;
					pictureButton3.MouseEnterImage = NSuite.Properties.Resources.LDTP_UserHead_Btn_ThisWeek_Hover;
					pictureButton3.MouseDownImage = NSuite.Properties.Resources.LDTP_UserHead_Btn_ThisWeek_Pressed;
				}
				else if (flag == TaskFlag.NextWeek)
				{
					taskOptButton.Image = NSuite.Properties.Resources.下周1;
					this.taskOptButton.Text = "  下周完成";
					pictureButton3.MouseLeaveImage = NSuite.Properties.Resources.LDTP_UserHead_Btn_NextWeek_Normal;
					pictureButton3.MouseEnterImage = NSuite.Properties.Resources.LDTP_UserHead_Btn_NextWeek_Hover;
					pictureButton3.MouseDownImage = NSuite.Properties.Resources.LDTP_UserHead_Btn_NextWeek_Pressed;
				}
				else
				{
					taskOptButton.Image = null;
					this.taskOptButton.Text = "待办事项";
					pictureButton3.MouseLeaveImage = NSuite.Properties.Resources.LDTP_UserHead_Btn_DBSX_Normal;
					pictureButton3.MouseEnterImage = NSuite.Properties.Resources.LDTP_UserHead_Btn_DBSX_Hover;
					pictureButton3.MouseDownImage = NSuite.Properties.Resources.LDTP_UserHead_Btn_DBSX_Pressed;
				}
				// The image chosen in the branch above is replaced by the one in
				// TaskManager.flagImageDic, keyed by the flag's GetHashCode as a string.
				taskOptButton.Image = TaskManager.flagImageDic[flag.GetHashCode().ToString()];
			}
			else
			{
				this.taskOptButton.Text = "待办事项";
				taskOptButton.Image = null;
				pictureButton3.MouseLeaveImage = NSuite.Properties.Resources.LDTP_UserHead_Btn_DBSX_Normal;
				pictureButton3.MouseEnterImage = NSuite.Properties.Resources.LDTP_UserHead_Btn_DBSX_Hover;
				pictureButton3.MouseDownImage = NSuite.Properties.Resources.LDTP_UserHead_Btn_DBSX_Pressed;
			}
		}

		/// <summary>
		/// Points every channel control that holds oldItemData at newItemData and its callID. This
		/// lets later notices for a merged call still match by callID.
		/// </summary>
		private bool UpdateCallDataInCallingInfoControl(ListItemData oldItemData, ListItemData newItemData)
		{
			bool isReplaced = false;
			foreach (CallingInfoControl ctrl in this.callingInfoControlList)
			{
				if (ctrl.CallData != null && ctrl.CallData == oldItemData)
				{
					ctrl.CallData = newItemData;
					ctrl.CallID = newItemData.callID;
					isReplaced = true;
				}
			}

			return isReplaced;
		}

		/// <summary>
		/// A new contact or number is inserted at the top and selected. If an entry exists for the
		/// same contact id, or failing that the same number, with a different callID, it takes the
		/// new call's data, moves to the top and gets new text. The current item and the channel
		/// controls are then pointed at that surviving entry. The wait bar shows with more than one
		/// entry, and the surviving entry is displayed.
		/// </summary>
		private void AddToCallInfoList(ListItemData itemData)
		{
			ListItemData items = null;
			int index = -1;
			lock (lstWait)
			{
				items = FindInListByIDAndPhoneNumber(itemData.manID, itemData.callNumber,out index);
				if (items == null)
				{
					ListBoxExItem item = new ListBoxExItem(itemData.ToString());
					item.Tag = itemData;
					itemData.listboxItem = item;
					lstWait.Items.Insert(0, item);
					lstWait.SelectedIndex = 0;

					items = itemData;
				}
				else
				{
					if (items.callID != itemData.callID)
					{
						items.UpdateForSamePerson(itemData);
                        lstWait.Items.RemoveAt(index);
						lstWait.Items.Insert(0, items.listboxItem);
						lstWait.SelectedIndex = 0;
						items.listboxItem.Text = items.ToString();
					}

					if (currentShowCallItem == itemData) currentShowCallItem = items;
					UpdateCallDataInCallingInfoControl(itemData, items);
				}

				if (lstWait.Items.Count > 1) ShowWaitBar();
				else HideWaitBar();
			}
			ShowItemData(items);
		}

		/// <summary>
		/// Does nothing for null. A call without a contact id is saved only when some contact field
		/// has text, so an untouched unknown caller creates no contact. A known contact is always
		/// saved.
		/// </summary>
		private void SaveItem(ListItemData data)
		{
			if (data == null) return;

			if (string.IsNullOrEmpty(data.manID))
			{
				if(!string.IsNullOrEmpty(textBoxUserName.Text)
					|| !string.IsNullOrEmpty(textBoxBirthday.Text)
					||!string.IsNullOrEmpty(textBoxUnit.Text)
					||!string.IsNullOrEmpty(textBoxDepartment.Text)
					||!string.IsNullOrEmpty(textboxContactAddress.Text))
				{
					SaveSimpleContactInfo(data);
					SaveCallNote(data);
					SaveSmsInfo(data);
				}
			}
			else
			{
				SaveSimpleContactInfo(data);
				SaveCallNote(data);
				SaveSmsInfo(data);
			}
		}

		private void SaveSmsInfo(ListItemData data)
		{
			
		}

		/// <summary>
		/// Copies the text boxes into the item, keeping the birthday only if it parses as a date. A
		/// known contact is updated in the store. Otherwise a new contact id is generated, the
		/// contact is added with the call's number, and BoundManager links the call record to it.
		/// Then AddContact is raised, the item is marked dealt and its list entry gets new text.
		/// </summary>
		private void SaveSimpleContactInfo(ListItemData data)
		{
			data.name = textBoxUserName.Text;
			data.address = textboxContactAddress.Text;
			data.company = textBoxUnit.Text;
			data.department = textBoxDepartment.Text;

			DateTime birthdayTime;
			if (DateTime.TryParse(textBoxBirthday.Text, out birthdayTime))
				data.birthday = textBoxBirthday.Text;

			if (data.IsRecognizeNumber)
			{
				ContactManager.UpdatesLinkMan(data.manID, data.address, data.name, data.company, data.department, data.birthday);
				contactDetailInfoButton.Enabled = true;
                pictureButton1.Enabled = true;
			}
			else
			{
				data.manID = Functions.GetUniqueKey();
				ContactManager.AddsLinkMan(data.manID, data.address, data.name, data.callNumber, data.company, data.department, data.birthday);
				contactDetailInfoButton.Enabled = true;
                pictureButton1.Enabled = true;
				BoundManager.UpdateBoundInfoMan(data.manID, data.callID);
			}
			OnAddContact(new InfoEventArgs(data.manID + ";" + data.callNumber));
			data.isDeal = true;
			if (data.listboxItem != null) data.listboxItem.Text = data.ToString();
			ShowSimpleContactInfo(data);

		}

		/// <summary>
		/// The name label shows the name, else the company, else a prompt to add a name. A birthday
		/// such as 1990/3/5 is shown as 1990-03-05; one that fails to parse leaves the box's
		/// previous text. Setting these boxes raises textboxContactAddress_TextChanged, which
		/// updates the picture buttons.
		/// </summary>
		private void ShowSimpleContactInfo(ListItemData data)
		{
			if (data.IsRecognizeNumber)
			{
				nameEdit.mainTextBox.Text = data.name;
				if (string.IsNullOrEmpty(data.name))
				{
					if (!string.IsNullOrEmpty(data.company))
					{
						nameEdit.tipLabel.Text = data.company;
					}
					else
					{
						nameEdit.tipLabel.Text = "<添加姓名>";
					}
				}
				else
					nameEdit.tipLabel.Text = data.name;
			}
			else
			{
				nameEdit.mainTextBox.Text = data.name;
				if (string.IsNullOrEmpty(data.name))
				{
					if (!string.IsNullOrEmpty(data.company))
					{
						nameEdit.tipLabel.Text = data.company;
					}
					else
					{

						nameEdit.tipLabel.Text = "<添加姓名>";
					}
				}
				else
					nameEdit.tipLabel.Text = data.name;
			}
			nameEdit.UpdateSizeByTipLabel();
			this.textboxContactAddress.Text = data.address;
			textBoxUserName.Text = data.name;
			if (string.IsNullOrEmpty(data.birthday))
				textBoxBirthday.Text = string.Empty;
			else
			{
				try{
					textBoxBirthday.Text = DateTime.Parse(data.birthday).ToString("yyyy-MM-dd");}catch{}
			}
			textBoxUnit.Text = data.company;
			textBoxDepartment.Text = data.department;
			txtBoundMemo.Text = data.cNote;
		}

		/// <summary>
		/// Saves the shown item, then empties the list, drops the current item and detaches, stops
		/// and hides every channel control. HideMySelf calls it whenever the popup is hidden.
		/// </summary>
		public void Clear()
		{
			SaveItem(currentShowCallItem);
			lock (lstWait)
			{
				lstWait.Items.Clear();
			}
			currentShowCallItem = null;
			for (int i = 0; i < callingInfoControlList.Count; i++)
			{
				CallingInfoControl phone = callingInfoControlList[i];
				phone.CallData = null;
				phone.CallID = null;
				phone.StopTimer();
				phone.Visible = false;
			}
		}

		/// <summary>
		/// Matches the item's note to the memo box. An existing note is deleted when the trimmed
		/// text is empty and updated otherwise. With no note, non-empty text creates one tied to
		/// the callID and keeps its id. Empty text with no note changes nothing.
		/// </summary>
		private void SaveCallNote(ListItemData data)
		{
			string content = txtBoundMemo.Text.Trim();
			if (data.HasNote)
			{
				if (string.IsNullOrEmpty(content))
				{
					CNoteManager.DeleteNote(data.cNoteID);

					data.cNoteID = null;
					data.cNote = "";
					data.isDeal = true;
				}
				else
				{
					data.cNote = content;
					CNoteManager.UpdateNote(data.cNote, NoteType.BoundHistory, data.cNoteID);
					data.isDeal = true;

				}
			}
			else
			{
				if (!string.IsNullOrEmpty(content))
				{
					data.cNote = content;
					data.cNoteID = CNoteManager.AddNoteReturnID(data.cNote, NoteType.BoundHistory, data.callID);
					data.isDeal = true;

				}
			}
		}

		#region 邦定待办操作

		private void CreateDefaultNewCallTask(ListItemData data)
		{
			// The quick task from the to-do buttons is due today.
			CreateNewCallTask(data, TaskFlag.Today);
		}

		/// <summary>
		/// Creates a call-bound assignment, outbound for Out calls and inbound otherwise, with the
		/// given due flag. The item keeps its sAssignment form.
		/// </summary>
		private void CreateNewCallTask(ListItemData data, TaskFlag flag)
		{
			if (data == null) return;

			EnumBoundType boundType = EnumBoundType.InBound;
			if (data.callType == CallType.Out) boundType = EnumBoundType.OutBound;
			CAssignment task = TaskManager.AddBoundAssignment(data.name, data.callNumber, boundType, data.occuredTime, data.callID, flag);
			data.callTask = task.GetSAssignment();
		}

		/// <summary>
		/// Reloads contact, task and note from their stores before an item is shown again.
		/// </summary>
		private void RefreashItem(ListItemData data)
		{
			ReLoadItemContactInfo(data);

			ReLoadItemTask(data);
			ReLoadItemNote(data);
		}

		private void ReLoadItemContactInfo(ListItemData data)
		{
			// Only items with a contact id are reloaded; unknown callers keep the values the form
			// saved on them.
			if (data.IsRecognizeNumber)
			{
				sLinkMan man = ContactManager.GetLinkManByID(data.manID);
				data.name = man.name;
				data.address = man.address.HomeAddress;
				data.birthday = man.birthday;
				data.company = man.company;
				data.department = man.department;
			}

		}



		/// <summary>
		/// Replaces the item's task with the stored one. If the task no longer exists its id is
		/// cleared, so HasTask becomes false.
		/// </summary>
		private void ReLoadItemTask(ListItemData data)
		{
			sAssignment relTask;
			relTask = new sAssignment();
			if (TaskManager.TryGetAssignmentByID(data.callTask.id, ref relTask))
			{
				data.callTask = relTask;
			}
			else
			{
				data.callTask.id = null;
			}
		}

		private void ReLoadItemNote(ListItemData data)
		{
			if (data.HasNote)
			{
				string noteContent = CNoteManager.GetNoteContentByID(data.cNoteID);
				// A null content means the note is gone from the store, so both its id and its
				// text are cleared.
				if (noteContent == null)
				{
					data.cNoteID = null;
					data.cNote = "";
				}
				else
					data.cNote = noteContent;
			}
			else
				data.cNote = "";
		}

		/// <summary>
		/// Without a task, it builds an unsaved assignment due today and opens the reminder form in
		/// auto-create mode, which reports the new id through TaskEvent2. With a task, it edits
		/// that task and reports through TaskEvent.
		/// </summary>
		private void CreateReminder(ListItemData data, bool isDefaultToSetRemind)
		{
			if (data == null) return;
			AddRemindForm addRemindForm = null;
			if (!data.HasTask)
			{
				EnumBoundType type = EnumBoundType.InBound;
				if (data.callType == CallType.Out) type = EnumBoundType.OutBound;
				sAssignment task = TaskManager.GetSAssignmentByParam(data.name, data.callNumber, type, data.occuredTime, data.callID, TaskFlag.Today);

				addRemindForm = AddRemindForm.GetAddRemindForAutoCreate(isDefaultToSetRemind, data.callID, task);
				addRemindForm.TaskEvent2 += new EventHandler<AutoCreateTaskEvent>(form_TaskEvent2);
			}
			else
			{
				addRemindForm = AddRemindForm.GetAddRemind(isDefaultToSetRemind, data.callTask);
				addRemindForm.TaskEvent += new EventHandler<TaskEventArgs>(TaskEdited);
			}
			addRemindForm.Show();
		}

		private void form_TaskEvent2(object sender, AutoCreateTaskEvent e)
		{
			// Accepts the new task only if the shown call is still the one the form was opened
			// for, matched by callID in e.Tag. It then loads the stored task and refreshes the
			// buttons.
			if (currentShowCallItem == null || currentShowCallItem.callID != e.Tag.ToString()) return;
			currentShowCallItem.callTask.id = e.TaskID;
			ReLoadItemTask(currentShowCallItem);
			ShowCallTask(currentShowCallItem);
		}

		/// <summary>
		/// AddRemindForm form任务改变的事件
		/// </summary>
		/// <param name="sender">发送对象</param>
		/// <param name="e">带的参数</param>
		private void TaskEdited(object sender, TaskEventArgs e)
		{
			DoTaskEdit(e.Assignment.id);
		}

		/// <summary>
		/// 当任务栏被修改之后执行的动作
		/// </summary>
		/// <param name="taskID">被修改的任务ID</param>
		private void DoTaskEdit(string taskID)
		{
			if (string.IsNullOrEmpty(taskID) || currentShowCallItem == null) return;

			// Edits to tasks other than the shown call's own are ignored.
			if (currentShowCallItem.HasTask && currentShowCallItem.callTask.id == taskID)
			{
				this.ReLoadItemTask(currentShowCallItem);//重新加载任务.
				this.ShowCallTask(currentShowCallItem);//控件展示任务.			
			}
		}

		#endregion


		/// <summary>
		/// 当点击了菜单中的某一项触发的事件
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void Item_Click(object sender, EventArgs e)
		{
			// Dispatches on the menu item's text, which must match the labels set in
			// InitializeComponent. The four date items set the due date, then change the existing
			// task's flag or create a task. The custom item opens the reminder form, and the
			// delete item removes the task. A shown call is expected.
			string label = ((System.Windows.Forms.ToolStripMenuItem)sender).Text;
			ListItemData data = currentShowCallItem;

			if (label.Equals("今日完成"))
			{
				data.callTask.endDate = DateUtil.getDay(TaskFlag.Today);
				if (data.HasTask) TaskManager.ChangeTaskFlag(data.callTask.id, TaskFlag.Today);
				else
					CreateNewCallTask(data, TaskFlag.Today);
			}
			else if (label.Equals("明日完成"))
			{
				data.callTask.endDate = DateUtil.getDay(TaskFlag.Tomorrow);
				if (data.HasTask) TaskManager.ChangeTaskFlag(data.callTask.id, TaskFlag.Tomorrow);
				else
					CreateNewCallTask(data, TaskFlag.Tomorrow);
			}
			else if (label.Equals("本周完成"))
			{
				data.callTask.endDate = DateUtil.getDay(TaskFlag.ThisWeek);
				if (data.HasTask) TaskManager.ChangeTaskFlag(data.callTask.id, TaskFlag.ThisWeek);
				else
					CreateNewCallTask(data, TaskFlag.ThisWeek);
			}
			else if (label.Equals("下周完成"))
			{
				data.callTask.endDate = DateUtil.getDay(TaskFlag.NextWeek);
				if (data.HasTask) TaskManager.ChangeTaskFlag(data.callTask.id, TaskFlag.NextWeek);
				else
					CreateNewCallTask(data, TaskFlag.NextWeek);
			}
			else if (label.Equals("自定义"))
			{
				CreateReminder(currentShowCallItem, false);
			}
			else if (label.Equals("删除任务"))
			{
				if (data.HasTask) DeleteCallTask(data);
			}
			ShowCallTask(data);
		}

		#endregion

		/// <summary>
		/// Looks first for a non-null contact id, then for the phone number; index gets the entry's
		/// position. Example: with entries [A without id, B with id 7], a search for id 7 returns B
		/// with index 1. A null id goes straight to the number pass. No match returns null.
		/// </summary>
		private ListItemData FindInListByIDAndPhoneNumber(string linkManID, string phoneNumber, out int index)
		{
			ListItemData targetData = null;
			index = 0;
			lock (lstWait)
			{
				foreach (ListBoxExItem eachItem in lstWait.Items)
				{
					ListItemData eachData = eachItem.Tag as ListItemData;
					if (eachData.manID != null && eachData.manID == linkManID)
					{
						targetData = eachData;
						break;
					}
					index++;
				}
				
				if (targetData == null)
				{
					index = 0;
					foreach (ListBoxExItem eachItem in lstWait.Items)
					{
						ListItemData eachData = eachItem.Tag as ListItemData;
						if (eachData.callNumber == phoneNumber)
						{
							targetData = eachData;
							break;
						}
						index++;
					}
				}
			}
			
			return targetData;
		}

		private void Contact_LostFocus(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Builds the strip text from the quoted name, else the quoted company, then the number in
		/// angle brackets and the area code in brackets, worded by call type. Example: no name,
		/// company X, number 555, area 021 and an outgoing call give 呼叫 "X"&lt;555&gt;【021】. The
		/// time label is cleared.
		/// </summary>
		private void ShowCallGeneralInfo(string name, string company, string phoneNumber, string areaCode, CallType callType, string time, CallingInfoControl phoneControl)
		{
			string showInfo = "";
			if (!string.IsNullOrEmpty(name)) showInfo = "\"" + name + "\" ";
			else if (!string.IsNullOrEmpty(company)) showInfo = "\"" + company + "\"";
			showInfo = showInfo + "<" + phoneNumber + ">";
			if (!string.IsNullOrEmpty(areaCode)) showInfo = showInfo + "【" + areaCode + "】";

			if (callType == CallType.In) showInfo += " 来电";
			else if (callType == CallType.Out) showInfo = "呼叫 " + showInfo;
			else if (callType == CallType.UnAccept) showInfo = "未接电话来自 " + showInfo;
			else if (callType == CallType.OutBoundUnAccept) showInfo = "呼叫 " + showInfo + " 结束";

			phoneControl.phoneGeneralInfoLabel.Text = showInfo;
			phoneControl.timeLabel.Text = "";
		}

		/// <summary>
		/// 设置右侧第一个面板
		/// </summary>
		/// <param name="item"></param>
		private void SetRightFirstForm(ListItemData item)
		{
			((TabControlAdv2)this.tabControlAdv21).SelectTab(this.tabPageBoundHistory);
		}

		private void HideAllExtPanel()
		{
			foreach (System.Windows.Forms.Control ctrl in rightBottomPanel.Controls)
			{
				ctrl.Visible = false;
			}

		}

		/// <summary>
		/// Builds the picker and its panel, then walks the control tree depth-first from the form.
		/// It hooks Click and KeyDown on every control except the memo box and the picker panel,
		/// whose subtrees are skipped, so a click or key press anywhere else closes the picker.
		/// Controls added later, such as the lazily created history views, are not hooked. Failures
		/// are logged.
		/// </summary>
		private void InitVocabulary()
		{
			try
			{
				simpleInputControl = new SimpleInputForm();
				simpleInputControl.TopLevel = false;
				simpleInputControl.SelectedWord += new SelectedWordHandler(simpleInputForm_SelectedWord);
				simpleInputControl.Visible = true;
				simpleInputControl.ToRelocateEvent += new EventHandler(simpleInputControl_ToRelocateEvent);


				simpleInputPanel = new Panel();
				simpleInputPanel.Controls.Add(simpleInputControl);
				simpleInputPanel.Visible = false;
				simpleInputPanel.VisibleChanged += new EventHandler(simpleInputPanel_VisibleChanged);
				this.mainInfoFillBorderPanel.Controls.Add(simpleInputPanel);



				Stack<Control> controls = new Stack<Control>(10);

				controls.Push(this);
				while (controls.Count > 0)
				{
					Control control = controls.Pop();
					if (control != txtBoundMemo && control != simpleInputPanel)
					{
						control.Click += new System.EventHandler(c_Click);
						control.KeyDown += new KeyEventHandler(c_KeyDown);
						foreach (Control sub in control.Controls)
						{
							controls.Push(sub);
						}
					}
				}

				this.VisibleChanged += new EventHandler(CallPopUp_VisibleChanged);
			}
			catch (Exception ex)
			{
				CommonLogger.Logger.ERROR(ex.ToString());
			}
		}

		private void simpleInputPanel_VisibleChanged(object sender, EventArgs e)
		{
			// Hiding the picker by any path saves the memo as the shown call's note.
			if (!simpleInputPanel.Visible)
				SaveCallNote(currentShowCallItem);
		}

		private void simpleInputControl_ToRelocateEvent(object sender, EventArgs e)
		{
			// Follows the picker's resize requests only while it is shown.
			if (!simpleInputPanel.Visible) return;

			simpleInputPanel.Location = CalculateSimpleInputForm();
			simpleInputPanel.Size = simpleInputControl.Size;
		}

		private void CallPopUp_VisibleChanged(object sender, EventArgs e)
		{
			// Hiding the form also hides the picker, which saves the memo.
			if (!this.Visible) simpleInputPanel.Hide();
		}
		private void c_KeyDown(object sender, KeyEventArgs e)
		{
			simpleInputPanel.Visible = false;
		}

		private void c_Click(object sender, EventArgs e)
		{
			simpleInputPanel.Visible = false;
		}

		private void simpleInputForm_SelectedWord(string word)
		{
			// Inserts the chosen phrase into the memo through TextBoxHelper and gives the memo
			// focus again.
			TextBoxHelper.StandarInput(txtBoundMemo, word);
			txtBoundMemo.Focus();
		}

		private void HideWaitBar()
		{
			
			// With one call or none listed, the bar and the status line are hidden.
			Panel2.Visible = false;
			
			lblCallState.Visible = false;

		}

		private void ShowWaitBar()
		{
			Panel2.Visible = true;

			// Shows the pending count; three listed calls give 待处理:3个.
			label6.Text = "待处理:" + lstWait.Items.Count + "个";
		}

		private void CollapseBar()
		{
		}

		private void AllPanleForExpandoBarCollapse(object sender, EventArgs e)
		{
			CollapseBar();
		}

		private void CallPopUp_Deactivate(object sender, EventArgs e)
		{
			CollapseBar();
		}

		/// <summary>
		/// Close button: saves the shown item, then removes it from the list when others remain and
		/// shows a neighbour. Example: with three entries and the current one at index 2, it is
		/// removed and index 1 is shown. With the current one at 0, the former second entry, now at
		/// 0, is shown. A single entry closes the form instead, which the closing handler turns
		/// into hide and clear.
		/// </summary>
		private void Save_Click(object sender, EventArgs e)
		{
			SaveItem(currentShowCallItem);

			lock (lstWait)
			{
				for (int i = 0; i < lstWait.Items.Count; i++)
				{
					ListBoxExItem var = lstWait.Items[i];
					if (var.Tag == this.currentShowCallItem)
					{
						int count = lstWait.Items.Count;
						if (count > 1)
						{
							lstWait.Items.RemoveAt(i);
							currentShowCallItem = null;
							if (lstWait.Items.Count > 1)
								ShowWaitBar();
							else
								HideWaitBar();

							ListItemData showData = lstWait.Items[i == 0 ? 0 : i - 1].Tag as ListItemData;
							currentShowCallItem = showData;
							RefreashItem(showData);
							ShowItemData(showData, false);
						}
						else
						{
							this.Close();
						}

						break;
					}
				}
			}
		}

		/// <summary>
		/// Hides and clears on every close. A user close is cancelled so the singleton stays
		/// usable; any other close ends the form and removes the main form's visibility hook.
		/// </summary>
		private void CallPopUp_FormClosing(object sender, FormClosingEventArgs e)
		{
			HideMySelf(true);

			if (e.CloseReason == CloseReason.UserClosing)
			{
				e.Cancel = true;
			}
			else
			{
				NSuiteFormEx.GetInstance().VisibleChanged -= new EventHandler(NSuiteForm_VisibleChanged);
				e.Cancel = false;
			}
		}

		public bool HasContentToShow()
		{
			// True while any call is listed.
			return lstWait.Items.Count > 0;
		}

		/// <summary>
		/// Minimizes and hides, then Clear saves the shown call and resets the list and the
		/// channels.
		/// </summary>
		private void HideMySelf(bool hasAnimation)
		{
			this.WindowState = FormWindowState.Minimized;
			this.Hide();
			Clear();
		}

		private void picTaskState_Click(object sender, EventArgs e)
		{
			ListItemData data = currentShowCallItem;
			if (data == null) return;

			// Toggles the task: creates one due today or deletes the existing one, then marks the
			// call dealt.
			if (!data.HasTask) CreateDefaultNewCallTask(data);
			else DeleteCallTask(data);

			data.isDeal = true;
			ShowCallTask(data);
		}

        private void DeleteCallTask(ListItemData data)
        {
            // Deletes the stored assignment and gives the item a fresh sAssignment in its place.
            if (data == null || !data.HasTask) return;

            TaskManager.DeleteAssignment(data.callTask.id);
            data.callTask = new sAssignment();
        }

        private void contactDetailInfoButton_Click(object sender, EventArgs e)
        {
            // Saves typed contact data first, for an unknown caller only when something was typed,
            // so that a contact id exists. The editor then opens only for recognised callers, and
            // detailForm_DataChanged refreshes the popup when the editor saves.
            if (string.IsNullOrEmpty(currentShowCallItem.manID))
            {
                if (!string.IsNullOrEmpty(textBoxUserName.Text)
                    || !string.IsNullOrEmpty(textBoxBirthday.Text)
                    || !string.IsNullOrEmpty(textBoxUnit.Text)
                    || !string.IsNullOrEmpty(textBoxDepartment.Text)
                    || !string.IsNullOrEmpty(textboxContactAddress.Text))
                {
                    SaveSimpleContactInfo(currentShowCallItem);
                }
            }
            else
            {
                SaveSimpleContactInfo(currentShowCallItem);
            }

            ListItemData item = currentShowCallItem;

            if (item.IsRecognizeNumber)
            {
                LinkMan man = ContactManager.GetLinkManInfo(item.manID);
                NSuite.ContactEdit.DataChangedHandler dataChangedHandler = new NSuite.ContactEdit.DataChangedHandler(detailForm_DataChanged);
                NSuite.ContactEdit.EditContactEx.OpenWindow(man.Id, item.manID, dataChangedHandler);
            }
        }

        private void contextMenu_Opening(object sender, CancelEventArgs e)
        {
            // Cancels the date menu when no call is shown.
            if (currentShowCallItem == null) e.Cancel = true;
        }

		private void taskRemindButton_Click(object sender, EventArgs e)
		{
			ListItemData data = currentShowCallItem;

			// Opens the reminder form with reminder setting switched on.
			CreateReminder(data,true);
		}

		private void taskOptButton_Click(object sender, EventArgs e)
		{
			ListItemData data = currentShowCallItem;
			if (data == null) return;

			if (!data.HasTask) CreateDefaultNewCallTask(data);
			else DeleteCallTask(data);

			data.isDeal = true;
			ShowCallTask(data);
		}

		/// <summary>
		/// Opens the shared add-consumption form for the shown call, centered on the primary
		/// working area. Example: a working width of 1920 and a form 600 wide put its left edge at
		/// 660.
		/// </summary>
		private void buttonExConsumeRecord_Click(object sender, EventArgs e)
		{
			ListItemData data = currentShowCallItem;
			string linkManID = data.manID;
			string callID = data.callID;
			string callNumber = data.callNumber;
			DataAddConsumeRecord dataInstance = new DataAddConsumeRecord(linkManID, callID, callNumber);
			FormAddConsumeRecord frm = FormAddConsumeRecord.GetInstance();
			frm.ConsumeRecordData = dataInstance;
			frm.Location = new Point((Screen.PrimaryScreen.WorkingArea.Width - frm.Width) / 2, (Screen.PrimaryScreen.WorkingArea.Height - frm.Height) / 2);
			frm.Visible = false;
			frm.BringToFront();
			frm.Show(this);


			// Subscribes after Show on every click. GetInstance returns the same form each time,
			// so the handler is removed first and stays subscribed once.
			frm.AddConsumeEvent -= new EventHandler<EventArgs>(frm_AddConsumeEvent);
			frm.AddConsumeEvent += new EventHandler<EventArgs>(frm_AddConsumeEvent);
		}

		private void frm_AddConsumeEvent(object sender, EventArgs e)
		{
			// Refreshes the consumption tab after a record is added, but only if that tab's
			// control exists and is visible.
			if (consumeHistoryControl != null && consumeHistoryControl.Visible)
			{
				List<ConsumeRecord> list = ConsumeManager.GetConsumeRecordByLinkmanIDandNumber(currentShowCallItem.manID, currentShowCallItem.callNumber);
				consumeHistoryControl.LoadData(list, currentShowCallItem.name, currentShowCallItem.manID, currentShowCallItem.callNumber);
			}
		}

		/// <summary>
		/// Loads the selected tab's content for the shown call. lstWait_MouseClick also calls this
		/// directly to refresh the open tab.
		/// </summary>
		private void tabControlAdv21_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (this.tabControlAdv21.SelectedTab == this.tabPageBoundHistory)
			{
				ShowBoundHistoryPage();
			}
			else if (this.tabControlAdv21.SelectedTab == this.tabPageSmsHistory)
			{
				ShowSmsHistoryPage();
			}
			else if (this.tabControlAdv21.SelectedTab == this.tabPageConsumeHistory)
			{
				ShowConsumeRecordPage();
			}
		}

		/// <summary>
		/// Creates the history control on first use and loads it only when a call is shown.
		/// </summary>
		private void ShowBoundHistoryPage()
		{
			if (boundHistoryControl == null)
			{
				boundHistoryControl = new BoundHistoryControl();
				this.panelBoundHistory.Controls.Clear();
				this.panelBoundHistory.Controls.Add(this.boundHistoryControl);

				this.boundHistoryControl.Dock = DockStyle.Fill;

				this.boundHistoryControl.Visible = true;
			}
			if (currentShowCallItem != null)
			{
				boundHistoryControl.LoadData(currentShowCallItem.manID, currentShowCallItem.callNumber);
			}
		}

		/// <summary>
		/// Creates the SMS inbox as a child form on first use, then loads outbox messages for the
		/// shown call's number and contact.
		/// </summary>
		private void ShowSmsHistoryPage()
		{
			if (formSms == null)
			{
				formSms = new SMSApplication.SmsManager.SMSInboxEx();
				formSms.TopLevel = false;
				this.panelSmsHistory.Controls.Clear();
				this.panelSmsHistory.Controls.Add(formSms);

				formSms.Dock = DockStyle.Fill;

				formSms.Visible = true;
			}

			List<CSmsOutbox> list = SmsManager.GetSmsOutboxByPhoneNumber(currentShowCallItem.callNumber, currentShowCallItem.manID);
			formSms.setInfo(currentShowCallItem.callNumber, currentShowCallItem.manID, currentShowCallItem.name);
			formSms.LoadData(list, SmsSearchType.All);
		}

		/// <summary>
		/// Creates the consumption history on first use, then loads payment records for the shown
		/// call.
		/// </summary>
		private void ShowConsumeRecordPage()
		{
			if (consumeHistoryControl == null)
			{
				consumeHistoryControl = new ControlConsumeHistory();
				this.panelConsumeHistory.Controls.Clear();
				this.panelConsumeHistory.Controls.Add(this.consumeHistoryControl);

				this.consumeHistoryControl.Dock = DockStyle.Fill;

				this.consumeHistoryControl.Visible = true;
			}

			List<ConsumeRecord> list = ConsumeManager.GetConsumeRecordByLinkmanIDandNumber(ConsumeListSearchType.Pay, currentShowCallItem.manID, currentShowCallItem.callNumber);
			consumeHistoryControl.LoadData(list, currentShowCallItem.name, currentShowCallItem.manID, currentShowCallItem.callNumber);
		}

		private void InputField_Leave(object sender, EventArgs e)
		{
		}

		private void pictureButton3_MouseClick(object sender, MouseEventArgs e)
		{
			// Only the left button toggles the task; the right button opens the attached date
			// menu.
			if (e.Button == MouseButtons.Left)
			{
				ListItemData data = currentShowCallItem;
				if (data == null) return;

				if (!data.HasTask) CreateDefaultNewCallTask(data);
				else DeleteCallTask(data);
				data.isDeal = true;
				ShowCallTask(data);
			}
		}

		private void CallPopUpEx_Load(object sender, EventArgs e)
		{

		}
		/// <summary>
		/// Clicking the wait bar, its icon or its label toggles the drop-down list of calls.
		/// </summary>
		private void panel2_MouseClick(object sender, MouseEventArgs e)
		{
			lstWait.Visible = !lstWait.Visible;
		}

		private void lstWait_MouseLeave(object sender, EventArgs e)
		{
			// The list closes when the mouse leaves it or it loses focus.
			lstWait.Visible = false;
		}

		private void lstWait_Leave(object sender, EventArgs e)
		{
			lstWait.Visible = false;
		}

		/// <summary>
		/// Picking a call saves the current one as dealt and updates its entry text. The picked
		/// item is reloaded from the stores, made current and shown, and the open tab is refreshed.
		/// Saving comes before currentShowCallItem changes because SaveItem reads fields that still
		/// show the old call.
		/// </summary>
		private void lstWait_MouseClick(object sender, MouseEventArgs e)
		{
			lstWait.Visible = false;

			ListBoxExItem item = lstWait.SelectedItem as ListBoxExItem;
			if (item == null) return;

			if (currentShowCallItem != null)
			{
				currentShowCallItem.isDeal = true;
				SaveItem(currentShowCallItem);
			}

			foreach (ListBoxExItem everyItem in lstWait.Items)
			{
				if (everyItem.Tag == currentShowCallItem)
				{
					everyItem.Text = currentShowCallItem.ToString();
					break;
				}
			}

			CollapseBar();
			RefreashItem(item.Tag as ListItemData);

			ListItemData data = item.Tag as ListItemData;
			currentShowCallItem = data;
			ShowItemData(data, false);
			tabControlAdv21_SelectedIndexChanged(this, System.EventArgs.Empty);
		}

		private void textboxContactAddress_TextChanged(object sender, EventArgs e)
		{
            // Shared by the five contact boxes. Picture buttons 1 and 2 are enabled for a known
            // contact, or for an unknown caller once any field has text. This reads
            // currentShowCallItem, so a call must be shown when the text changes.
            if (string.IsNullOrEmpty(currentShowCallItem.manID))
            {
                if (!string.IsNullOrEmpty(textBoxUserName.Text)
                    || !string.IsNullOrEmpty(textBoxBirthday.Text)
                    || !string.IsNullOrEmpty(textBoxUnit.Text)
                    || !string.IsNullOrEmpty(textBoxDepartment.Text)
                    || !string.IsNullOrEmpty(textboxContactAddress.Text))
                {
                    pictureButton1.Enabled = true;
                    pictureButton2.Enabled = true;
                }
                else
                {
                    pictureButton1.Enabled = false;
                    pictureButton2.Enabled = false;
                }
            }
            else
            {
                pictureButton1.Enabled = true;
                pictureButton2.Enabled = true;
            }
		}
		/// <summary>
		/// 表示通话实体类(消息队列)
		/// </summary>
		private class ListItemData
		{
			/// <summary>
			/// Set to DateTime.Now when the call is announced; ToString and ShowItemData show it as
			/// a short time.
			/// </summary>
			public DateTime occuredTime = DateTime.MinValue;
			public string callNumber;
			public string areaCode;
			public DateTime endTime = DateTime.MinValue;
			/// <summary>
			/// Together with isDeal, this decides whether NotifyAlertingCall may drop the item when
			/// a new call takes over. Answering, finishing, saving and task toggles all set isDeal.
			/// </summary>
			public bool isAcceptCall = false;
			public bool isDeal = false;
			public ListBoxExItem listboxItem;//此条记录在WaitList中的Item
			public string manID;
			public string name;
			public string address;
			public string callID;//对应通话记录
			public CallType callType;

			/// <summary>
			/// HasNote tests cNoteID; SaveCallNote sets it, and it is cleared when the note is
			/// deleted.
			/// </summary>
			public string cNoteID;
			public string cNote;
			/// <summary>
			/// Call-bound assignment; HasTask tests its id.
			/// </summary>
			public sAssignment callTask;

			public int callChannel;

			public string company;
			public string department;
			public string birthday;


			/// <summary>
			/// Entry text: an optional quoted name, the number in angle brackets, an optional area
			/// code in brackets, then the short time in the current culture. Example: no name,
			/// number 555 and area 021 at 09:05 give &lt;555&gt;【021】 09:05 under a 24-hour
			/// culture.
			/// </summary>
			public override string ToString()
			{
				string itemDes = null;
				if (string.IsNullOrEmpty(this.name))
				{
					if (!string.IsNullOrEmpty(this.areaCode))
					{
						itemDes = "<" + this.callNumber + ">【" + this.areaCode + "】 " + this.occuredTime.ToShortTimeString();
					}
					else
						itemDes = "<" + this.callNumber + "> " + this.occuredTime.ToShortTimeString();
				}
				else
				{
					if (!string.IsNullOrEmpty(this.areaCode))
					{
						itemDes = "\"" + this.name + "\" <" + this.callNumber + ">【" + this.areaCode + "】 " + this.occuredTime.ToShortTimeString();
					}
					else
						itemDes = "\"" + this.name + "\" <" + this.callNumber + "> " + this.occuredTime.ToShortTimeString();
				}
				return itemDes;
			}

			/// <summary>
			/// 得到是否有待办事项
			/// </summary>
			public bool HasTask
			{
				get { return this.callTask.id != null; }
			}
			/// <summary>
			/// 得到是否有通话便笺
			/// </summary>
			public bool HasNote { get { return this.cNoteID != null; } }
			/// <summary>
			/// True once the call has a contact id, whether passed in, taken from the contact store
			/// or generated by SaveSimpleContactInfo.
			/// </summary>
			public bool IsRecognizeNumber
			{
				get { return this.manID != null; }
			}


			/// <summary>
			/// Turns this entry into a newer call from the same contact or number. It copies the
			/// identity, call and time fields, marks the entry dealt and resets the end time, task
			/// and note. company, areaCode and isAcceptCall keep their old values.
			/// </summary>
			public void UpdateForSamePerson(ListItemData data)
			{
				this.manID = data.manID;
				this.callID = data.callID;
				this.callType = data.callType;
				this.occuredTime = data.occuredTime;
				this.callNumber = data.callNumber;
				this.name = data.name;
				this.address = data.address;
				this.callChannel = data.callChannel;
				this.isDeal = true;
				this.endTime = DateTime.MinValue;
				this.callTask = new sAssignment();
				this.cNote = null;
				this.cNoteID = null;

				this.department = data.department;
				this.birthday = data.birthday;
			}
		}

	}
}
