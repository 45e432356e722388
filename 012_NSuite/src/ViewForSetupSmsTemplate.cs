/*
 * A WinForms work area for keeping SMS text templates grouped by category. The category combo box
 * drives the template list, and picking a list entry loads its text into the editor, whose every
 * change re-renders a read-only preview with sample values. New, Modify and Delete persist through
 * TemplateManager and then rebuild the list for the current category. The field buttons insert
 * $...$ tokens at the caret, and validation messages appear in a yellow tip label that a 600 ms
 * timer hides again. CurrentItem carries the selected template between the list-selection handler
 * and the modify and delete handlers.
 */
using AreaCode;
using ElraTra.Common.Tools;
using ElraTra.Common.UI;
using ElraTra.NSuite.Common.Global;
using ElraTra.NSuite.ImportAndExport;
using CommonLogger;
using Microsoft.VisualBasic;
using RalreRio;
using NSuite.Properties;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using TemplateForm;


namespace NSuite
{
    /// <summary>
    /// 短信模板界面
    /// </summary>
    public class ViewForSetupSmsTemplate : Template_WorkArea_A1
    {

        private System.Windows.Forms.Panel PanelFill;
        private ElraTra.Common.UI.TabControlAdv2 tabControlAdvForSetupSmsTemplate;
        private FillBorderPanel FBPanelTitle;
        private Label lblSetupSmsTemplateTitle;
        private PictureBox PictureBoxTitle;
        private System.Windows.Forms.Panel PanelForWorkArea;
        private System.Windows.Forms.TabPage TabPagePrivateSmsTemplate;
        private System.Windows.Forms.Panel panelBoundHistory;
        private System.Windows.Forms.TabPage TabPagePublicSmsTemplate;
        private System.Windows.Forms.Panel panelConsumeRecord;
        private System.Windows.Forms.Panel panelWorkArea;
        private BorderPanel borderPanel1;
        private ListBoxEx listBoxSmsTCategory;
        private FillPanel fillPanel2;
        private Label label4;
        private Label label6;
        private ComboBox cmbCategory;
        private System.Windows.Forms.LinkLabel linkModel;
        private BorderPanel borderPanelInfo;
        private RalreRio.ButtonEx btnCustomer;
        private FillPanel fillPanelTitle;
        private RalreRio.ButtonEx btnModify;
        private RalreRio.ButtonEx btnDelete;
        private Label label1;
        private RalreRio.ButtonEx btnNew;
        private RalreRio.ButtonEx btnCalled;
        private TextBox smsContentTextBox;
        private RalreRio.ButtonEx btnSex;
        private Label label2;
        private RalreRio.ButtonEx btnBirth;
        private Panel previewPanel;
        private RichTextBox previewRichTextBox;
        private PictureBox pictureBox1;
        private RalreRio.ButtonEx btnAddress;
        private Label label3;
        private RalreRio.ButtonEx buttonConsumeTime;
        private RalreRio.ButtonEx buttonProduct;
        private RalreRio.ButtonEx buttonExAmount;
        private RalreRio.ButtonEx buttonExCount;
        /// <summary>
        /// 必要的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed here; the base class then releases the
            // form's own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ViewForSetupSmsTemplate));
            this.PanelFill = new System.Windows.Forms.Panel();
            this.PanelForWorkArea = new System.Windows.Forms.Panel();
            this.tabControlAdvForSetupSmsTemplate = new ElraTra.Common.UI.TabControlAdv2();
            this.TabPagePrivateSmsTemplate = new System.Windows.Forms.TabPage();
            this.panelBoundHistory = new System.Windows.Forms.Panel();
            this.panelWorkArea = new System.Windows.Forms.Panel();
            this.borderPanel1 = new TemplateForm.BorderPanel();
            this.listBoxSmsTCategory = new ListBoxEx();
            this.fillPanel2 = new TemplateForm.FillPanel();
            this.label4 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.cmbCategory = new System.Windows.Forms.ComboBox();
            this.linkModel = new System.Windows.Forms.LinkLabel();
            this.borderPanelInfo = new TemplateForm.BorderPanel();
            this.btnCustomer = new RalreRio.ButtonEx();
            this.fillPanelTitle = new TemplateForm.FillPanel();
            this.lblErrorTip = new System.Windows.Forms.Label();
            this.btnModify = new RalreRio.ButtonEx();
            this.btnDelete = new RalreRio.ButtonEx();
            this.label1 = new System.Windows.Forms.Label();
            this.btnNew = new RalreRio.ButtonEx();
            this.btnCalled = new RalreRio.ButtonEx();
            this.smsContentTextBox = new System.Windows.Forms.TextBox();
            this.btnSex = new RalreRio.ButtonEx();
            this.label2 = new System.Windows.Forms.Label();
            this.btnBirth = new RalreRio.ButtonEx();
            this.previewPanel = new System.Windows.Forms.Panel();
            this.previewRichTextBox = new System.Windows.Forms.RichTextBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.btnAddress = new RalreRio.ButtonEx();
            this.label3 = new System.Windows.Forms.Label();
            this.buttonConsumeTime = new RalreRio.ButtonEx();
            this.buttonProduct = new RalreRio.ButtonEx();
            this.buttonExAmount = new RalreRio.ButtonEx();
            this.buttonExCount = new RalreRio.ButtonEx();
            this.TabPagePublicSmsTemplate = new System.Windows.Forms.TabPage();
            this.panelConsumeRecord = new System.Windows.Forms.Panel();
            this.FBPanelTitle = new TemplateForm.FillBorderPanel();
            this.lblSetupSmsTemplateTitle = new System.Windows.Forms.Label();
            this.PictureBoxTitle = new System.Windows.Forms.PictureBox();

            this.PanelFill.SuspendLayout();
            this.PanelForWorkArea.SuspendLayout();
            this.tabControlAdvForSetupSmsTemplate.SuspendLayout();
            this.TabPagePrivateSmsTemplate.SuspendLayout();
            this.panelBoundHistory.SuspendLayout();
            this.panelWorkArea.SuspendLayout();
            this.borderPanel1.SuspendLayout();
            this.fillPanel2.SuspendLayout();
            this.borderPanelInfo.SuspendLayout();
            this.fillPanelTitle.SuspendLayout();
            this.previewPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.TabPagePublicSmsTemplate.SuspendLayout();
            this.FBPanelTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBoxTitle)).BeginInit();
            this.SuspendLayout();
            // 
            // PanelFill
            // 
            this.PanelFill.BackColor = System.Drawing.Color.Transparent;
            this.PanelFill.Controls.Add(this.PanelForWorkArea);
            this.PanelFill.Controls.Add(this.FBPanelTitle);
            this.PanelFill.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PanelFill.Location = new System.Drawing.Point(0, 0);
            this.PanelFill.Name = "PanelFill";
            this.PanelFill.Size = new System.Drawing.Size(819, 626);
            this.PanelFill.TabIndex = 0;
            // 
            // PanelForWorkArea
            // 
            this.PanelForWorkArea.Controls.Add(this.tabControlAdvForSetupSmsTemplate);
            this.PanelForWorkArea.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PanelForWorkArea.Location = new System.Drawing.Point(0, 28);
            this.PanelForWorkArea.Name = "PanelForWorkArea";
            this.PanelForWorkArea.Size = new System.Drawing.Size(819, 598);
            this.PanelForWorkArea.TabIndex = 19;
            // 
            // tabControlAdvForSetupSmsTemplate
            // 
            this.tabControlAdvForSetupSmsTemplate.Appearance = System.Windows.Forms.TabAppearance.Buttons;
            this.tabControlAdvForSetupSmsTemplate.ArrowColor = System.Drawing.Color.FromArgb(((int)(((byte)(65)))), ((int)(((byte)(129)))), ((int)(((byte)(201)))));
            this.tabControlAdvForSetupSmsTemplate.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(249)))), ((int)(((byte)(253)))));
            this.tabControlAdvForSetupSmsTemplate.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(65)))), ((int)(((byte)(129)))), ((int)(((byte)(201)))));
            this.tabControlAdvForSetupSmsTemplate.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(65)))), ((int)(((byte)(129)))), ((int)(((byte)(201)))));
            this.tabControlAdvForSetupSmsTemplate.CausesValidation = false;
            this.tabControlAdvForSetupSmsTemplate.Controls.Add(this.TabPagePrivateSmsTemplate);
            this.tabControlAdvForSetupSmsTemplate.Controls.Add(this.TabPagePublicSmsTemplate);
            this.tabControlAdvForSetupSmsTemplate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlAdvForSetupSmsTemplate.Location = new System.Drawing.Point(0, 0);
            this.tabControlAdvForSetupSmsTemplate.Multiline = true;
            this.tabControlAdvForSetupSmsTemplate.Name = "tabControlAdvForSetupSmsTemplate";
            this.tabControlAdvForSetupSmsTemplate.Padding = new System.Drawing.Point(0, 0);
            this.tabControlAdvForSetupSmsTemplate.SelectedIndex = 0;
            this.tabControlAdvForSetupSmsTemplate.Size = new System.Drawing.Size(819, 598);
            this.tabControlAdvForSetupSmsTemplate.TabIndex = 1;
            // 
            // TabPagePrivateSmsTemplate
            // 
            this.TabPagePrivateSmsTemplate.AutoScroll = true;
            this.TabPagePrivateSmsTemplate.Controls.Add(this.panelBoundHistory);
            this.TabPagePrivateSmsTemplate.ForeColor = System.Drawing.Color.White;
            this.TabPagePrivateSmsTemplate.ImageIndex = 0;
            this.TabPagePrivateSmsTemplate.Location = new System.Drawing.Point(4, 29);
            this.TabPagePrivateSmsTemplate.Margin = new System.Windows.Forms.Padding(0);
            this.TabPagePrivateSmsTemplate.Name = "TabPagePrivateSmsTemplate";
            this.TabPagePrivateSmsTemplate.Padding = new System.Windows.Forms.Padding(1);
            this.TabPagePrivateSmsTemplate.Size = new System.Drawing.Size(811, 565);
            this.TabPagePrivateSmsTemplate.TabIndex = 0;
            this.TabPagePrivateSmsTemplate.Text = "自定义短信模板";
            this.TabPagePrivateSmsTemplate.UseVisualStyleBackColor = true;
            // 
            // panelBoundHistory
            // 
            this.panelBoundHistory.BackColor = System.Drawing.Color.White;
            this.panelBoundHistory.Controls.Add(this.panelWorkArea);
            this.panelBoundHistory.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelBoundHistory.Location = new System.Drawing.Point(1, 1);
            this.panelBoundHistory.Margin = new System.Windows.Forms.Padding(0);
            this.panelBoundHistory.Name = "panelBoundHistory";
            this.panelBoundHistory.Size = new System.Drawing.Size(809, 563);
            this.panelBoundHistory.TabIndex = 0;
            // 
            // panelWorkArea
            // 
            this.panelWorkArea.BackColor = System.Drawing.Color.White;
            this.panelWorkArea.Controls.Add(this.borderPanel1);
            this.panelWorkArea.Controls.Add(this.borderPanelInfo);
            this.panelWorkArea.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelWorkArea.Location = new System.Drawing.Point(0, 0);
            this.panelWorkArea.Name = "panelWorkArea";
            this.panelWorkArea.Padding = new System.Windows.Forms.Padding(5);
            this.panelWorkArea.Size = new System.Drawing.Size(809, 563);
            this.panelWorkArea.TabIndex = 523;
            // 
            // borderPanel1
            // 
            this.borderPanel1.AutoScroll = true;
            this.borderPanel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(245)))), ((int)(((byte)(249)))));
            this.borderPanel1.Controls.Add(this.listBoxSmsTCategory);
            this.borderPanel1.Controls.Add(this.fillPanel2);
            this.borderPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.borderPanel1.InBoardBorderColor = System.Drawing.Color.Transparent;
            this.borderPanel1.InBoardWidth = 1F;
            this.borderPanel1.Location = new System.Drawing.Point(5, 5);
            this.borderPanel1.Name = "borderPanel1";
            this.borderPanel1.OutBoardBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(165)))), ((int)(((byte)(183)))), ((int)(((byte)(205)))));
            this.borderPanel1.OutBoardWidth = 1F;
            this.borderPanel1.Padding = new System.Windows.Forms.Padding(1);
            this.borderPanel1.Radius = 4;
            this.borderPanel1.Size = new System.Drawing.Size(799, 305);
            this.borderPanel1.TabIndex = 520;
            // 
            // listBoxSmsTCategory
            // 
            this.listBoxSmsTCategory.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.listBoxSmsTCategory.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listBoxSmsTCategory.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.listBoxSmsTCategory.FormattingEnabled = true;
            this.listBoxSmsTCategory.IsAutoWordEllipsis = true;
            this.listBoxSmsTCategory.ItemHeight = 20;
            this.listBoxSmsTCategory.Location = new System.Drawing.Point(1, 27);
            this.listBoxSmsTCategory.Name = "listBoxSmsTCategory";
            this.listBoxSmsTCategory.RowBackColor2 = System.Drawing.Color.White;
            this.listBoxSmsTCategory.SelectedColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.listBoxSmsTCategory.Size = new System.Drawing.Size(797, 262);
            this.listBoxSmsTCategory.TabIndex = 6;
            this.listBoxSmsTCategory.SelectedIndexChanged += new System.EventHandler(this.listBoxEx1_SelectedIndexChanged);
            // 
            // fillPanel2
            // 
            this.fillPanel2.Controls.Add(this.label4);
            this.fillPanel2.Controls.Add(this.label6);
            this.fillPanel2.Controls.Add(this.cmbCategory);
            this.fillPanel2.Controls.Add(this.linkModel);
            this.fillPanel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.fillPanel2.LinearGradientEndColor = System.Drawing.Color.FromArgb(((int)(((byte)(154)))), ((int)(((byte)(205)))), ((int)(((byte)(238)))));
            this.fillPanel2.LinearGradientStartColor = System.Drawing.Color.FromArgb(((int)(((byte)(132)))), ((int)(((byte)(196)))), ((int)(((byte)(234)))));
            this.fillPanel2.Location = new System.Drawing.Point(1, 1);
            this.fillPanel2.Name = "fillPanel2";
            this.fillPanel2.Size = new System.Drawing.Size(797, 26);
            this.fillPanel2.TabIndex = 436;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Font = new System.Drawing.Font("宋体", 13F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Regular)), System.Drawing.GraphicsUnit.Pixel);
            this.label4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.label4.Location = new System.Drawing.Point(13, 7);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(59, 13);
            this.label4.TabIndex = 0;
            this.label4.Text = "短信模板";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.Location = new System.Drawing.Point(247, 8);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(59, 12);
            this.label6.TabIndex = 487;
            this.label6.Text = "模板类别:";
            // 
            // cmbCategory
            // 
            this.cmbCategory.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCategory.FormattingEnabled = true;
            this.cmbCategory.Location = new System.Drawing.Point(308, 3);
            this.cmbCategory.Name = "cmbCategory";
            this.cmbCategory.Size = new System.Drawing.Size(123, 20);
            this.cmbCategory.TabIndex = 0;
            this.cmbCategory.SelectedIndexChanged += new System.EventHandler(this.cmbCategory_SelectedIndexChanged);
            // 
            // linkModel
            // 
            this.linkModel.AutoSize = true;
            this.linkModel.BackColor = System.Drawing.Color.Transparent;
            this.linkModel.Location = new System.Drawing.Point(434, 7);
            this.linkModel.Name = "linkModel";
            this.linkModel.Size = new System.Drawing.Size(53, 12);
            this.linkModel.TabIndex = 7;
            this.linkModel.TabStop = true;
            this.linkModel.Text = "新建分类";
            this.linkModel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkModel_LinkClicked);
            // 
            // borderPanelInfo
            // 
            this.borderPanelInfo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(245)))), ((int)(((byte)(249)))));
            this.borderPanelInfo.Controls.Add(this.btnCustomer);
            this.borderPanelInfo.Controls.Add(this.fillPanelTitle);
            this.borderPanelInfo.Controls.Add(this.btnCalled);
            this.borderPanelInfo.Controls.Add(this.smsContentTextBox);
            this.borderPanelInfo.Controls.Add(this.btnSex);
            this.borderPanelInfo.Controls.Add(this.label2);
            this.borderPanelInfo.Controls.Add(this.btnBirth);
            this.borderPanelInfo.Controls.Add(this.previewPanel);
            this.borderPanelInfo.Controls.Add(this.btnAddress);
            this.borderPanelInfo.Controls.Add(this.label3);
            this.borderPanelInfo.Controls.Add(this.buttonConsumeTime);
            this.borderPanelInfo.Controls.Add(this.buttonProduct);
            this.borderPanelInfo.Controls.Add(this.buttonExAmount);
            this.borderPanelInfo.Controls.Add(this.buttonExCount);
            this.borderPanelInfo.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.borderPanelInfo.InBoardBorderColor = System.Drawing.Color.Transparent;
            this.borderPanelInfo.InBoardWidth = 1F;
            this.borderPanelInfo.Location = new System.Drawing.Point(5, 310);
            this.borderPanelInfo.Name = "borderPanelInfo";
            this.borderPanelInfo.OutBoardBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(165)))), ((int)(((byte)(183)))), ((int)(((byte)(205)))));
            this.borderPanelInfo.OutBoardWidth = 1F;
            this.borderPanelInfo.Padding = new System.Windows.Forms.Padding(1);
            this.borderPanelInfo.Radius = 4;
            this.borderPanelInfo.Size = new System.Drawing.Size(799, 248);
            this.borderPanelInfo.TabIndex = 519;
            // 
            // btnCustomer
            // 
            this.btnCustomer.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this.btnCustomer.Font = new System.Drawing.Font("宋体", 9F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Regular)), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCustomer.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCustomer.ImageWidth = 12;
            this.btnCustomer.IsGlassEffect = false;
            this.btnCustomer.IsTopEffect = false;
            this.btnCustomer.Location = new System.Drawing.Point(4, 192);
            this.btnCustomer.Name = "btnCustomer";
            this.btnCustomer.Size = new System.Drawing.Size(60, 20);
            this.btnCustomer.TabIndex = 509;
            this.btnCustomer.Text = "客户姓名";
            this.btnCustomer.UseVisualStyleBackColor = true;
            this.btnCustomer.Click += new System.EventHandler(this.btnCustomer_Click);
            // 
            // fillPanelTitle
            // 
            this.fillPanelTitle.Controls.Add(this.lblErrorTip);
            this.fillPanelTitle.Controls.Add(this.btnModify);
            this.fillPanelTitle.Controls.Add(this.btnDelete);
            this.fillPanelTitle.Controls.Add(this.label1);
            this.fillPanelTitle.Controls.Add(this.btnNew);
            this.fillPanelTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.fillPanelTitle.LinearGradientEndColor = System.Drawing.Color.FromArgb(((int)(((byte)(154)))), ((int)(((byte)(205)))), ((int)(((byte)(238)))));
            this.fillPanelTitle.LinearGradientStartColor = System.Drawing.Color.FromArgb(((int)(((byte)(132)))), ((int)(((byte)(196)))), ((int)(((byte)(234)))));
            this.fillPanelTitle.Location = new System.Drawing.Point(1, 1);
            this.fillPanelTitle.Name = "fillPanelTitle";
            this.fillPanelTitle.Size = new System.Drawing.Size(797, 26);
            this.fillPanelTitle.TabIndex = 436;
            //
            // lblErrorTip
            //
            this.lblErrorTip.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.lblErrorTip.Font = new System.Drawing.Font("宋体", 9F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Regular)), System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblErrorTip.ForeColor = System.Drawing.Color.Black;
            this.lblErrorTip.Image = global::NSuite.Properties.Resources.Warning_16;
            this.lblErrorTip.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblErrorTip.Location = new System.Drawing.Point(536, 6);
            this.lblErrorTip.Name = "lblErrorTip";
            this.lblErrorTip.Size = new System.Drawing.Size(185, 16);
            this.lblErrorTip.TabIndex = 486;
            this.lblErrorTip.Text = "模板中已经存在此名称";
            this.lblErrorTip.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblErrorTip.Visible = false;
            // 
            // btnModify
            // 
            this.btnModify.BackColor = System.Drawing.Color.Transparent;
            this.btnModify.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(152)))), ((int)(((byte)(187)))), ((int)(((byte)(213)))));
            this.btnModify.Font = new System.Drawing.Font("宋体", 9F);
            this.btnModify.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnModify.IsFocusEffect = false;
            this.btnModify.Location = new System.Drawing.Point(341, 2);
            this.btnModify.Name = "btnModify";
            this.btnModify.Size = new System.Drawing.Size(65, 22);
            this.btnModify.TabIndex = 414;
            this.btnModify.TabStop = false;
            this.btnModify.Text = "修改";
            this.btnModify.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.btnModify.UseVisualStyleBackColor = false;
            this.btnModify.Click += new System.EventHandler(this.btnModify_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.BackColor = System.Drawing.Color.Transparent;
            this.btnDelete.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(152)))), ((int)(((byte)(187)))), ((int)(((byte)(213)))));
            this.btnDelete.Font = new System.Drawing.Font("宋体", 9F);
            this.btnDelete.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnDelete.IsFocusEffect = false;
            this.btnDelete.Location = new System.Drawing.Point(412, 2);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(65, 22);
            this.btnDelete.TabIndex = 415;
            this.btnDelete.TabStop = false;
            this.btnDelete.Text = "删除";
            this.btnDelete.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.btnDelete.UseVisualStyleBackColor = false;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("宋体", 13F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Regular)), System.Drawing.GraphicsUnit.Pixel);
            this.label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.label1.Location = new System.Drawing.Point(13, 7);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(59, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "编辑模板";
            // 
            // btnNew
            // 
            this.btnNew.BackColor = System.Drawing.Color.Transparent;
            this.btnNew.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(152)))), ((int)(((byte)(187)))), ((int)(((byte)(213)))));
            this.btnNew.Font = new System.Drawing.Font("宋体", 9F);
            this.btnNew.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnNew.IsFocusEffect = false;
            this.btnNew.Location = new System.Drawing.Point(270, 2);
            this.btnNew.Name = "btnNew";
            this.btnNew.Size = new System.Drawing.Size(65, 22);
            this.btnNew.TabIndex = 413;
            this.btnNew.TabStop = false;
            this.btnNew.Text = "新增";
            this.btnNew.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.btnNew.UseVisualStyleBackColor = false;
            this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
            // 
            // btnCalled
            // 
            this.btnCalled.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this.btnCalled.Font = new System.Drawing.Font("宋体", 9F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Regular)), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCalled.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCalled.ImageWidth = 12;
            this.btnCalled.IsGlassEffect = false;
            this.btnCalled.IsTopEffect = false;
            this.btnCalled.Location = new System.Drawing.Point(66, 192);
            this.btnCalled.Name = "btnCalled";
            this.btnCalled.Size = new System.Drawing.Size(60, 20);
            this.btnCalled.TabIndex = 510;
            this.btnCalled.Text = "目标号码";
            this.btnCalled.UseVisualStyleBackColor = true;
            this.btnCalled.Click += new System.EventHandler(this.btnCalled_Click);
            // 
            // smsContentTextBox
            // 
            this.smsContentTextBox.Font = new System.Drawing.Font("宋体", 9F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Regular)), System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.smsContentTextBox.HideSelection = false;
            this.smsContentTextBox.Location = new System.Drawing.Point(17, 51);
            this.smsContentTextBox.MaxLength = 400;
            this.smsContentTextBox.Multiline = true;
            this.smsContentTextBox.Name = "smsContentTextBox";
            this.smsContentTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.smsContentTextBox.Size = new System.Drawing.Size(434, 135);
            this.smsContentTextBox.TabIndex = 1;
            this.smsContentTextBox.TextChanged += new System.EventHandler(this.smsContentTextBox_TextChanged);
            // 
            // btnSex
            // 
            this.btnSex.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this.btnSex.Font = new System.Drawing.Font("宋体", 9F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Regular)), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSex.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSex.ImageWidth = 12;
            this.btnSex.IsGlassEffect = false;
            this.btnSex.IsTopEffect = false;
            this.btnSex.Location = new System.Drawing.Point(190, 192);
            this.btnSex.Name = "btnSex";
            this.btnSex.Size = new System.Drawing.Size(60, 20);
            this.btnSex.TabIndex = 511;
            this.btnSex.Text = "性别";
            this.btnSex.UseVisualStyleBackColor = true;
            this.btnSex.Click += new System.EventHandler(this.btnSex_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("宋体", 9F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Regular)), System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.Location = new System.Drawing.Point(15, 36);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(35, 12);
            this.label2.TabIndex = 491;
            this.label2.Text = "编辑:";
            // 
            // btnBirth
            // 
            this.btnBirth.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this.btnBirth.Font = new System.Drawing.Font("宋体", 9F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Regular)), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBirth.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnBirth.ImageWidth = 12;
            this.btnBirth.IsGlassEffect = false;
            this.btnBirth.IsTopEffect = false;
            this.btnBirth.Location = new System.Drawing.Point(252, 192);
            this.btnBirth.Name = "btnBirth";
            this.btnBirth.Size = new System.Drawing.Size(60, 20);
            this.btnBirth.TabIndex = 512;
            this.btnBirth.Text = "生日";
            this.btnBirth.UseVisualStyleBackColor = true;
            this.btnBirth.Click += new System.EventHandler(this.btnBirth_Click);
            // 
            // previewPanel
            // 
            this.previewPanel.Controls.Add(this.previewRichTextBox);
            this.previewPanel.Controls.Add(this.pictureBox1);
            this.previewPanel.Location = new System.Drawing.Point(569, 51);
            this.previewPanel.Name = "previewPanel";
            this.previewPanel.Size = new System.Drawing.Size(192, 186);
            this.previewPanel.TabIndex = 506;
            // 
            // previewRichTextBox
            // 
            this.previewRichTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.previewRichTextBox.BackColor = System.Drawing.Color.White;
            this.previewRichTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.previewRichTextBox.Font = new System.Drawing.Font("宋体", 9F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Regular)), System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.previewRichTextBox.Location = new System.Drawing.Point(5, 28);
            this.previewRichTextBox.MaxLength = 600;
            this.previewRichTextBox.Name = "previewRichTextBox";
            this.previewRichTextBox.ReadOnly = true;
            this.previewRichTextBox.Size = new System.Drawing.Size(182, 156);
            this.previewRichTextBox.TabIndex = 100;
            this.previewRichTextBox.TabStop = false;
            this.previewRichTextBox.Text = "";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(3, 3);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(186, 30);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 102;
            this.pictureBox1.TabStop = false;
            // 
            // btnAddress
            // 
            this.btnAddress.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this.btnAddress.Font = new System.Drawing.Font("宋体", 9F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Regular)), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAddress.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAddress.ImageWidth = 12;
            this.btnAddress.IsGlassEffect = false;
            this.btnAddress.IsTopEffect = false;
            this.btnAddress.Location = new System.Drawing.Point(128, 192);
            this.btnAddress.Name = "btnAddress";
            this.btnAddress.Size = new System.Drawing.Size(60, 20);
            this.btnAddress.TabIndex = 513;
            this.btnAddress.Text = "地址";
            this.btnAddress.UseVisualStyleBackColor = true;
            this.btnAddress.Click += new System.EventHandler(this.btnAddress_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("宋体", 9F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Regular)), System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label3.Location = new System.Drawing.Point(588, 36);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(35, 12);
            this.label3.TabIndex = 507;
            this.label3.Text = "预览:";
            // 
            // buttonConsumeTime
            // 
            this.buttonConsumeTime.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this.buttonConsumeTime.Font = new System.Drawing.Font("宋体", 9F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Regular)), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonConsumeTime.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonConsumeTime.ImageWidth = 12;
            this.buttonConsumeTime.IsGlassEffect = false;
            this.buttonConsumeTime.IsTopEffect = false;
            this.buttonConsumeTime.Location = new System.Drawing.Point(4, 219);
            this.buttonConsumeTime.Name = "buttonConsumeTime";
            this.buttonConsumeTime.Size = new System.Drawing.Size(60, 20);
            this.buttonConsumeTime.TabIndex = 514;
            this.buttonConsumeTime.Text = "时间";
            this.buttonConsumeTime.UseVisualStyleBackColor = true;
            this.buttonConsumeTime.Visible = false;
            this.buttonConsumeTime.Click += new System.EventHandler(this.buttonConsumeTime_Click);
            // 
            // buttonProduct
            // 
            this.buttonProduct.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this.buttonProduct.Font = new System.Drawing.Font("宋体", 9F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Regular)), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonProduct.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonProduct.ImageWidth = 12;
            this.buttonProduct.IsGlassEffect = false;
            this.buttonProduct.IsTopEffect = false;
            this.buttonProduct.Location = new System.Drawing.Point(66, 219);
            this.buttonProduct.Name = "buttonProduct";
            this.buttonProduct.Size = new System.Drawing.Size(60, 20);
            this.buttonProduct.TabIndex = 515;
            this.buttonProduct.Text = "产品";
            this.buttonProduct.UseVisualStyleBackColor = true;
            this.buttonProduct.Visible = false;
            this.buttonProduct.Click += new System.EventHandler(this.buttonProduct_Click);
            // 
            // buttonExAmount
            // 
            this.buttonExAmount.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this.buttonExAmount.Font = new System.Drawing.Font("宋体", 9F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Regular)), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonExAmount.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonExAmount.ImageWidth = 12;
            this.buttonExAmount.IsGlassEffect = false;
            this.buttonExAmount.IsTopEffect = false;
            this.buttonExAmount.Location = new System.Drawing.Point(190, 219);
            this.buttonExAmount.Name = "buttonExAmount";
            this.buttonExAmount.Size = new System.Drawing.Size(60, 20);
            this.buttonExAmount.TabIndex = 517;
            this.buttonExAmount.Text = "金额";
            this.buttonExAmount.UseVisualStyleBackColor = true;
            this.buttonExAmount.Visible = false;
            this.buttonExAmount.Click += new System.EventHandler(this.buttonExAmount_Click);
            // 
            // buttonExCount
            // 
            this.buttonExCount.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this.buttonExCount.Font = new System.Drawing.Font("宋体", 9F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Regular)), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonExCount.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonExCount.ImageWidth = 12;
            this.buttonExCount.IsGlassEffect = false;
            this.buttonExCount.IsTopEffect = false;
            this.buttonExCount.Location = new System.Drawing.Point(128, 219);
            this.buttonExCount.Name = "buttonExCount";
            this.buttonExCount.Size = new System.Drawing.Size(60, 20);
            this.buttonExCount.TabIndex = 516;
            this.buttonExCount.Text = "数量";
            this.buttonExCount.UseVisualStyleBackColor = true;
            this.buttonExCount.Visible = false;
            this.buttonExCount.Click += new System.EventHandler(this.buttonExCount_Click);
            // 
            // TabPagePublicSmsTemplate
            // 
            this.TabPagePublicSmsTemplate.AutoScroll = true;
            this.TabPagePublicSmsTemplate.Controls.Add(this.panelConsumeRecord);
            this.TabPagePublicSmsTemplate.ForeColor = System.Drawing.Color.White;
            this.TabPagePublicSmsTemplate.ImageIndex = 1;
            this.TabPagePublicSmsTemplate.Location = new System.Drawing.Point(4, 29);
            this.TabPagePublicSmsTemplate.Margin = new System.Windows.Forms.Padding(0);
            this.TabPagePublicSmsTemplate.Name = "TabPagePublicSmsTemplate";
            this.TabPagePublicSmsTemplate.Padding = new System.Windows.Forms.Padding(1);
            this.TabPagePublicSmsTemplate.Size = new System.Drawing.Size(811, 565);
            this.TabPagePublicSmsTemplate.TabIndex = 1;
            this.TabPagePublicSmsTemplate.Text = "公用短信模板";
            this.TabPagePublicSmsTemplate.UseVisualStyleBackColor = true;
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
            this.panelConsumeRecord.Size = new System.Drawing.Size(809, 563);
            this.panelConsumeRecord.TabIndex = 0;
            // 
            // FBPanelTitle
            // 
            this.FBPanelTitle.BackColor = System.Drawing.Color.Transparent;
            this.FBPanelTitle.Controls.Add(this.lblSetupSmsTemplateTitle);
            this.FBPanelTitle.Controls.Add(this.PictureBoxTitle);
            this.FBPanelTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.FBPanelTitle.InBoardBorderColor = System.Drawing.Color.Transparent;
            this.FBPanelTitle.InBoardWidth = 1F;
            this.FBPanelTitle.LinearGradientEndColor = System.Drawing.Color.FromArgb(((int)(((byte)(118)))), ((int)(((byte)(226)))), ((int)(((byte)(243)))));
            this.FBPanelTitle.LinearGradientStartColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(239)))), ((int)(((byte)(252)))));
            this.FBPanelTitle.Location = new System.Drawing.Point(0, 0);
            this.FBPanelTitle.MinimumSize = new System.Drawing.Size(420, 28);
            this.FBPanelTitle.Name = "FBPanelTitle";
            this.FBPanelTitle.OutBoardBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(165)))), ((int)(((byte)(172)))), ((int)(((byte)(182)))));
            this.FBPanelTitle.OutBoardWidth = 1F;
            this.FBPanelTitle.Radius = 2;
            this.FBPanelTitle.Size = new System.Drawing.Size(819, 28);
            this.FBPanelTitle.TabIndex = 18;
            // 
            // lblSetupSmsTemplateTitle
            // 
            this.lblSetupSmsTemplateTitle.AutoSize = true;
            this.lblSetupSmsTemplateTitle.Font = new System.Drawing.Font("宋体", 12F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Bold)), System.Drawing.GraphicsUnit.Pixel);
            this.lblSetupSmsTemplateTitle.Location = new System.Drawing.Point(21, 8);
            this.lblSetupSmsTemplateTitle.Name = "lblSetupSmsTemplateTitle";
            this.lblSetupSmsTemplateTitle.Size = new System.Drawing.Size(31, 12);
            this.lblSetupSmsTemplateTitle.TabIndex = 1;
            this.lblSetupSmsTemplateTitle.Text = "短信";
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
            // ViewForSetupSmsTemplate
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(819, 626);
            this.Controls.Add(this.PanelFill);
            this.Name = "ViewForSetupSmsTemplate";

            this.PanelFill.ResumeLayout(false);
            this.PanelForWorkArea.ResumeLayout(false);
            this.tabControlAdvForSetupSmsTemplate.ResumeLayout(false);
            this.TabPagePrivateSmsTemplate.ResumeLayout(false);
            this.panelBoundHistory.ResumeLayout(false);
            this.panelWorkArea.ResumeLayout(false);
            this.borderPanel1.ResumeLayout(false);
            this.fillPanel2.ResumeLayout(false);
            this.fillPanel2.PerformLayout();
            this.borderPanelInfo.ResumeLayout(false);
            this.borderPanelInfo.PerformLayout();
            this.fillPanelTitle.ResumeLayout(false);
            this.fillPanelTitle.PerformLayout();
            this.previewPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.TabPagePublicSmsTemplate.ResumeLayout(false);
            this.FBPanelTitle.ResumeLayout(false);
            this.FBPanelTitle.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBoxTitle)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

        /// <summary>
        /// Hides the validation tip after each failure. It is created in the constructor, not by
        /// the designer, so components does not dispose it.
        /// </summary>
        private System.Windows.Forms.Timer timer;
        private Label lblErrorTip;
        /// <summary>
        /// The template behind the current list selection. The list handler sets it, and Modify and
        /// Delete set it again from the selection before they use it.
        /// </summary>
        private TemplateItem CurrentItem;

        public ViewForSetupSmsTemplate()
        {
            // Must run first, because FillCategoryList and the event chain it starts use the
            // designer-created controls.
            InitializeComponent();

            timer = new System.Windows.Forms.Timer();
            // The tip shown by New, Modify or Delete stays visible for 600 ms before timer_Tick
            // hides it.
            timer.Interval = 600;
            timer.Tick += new EventHandler(timer_Tick);

            // Loading categories selects the first one, which through
            // cmbCategory_SelectedIndexChanged also fills the template list for it.
            FillCategoryList();
        }

        private void timer_Tick(object sender, EventArgs e)
        {
            // Stopping the timer makes the tip hide once per Start instead of firing every 600 ms.
            lblErrorTip.Visible = false;
            timer.Stop();
        }

        private void FillCategoryList()
        {
            // Any failure while reading categories is logged and leaves the combo box as it was,
            // so the view still opens.
            try
            {
                List<ListItem> Collections = new List<ListItem>();
                List<SmsTemplateCategory> CategoryList = TemplateManager.GetCategoryList();

                for (int i = 0; i < CategoryList.Count; i++)
                {
                    // Each ListItem pairs the category id (Value) with its display name (Text),
                    // which the DisplayMember/ValueMember bindings below rely on.
                    Collections.Add(new ListItem(CategoryList[i].id, CategoryList[i].name));
                }

                cmbCategory.DisplayMember = "Text";
                cmbCategory.ValueMember = "Value";
                // Rebinding replaces every entry. Handlers read the selected id through
                // ((ListItem)SelectedItem).Value, not through SelectedValue.
                cmbCategory.DataSource = Collections;
                // With no categories nothing is selected, so the template list is not filled and
                // New reports an empty category.
                if (cmbCategory.Items.Count > 0)
                    cmbCategory.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                CommonLogger.Logger.ERROR("SmsTemplate", "FillCategoryList".PadRight(30), ex.Message, string.Empty);
            }
        }

        private void linkModel_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            AddSmsCateGory form = new AddSmsCateGory();
            // Only an OK result rebuilds the categories; a cancelled dialog leaves the combo box
            // and list untouched.
            if (form.ShowDialog() == DialogResult.OK)
            {
                cmbCategory.Text = form.CategoryText;
                FillCategoryList();
                // Selects the last entry of the rebuilt list and loads its templates. On an empty
                // list this assigns -1.
                cmbCategory.SelectedIndex = cmbCategory.Items.Count - 1;
                smsContentTextBox.Focus();
            }
        }

        private void cmbCategory_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            string category = string.Empty;

            ListItem item = (ListItem)cmbCategory.SelectedItem;
            if (item != null)
            {
                // The list is refilled before the button states change, so every category switch
                // also replaces the editor text with that category's first template.
                FillListData(item.Value);
                // In the default category the New and Delete buttons are disabled and the extra
                // time, product, amount and count token buttons are shown. Any other category
                // reverses all six settings.
                if (item.Value.Equals(TemplateManager.DEFAULT_CATEGORY_ID))
                {
                    //默认分类下的模板不能删除和加入
                    this.btnDelete.Enabled = false;
                    this.btnNew.Enabled = false;
                    this.buttonConsumeTime.Visible = true;
                    this.buttonExAmount.Visible = true;
                    this.buttonExCount.Visible = true;
                    this.buttonProduct.Visible = true;
                }
                else
                {
                    this.btnDelete.Enabled = true;
                    this.btnNew.Enabled = true;
                    this.buttonConsumeTime.Visible = false;
                    this.buttonExAmount.Visible = false;
                    this.buttonExCount.Visible = false;
                    this.buttonProduct.Visible = false;
                }
            }
        }

        private void FillListData(string categoryType)
        {
            // Selects the first template, the usual case after a category switch or a delete.
            FillListData(categoryType, 0);
        }

        /// <summary>
        /// 根据类型查找模板
        /// </summary>
        /// <param name="categoryType"></param>
        private void FillListData(string categoryType, int index)
        {
            // The list is cleared and rebuilt from TemplateManager on every call, so it always
            // shows the stored state for categoryType.
            List<TemplateItem> TemplateList = TemplateManager.GetSMSTemplateList(categoryType);
            this.listBoxSmsTCategory.Items.Clear();

            ListBoxExItem listItem;
            for (int i = 0; i < TemplateList.Count; i++)
            {
                listItem = new ListBoxExItem();
                // The whole TemplateItem rides in Tag, and the selection and edit handlers cast it
                // back from there.
                listItem.Tag = TemplateList[i];
                // Display text drops CRLF pairs and spaces, so "Hi there\r\nBye" shows as
                // "HithereBye"; the stored Content is not changed.
                listItem.Text = TemplateList[i].Content.Replace("\r\n", "").Replace(" ", "");
                listItem.Image = NSuite.Properties.Resources.Menu_SMS_20;
                this.listBoxSmsTCategory.Items.Add(listItem);
            }
            if (this.listBoxSmsTCategory.Items.Count > 0)
                this.listBoxSmsTCategory.SelectedIndex = index;
            else
                smsContentTextBox.Text = "";
        }

        private void btnNew_Click(object sender, System.EventArgs e)
        {
            try
            {
                ListItem item = (ListItem)cmbCategory.SelectedItem;
                // Each validation failure shows the tip with its message, starts the hide timer
                // and saves nothing.
                if (item == null)
                {
                    this.lblErrorTip.Visible = true;
                    this.lblErrorTip.Text = "模板类别不能为空!";
                    timer.Start();
                    return;
                }
                if (smsContentTextBox.Text.Trim().Length == 0)
                {
                    this.lblErrorTip.Visible = true;
                    this.lblErrorTip.Text = "模板内容不能为空!";
                    timer.Start();
                    return;
                }

                TemplateItem CurrentItem = new TemplateItem();
                // The title is the content with CRLF pairs and spaces removed, cut to 20
                // characters. A 25-character squeezed text keeps its first 20, and a 12-character
                // one is kept whole.
                if (smsContentTextBox.Text.Trim().Replace("\r\n", "").Replace(" ", "").Length > 20)
                    CurrentItem.Titel = smsContentTextBox.Text.Replace("\r\n", "").Replace(" ", "").Substring(0, 20);
                else
                    CurrentItem.Titel = smsContentTextBox.Text.Replace("\r\n", "").Replace(" ", "");

                // Content is stored trimmed but keeps its inner line breaks and spaces.
                CurrentItem.Content = smsContentTextBox.Text.Trim().ToString();
                // Each new template gets a fresh key from Functions.GetUniqueKey, so identical
                // texts become separate templates.
                CurrentItem.id = Functions.GetUniqueKey();
                CurrentItem.Category = item.Value;
                TemplateManager.AddNewTemplate(CurrentItem);
                // Passes the old item count as the index, which is the last position of the
                // rebuilt list. After adding to a category that held 3 templates, index 3 is the
                // fourth and last entry.
                FillListData(item.Value, listBoxSmsTCategory.Items.Count);
                smsContentTextBox.Focus();
            }
            catch (Exception ex)
            {
                CommonLogger.Logger.ERROR("SmsTemplate", "btnNew_Click".PadRight(30), ex.Message, string.Empty);
            }
        }

        private void btnModify_Click(object sender, System.EventArgs e)
        {
            try
            {
                ListItem item = (ListItem)cmbCategory.SelectedItem;
                ListBoxExItem listboxItem = (ListBoxExItem)listBoxSmsTCategory.SelectedItem;
                // The template to edit is taken from the list selection, not from the editor, so
                // edits overwrite the selected template.
                if (listboxItem != null)
                    this.CurrentItem = (TemplateItem)listboxItem.Tag;
                else
                {
                    this.lblErrorTip.Visible = true;
                    this.lblErrorTip.Text = "请选择模板!";
                    timer.Start();
                    return;
                }
                if (item == null)
                {
                    this.lblErrorTip.Visible = true;
                    this.lblErrorTip.Text = "模板类别不能为空!";
                    timer.Start();
                    return;
                }
                if (smsContentTextBox.Text.Trim().Length == 0)
                {
                    this.lblErrorTip.Visible = true;
                    this.lblErrorTip.Text = "模板内容不能为空!";
                    timer.Start();
                    return;
                }
                // The position is saved before the list is rebuilt, so the edited template stays
                // selected afterwards.
                int index = listBoxSmsTCategory.SelectedIndex;
                if (smsContentTextBox.Text.Trim().Replace("\r\n", "").Replace(" ", "").Length > 20)
                    this.CurrentItem.Titel = smsContentTextBox.Text.Replace("\r\n", "").Replace(" ", "").Substring(0, 20);
                else
                    this.CurrentItem.Titel = smsContentTextBox.Text.Replace("\r\n", "").Replace(" ", "");

                this.CurrentItem.Content = smsContentTextBox.Text.Trim().ToString();
                // The template is assigned to the category selected now, so saving while another
                // category is shown moves it there.
                this.CurrentItem.Category = item.Value;
                TemplateManager.UpdateTemplate(this.CurrentItem);
                FillListData(item.Value, index);
                smsContentTextBox.Focus();
            }
            catch (Exception ex)
            {
                CommonLogger.Logger.ERROR("SmsTemplate", "btnModify_Click".PadRight(30), ex.Message, string.Empty);
            }
        }

        private void btnDelete_Click(object sender, System.EventArgs e)
        {
            try
            {
                ListItem item = (ListItem)cmbCategory.SelectedItem;
                ListBoxExItem listboxItem = (ListBoxExItem)listBoxSmsTCategory.SelectedItem;
                if (listboxItem != null)
                    this.CurrentItem = (TemplateItem)listboxItem.Tag;
                else
                {
                    this.lblErrorTip.Visible = true;
                    this.lblErrorTip.Text = "请选择模板!";
                    timer.Start();
                    return;
                }
                // Nothing is deleted unless the user confirms. The focus call below runs either
                // way.
                if (MessageBox.Show("您确定要删除该模板吗？", "刪除", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    TemplateManager.DeleteTemplate(this.CurrentItem.id);
                    // Refilling selects the first remaining template, or blanks the editor when
                    // the category is now empty.
                    FillListData(item.Value);
                }
                listBoxSmsTCategory.Focus();
            }
            catch (Exception ex)
            {
                CommonLogger.Logger.ERROR("SmsTemplate", "btnDelete_Click".PadRight(30), ex.Message, string.Empty);
            }
        }

        private void btnCustomer_Click(object sender, EventArgs e)
        {
            // Each field button passes its own $-delimited token to Fillrth. GetVarReplaced uses
            // the same tokens for the preview, so the two lists must match.
            Fillrth("$客户姓名$");
        }
        private void btnCalled_Click(object sender, EventArgs e)
        {
            Fillrth("$目标号码$");
        }
        private void btnSex_Click(object sender, EventArgs e)
        {
            Fillrth("$性别$");
        }

        private void btnBirth_Click(object sender, EventArgs e)
        {
            Fillrth("$生日$");
        }

        private void btnAddress_Click(object sender, EventArgs e)
        {
            Fillrth("$地址$");
        }
        /// <summary>
        /// 扩展消费时间
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonConsumeTime_Click(object sender, EventArgs e)
        {
            Fillrth("$时间$");
        }
        /// <summary>
        /// 扩展产品
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonProduct_Click(object sender, EventArgs e)
        {
            Fillrth("$产品$");
        }
        /// <summary>
        /// 扩展数量
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonExCount_Click(object sender, EventArgs e)
        {
            Fillrth("$数量$");
        }
        /// <summary>
        /// 扩展金额
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonExAmount_Click(object sender, EventArgs e)
        {
            Fillrth("$金额$");
        }
        private void Fillrth(string text)
        {
            // The caret is read before Focus so the token goes where the user left the caret.
            int index = this.smsContentTextBox.SelectionStart;
            smsContentTextBox.Focus();
            // Assigning Text raises TextChanged, which refreshes the preview, and moves the caret
            // away.
            smsContentTextBox.Text = smsContentTextBox.Text.Insert(index, text);
            // Puts the caret just after the inserted token. With "Hi " and the caret at 3, a
            // 7-character token moves it to 10.
            smsContentTextBox.Select(index + text.Length, 0);
        }

        private void smsContentTextBox_TextChanged(object sender, EventArgs e)
        {
            RefreashPreview();

        }

        /// <summary>
        /// 实时刷新预览
        /// </summary>
        private void RefreashPreview()
        {
            // The preview uses the trimmed text, so leading and trailing blanks never appear
            // there.
            string sms_content = smsContentTextBox.Text.Trim();
            string replacedString = null;

            // With no '$' in the text, no token can be present and the text is previewed
            // unchanged.
            if (!GetVarReplaced(sms_content, out replacedString))
            {
                replacedString = sms_content;
            }

            previewRichTextBox.Text = replacedString;
            // Moves the caret to the end and scrolls there, so the tail of a long message stays
            // visible.
            previewRichTextBox.Select(replacedString.Length, 0);
            previewRichTextBox.ScrollToCaret();
        }

        /// <summary>
        /// 获取变量替换过的短信
        /// </summary>
        /// <param name="smsContent"></param>
        /// <param name="replacedString"></param>
        /// <returns></returns>
        public static bool GetVarReplaced(string smsContent, out string replacedString)
        {
            // On a false return replacedString stays null, so callers must fall back to the
            // original text, as RefreashPreview does.
            replacedString = null;
            if (smsContent.IndexOf('$') < 0)
                return false;

            // Tokens are replaced one by one with fixed sample values; text between '$' signs that
            // matches no known token is left as typed.
            replacedString = smsContent.Replace("$客户姓名$", "张三");
            replacedString = replacedString.Replace("$目标号码$", "88889999");
            replacedString = replacedString.Replace("$性别$", "先生");
            replacedString = replacedString.Replace("$生日$", "19780526");
            replacedString = replacedString.Replace("$地址$", "示例市示例区示例路");
            replacedString = replacedString.Replace("$时间$", "2010年5月12日 12:00 ");
            replacedString = replacedString.Replace("$产品$", "竹叶青");
            replacedString = replacedString.Replace("$数量$", "1");
            replacedString = replacedString.Replace("$金额$", "60");
            return true;
        }

        private void listBoxEx1_SelectedIndexChanged(object sender, EventArgs e)
        {
            ListBoxExItem ctItem = (ListBoxExItem)this.listBoxSmsTCategory.SelectedItem;
            // Clearing the list raises this handler with no selection, and returning here keeps
            // CurrentItem and the editor unchanged.
            if (ctItem == null)
                return;
            this.CurrentItem = (TemplateItem)ctItem.Tag;
            FillControlText(CurrentItem);

        }

        private void FillControlText(TemplateItem Item)
        {
            // Setting the editor text raises TextChanged, so the preview follows every list
            // selection.
            this.smsContentTextBox.Text = Item.Content;
        }
    }
}
