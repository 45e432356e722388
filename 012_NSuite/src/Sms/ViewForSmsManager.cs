/*
 * Shows a grid of sent SMS records and lets the user filter them, forward a message's text or
 * delete a message. One view model is shared by every handler. Setting SmsClass, running a query
 * or deleting a message each ask it to load data, and the grid is then bound to its CurrentData.
 * Grid event handlers turn stored numeric class and status codes into display text, paint the
 * header row, give tooltips to the image columns, and send clicks on those columns to forwarding
 * or deletion. Handlers match columns by their Name strings, so renaming a column in the designer
 * breaks them silently.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using RalreRio;
using TemplateForm;
using ElraTra.Common.Tools;
using ElraTra.NSuite.Tools;
using SMSApplication.SmsManager;
using EnumSmsClass = SMSApplication.SmsManager.SmsClass;

namespace NSuite.Sms 
{
    public class ViewForSmsManager : Template_WorkArea_A1, ICustomControl
    {
        #region 私有变量
        /// <summary>
        /// Created once in the constructor and used by every data path; the null checks in the
        /// setter, RefreshView and DeleteSms guard against it being absent.
        /// </summary>
        private ViewModelForSmsManager viewModelForSmsManage;
        #endregion

        #region 私有控件
        /// <summary>
        /// Owns the PictureButtons, which are constructed with it, so Dispose releases them through
        /// this container.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel PanelMain;
        private System.Windows.Forms.DataGridView DataGridViewForSmsHistory;
        private TemplateForm.FillPanel FillPanelForQuery;
        private RalreRio.ButtonEx ButtonExQuery;
        private System.Windows.Forms.Label LabelForOppositeNumber;
        private System.Windows.Forms.Label LabelForDateTimeStart;
        private System.Windows.Forms.TextBox TextBoxForOppositeNumber;
        private System.Windows.Forms.Label LabelForDateTimeEnd;
        private System.Windows.Forms.Label LabelForContact;
        private System.Windows.Forms.TextBox TextBoxForContact;
        private System.Windows.Forms.DateTimePicker DateTimePickerForDateTimeEnd;
        private System.Windows.Forms.Label LabelForContent;
        private System.Windows.Forms.DateTimePicker DateTimePickerForDateTimeStart;
        private System.Windows.Forms.TextBox TextBoxForContent;
        private TemplateForm.FillBorderPanel FBPanelTitle;
        private System.Windows.Forms.PictureBox PictureBoxTitle;
        /// <summary>
        /// Shows or hides the filter panel, unlike ButtonExQuery, which runs the query.
        /// </summary>
        private TemplateForm.PictureButton PButtonQuery;
        private TemplateForm.PictureButton PButtonSwitchToBound;
        private System.Windows.Forms.Label lblTitle;
        private TemplateForm.PictureButton PButtonSwitchToBoundHist;
        /// <summary>
        /// Hidden, but the delete click reads its cell by the name "ColumnID" to find the record,
        /// so it must stay bound to "ID".
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnID;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnOrderID;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnBoundNumber;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnLinkmanName;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnSendTime;
        /// <summary>
        /// The forward click reads this cell by the name "ColumnContent", and it is the only column
        /// set to Fill width.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnContent;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnCount;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnStatus;
        /// <summary>
        /// Bound to the raw class code; CellFormatting replaces the code with a label only at
        /// display time.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnSmsClass;
        /// <summary>
        /// Clicks and tooltips on this column and the delete column are recognised by Name, not by
        /// index.
        /// </summary>
        private System.Windows.Forms.DataGridViewImageColumn ColumnTransfer;
        private System.Windows.Forms.DataGridViewImageColumn ColumnDelete;
        #endregion

        #region 组件设计器生成的代码
        /// <summary>
        /// The container is disposed only on an explicit dispose, not during finalization; the base
        /// class then releases the child controls.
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
        /// PanelMain receives the grid, then the query panel, then the title bar. WinForms docks
        /// the last-added control first, so the title takes the top 30 pixels, the query panel the
        /// next 80, and the grid fills what is left. Changing the Add order changes this stacking.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ViewForSmsManager));
            this.PanelMain = new System.Windows.Forms.Panel();
            this.DataGridViewForSmsHistory = new System.Windows.Forms.DataGridView();
            this.ColumnID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnOrderID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnBoundNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnLinkmanName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnSendTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnContent = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnCount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnStatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnSmsClass = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnTransfer = new System.Windows.Forms.DataGridViewImageColumn();
            this.ColumnDelete = new System.Windows.Forms.DataGridViewImageColumn();
            this.FillPanelForQuery = new TemplateForm.FillPanel();
            this.ButtonExQuery = new RalreRio.ButtonEx();
            this.LabelForOppositeNumber = new System.Windows.Forms.Label();
            this.LabelForDateTimeStart = new System.Windows.Forms.Label();
            this.TextBoxForOppositeNumber = new System.Windows.Forms.TextBox();
            this.LabelForDateTimeEnd = new System.Windows.Forms.Label();
            this.LabelForContact = new System.Windows.Forms.Label();
            this.TextBoxForContact = new System.Windows.Forms.TextBox();
            this.DateTimePickerForDateTimeEnd = new System.Windows.Forms.DateTimePicker();
            this.LabelForContent = new System.Windows.Forms.Label();
            this.DateTimePickerForDateTimeStart = new System.Windows.Forms.DateTimePicker();
            this.TextBoxForContent = new System.Windows.Forms.TextBox();
            this.FBPanelTitle = new TemplateForm.FillBorderPanel();
            this.PButtonSwitchToBoundHist = new TemplateForm.PictureButton(this.components);
            this.PictureBoxTitle = new System.Windows.Forms.PictureBox();
            this.PButtonQuery = new TemplateForm.PictureButton(this.components);
            this.PButtonSwitchToBound = new TemplateForm.PictureButton(this.components);
            this.lblTitle = new System.Windows.Forms.Label();
            this.PanelMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DataGridViewForSmsHistory)).BeginInit();
            this.FillPanelForQuery.SuspendLayout();
            this.FBPanelTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PButtonSwitchToBoundHist)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBoxTitle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PButtonQuery)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PButtonSwitchToBound)).BeginInit();
            this.SuspendLayout();
            // 
            // PanelMain
            // 
            this.PanelMain.Controls.Add(this.DataGridViewForSmsHistory);
            this.PanelMain.Controls.Add(this.FillPanelForQuery);
            this.PanelMain.Controls.Add(this.FBPanelTitle);
            this.PanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PanelMain.Location = new System.Drawing.Point(0, 0);
            this.PanelMain.Name = "PanelMain";
            this.PanelMain.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.PanelMain.Size = new System.Drawing.Size(756, 482);
            this.PanelMain.TabIndex = 16;
            // 
            // DataGridViewForSmsHistory
            // 
            this.DataGridViewForSmsHistory.AllowUserToAddRows = false;
            this.DataGridViewForSmsHistory.AllowUserToDeleteRows = false;
            this.DataGridViewForSmsHistory.AllowUserToResizeColumns = false;
            this.DataGridViewForSmsHistory.AllowUserToResizeRows = false;
            this.DataGridViewForSmsHistory.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.DataGridViewForSmsHistory.BackgroundColor = System.Drawing.Color.White;
            this.DataGridViewForSmsHistory.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.DataGridViewForSmsHistory.CausesValidation = false;
            this.DataGridViewForSmsHistory.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.SingleHorizontal;
            this.DataGridViewForSmsHistory.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this.DataGridViewForSmsHistory.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 8.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.DataGridViewForSmsHistory.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.DataGridViewForSmsHistory.ColumnHeadersHeight = 28;
            this.DataGridViewForSmsHistory.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.DataGridViewForSmsHistory.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColumnID,
            this.ColumnOrderID,
            this.ColumnBoundNumber,
            this.ColumnLinkmanName,
            this.ColumnSendTime,
            this.ColumnContent,
            this.ColumnCount,
            this.ColumnStatus,
            this.ColumnSmsClass,
            this.ColumnTransfer,
            this.ColumnDelete});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.DataGridViewForSmsHistory.DefaultCellStyle = dataGridViewCellStyle2;
            this.DataGridViewForSmsHistory.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DataGridViewForSmsHistory.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.DataGridViewForSmsHistory.GridColor = System.Drawing.Color.LightGray;
            this.DataGridViewForSmsHistory.Location = new System.Drawing.Point(0, 110);
            this.DataGridViewForSmsHistory.Name = "DataGridViewForSmsHistory";
            this.DataGridViewForSmsHistory.ReadOnly = true;
            this.DataGridViewForSmsHistory.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.DataGridViewForSmsHistory.RowHeadersVisible = false;
            this.DataGridViewForSmsHistory.RowTemplate.Height = 23;
            this.DataGridViewForSmsHistory.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.DataGridViewForSmsHistory.ShowCellErrors = false;
            this.DataGridViewForSmsHistory.Size = new System.Drawing.Size(756, 372);
            this.DataGridViewForSmsHistory.TabIndex = 25;
            this.DataGridViewForSmsHistory.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.DataGridViewForSmsHistory_CellMouseClick);
            this.DataGridViewForSmsHistory.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.DataGridViewForSmsHistory_CellFormatting);
            this.DataGridViewForSmsHistory.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.DataGridViewForSmsHistory_CellPainting);
            this.DataGridViewForSmsHistory.CellToolTipTextNeeded += new System.Windows.Forms.DataGridViewCellToolTipTextNeededEventHandler(this.DataGridViewForSmsHistory_CellToolTipTextNeeded);
            // 
            // ColumnID
            // 
            this.ColumnID.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.ColumnID.DataPropertyName = "ID";
            this.ColumnID.HeaderText = "ID";
            this.ColumnID.Name = "ColumnID";
            this.ColumnID.ReadOnly = true;
            this.ColumnID.Visible = false;
            this.ColumnID.Width = 52;
            // 
            // ColumnOrderID
            // 
            this.ColumnOrderID.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.ColumnOrderID.DataPropertyName = "OrderID";
            this.ColumnOrderID.HeaderText = "批次号";
            this.ColumnOrderID.Name = "ColumnOrderID";
            this.ColumnOrderID.ReadOnly = true;
            this.ColumnOrderID.Visible = false;
            this.ColumnOrderID.Width = 71;
            // 
            // ColumnBoundNumber
            // 
            this.ColumnBoundNumber.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.ColumnBoundNumber.DataPropertyName = "BoundNumber";
            this.ColumnBoundNumber.HeaderText = "目标号码";
            this.ColumnBoundNumber.Name = "ColumnBoundNumber";
            this.ColumnBoundNumber.ReadOnly = true;
            this.ColumnBoundNumber.Visible = false;
            this.ColumnBoundNumber.Width = 71;
            // 
            // ColumnLinkmanName
            // 
            this.ColumnLinkmanName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.ColumnLinkmanName.DataPropertyName = "Receiver";
            this.ColumnLinkmanName.HeaderText = "收件人";
            this.ColumnLinkmanName.Name = "ColumnLinkmanName";
            this.ColumnLinkmanName.ReadOnly = true;
            this.ColumnLinkmanName.Width = 71;
            // 
            // ColumnSendTime
            // 
            this.ColumnSendTime.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.ColumnSendTime.DataPropertyName = "SendTime";
            this.ColumnSendTime.HeaderText = "发送时间";
            this.ColumnSendTime.Name = "ColumnSendTime";
            this.ColumnSendTime.ReadOnly = true;
            this.ColumnSendTime.Width = 71;
            // 
            // ColumnContent
            // 
            this.ColumnContent.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.ColumnContent.DataPropertyName = "Content";
            this.ColumnContent.HeaderText = "内容";
            this.ColumnContent.Name = "ColumnContent";
            this.ColumnContent.ReadOnly = true;
            // 
            // ColumnCount
            // 
            this.ColumnCount.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.ColumnCount.DataPropertyName = "Count";
            this.ColumnCount.FillWeight = 90F;
            this.ColumnCount.HeaderText = "实际条数";
            this.ColumnCount.MinimumWidth = 90;
            this.ColumnCount.Name = "ColumnCount";
            this.ColumnCount.ReadOnly = true;
            this.ColumnCount.Width = 90;
            // 
            // ColumnStatus
            // 
            this.ColumnStatus.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.ColumnStatus.DataPropertyName = "Status";
            this.ColumnStatus.FillWeight = 90F;
            this.ColumnStatus.HeaderText = "发送状态";
            this.ColumnStatus.MinimumWidth = 90;
            this.ColumnStatus.Name = "ColumnStatus";
            this.ColumnStatus.ReadOnly = true;
            this.ColumnStatus.Width = 90;
            // 
            // ColumnSmsClass
            // 
            this.ColumnSmsClass.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.ColumnSmsClass.DataPropertyName = "SmsClass";
            this.ColumnSmsClass.HeaderText = "类型";
            this.ColumnSmsClass.Name = "ColumnSmsClass";
            this.ColumnSmsClass.ReadOnly = true;
            this.ColumnSmsClass.Width = 61;
            // 
            // ColumnTransfer
            // 
            this.ColumnTransfer.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.ColumnTransfer.FillWeight = 50F;
            this.ColumnTransfer.HeaderText = "转发";
            this.ColumnTransfer.Image = Properties.Resources.message12;
            this.ColumnTransfer.MinimumWidth = 50;
            this.ColumnTransfer.Name = "ColumnTransfer";
            this.ColumnTransfer.ReadOnly = true;
            this.ColumnTransfer.Width = 50;
            // 
            // ColumnDelete
            // 
            this.ColumnDelete.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.ColumnDelete.FillWeight = 50F;
            this.ColumnDelete.HeaderText = "删除";
            this.ColumnDelete.Image = Properties.Resources.KD_Table_Delete;
            this.ColumnDelete.MinimumWidth = 50;
            this.ColumnDelete.Name = "ColumnDelete";
            this.ColumnDelete.ReadOnly = true;
            this.ColumnDelete.Width = 50;
            // 
            // FillPanelForQuery
            // 
            this.FillPanelForQuery.Controls.Add(this.ButtonExQuery);
            this.FillPanelForQuery.Controls.Add(this.LabelForOppositeNumber);
            this.FillPanelForQuery.Controls.Add(this.LabelForDateTimeStart);
            this.FillPanelForQuery.Controls.Add(this.TextBoxForOppositeNumber);
            this.FillPanelForQuery.Controls.Add(this.LabelForDateTimeEnd);
            this.FillPanelForQuery.Controls.Add(this.LabelForContact);
            this.FillPanelForQuery.Controls.Add(this.TextBoxForContact);
            this.FillPanelForQuery.Controls.Add(this.DateTimePickerForDateTimeEnd);
            this.FillPanelForQuery.Controls.Add(this.LabelForContent);
            this.FillPanelForQuery.Controls.Add(this.DateTimePickerForDateTimeStart);
            this.FillPanelForQuery.Controls.Add(this.TextBoxForContent);
            this.FillPanelForQuery.Dock = System.Windows.Forms.DockStyle.Top;
            this.FillPanelForQuery.LinearGradientEndColor = System.Drawing.Color.FromArgb(222, 239, 252);
            this.FillPanelForQuery.LinearGradientStartColor = System.Drawing.Color.FromArgb(118, 226, 243);
            this.FillPanelForQuery.Location = new System.Drawing.Point(0, 30);
            this.FillPanelForQuery.Name = "FillPanelForQuery";
            this.FillPanelForQuery.Size = new System.Drawing.Size(756, 80);
            this.FillPanelForQuery.TabIndex = 24;
            // 
            // ButtonExQuery
            // 
            this.ButtonExQuery.BaseColor = System.Drawing.Color.FromArgb(118, 226, 243);
            this.ButtonExQuery.Location = new System.Drawing.Point(631, 43);
            this.ButtonExQuery.Name = "ButtonExQuery";
            this.ButtonExQuery.Size = new System.Drawing.Size(75, 31);
            this.ButtonExQuery.TabIndex = 16;
            this.ButtonExQuery.Text = "查询";
            this.ButtonExQuery.UseVisualStyleBackColor = true;
            this.ButtonExQuery.Click += new System.EventHandler(this.ButtonExQuery_Click);
            // 
            // LabelForOppositeNumber
            // 
            this.LabelForOppositeNumber.AutoSize = true;
            this.LabelForOppositeNumber.BackColor = System.Drawing.Color.Transparent;
            this.LabelForOppositeNumber.Location = new System.Drawing.Point(55, 17);
            this.LabelForOppositeNumber.Name = "LabelForOppositeNumber";
            this.LabelForOppositeNumber.Size = new System.Drawing.Size(65, 12);
            this.LabelForOppositeNumber.TabIndex = 10;
            this.LabelForOppositeNumber.Text = "电话号码：";
            // 
            // LabelForDateTimeStart
            // 
            this.LabelForDateTimeStart.AutoSize = true;
            this.LabelForDateTimeStart.BackColor = System.Drawing.Color.Transparent;
            this.LabelForDateTimeStart.Location = new System.Drawing.Point(55, 47);
            this.LabelForDateTimeStart.Name = "LabelForDateTimeStart";
            this.LabelForDateTimeStart.Size = new System.Drawing.Size(65, 12);
            this.LabelForDateTimeStart.TabIndex = 11;
            this.LabelForDateTimeStart.Text = "发送时间：";
            // 
            // TextBoxForOppositeNumber
            // 
            this.TextBoxForOppositeNumber.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.TextBoxForOppositeNumber.Location = new System.Drawing.Point(126, 13);
            this.TextBoxForOppositeNumber.MaxLength = 20;
            this.TextBoxForOppositeNumber.Name = "TextBoxForOppositeNumber";
            this.TextBoxForOppositeNumber.Size = new System.Drawing.Size(128, 21);
            this.TextBoxForOppositeNumber.TabIndex = 6;
            // 
            // LabelForDateTimeEnd
            // 
            this.LabelForDateTimeEnd.AutoSize = true;
            this.LabelForDateTimeEnd.BackColor = System.Drawing.Color.Transparent;
            this.LabelForDateTimeEnd.Location = new System.Drawing.Point(311, 47);
            this.LabelForDateTimeEnd.Name = "LabelForDateTimeEnd";
            this.LabelForDateTimeEnd.Size = new System.Drawing.Size(29, 12);
            this.LabelForDateTimeEnd.TabIndex = 12;
            this.LabelForDateTimeEnd.Text = "到：";
            // 
            // LabelForContact
            // 
            this.LabelForContact.AutoSize = true;
            this.LabelForContact.BackColor = System.Drawing.Color.Transparent;
            this.LabelForContact.Location = new System.Drawing.Point(287, 17);
            this.LabelForContact.Name = "LabelForContact";
            this.LabelForContact.Size = new System.Drawing.Size(53, 12);
            this.LabelForContact.TabIndex = 7;
            this.LabelForContact.Text = "联系人：";
            // 
            // TextBoxForContact
            // 
            this.TextBoxForContact.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.TextBoxForContact.Location = new System.Drawing.Point(352, 13);
            this.TextBoxForContact.MaxLength = 20;
            this.TextBoxForContact.Name = "TextBoxForContact";
            this.TextBoxForContact.Size = new System.Drawing.Size(128, 21);
            this.TextBoxForContact.TabIndex = 9;
            // 
            // DateTimePickerForDateTimeEnd
            // 
            this.DateTimePickerForDateTimeEnd.Checked = false;
            this.DateTimePickerForDateTimeEnd.Location = new System.Drawing.Point(352, 43);
            this.DateTimePickerForDateTimeEnd.Name = "DateTimePickerForDateTimeEnd";
            this.DateTimePickerForDateTimeEnd.ShowCheckBox = true;
            this.DateTimePickerForDateTimeEnd.Size = new System.Drawing.Size(128, 21);
            this.DateTimePickerForDateTimeEnd.TabIndex = 14;
            // 
            // LabelForContent
            // 
            this.LabelForContent.AutoSize = true;
            this.LabelForContent.BackColor = System.Drawing.Color.Transparent;
            this.LabelForContent.Location = new System.Drawing.Point(507, 17);
            this.LabelForContent.Name = "LabelForContent";
            this.LabelForContent.Size = new System.Drawing.Size(65, 12);
            this.LabelForContent.TabIndex = 8;
            this.LabelForContent.Text = "短信内容：";
            // 
            // DateTimePickerForDateTimeStart
            // 
            this.DateTimePickerForDateTimeStart.Checked = false;
            this.DateTimePickerForDateTimeStart.Location = new System.Drawing.Point(126, 43);
            this.DateTimePickerForDateTimeStart.Name = "DateTimePickerForDateTimeStart";
            this.DateTimePickerForDateTimeStart.ShowCheckBox = true;
            this.DateTimePickerForDateTimeStart.Size = new System.Drawing.Size(128, 21);
            this.DateTimePickerForDateTimeStart.TabIndex = 13;
            // 
            // TextBoxForContent
            // 
            this.TextBoxForContent.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.TextBoxForContent.Location = new System.Drawing.Point(578, 13);
            this.TextBoxForContent.MaxLength = 20;
            this.TextBoxForContent.Name = "TextBoxForContent";
            this.TextBoxForContent.Size = new System.Drawing.Size(128, 21);
            this.TextBoxForContent.TabIndex = 15;
            // 
            // FBPanelTitle
            // 
            this.FBPanelTitle.BackColor = System.Drawing.Color.Transparent;
            this.FBPanelTitle.Controls.Add(this.PButtonSwitchToBoundHist);
            this.FBPanelTitle.Controls.Add(this.PictureBoxTitle);
            this.FBPanelTitle.Controls.Add(this.PButtonQuery);
            this.FBPanelTitle.Controls.Add(this.PButtonSwitchToBound);
            this.FBPanelTitle.Controls.Add(this.lblTitle);
            this.FBPanelTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.FBPanelTitle.InBoardBorderColor = System.Drawing.Color.White;
            this.FBPanelTitle.InBoardWidth = 1F;
            this.FBPanelTitle.LinearGradientEndColor = System.Drawing.Color.FromArgb(118, 226, 243);
            this.FBPanelTitle.LinearGradientStartColor = System.Drawing.Color.FromArgb(222, 239, 252);
            this.FBPanelTitle.Location = new System.Drawing.Point(0, 0);
            this.FBPanelTitle.MinimumSize = new System.Drawing.Size(420, 30);
            this.FBPanelTitle.Name = "FBPanelTitle";
            this.FBPanelTitle.OutBoardBorderColor = System.Drawing.Color.FromArgb(101, 147, 207);
            this.FBPanelTitle.OutBoardWidth = 1F;
            this.FBPanelTitle.Radius = 2;
            this.FBPanelTitle.Size = new System.Drawing.Size(756, 30);
            this.FBPanelTitle.TabIndex = 15;
            // 
            // PButtonSwitchToBoundHist
            // 
            this.PButtonSwitchToBoundHist.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.PButtonSwitchToBoundHist.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.PButtonSwitchToBoundHist.Enabled = false;
            this.PButtonSwitchToBoundHist.Image = ((System.Drawing.Image)(resources.GetObject("PButtonSwitchToBoundHist.Image")));
            this.PButtonSwitchToBoundHist.ImageForDisable = ((System.Drawing.Image)(resources.GetObject("PButtonSwitchToBoundHist.ImageForDisable")));
            this.PButtonSwitchToBoundHist.Location = new System.Drawing.Point(615, 3);
            this.PButtonSwitchToBoundHist.MouseDownImage = ((System.Drawing.Image)(resources.GetObject("PButtonSwitchToBoundHist.MouseDownImage")));
            this.PButtonSwitchToBoundHist.MouseEnterImage = ((System.Drawing.Image)(resources.GetObject("PButtonSwitchToBoundHist.MouseEnterImage")));
            this.PButtonSwitchToBoundHist.MouseLeaveImage = ((System.Drawing.Image)(resources.GetObject("PButtonSwitchToBoundHist.MouseLeaveImage")));
            this.PButtonSwitchToBoundHist.Name = "PButtonSwitchToBoundHist";
            this.PButtonSwitchToBoundHist.Size = new System.Drawing.Size(87, 25);
            this.PButtonSwitchToBoundHist.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.PButtonSwitchToBoundHist.TabIndex = 20;
            this.PButtonSwitchToBoundHist.TabStop = false;
            // 
            // PictureBoxTitle
            // 
            this.PictureBoxTitle.Image = Properties.Resources.arrow3;
            this.PictureBoxTitle.Location = new System.Drawing.Point(8, 9);
            this.PictureBoxTitle.Name = "PictureBoxTitle";
            this.PictureBoxTitle.Size = new System.Drawing.Size(10, 11);
            this.PictureBoxTitle.TabIndex = 17;
            this.PictureBoxTitle.TabStop = false;
            // 
            // PButtonQuery
            // 
            this.PButtonQuery.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.PButtonQuery.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.PButtonQuery.Image = ((System.Drawing.Image)(resources.GetObject("PButtonQuery.Image")));
            this.PButtonQuery.ImageForDisable = null;
            this.PButtonQuery.Location = new System.Drawing.Point(734, 5);
            this.PButtonQuery.MouseDownImage = ((System.Drawing.Image)(resources.GetObject("PButtonQuery.MouseDownImage")));
            this.PButtonQuery.MouseEnterImage = ((System.Drawing.Image)(resources.GetObject("PButtonQuery.MouseEnterImage")));
            this.PButtonQuery.MouseLeaveImage = ((System.Drawing.Image)(resources.GetObject("PButtonQuery.MouseLeaveImage")));
            this.PButtonQuery.Name = "PButtonQuery";
            this.PButtonQuery.Size = new System.Drawing.Size(15, 20);
            this.PButtonQuery.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.PButtonQuery.TabIndex = 16;
            this.PButtonQuery.TabStop = false;
            this.PButtonQuery.Click += new System.EventHandler(this.PButtonQuery_Click);
            // 
            // PButtonSwitchToBound
            // 
            this.PButtonSwitchToBound.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.PButtonSwitchToBound.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.PButtonSwitchToBound.Image = ((System.Drawing.Image)(resources.GetObject("PButtonSwitchToBound.Image")));
            this.PButtonSwitchToBound.ImageForDisable = null;
            this.PButtonSwitchToBound.Location = new System.Drawing.Point(520, 3);
            this.PButtonSwitchToBound.MouseDownImage = ((System.Drawing.Image)(resources.GetObject("PButtonSwitchToBound.MouseDownImage")));
            this.PButtonSwitchToBound.MouseEnterImage = ((System.Drawing.Image)(resources.GetObject("PButtonSwitchToBound.MouseEnterImage")));
            this.PButtonSwitchToBound.MouseLeaveImage = ((System.Drawing.Image)(resources.GetObject("PButtonSwitchToBound.MouseLeaveImage")));
            this.PButtonSwitchToBound.Name = "PButtonSwitchToBound";
            this.PButtonSwitchToBound.Size = new System.Drawing.Size(87, 25);
            this.PButtonSwitchToBound.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.PButtonSwitchToBound.TabIndex = 15;
            this.PButtonSwitchToBound.TabStop = false;
            this.PButtonSwitchToBound.Click += new System.EventHandler(this.PButtonSwitchToBound_Click);
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblTitle.Location = new System.Drawing.Point(21, 8);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(57, 12);
            this.lblTitle.TabIndex = 1;
            this.lblTitle.Text = "短信历史";
            // 
            // ViewForSmsManager
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(756, 482);
            this.Controls.Add(this.PanelMain);
            this.Name = "ViewForSmsManager";
            this.Load += new System.EventHandler(this.ViewForSmsManager_Load);
            this.PanelMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DataGridViewForSmsHistory)).EndInit();
            this.FillPanelForQuery.ResumeLayout(false);
            this.FillPanelForQuery.PerformLayout();
            this.FBPanelTitle.ResumeLayout(false);
            this.FBPanelTitle.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PButtonSwitchToBoundHist)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBoxTitle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PButtonQuery)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PButtonSwitchToBound)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

        #region 构造函数及初始化方法
        /// <summary>
        /// InitializeComponent must run first because every control is created there. The color
        /// table then overrides the designer gradients. AutoGenerateColumns is turned off so only
        /// the designer columns appear, filled through their DataPropertyName. The query button
        /// gets its "up" images because the filter panel starts visible.
        /// </summary>
        public ViewForSmsManager()
        {           
            InitializeComponent();
            this.IniColorTable(BuiltInColorTable.Instance);
            InitializeControlForDate();
            this.DataGridViewForSmsHistory.AutoGenerateColumns = false;
            viewModelForSmsManage = new ViewModelForSmsManager();            
            this.PButtonQuery.MouseLeaveImage = Properties.Resources.Button_Up_Pressed;
            this.PButtonQuery.MouseEnterImage = Properties.Resources.Button_Up_Hover;
            this.PButtonQuery.MouseDownImage = Properties.Resources.Button_Up_Pressed;
        }
        /// <summary>
        /// Write-only. It stores the class in the view model and reloads the one-year list. The
        /// grid is rebound only when that reload returns true; otherwise the rows already shown
        /// stay in place. The title is set in either case.
        /// </summary>
        public SMSApplication.SmsManager.SmsClass SmsClass
        {
            set
            {
                if (viewModelForSmsManage != null)
                {
                     viewModelForSmsManage.CurrentSmsClass = value;
                     if (viewModelForSmsManage.ShowSmsOutboxInOneYear())
                     {
                         this.DataGridViewForSmsHistory.DataSource = viewModelForSmsManage.CurrentData;
                         this.DataGridViewForSmsHistory.Refresh();
                     }
                     // Switches on the value read back from the view model rather than on value.
                     // Any class not listed, such as a value added to the enum later, gets the
                     // default history title.
                     switch (viewModelForSmsManage.CurrentSmsClass)
                     {
                         case SMSApplication.SmsManager.SmsClass.All:
                             lblTitle.Text = "全部短信";
                             break;
                         case SMSApplication.SmsManager.SmsClass.Normal:
                             lblTitle.Text = "普通短信";
                             break;
                         case SMSApplication.SmsManager.SmsClass.Consume:
                             lblTitle.Text = "消费短信";
                             break;
                         case SMSApplication.SmsManager.SmsClass.HangUp:
                             lblTitle.Text = "挂机短信";
                             break;
                         case SMSApplication.SmsManager.SmsClass.Statistics:
                             lblTitle.Text = "经营短信";
                             break;
                         case SMSApplication.SmsManager.SmsClass.Manager:
                             lblTitle.Text = "管理短信";
                             break;
                         case SMSApplication.SmsManager.SmsClass.Abandon:
                             lblTitle.Text = "漏话短信";
                             break;
                         default:
                             lblTitle.Text = "短信历史";
                             break;
                     }
                }
            }
        }
        /// <summary>
        /// Rebinds to whatever CurrentData already holds and loads nothing, so callers must load
        /// first, as DeleteSms does.
        /// </summary>
        public void  RefreshView()
        {
            if (viewModelForSmsManage != null)
            {
                DataGridViewForSmsHistory.DataSource = viewModelForSmsManage.CurrentData;
                DataGridViewForSmsHistory.Refresh();
            }
        }
        /// <summary>
        /// The title bar and the query panel take the same two colors in opposite order. The title
        /// runs begin to end and the panel end to begin, so the two bands mirror each other where
        /// they meet.
        /// </summary>
        public void IniColorTable(BuiltInColorTable instance)
        {
            this.FBPanelTitle.LinearGradientStartColor = instance.ColorTable.ColorGradientBegin;
            this.FBPanelTitle.LinearGradientEndColor = instance.ColorTable.ColorGradientEnd;
            this.FillPanelForQuery.LinearGradientStartColor = instance.ColorTable.ColorGradientEnd;
            this.FillPanelForQuery.LinearGradientEndColor = instance.ColorTable.ColorGradientBegin;
            this.ButtonExQuery.BaseColor = instance.ColorTable.ColorNormalBase;            
        }
        /// <summary>
        /// Checks both pickers and sets a one-month window with the time cut to midnight. At 14:30
        /// on any day, the start becomes 00:00 one month earlier and the end becomes 00:00 of that
        /// same day.
        /// </summary>
        private void InitializeControlForDate()
        {                     
            this.DateTimePickerForDateTimeStart.Checked = true;
            this.DateTimePickerForDateTimeStart.Value = DateTime.Now.AddMonths(-1).Date;
            this.DateTimePickerForDateTimeEnd.Checked = true;
            this.DateTimePickerForDateTimeEnd.Value = DateTime.Now.Date;
        }
        #endregion

        #region 界面事件
        private void ViewForSmsManager_Load(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// All three text filters are trimmed, so input of spaces only becomes an empty string. The
        /// boolean returned by QuerySmsOutbox decides whether the grid shows the query result or
        /// the fallback list.
        /// </summary>
        private void ButtonExQuery_Click(object sender, EventArgs e)
        {            
            // A picker whose checkbox is cleared passes the widest date it allows, so that bound
            // is dropped; the query still keeps to the last year.
            if (viewModelForSmsManage.QuerySmsOutbox(this.TextBoxForOppositeNumber.Text.Trim(),
                this.TextBoxForContact.Text.Trim(), this.TextBoxForContent.Text.Trim(),
                this.DateTimePickerForDateTimeStart.Checked ? this.DateTimePickerForDateTimeStart.Value : DateTimePicker.MinimumDateTime,
                this.DateTimePickerForDateTimeEnd.Checked ? this.DateTimePickerForDateTimeEnd.Value : DateTimePicker.MaximumDateTime))
            {
                this.DataGridViewForSmsHistory.DataSource = viewModelForSmsManage.CurrentData;
                this.DataGridViewForSmsHistory.Refresh();
            }
            else
            {//点击查询，若查询结果为空，显示一年内所有结果
                if (viewModelForSmsManage.ShowSmsOutboxInOneYear())
                {
                    this.DataGridViewForSmsHistory.DataSource = viewModelForSmsManage.CurrentData;
                    this.DataGridViewForSmsHistory.Refresh();
                }
            }
        }
        /// <summary>
        /// Hiding the docked filter panel lets the grid grow into its 80 pixels. The arrow images
        /// are swapped so the button points up while the panel is open and down while it is closed.
        /// </summary>
        private void PButtonQuery_Click(object sender, EventArgs e)
        {
            this.FillPanelForQuery.Visible = !this.FillPanelForQuery.Visible;
            if (this.FillPanelForQuery.Visible)
            {
                this.PButtonQuery.MouseLeaveImage = Properties.Resources.Button_Up_Pressed;
                this.PButtonQuery.MouseEnterImage = Properties.Resources.Button_Up_Hover;
                this.PButtonQuery.MouseDownImage = Properties.Resources.Button_Up_Pressed;
            }
            else
            {
                this.PButtonQuery.MouseLeaveImage = Properties.Resources.Button_Down_Pressed;
                this.PButtonQuery.MouseEnterImage = Properties.Resources.Button_Down_Hover;
                this.PButtonQuery.MouseDownImage = Properties.Resources.Button_Down_Pressed;
            }
            // Focus is moved only when the panel is shown, because a hidden text box cannot take
            // focus.
            if (this.FillPanelForQuery.Visible)
            {
                this.TextBoxForOppositeNumber.Focus();
            }
        }

        /// <summary>
        /// Hands navigation to the main form's single instance, asking it to show the Recent SMS
        /// view.
        /// </summary>
        private void PButtonSwitchToBound_Click(object sender, EventArgs e)
        {            
            NSuiteFormEx.GetInstance().ShowSmsView(EnumSmsView.Recent);            
        }
        #endregion

        #region SmsHistory 界面事件
        /// <summary>
        /// The class and status codes are compared as strings against each enum member's integer
        /// text. This lets a bound value of any type match as long as its ToString gives the same
        /// digits. SmsClass.All has no branch here and displays as the unknown type. Any exception
        /// is swallowed, and the cell then shows its raw value.
        /// </summary>
        private void DataGridViewForSmsHistory_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            try 
            {
                string name = this.DataGridViewForSmsHistory.Columns[e.ColumnIndex].Name;
                if (name.Equals("ColumnSmsClass"))
                {
                    if (e != null)
                    {
                        if (e.Value != null)
                        {
                               string smsClass = e.Value.ToString();
                               if (smsClass.Equals(((int)EnumSmsClass.Normal).ToString()))
                               {
                                   e.Value = "普通短信";
                               }
                               else if (smsClass.Equals(((int)EnumSmsClass.Consume).ToString()))
                               {
                                   e.Value = "消费短信";
                               }
                               else if (smsClass.Equals(((int)EnumSmsClass.Abandon).ToString()))
                               {
                                   e.Value = "漏话短信";
                               }
                               else if (smsClass.Equals(((int)EnumSmsClass.HangUp).ToString()))
                               {
                                   e.Value = "挂机短信";
                               }
                               else if (smsClass.Equals(((int)EnumSmsClass.Manager).ToString()))
                               {
                                   e.Value = "管理短信";
                               }
                               else if (smsClass.Equals(((int)EnumSmsClass.Statistics).ToString()))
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
                else if (name.Equals("ColumnSendTime"))
                {
                    if (e != null)
                    {
                        if (e.Value != null)
                        {
                            // The send time is passed to the view model as text and returned as
                            // the display string.
                            e.Value = viewModelForSmsManage.getShowTimeStr(e.Value.ToString());
                        }
                    }
                }
                else if (name.Equals("ColumnStatus"))
                {
                    if (e != null)
                    {
                        if (e.Value != null)
                        {
                            string status = e.Value.ToString();
                            // Same string comparison as for the class column; a code that matches
                            // no listed status is shown as "未知".
                            if (status.Equals(((int)EnumSmsStatus.Drafts).ToString()))
                            {
                                e.Value = "草稿";
                            }
                            else if (status.Equals(((int)EnumSmsStatus.Outbox).ToString()))
                            {
                                e.Value = "已发送";
                            }
                            else if (status.Equals(((int)EnumSmsStatus.ErrorSendBox).ToString()))
                            {
                                e.Value = "发送失败";
                            }
                            else if (status.Equals(((int)EnumSmsStatus.SendBox).ToString()))
                            {
                                e.Value = "发送成功";
                            }
                            else if (status.Equals(((int)EnumSmsStatus.Scheduler).ToString()))
                            {
                                e.Value = "定时待发";
                            }
                            else if (status.Equals(((int)EnumSmsStatus.Cancel).ToString()))
                            {
                                e.Value = "已取消";
                            }
                            else
                            {
                                e.Value = "未知";
                            }                  
                        }
                    }  
                }
            }
            catch { }
        }
        /// <summary>
        /// Custom painting applies only to the header row, where RowIndex is -1; body cells keep
        /// the default painting. Each header cell gets a vertical gradient and lines along its top
        /// and bottom edges. Every cell except the last also gets a separator inset 6 pixels from
        /// the top and bottom.
        /// </summary>
        private void DataGridViewForSmsHistory_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            try 
            {
                if (e.RowIndex == -1)
                {
                    LinearGradientBrush linearGradientBrush = new LinearGradientBrush(e.CellBounds, Color.FromArgb(244, 244, 244), Color.FromArgb(210, 210, 210), LinearGradientMode.Vertical);
                    SolidBrush horizontalLineBrush = new SolidBrush(Color.FromArgb(165, 172, 182));
                    SolidBrush verticalLineBrush = new SolidBrush(Color.FromArgb(165, 172, 182));
                    SolidBrush verticalLineBrush1 = new SolidBrush(Color.FromArgb(165, 172, 182));
                    e.Graphics.FillRectangle(linearGradientBrush, e.CellBounds);
                    e.Graphics.DrawLine(new Pen(horizontalLineBrush, 1), e.CellBounds.Left, e.CellBounds.Top + 1, e.CellBounds.Right, e.CellBounds.Top + 1);
                    // Columns.Count includes the hidden columns. With 11 columns, only index 10,
                    // the delete column, skips the separator.
                    if (e.ColumnIndex < DataGridViewForSmsHistory.Columns.Count - 1)
                    {
                        e.Graphics.DrawLine(new Pen(verticalLineBrush, 1), e.CellBounds.Right - 2, e.CellBounds.Top + 6, e.CellBounds.Right - 2, e.CellBounds.Bottom - 6);
                    }
                    e.Graphics.DrawLine(new Pen(verticalLineBrush1, 1), e.CellBounds.Left, e.CellBounds.Bottom - 1, e.CellBounds.Right, e.CellBounds.Bottom - 1);
                    // PaintContent draws the header text over the custom background. Handled must
                    // be set afterwards so the grid does not paint its own header on top.
                    e.PaintContent(e.CellBounds);
                    e.Handled = true;
                }
            }
            catch { }
        }
        /// <summary>
        /// Only the two image columns get tooltip text; for all other cells the event leaves the
        /// text unchanged.
        /// </summary>
        private void DataGridViewForSmsHistory_CellToolTipTextNeeded(object sender, DataGridViewCellToolTipTextNeededEventArgs e)
        {
            try 
            {
                string name = this.DataGridViewForSmsHistory.Columns[e.ColumnIndex].Name;
                if (name.Equals("ColumnDelete"))
                {
                    e.ToolTipText = "删除";
                }
                else if (name.Equals("ColumnTransfer"))
                {
                    e.ToolTipText = "转发";
                }
            }
            catch { }
        }
        /// <summary>
        /// Clicks on header cells return at once. Only left clicks act, and a right click falls
        /// into the empty branch. If a cell read fails, for example because its Value is null, the
        /// catch swallows it and nothing happens.
        /// </summary>
        private void DataGridViewForSmsHistory_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try 
            {
                if (e.RowIndex < 0 && e.ColumnIndex >= 0)
                {
                    return;
                }
                string name = this.DataGridViewForSmsHistory.Columns[e.ColumnIndex].Name;
                if (e.Button == MouseButtons.Left)
                {
                    if (name.Equals("ColumnTransfer"))
                    {
                        string content = this.DataGridViewForSmsHistory.Rows[e.RowIndex].Cells["ColumnContent"].Value.ToString();
                        TranferSms(content);                         
                    }
                    else if (name.Equals("ColumnDelete"))
                    {
                        string smsID = this.DataGridViewForSmsHistory.Rows[e.RowIndex].Cells["ColumnID"].Value.ToString();
                        DeleteSms(smsID);
                    }
                    
                }
                else if (e.Button == MouseButtons.Right)
                {
                }
            }
            catch { }
        }
        /// <summary>
        /// Fetches the full record by ID so the confirmation text can warn when the message is
        /// scheduled. The schedule is cancelled through msgId only after the model delete succeeds.
        /// The grid then reloads the one-year list, which replaces any filtered query result on
        /// screen.
        /// </summary>
        private void DeleteSms(string smsID)
        {
            if (viewModelForSmsManage != null)
            {
                SMSApplication.SmsManager.CSmsOutbox csSmsOutbox = SMSApplication.SmsManager.SmsManager.GetSmsOutboxByID(smsID);
                string queryMessageStr = string.Empty;
                if (csSmsOutbox.status == SMSApplication.SmsManager.SmsStatus.Scheduler)
                {
                    queryMessageStr = "您要删除的是定时待发短信，删除该短信将取消定时发送，确认删除吗？";
                }
                else
                {
                    queryMessageStr = "确认要删除短信吗？";
                }
                if (MessageBox.Show(queryMessageStr, "删除短信", MessageBoxButtons.OKCancel) == DialogResult.OK)
                {
                    if (ModelForSmsManager.DeleteSmsByID(csSmsOutbox.Id))
                    {
                        if (csSmsOutbox.status == SMSApplication.SmsManager.SmsStatus.Scheduler)
                            SMSApplication.SmsManager.SmsManager.CancelScheduledSMS(csSmsOutbox.msgId);
                        viewModelForSmsManage.ShowSmsOutboxInOneYear();
                        RefreshView();
                    }
                }
            }
        }
        /// <summary>
        /// Passes only the message text on; how forwarding happens is left to the view model.
        /// </summary>
        private void TranferSms(string smsContent)
        {
            if (viewModelForSmsManage != null)
            {
                viewModelForSmsManage.TranferSms(smsContent);
            }
        }
        #endregion
    }
}
