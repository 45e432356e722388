namespace NSuite.SmsTemplateManage
{
    partial class FormSmsTemplate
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
            System.Windows.Forms.DataGridViewCellStyle headerCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle defaultCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            this.pictureButtonSystemTemplate = new TemplateForm.PictureButton(this.components);
            this.pictureButtonUserTemplate = new TemplateForm.PictureButton(this.components);
            this.panelBody = new System.Windows.Forms.Panel();
            this.dataGridViewSmsTemplate = new System.Windows.Forms.DataGridView();
            this.ColumnID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnTags = new System.Windows.Forms.DataGridViewImageColumn();
            this.ColumnContent = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnCustTags = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnModifyTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnSendSms = new System.Windows.Forms.DataGridViewImageColumn();
            this.ColumnEdit = new System.Windows.Forms.DataGridViewImageColumn();
            this.ColumnDelete = new System.Windows.Forms.DataGridViewImageColumn();
            this.panelMenu = new System.Windows.Forms.Panel();
            this.listBoxCategorys = new RalreRio.ListBoxEx();
            this.pictureButton3 = new TemplateForm.PictureButton(this.components);
            this.pictureButton2 = new TemplateForm.PictureButton(this.components);
            this.pictureButton1 = new TemplateForm.PictureButton(this.components);
            this.pictureButtonAddCategory = new TemplateForm.PictureButton(this.components);
            this.contextMenuStripCategory = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.新建分类ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.删除ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ButtonExAdd = new RalreRio.ButtonEx();
            this.lblTitle = new System.Windows.Forms.Label();
            this.PictureBoxTitle = new System.Windows.Forms.PictureBox();
            this.FBPanelTitle = new TemplateForm.FillBorderPanel();
            this.contextMenuStripSmsTemplate = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.发送短信ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.编辑ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.删除ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.pictureButtonSystemTemplate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureButtonUserTemplate)).BeginInit();
            this.panelBody.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewSmsTemplate)).BeginInit();
            this.panelMenu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureButton3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureButton2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureButton1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureButtonAddCategory)).BeginInit();
            this.contextMenuStripCategory.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBoxTitle)).BeginInit();
            this.FBPanelTitle.SuspendLayout();
            this.contextMenuStripSmsTemplate.SuspendLayout();
            this.SuspendLayout();
            // 
            // pictureButtonSystemTemplate
            // 
            this.pictureButtonSystemTemplate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureButtonSystemTemplate.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureButtonSystemTemplate.Image = NSuite.Properties.Resources.XTSZ_SMSTemplate_Btn_Public_Normal;
            this.pictureButtonSystemTemplate.ImageForDisable = null;
            this.pictureButtonSystemTemplate.InitialImage = NSuite.Properties.Resources.XTSZ_SMSTemplate_Btn_Public_Normal;
            this.pictureButtonSystemTemplate.Location = new System.Drawing.Point(601, 2);
            this.pictureButtonSystemTemplate.MouseDownImage = NSuite.Properties.Resources.XTSZ_SMSTemplate_Btn_Public_Pressed;
            this.pictureButtonSystemTemplate.MouseEnterImage = NSuite.Properties.Resources.XTSZ_SMSTemplate_Btn_Public_Hover;
            this.pictureButtonSystemTemplate.MouseLeaveImage = NSuite.Properties.Resources.XTSZ_SMSTemplate_Btn_Public_Normal;
            this.pictureButtonSystemTemplate.Name = "pictureButtonSystemTemplate";
            this.pictureButtonSystemTemplate.Size = new System.Drawing.Size(88, 31);
            this.pictureButtonSystemTemplate.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureButtonSystemTemplate.TabIndex = 1;
            this.pictureButtonSystemTemplate.TabStop = false;
            this.pictureButtonSystemTemplate.Click += new System.EventHandler(this.pictureButtonSystemTemplate_Click);
            // 
            // pictureButtonUserTemplate
            // 
            this.pictureButtonUserTemplate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureButtonUserTemplate.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureButtonUserTemplate.Image = NSuite.Properties.Resources.XTSZ_SMSTemplate_Btn_Custmized_Normal;
            this.pictureButtonUserTemplate.ImageForDisable = null;
            this.pictureButtonUserTemplate.InitialImage = NSuite.Properties.Resources.XTSZ_SMSTemplate_Btn_Custmized_Normal;
            this.pictureButtonUserTemplate.Location = new System.Drawing.Point(506, 2);
            this.pictureButtonUserTemplate.MouseDownImage = NSuite.Properties.Resources.XTSZ_SMSTemplate_Btn_Custmized_Pressed;
            this.pictureButtonUserTemplate.MouseEnterImage = NSuite.Properties.Resources.XTSZ_SMSTemplate_Btn_Custmized_Hover;
            this.pictureButtonUserTemplate.MouseLeaveImage = NSuite.Properties.Resources.XTSZ_SMSTemplate_Btn_Custmized_Normal;
            this.pictureButtonUserTemplate.Name = "pictureButtonUserTemplate";
            this.pictureButtonUserTemplate.Size = new System.Drawing.Size(88, 31);
            this.pictureButtonUserTemplate.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureButtonUserTemplate.TabIndex = 0;
            this.pictureButtonUserTemplate.TabStop = false;
            this.pictureButtonUserTemplate.Click += new System.EventHandler(this.pictureButtonUserTemplate_Click);
            // 
            // panelBody
            // 
            this.panelBody.Controls.Add(this.dataGridViewSmsTemplate);
            this.panelBody.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelBody.Location = new System.Drawing.Point(0, 28);
            this.panelBody.Name = "panelBody";
            this.panelBody.Size = new System.Drawing.Size(555, 337);
            this.panelBody.TabIndex = 1;
            // 
            // dataGridViewSmsTemplate
            // 
            this.dataGridViewSmsTemplate.AllowUserToAddRows = false;
            this.dataGridViewSmsTemplate.AllowUserToDeleteRows = false;
            this.dataGridViewSmsTemplate.AllowUserToResizeColumns = false;
            this.dataGridViewSmsTemplate.AllowUserToResizeRows = false;
            this.dataGridViewSmsTemplate.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridViewSmsTemplate.BackgroundColor = System.Drawing.Color.White;
            this.dataGridViewSmsTemplate.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dataGridViewSmsTemplate.CausesValidation = false;
            this.dataGridViewSmsTemplate.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.SingleHorizontal;
            this.dataGridViewSmsTemplate.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this.dataGridViewSmsTemplate.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            headerCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            headerCellStyle.BackColor = System.Drawing.SystemColors.Control;
            headerCellStyle.Font = new System.Drawing.Font("宋体", 8.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            headerCellStyle.ForeColor = System.Drawing.SystemColors.WindowText;
            headerCellStyle.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            headerCellStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            headerCellStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            headerCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewSmsTemplate.ColumnHeadersDefaultCellStyle = headerCellStyle;
            this.dataGridViewSmsTemplate.ColumnHeadersHeight = 28;
            this.dataGridViewSmsTemplate.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridViewSmsTemplate.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColumnID,
            this.ColumnTags,
            this.ColumnContent,
            this.ColumnCustTags,
            this.ColumnModifyTime,
            this.ColumnSendSms,
            this.ColumnEdit,
            this.ColumnDelete});
            defaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            defaultCellStyle.BackColor = System.Drawing.SystemColors.Window;
            defaultCellStyle.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            defaultCellStyle.ForeColor = System.Drawing.SystemColors.ControlText;
            defaultCellStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            defaultCellStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            defaultCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewSmsTemplate.DefaultCellStyle = defaultCellStyle;
            this.dataGridViewSmsTemplate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewSmsTemplate.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dataGridViewSmsTemplate.GridColor = System.Drawing.Color.LightGray;
            this.dataGridViewSmsTemplate.Location = new System.Drawing.Point(0, 0);
            this.dataGridViewSmsTemplate.Name = "dataGridViewSmsTemplate";
            this.dataGridViewSmsTemplate.ReadOnly = true;
            this.dataGridViewSmsTemplate.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.dataGridViewSmsTemplate.RowHeadersVisible = false;
            this.dataGridViewSmsTemplate.RowTemplate.Height = 23;
            this.dataGridViewSmsTemplate.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewSmsTemplate.ShowCellErrors = false;
            this.dataGridViewSmsTemplate.Size = new System.Drawing.Size(555, 337);
            this.dataGridViewSmsTemplate.TabIndex = 0;
            this.dataGridViewSmsTemplate.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridViewSmsTemplate_CellMouseClick);
            this.dataGridViewSmsTemplate.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dataGridViewSmsTemplate_CellFormatting);
            this.dataGridViewSmsTemplate.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.dataGridViewSmsTemplate_CellPainting);
            this.dataGridViewSmsTemplate.CellToolTipTextNeeded += new System.Windows.Forms.DataGridViewCellToolTipTextNeededEventHandler(this.dataGridViewSmsTemplate_CellToolTipTextNeeded);
            // 
            // ColumnID
            // 
            this.ColumnID.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.ColumnID.DataPropertyName = "ID";
            this.ColumnID.HeaderText = "";
            this.ColumnID.Name = "ColumnID";
            this.ColumnID.ReadOnly = true;
            this.ColumnID.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.ColumnID.Visible = false;
            this.ColumnID.Width = 5;
            // 
            // ColumnTags
            // 
            this.ColumnTags.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.ColumnTags.DataPropertyName = "SysTags";
            this.ColumnTags.FillWeight = 109.7326F;
            this.ColumnTags.HeaderText = "";
            this.ColumnTags.Image = NSuite.Properties.Resources.Flag_Blank;
            this.ColumnTags.MinimumWidth = 50;
            this.ColumnTags.Name = "ColumnTags";
            this.ColumnTags.ReadOnly = true;
            this.ColumnTags.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.ColumnTags.Width = 50;
            // 
            // ColumnContent
            // 
            this.ColumnContent.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.ColumnContent.DataPropertyName = "Content";
            this.ColumnContent.FillWeight = 86.63101F;
            this.ColumnContent.HeaderText = "内容";
            this.ColumnContent.Name = "ColumnContent";
            this.ColumnContent.ReadOnly = true;
            this.ColumnContent.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // ColumnCustTags
            // 
            this.ColumnCustTags.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.ColumnCustTags.DataPropertyName = "CustomTags";
            this.ColumnCustTags.HeaderText = "标签";
            this.ColumnCustTags.MinimumWidth = 100;
            this.ColumnCustTags.Name = "ColumnCustTags";
            this.ColumnCustTags.ReadOnly = true;
            // 
            // ColumnModifyTime
            // 
            this.ColumnModifyTime.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.ColumnModifyTime.DataPropertyName = "ModifyTime";
            this.ColumnModifyTime.HeaderText = "时间";
            this.ColumnModifyTime.MinimumWidth = 150;
            this.ColumnModifyTime.Name = "ColumnModifyTime";
            this.ColumnModifyTime.ReadOnly = true;
            this.ColumnModifyTime.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.ColumnModifyTime.Width = 150;
            // 
            // ColumnSendSms
            // 
            this.ColumnSendSms.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.ColumnSendSms.FillWeight = 103.6364F;
            this.ColumnSendSms.HeaderText = "";
            this.ColumnSendSms.Image = NSuite.Properties.Resources.message12;
            this.ColumnSendSms.MinimumWidth = 25;
            this.ColumnSendSms.Name = "ColumnSendSms";
            this.ColumnSendSms.ReadOnly = true;
            this.ColumnSendSms.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.ColumnSendSms.ToolTipText = "发送短信";
            this.ColumnSendSms.Width = 25;
            // 
            // ColumnEdit
            // 
            this.ColumnEdit.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.ColumnEdit.HeaderText = "";
            this.ColumnEdit.Image = NSuite.Properties.Resources.SendSMS_Template_Btn_Edit;
            this.ColumnEdit.MinimumWidth = 25;
            this.ColumnEdit.Name = "ColumnEdit";
            this.ColumnEdit.ReadOnly = true;
            this.ColumnEdit.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.ColumnEdit.ToolTipText = "编辑";
            this.ColumnEdit.Width = 25;
            // 
            // ColumnDelete
            // 
            this.ColumnDelete.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.ColumnDelete.HeaderText = "";
            this.ColumnDelete.Image = NSuite.Properties.Resources.KD_Table_Delete;
            this.ColumnDelete.MinimumWidth = 25;
            this.ColumnDelete.Name = "ColumnDelete";
            this.ColumnDelete.ReadOnly = true;
            this.ColumnDelete.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.ColumnDelete.ToolTipText = "删除";
            this.ColumnDelete.Width = 25;
            // 
            // panelMenu
            // 
            this.panelMenu.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.panelMenu.Controls.Add(this.listBoxCategorys);
            this.panelMenu.Controls.Add(this.pictureButton3);
            this.panelMenu.Controls.Add(this.pictureButton2);
            this.panelMenu.Controls.Add(this.pictureButton1);
            this.panelMenu.Controls.Add(this.pictureButtonAddCategory);
            this.panelMenu.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelMenu.Location = new System.Drawing.Point(555, 28);
            this.panelMenu.Name = "panelMenu";
            this.panelMenu.Size = new System.Drawing.Size(173, 337);
            this.panelMenu.TabIndex = 0;
            // 
            // listBoxCategorys
            // 
            this.listBoxCategorys.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.listBoxCategorys.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.listBoxCategorys.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.listBoxCategorys.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.listBoxCategorys.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.listBoxCategorys.FormattingEnabled = true;
            this.listBoxCategorys.IntegralHeight = false;
            this.listBoxCategorys.ItemHeight = 30;
            this.listBoxCategorys.Location = new System.Drawing.Point(0, 32);
            this.listBoxCategorys.Name = "listBoxCategorys";
            this.listBoxCategorys.RowBackColor1 = System.Drawing.Color.Transparent;
            this.listBoxCategorys.RowBackColor2 = System.Drawing.Color.Transparent;
            this.listBoxCategorys.SelectedColor = System.Drawing.Color.Transparent;
            this.listBoxCategorys.Size = new System.Drawing.Size(159, 262);
            this.listBoxCategorys.TabIndex = 3;
            this.listBoxCategorys.SelectedIndexChanged += new System.EventHandler(this.listBoxCategorys_SelectedIndexChanged);
            this.listBoxCategorys.MouseDown += new System.Windows.Forms.MouseEventHandler(this.listBoxCategorys_MouseDown);
            // 
            // pictureButton3
            // 
            this.pictureButton3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureButton3.ImageForDisable = null;
            this.pictureButton3.Location = new System.Drawing.Point(24, 82);
            this.pictureButton3.MouseDownImage = null;
            this.pictureButton3.MouseEnterImage = null;
            this.pictureButton3.MouseLeaveImage = null;
            this.pictureButton3.Name = "pictureButton3";
            this.pictureButton3.Size = new System.Drawing.Size(32, 32);
            this.pictureButton3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureButton3.TabIndex = 2;
            this.pictureButton3.TabStop = false;
            // 
            // pictureButton2
            // 
            this.pictureButton2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureButton2.ImageForDisable = null;
            this.pictureButton2.Location = new System.Drawing.Point(24, 44);
            this.pictureButton2.MouseDownImage = null;
            this.pictureButton2.MouseEnterImage = null;
            this.pictureButton2.MouseLeaveImage = null;
            this.pictureButton2.Name = "pictureButton2";
            this.pictureButton2.Size = new System.Drawing.Size(32, 32);
            this.pictureButton2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureButton2.TabIndex = 1;
            this.pictureButton2.TabStop = false;
            // 
            // pictureButton1
            // 
            this.pictureButton1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureButton1.ImageForDisable = null;
            this.pictureButton1.Location = new System.Drawing.Point(24, 6);
            this.pictureButton1.MouseDownImage = null;
            this.pictureButton1.MouseEnterImage = null;
            this.pictureButton1.MouseLeaveImage = null;
            this.pictureButton1.Name = "pictureButton1";
            this.pictureButton1.Size = new System.Drawing.Size(32, 32);
            this.pictureButton1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureButton1.TabIndex = 0;
            this.pictureButton1.TabStop = false;
            // 
            // pictureButtonAddCategory
            // 
            this.pictureButtonAddCategory.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureButtonAddCategory.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureButtonAddCategory.Image = NSuite.Properties.Resources.Create_TemplateType_Normal;
            this.pictureButtonAddCategory.ImageForDisable = null;
            this.pictureButtonAddCategory.Location = new System.Drawing.Point(27, 301);
            this.pictureButtonAddCategory.MouseDownImage = NSuite.Properties.Resources.Create_TemplateType_Pressed;
            this.pictureButtonAddCategory.MouseEnterImage = NSuite.Properties.Resources.Create_TemplateType_Hover;
            this.pictureButtonAddCategory.MouseLeaveImage = NSuite.Properties.Resources.Create_TemplateType_Normal;
            this.pictureButtonAddCategory.Name = "pictureButtonAddCategory";
            this.pictureButtonAddCategory.Size = new System.Drawing.Size(119, 28);
            this.pictureButtonAddCategory.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureButtonAddCategory.TabIndex = 8;
            this.pictureButtonAddCategory.TabStop = false;
            this.pictureButtonAddCategory.Click += new System.EventHandler(this.pictureButtonAddCategory_Click);
            // 
            // contextMenuStripCategory
            // 
            this.contextMenuStripCategory.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.新建分类ToolStripMenuItem,
            this.删除ToolStripMenuItem});
            this.contextMenuStripCategory.Name = "contextMenuStrip1";
            this.contextMenuStripCategory.Size = new System.Drawing.Size(125, 48);
            // 
            // 新建分类ToolStripMenuItem
            // 
            this.新建分类ToolStripMenuItem.Image = NSuite.Properties.Resources.KD_SmallBtn_Add;
            this.新建分类ToolStripMenuItem.Name = "新建分类ToolStripMenuItem";
            this.新建分类ToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.新建分类ToolStripMenuItem.Text = "新建分类";
            this.新建分类ToolStripMenuItem.Click += new System.EventHandler(this.新建分类ToolStripMenuItem_Click);
            // 
            // 删除ToolStripMenuItem
            // 
            this.删除ToolStripMenuItem.Image = NSuite.Properties.Resources.KD_Table_Delete;
            this.删除ToolStripMenuItem.Name = "删除ToolStripMenuItem";
            this.删除ToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.删除ToolStripMenuItem.Text = "删除分类";
            this.删除ToolStripMenuItem.Click += new System.EventHandler(this.删除ToolStripMenuItem_Click);
            // 
            // ButtonExAdd
            // 
            this.ButtonExAdd.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(118)))), ((int)(((byte)(226)))), ((int)(((byte)(243)))));
            this.ButtonExAdd.Image = NSuite.Properties.Resources.KD_SmallBtn_Add;
            this.ButtonExAdd.Location = new System.Drawing.Point(115, 4);
            this.ButtonExAdd.Name = "ButtonExAdd";
            this.ButtonExAdd.Size = new System.Drawing.Size(82, 20);
            this.ButtonExAdd.TabIndex = 6;
            this.ButtonExAdd.Text = "   新建模板";
            this.ButtonExAdd.UseVisualStyleBackColor = true;
            this.ButtonExAdd.Click += new System.EventHandler(this.ButtonExAdd_Click);
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblTitle.Location = new System.Drawing.Point(19, 8);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(57, 12);
            this.lblTitle.TabIndex = 5;
            this.lblTitle.Text = "短信模板";
            // 
            // PictureBoxTitle
            // 
            this.PictureBoxTitle.Image = NSuite.Properties.Resources.arrow3;
            this.PictureBoxTitle.Location = new System.Drawing.Point(6, 9);
            this.PictureBoxTitle.Name = "PictureBoxTitle";
            this.PictureBoxTitle.Size = new System.Drawing.Size(10, 11);
            this.PictureBoxTitle.TabIndex = 4;
            this.PictureBoxTitle.TabStop = false;
            // 
            // FBPanelTitle
            // 
            this.FBPanelTitle.BackColor = System.Drawing.Color.Transparent;
            this.FBPanelTitle.Controls.Add(this.ButtonExAdd);
            this.FBPanelTitle.Controls.Add(this.pictureButtonUserTemplate);
            this.FBPanelTitle.Controls.Add(this.lblTitle);
            this.FBPanelTitle.Controls.Add(this.pictureButtonSystemTemplate);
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
            this.FBPanelTitle.Size = new System.Drawing.Size(728, 28);
            this.FBPanelTitle.TabIndex = 18;
            // 
            // contextMenuStripSmsTemplate
            // 
            this.contextMenuStripSmsTemplate.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.发送短信ToolStripMenuItem,
            this.编辑ToolStripMenuItem,
            this.删除ToolStripMenuItem1});
            this.contextMenuStripSmsTemplate.Name = "contextMenuStripSmsTemplate";
            this.contextMenuStripSmsTemplate.Size = new System.Drawing.Size(153, 92);
            // 
            // 发送短信ToolStripMenuItem
            // 
            this.发送短信ToolStripMenuItem.Image = NSuite.Properties.Resources.message12;
            this.发送短信ToolStripMenuItem.Name = "发送短信ToolStripMenuItem";
            this.发送短信ToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.发送短信ToolStripMenuItem.Text = "发送短信";
            this.发送短信ToolStripMenuItem.Click += new System.EventHandler(this.发送短信ToolStripMenuItem_Click);
            // 
            // 编辑ToolStripMenuItem
            // 
            this.编辑ToolStripMenuItem.Image = NSuite.Properties.Resources.SendSMS_Template_Btn_Edit;
            this.编辑ToolStripMenuItem.Name = "编辑ToolStripMenuItem";
            this.编辑ToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.编辑ToolStripMenuItem.Text = "编辑";
            this.编辑ToolStripMenuItem.Click += new System.EventHandler(this.编辑ToolStripMenuItem_Click);
            // 
            // 删除ToolStripMenuItem1
            // 
            this.删除ToolStripMenuItem1.Image = NSuite.Properties.Resources.KD_Table_Delete;
            this.删除ToolStripMenuItem1.Name = "删除ToolStripMenuItem1";
            this.删除ToolStripMenuItem1.Size = new System.Drawing.Size(152, 22);
            this.删除ToolStripMenuItem1.Text = "删除";
            this.删除ToolStripMenuItem1.Click += new System.EventHandler(this.删除ToolStripMenuItem1_Click);
            // 
            // FormSmsTemplate
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(728, 365);
            this.Controls.Add(this.panelBody);
            this.Controls.Add(this.panelMenu);
            this.Controls.Add(this.FBPanelTitle);
            this.Name = "FormSmsTemplate";
            this.Text = "FormSmsTemplate";
            ((System.ComponentModel.ISupportInitialize)(this.pictureButtonSystemTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureButtonUserTemplate)).EndInit();
            this.panelBody.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewSmsTemplate)).EndInit();
            this.panelMenu.ResumeLayout(false);
            this.panelMenu.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureButton3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureButton2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureButton1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureButtonAddCategory)).EndInit();
            this.contextMenuStripCategory.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.PictureBoxTitle)).EndInit();
            this.FBPanelTitle.ResumeLayout(false);
            this.FBPanelTitle.PerformLayout();
            this.contextMenuStripSmsTemplate.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel panelBody;
        private System.Windows.Forms.Panel panelMenu;
        private System.Windows.Forms.DataGridView dataGridViewSmsTemplate;
        private TemplateForm.PictureButton pictureButtonSystemTemplate;
        private TemplateForm.PictureButton pictureButtonUserTemplate;
        private TemplateForm.PictureButton pictureButton3;
        private TemplateForm.PictureButton pictureButton2;
        private TemplateForm.PictureButton pictureButton1;
        private RalreRio.ListBoxEx listBoxCategorys;
        private RalreRio.ButtonEx ButtonExAdd;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.PictureBox PictureBoxTitle;
        private TemplateForm.FillBorderPanel FBPanelTitle;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripCategory;
        private System.Windows.Forms.ToolStripMenuItem 删除ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 新建分类ToolStripMenuItem;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnID;
        private System.Windows.Forms.DataGridViewImageColumn ColumnTags;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnContent;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnCustTags;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnModifyTime;
        private System.Windows.Forms.DataGridViewImageColumn ColumnSendSms;
        private System.Windows.Forms.DataGridViewImageColumn ColumnEdit;
        private System.Windows.Forms.DataGridViewImageColumn ColumnDelete;
        private TemplateForm.PictureButton pictureButtonAddCategory;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripSmsTemplate;
        private System.Windows.Forms.ToolStripMenuItem 发送短信ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 编辑ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 删除ToolStripMenuItem1;
    }
}
