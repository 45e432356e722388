namespace NSuite
{
    partial class FormForQuickAddContact
    {
        private System.ComponentModel.IContainer components = null;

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
            this.components = new System.ComponentModel.Container();
            this.FillBorderPanelWorkAreaForSelectContact = new TemplateForm.FillBorderPanel();
            this.PictureBoxAddContact = new System.Windows.Forms.PictureBox();
            this.linkLabelAddContact = new System.Windows.Forms.LinkLabel();
            this.borderPanelEx1 = new TemplateForm.CustomControl.PanelControl.BorderPanelEx();
            this.WMTextBoxFilter = new WatermarkTextBox();
            this.listBoxExContactList = new RalreRio.ListBoxEx();
            this.ButtonExClose = new RalreRio.ButtonEx();
            this.labelCaption = new System.Windows.Forms.Label();
            this.toolTipContent = new System.Windows.Forms.ToolTip(this.components);
            this.ButtonExConfirm = new RalreRio.ButtonEx();
            this.buttonEx3 = new RalreRio.ButtonEx();
            this.ButtonExConfirmForShow = new RalreRio.ButtonEx();
            this.FillBorderPanelWorkAreaForAddContact = new TemplateForm.FillBorderPanel();
            this.DataGridViewPhoneList = new System.Windows.Forms.DataGridView();
            this.ColumnFieldName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PictureBoxPerson = new System.Windows.Forms.PictureBox();
            this.BorderPanelExLastName = new TemplateForm.CustomControl.PanelControl.BorderPanelEx();
            this.WatermarkTextBoxLastName = new WatermarkTextBox();
            this.timerAnimationShow = new System.Windows.Forms.Timer(this.components);
            this.timerAnimationHide = new System.Windows.Forms.Timer(this.components);
            this.titlePanel.SuspendLayout();
            this.FillBorderPanelWorkAreaForSelectContact.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBoxAddContact)).BeginInit();
            this.borderPanelEx1.SuspendLayout();
            this.FillBorderPanelWorkAreaForAddContact.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DataGridViewPhoneList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBoxPerson)).BeginInit();
            this.BorderPanelExLastName.SuspendLayout();
            this.SuspendLayout();
            // 
            // titlePanel
            // 
            this.titlePanel.ColorTopEnd = System.Drawing.Color.FromArgb(118, 226, 243);
            this.titlePanel.Controls.Add(this.labelCaption);
            this.titlePanel.PaintRatio = 1F;
            this.titlePanel.Radius = 1;
            this.titlePanel.Size = new System.Drawing.Size(212, 19);
            // 
            // FillBorderPanelWorkAreaForSelectContact
            // 
            this.FillBorderPanelWorkAreaForSelectContact.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.FillBorderPanelWorkAreaForSelectContact.BackColor = System.Drawing.Color.Transparent;
            this.FillBorderPanelWorkAreaForSelectContact.Controls.Add(this.PictureBoxAddContact);
            this.FillBorderPanelWorkAreaForSelectContact.Controls.Add(this.linkLabelAddContact);
            this.FillBorderPanelWorkAreaForSelectContact.Controls.Add(this.borderPanelEx1);
            this.FillBorderPanelWorkAreaForSelectContact.Controls.Add(this.listBoxExContactList);
            this.FillBorderPanelWorkAreaForSelectContact.Controls.Add(this.ButtonExClose);
            this.FillBorderPanelWorkAreaForSelectContact.InBoardBorderColor = System.Drawing.Color.FromArgb(176, 203, 239);
            this.FillBorderPanelWorkAreaForSelectContact.InBoardWidth = 1F;
            this.FillBorderPanelWorkAreaForSelectContact.LinearGradientEndColor = System.Drawing.Color.FromArgb(118, 226, 243);
            this.FillBorderPanelWorkAreaForSelectContact.LinearGradientStartColor = System.Drawing.Color.FromArgb(246, 249, 253);
            this.FillBorderPanelWorkAreaForSelectContact.Location = new System.Drawing.Point(1, 20);
            this.FillBorderPanelWorkAreaForSelectContact.Name = "FillBorderPanelWorkAreaForSelectContact";
            this.FillBorderPanelWorkAreaForSelectContact.OutBoardBorderColor = System.Drawing.Color.FromArgb(216, 232, 240);
            this.FillBorderPanelWorkAreaForSelectContact.OutBoardWidth = 1F;
            this.FillBorderPanelWorkAreaForSelectContact.Radius = 1;
            this.FillBorderPanelWorkAreaForSelectContact.Size = new System.Drawing.Size(212, 377);
            this.FillBorderPanelWorkAreaForSelectContact.TabIndex = 13;
            // 
            // PictureBoxAddContact
            // 
            this.PictureBoxAddContact.Image = NSuite.Properties.Resources.Add;
            this.PictureBoxAddContact.Location = new System.Drawing.Point(9, 37);
            this.PictureBoxAddContact.Name = "PictureBoxAddContact";
            this.PictureBoxAddContact.Size = new System.Drawing.Size(21, 17);
            this.PictureBoxAddContact.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.PictureBoxAddContact.TabIndex = 11;
            this.PictureBoxAddContact.TabStop = false;
            // 
            // linkLabelAddContact
            // 
            this.linkLabelAddContact.AutoSize = true;
            this.linkLabelAddContact.Font = new System.Drawing.Font("Verdana", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.linkLabelAddContact.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.linkLabelAddContact.Location = new System.Drawing.Point(35, 37);
            this.linkLabelAddContact.Name = "linkLabelAddContact";
            this.linkLabelAddContact.Size = new System.Drawing.Size(78, 17);
            this.linkLabelAddContact.TabIndex = 10;
            this.linkLabelAddContact.TabStop = true;
            this.linkLabelAddContact.Text = "新建联系人";
            this.linkLabelAddContact.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.linkLabelAddContact.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelAddContact_LinkClicked);
            // 
            // borderPanelEx1
            // 
            this.borderPanelEx1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.borderPanelEx1.BackColor = System.Drawing.Color.White;
            this.borderPanelEx1.BoardWidth = 1F;
            this.borderPanelEx1.BorderColor = System.Drawing.Color.FromArgb(68, 68, 68);
            this.borderPanelEx1.Controls.Add(this.WMTextBoxFilter);
            this.borderPanelEx1.Location = new System.Drawing.Point(5, 7);
            this.borderPanelEx1.Name = "borderPanelEx1";
            this.borderPanelEx1.Radius = 1;
            this.borderPanelEx1.Size = new System.Drawing.Size(200, 26);
            this.borderPanelEx1.TabIndex = 9;
            // 
            // WMTextBoxFilter
            // 
            this.WMTextBoxFilter.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.WMTextBoxFilter.Font = new System.Drawing.Font("宋体", 9F);
            this.WMTextBoxFilter.Location = new System.Drawing.Point(4, 6);
            this.WMTextBoxFilter.Name = "WMTextBoxFilter";
            this.WMTextBoxFilter.Size = new System.Drawing.Size(189, 14);
            this.WMTextBoxFilter.TabIndex = 2;
            this.toolTipContent.SetToolTip(this.WMTextBoxFilter, "回车查找联系人");
            this.WMTextBoxFilter.WatermarkTextTip = "搜索 联系人信息";
            // 
            // listBoxExContactList
            // 
            this.listBoxExContactList.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.listBoxExContactList.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.listBoxExContactList.FormattingEnabled = true;
            this.listBoxExContactList.Location = new System.Drawing.Point(4, 56);
            this.listBoxExContactList.Name = "listBoxExContactList";
            this.listBoxExContactList.RowBackColor2 = System.Drawing.Color.FromArgb(224, 224, 224);
            this.listBoxExContactList.Size = new System.Drawing.Size(201, 290);
            this.listBoxExContactList.TabIndex = 2;
            this.toolTipContent.SetToolTip(this.listBoxExContactList, "右键单击显示添加的电话列表,双击提取联系人姓名.");
            this.listBoxExContactList.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.listBoxExContactList_MouseDoubleClick);
            // 
            // ButtonExClose
            // 
            this.ButtonExClose.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.ButtonExClose.BaseColor = System.Drawing.Color.FromArgb(118, 226, 243);
            this.ButtonExClose.IsFocusEffect = false;
            this.ButtonExClose.Location = new System.Drawing.Point(74, 349);
            this.ButtonExClose.Name = "ButtonExClose";
            this.ButtonExClose.Size = new System.Drawing.Size(65, 24);
            this.ButtonExClose.TabIndex = 8;
            this.ButtonExClose.Text = "关闭";
            this.toolTipContent.SetToolTip(this.ButtonExClose, "关闭对话窗口");
            this.ButtonExClose.UseVisualStyleBackColor = true;
            this.ButtonExClose.Click += new System.EventHandler(this.ButtonExClose_Click);
            // 
            // labelCaption
            // 
            this.labelCaption.AutoSize = true;
            this.labelCaption.BackColor = System.Drawing.Color.Transparent;
            this.labelCaption.Location = new System.Drawing.Point(11, 4);
            this.labelCaption.Name = "labelCaption";
            this.labelCaption.Size = new System.Drawing.Size(101, 12);
            this.labelCaption.TabIndex = 0;
            this.labelCaption.Text = "添加电话到联系人";
            this.labelCaption.MouseDown += new System.Windows.Forms.MouseEventHandler(this.labelCaption_MouseDown);
            // 
            // ButtonExConfirm
            // 
            this.ButtonExConfirm.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.ButtonExConfirm.BaseColor = System.Drawing.Color.FromArgb(118, 226, 243);
            this.ButtonExConfirm.IsFocusEffect = false;
            this.ButtonExConfirm.Location = new System.Drawing.Point(6, 316);
            this.ButtonExConfirm.Name = "ButtonExConfirm";
            this.ButtonExConfirm.Size = new System.Drawing.Size(94, 23);
            this.ButtonExConfirm.TabIndex = 4;
            this.ButtonExConfirm.Text = "确定";
            this.toolTipContent.SetToolTip(this.ButtonExConfirm, "关闭当前对话框");
            this.ButtonExConfirm.UseVisualStyleBackColor = true;
            this.ButtonExConfirm.Click += new System.EventHandler(this.ButtonExConfirm_Click);
            // 
            // buttonEx3
            // 
            this.buttonEx3.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.buttonEx3.BaseColor = System.Drawing.Color.FromArgb(118, 226, 243);
            this.buttonEx3.IsFocusEffect = false;
            this.buttonEx3.Location = new System.Drawing.Point(125, 347);
            this.buttonEx3.Name = "buttonEx3";
            this.buttonEx3.Size = new System.Drawing.Size(65, 24);
            this.buttonEx3.TabIndex = 8;
            this.buttonEx3.Text = "取消";
            this.toolTipContent.SetToolTip(this.buttonEx3, "放弃创建联系人");
            this.buttonEx3.UseVisualStyleBackColor = true;
            this.buttonEx3.Click += new System.EventHandler(this.ButtonExCancel_Click);
            // 
            // ButtonExConfirmForShow
            // 
            this.ButtonExConfirmForShow.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.ButtonExConfirmForShow.BaseColor = System.Drawing.Color.FromArgb(118, 226, 243);
            this.ButtonExConfirmForShow.IsFocusEffect = false;
            this.ButtonExConfirmForShow.Location = new System.Drawing.Point(9, 347);
            this.ButtonExConfirmForShow.Name = "ButtonExConfirmForShow";
            this.ButtonExConfirmForShow.Size = new System.Drawing.Size(65, 24);
            this.ButtonExConfirmForShow.TabIndex = 12;
            this.ButtonExConfirmForShow.Text = "确定";
            this.toolTipContent.SetToolTip(this.ButtonExConfirmForShow, "关闭当前对话框");
            this.ButtonExConfirmForShow.UseVisualStyleBackColor = true;
            this.ButtonExConfirmForShow.Click += new System.EventHandler(this.ButtonExConfirmForShow_Click);
            // 
            // FillBorderPanelWorkAreaForAddContact
            // 
            this.FillBorderPanelWorkAreaForAddContact.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.FillBorderPanelWorkAreaForAddContact.BackColor = System.Drawing.Color.Transparent;
            this.FillBorderPanelWorkAreaForAddContact.Controls.Add(this.ButtonExConfirmForShow);
            this.FillBorderPanelWorkAreaForAddContact.Controls.Add(this.DataGridViewPhoneList);
            this.FillBorderPanelWorkAreaForAddContact.Controls.Add(this.PictureBoxPerson);
            this.FillBorderPanelWorkAreaForAddContact.Controls.Add(this.BorderPanelExLastName);
            this.FillBorderPanelWorkAreaForAddContact.Controls.Add(this.ButtonExConfirm);
            this.FillBorderPanelWorkAreaForAddContact.Controls.Add(this.buttonEx3);
            this.FillBorderPanelWorkAreaForAddContact.InBoardBorderColor = System.Drawing.Color.FromArgb(176, 203, 239);
            this.FillBorderPanelWorkAreaForAddContact.InBoardWidth = 1F;
            this.FillBorderPanelWorkAreaForAddContact.LinearGradientEndColor = System.Drawing.Color.FromArgb(118, 226, 243);
            this.FillBorderPanelWorkAreaForAddContact.LinearGradientStartColor = System.Drawing.Color.FromArgb(246, 249, 253);
            this.FillBorderPanelWorkAreaForAddContact.Location = new System.Drawing.Point(16, 23);
            this.FillBorderPanelWorkAreaForAddContact.Name = "FillBorderPanelWorkAreaForAddContact";
            this.FillBorderPanelWorkAreaForAddContact.OutBoardBorderColor = System.Drawing.Color.FromArgb(216, 232, 240);
            this.FillBorderPanelWorkAreaForAddContact.OutBoardWidth = 1F;
            this.FillBorderPanelWorkAreaForAddContact.Radius = 1;
            this.FillBorderPanelWorkAreaForAddContact.Size = new System.Drawing.Size(212, 377);
            this.FillBorderPanelWorkAreaForAddContact.TabIndex = 14;
            this.FillBorderPanelWorkAreaForAddContact.Visible = false;
            // 
            // DataGridViewPhoneList
            // 
            this.DataGridViewPhoneList.AllowUserToAddRows = false;
            this.DataGridViewPhoneList.AllowUserToDeleteRows = false;
            this.DataGridViewPhoneList.AllowUserToResizeColumns = false;
            this.DataGridViewPhoneList.AllowUserToResizeRows = false;
            this.DataGridViewPhoneList.BackgroundColor = System.Drawing.Color.White;
            this.DataGridViewPhoneList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DataGridViewPhoneList.ColumnHeadersVisible = false;
            this.DataGridViewPhoneList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColumnFieldName,
            this.ColumnValue});
            this.DataGridViewPhoneList.GridColor = System.Drawing.Color.White;
            this.DataGridViewPhoneList.Location = new System.Drawing.Point(5, 77);
            this.DataGridViewPhoneList.Name = "DataGridViewPhoneList";
            this.DataGridViewPhoneList.RowHeadersVisible = false;
            this.DataGridViewPhoneList.RowTemplate.Height = 23;
            this.DataGridViewPhoneList.Size = new System.Drawing.Size(201, 267);
            this.DataGridViewPhoneList.TabIndex = 11;
            // 
            // ColumnFieldName
            // 
            this.ColumnFieldName.HeaderText = "号码类别";
            this.ColumnFieldName.Name = "ColumnFieldName";
            this.ColumnFieldName.ReadOnly = true;
            this.ColumnFieldName.Width = 80;
            // 
            // ColumnValue
            // 
            this.ColumnValue.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.ColumnValue.HeaderText = "电话号码";
            this.ColumnValue.Name = "ColumnValue";
            // 
            // PictureBoxPerson
            // 
            this.PictureBoxPerson.Image = NSuite.Properties.Resources.Contact_IsExist;
            this.PictureBoxPerson.Location = new System.Drawing.Point(7, 6);
            this.PictureBoxPerson.Name = "PictureBoxPerson";
            this.PictureBoxPerson.Size = new System.Drawing.Size(40, 40);
            this.PictureBoxPerson.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.PictureBoxPerson.TabIndex = 10;
            this.PictureBoxPerson.TabStop = false;
            // 
            // BorderPanelExLastName
            // 
            this.BorderPanelExLastName.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.BorderPanelExLastName.BackColor = System.Drawing.Color.White;
            this.BorderPanelExLastName.BoardWidth = 1F;
            this.BorderPanelExLastName.BorderColor = System.Drawing.Color.FromArgb(68, 68, 68);
            this.BorderPanelExLastName.Controls.Add(this.WatermarkTextBoxLastName);
            this.BorderPanelExLastName.Location = new System.Drawing.Point(5, 49);
            this.BorderPanelExLastName.Name = "BorderPanelExLastName";
            this.BorderPanelExLastName.Radius = 1;
            this.BorderPanelExLastName.Size = new System.Drawing.Size(200, 26);
            this.BorderPanelExLastName.TabIndex = 9;
            // 
            // WatermarkTextBoxLastName
            // 
            this.WatermarkTextBoxLastName.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.WatermarkTextBoxLastName.Font = new System.Drawing.Font("宋体", 9F);
            this.WatermarkTextBoxLastName.Location = new System.Drawing.Point(4, 6);
            this.WatermarkTextBoxLastName.Name = "WatermarkTextBoxLastName";
            this.WatermarkTextBoxLastName.Size = new System.Drawing.Size(190, 14);
            this.WatermarkTextBoxLastName.TabIndex = 2;
            this.WatermarkTextBoxLastName.WatermarkTextTip = "姓名";
            // 
            // timerAnimationShow
            // 
            this.timerAnimationShow.Tick += new System.EventHandler(this.timerAnimationShow_Tick);
            // 
            // timerAnimationHide
            // 
            this.timerAnimationHide.Tick += new System.EventHandler(this.timerAnimationHide_Tick);
            // 
            // FormForQuickAddContact
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(214, 398);
            this.Controls.Add(this.FillBorderPanelWorkAreaForSelectContact);
            this.Controls.Add(this.FillBorderPanelWorkAreaForAddContact);
            this.DBClkEffect = false;
            this.Name = "FormForQuickAddContact";
            this.Sizeable = false;
            this.Load += new System.EventHandler(this.FormForQuickAddContact_Load);
            this.Controls.SetChildIndex(this.FillBorderPanelWorkAreaForAddContact, 0);
            this.Controls.SetChildIndex(this.titlePanel, 0);
            this.Controls.SetChildIndex(this.FillBorderPanelWorkAreaForSelectContact, 0);
            this.titlePanel.ResumeLayout(false);
            this.titlePanel.PerformLayout();
            this.FillBorderPanelWorkAreaForSelectContact.ResumeLayout(false);
            this.FillBorderPanelWorkAreaForSelectContact.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBoxAddContact)).EndInit();
            this.borderPanelEx1.ResumeLayout(false);
            this.borderPanelEx1.PerformLayout();
            this.FillBorderPanelWorkAreaForAddContact.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DataGridViewPhoneList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBoxPerson)).EndInit();
            this.BorderPanelExLastName.ResumeLayout(false);
            this.BorderPanelExLastName.PerformLayout();
            this.ResumeLayout(false);

        }

        private TemplateForm.FillBorderPanel FillBorderPanelWorkAreaForSelectContact;
        private RalreRio.ListBoxEx listBoxExContactList;
        private RalreRio.ButtonEx ButtonExClose;
        private System.Windows.Forms.Label labelCaption;
        private TemplateForm.CustomControl.PanelControl.BorderPanelEx borderPanelEx1;
        private WatermarkTextBox WMTextBoxFilter;
        private System.Windows.Forms.ToolTip toolTipContent;
        private System.Windows.Forms.LinkLabel linkLabelAddContact;
        private System.Windows.Forms.PictureBox PictureBoxAddContact;
        private TemplateForm.FillBorderPanel FillBorderPanelWorkAreaForAddContact;
        private TemplateForm.CustomControl.PanelControl.BorderPanelEx BorderPanelExLastName;
        private RalreRio.ButtonEx ButtonExConfirm;
        private RalreRio.ButtonEx buttonEx3;
        private WatermarkTextBox WatermarkTextBoxLastName;
        private System.Windows.Forms.PictureBox PictureBoxPerson;
        private System.Windows.Forms.Timer timerAnimationShow;
        private System.Windows.Forms.Timer timerAnimationHide;
        private System.Windows.Forms.DataGridView DataGridViewPhoneList;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnFieldName;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnValue;
        private RalreRio.ButtonEx ButtonExConfirmForShow;
    }
}
