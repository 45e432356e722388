namespace NSuite.ContactEdit
{
    partial class EditContactEx
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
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
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EditContactEx));
            this.panelContainer = new System.Windows.Forms.Panel();
            this.panelMain = new System.Windows.Forms.Panel();
            this.lblcontactInfo = new System.Windows.Forms.Label();
            this.listBoxEx1 = new RalreRio.ListBoxEx();
            this.panelLeft = new System.Windows.Forms.Panel();
            this.listBoxEx3 = new RalreRio.ListBoxEx();
            this.contactImage = new System.Windows.Forms.PictureBox();
            this.fillPanel1 = new TemplateForm.FillPanel();
            this.btnCancel = new RalreRio.ButtonEx();
            this.btnSave = new RalreRio.ButtonEx();
            this.lblErrorTip = new System.Windows.Forms.Label();
            this.panelBottom = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panelContainer.SuspendLayout();
            this.panelMain.SuspendLayout();
            this.panelLeft.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.contactImage)).BeginInit();
            this.fillPanel1.SuspendLayout();
            this.panelBottom.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelContainer
            // 
            this.panelContainer.Controls.Add(this.panelMain);
            this.panelContainer.Controls.Add(this.panel1);
            this.panelContainer.Controls.Add(this.panelBottom);
            this.panelContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelContainer.Location = new System.Drawing.Point(3, 24);
            this.panelContainer.Name = "panelContainer";
            this.panelContainer.Size = new System.Drawing.Size(698, 491);
            this.panelContainer.TabIndex = 0;
            // 
            // panelMain
            // 
            this.panelMain.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(245)))), ((int)(((byte)(250)))));
            this.panelMain.Controls.Add(this.lblcontactInfo);
            this.panelMain.Controls.Add(this.listBoxEx1);
            this.panelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelMain.Location = new System.Drawing.Point(174, 0);
            this.panelMain.Name = "panelMain";
            this.panelMain.Size = new System.Drawing.Size(524, 458);
            this.panelMain.TabIndex = 2;
            // 
            // lblcontactInfo
            // 
            this.lblcontactInfo.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblcontactInfo.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblcontactInfo.Location = new System.Drawing.Point(-171, 131);
            this.lblcontactInfo.Name = "lblcontactInfo";
            this.lblcontactInfo.Size = new System.Drawing.Size(171, 23);
            this.lblcontactInfo.TabIndex = 509;
            this.lblcontactInfo.Visible = false;
            // 
            // listBoxEx1
            // 
            this.listBoxEx1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.listBoxEx1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.listBoxEx1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.listBoxEx1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.listBoxEx1.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.listBoxEx1.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.listBoxEx1.FormattingEnabled = true;
            this.listBoxEx1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.listBoxEx1.ItemHeight = 30;
            this.listBoxEx1.Location = new System.Drawing.Point(-157, 429);
            this.listBoxEx1.Name = "listBoxEx1";
            this.listBoxEx1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.listBoxEx1.RowBackColor1 = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.listBoxEx1.RowBackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.listBoxEx1.SelectedColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(190)))), ((int)(((byte)(87)))));
            this.listBoxEx1.Size = new System.Drawing.Size(141, 120);
            this.listBoxEx1.TabIndex = 511;
            // 
            // panelLeft
            // 
            this.panelLeft.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.panelLeft.Controls.Add(this.listBoxEx3);
            this.panelLeft.Controls.Add(this.contactImage);
            this.panelLeft.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelLeft.Location = new System.Drawing.Point(0, 0);
            this.panelLeft.Name = "panelLeft";
            this.panelLeft.Size = new System.Drawing.Size(173, 458);
            this.panelLeft.TabIndex = 1;
            // 
            // listBoxEx3
            // 
            this.listBoxEx3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.listBoxEx3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.listBoxEx3.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.listBoxEx3.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.listBoxEx3.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.listBoxEx3.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.listBoxEx3.FormattingEnabled = true;
            this.listBoxEx3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.listBoxEx3.ItemHeight = 30;
            this.listBoxEx3.Items.AddRange(new RalreRio.ListBoxExItem[] {
            ((RalreRio.ListBoxExItem)(resources.GetObject("listBoxEx3.Items"))),
            ((RalreRio.ListBoxExItem)(resources.GetObject("listBoxEx3.Items1"))),
            ((RalreRio.ListBoxExItem)(resources.GetObject("listBoxEx3.Items2"))),
            ((RalreRio.ListBoxExItem)(resources.GetObject("listBoxEx3.Items3")))});
            this.listBoxEx3.Location = new System.Drawing.Point(30, 157);
            this.listBoxEx3.Name = "listBoxEx3";
            this.listBoxEx3.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.listBoxEx3.RowBackColor1 = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.listBoxEx3.RowBackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.listBoxEx3.SelectedColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(190)))), ((int)(((byte)(87)))));
            this.listBoxEx3.Size = new System.Drawing.Size(141, 120);
            this.listBoxEx3.TabIndex = 508;
            this.listBoxEx3.SelectedIndexChanged += new System.EventHandler(this.listBoxEx3_SelectedIndexChanged);
            // 
            // contactImage
            // 
            this.contactImage.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.contactImage.BackColor = System.Drawing.Color.Transparent;
            this.contactImage.Image = global::NSuite.Properties.Resources.mane;
            this.contactImage.InitialImage = global::NSuite.Properties.Resources.Contact_NoExist;
            this.contactImage.Location = new System.Drawing.Point(35, 26);
            this.contactImage.Name = "contactImage";
            this.contactImage.Size = new System.Drawing.Size(96, 96);
            this.contactImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.contactImage.TabIndex = 2;
            this.contactImage.TabStop = false;
            // 
            // fillPanel1
            // 
            this.fillPanel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(143)))), ((int)(((byte)(165)))), ((int)(((byte)(194)))));
            this.fillPanel1.Controls.Add(this.btnCancel);
            this.fillPanel1.Controls.Add(this.btnSave);
            this.fillPanel1.Controls.Add(this.lblErrorTip);
            this.fillPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.fillPanel1.LinearGradientEndColor = System.Drawing.Color.FromArgb(((int)(((byte)(218)))), ((int)(((byte)(224)))), ((int)(((byte)(230)))));
            this.fillPanel1.LinearGradientStartColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(245)))), ((int)(((byte)(249)))));
            this.fillPanel1.Location = new System.Drawing.Point(0, 1);
            this.fillPanel1.Name = "fillPanel1";
            this.fillPanel1.Size = new System.Drawing.Size(698, 32);
            this.fillPanel1.TabIndex = 0;
            // 
            // btnCancel
            // 
            this.btnCancel.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Font = new System.Drawing.Font("宋体", 9F);
            this.btnCancel.ImageWidth = 16;
            this.btnCancel.IsFocusEffect = false;
            this.btnCancel.Location = new System.Drawing.Point(604, 4);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(65, 24);
            this.btnCancel.TabIndex = 508;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnSave
            // 
            this.btnSave.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.btnSave.Font = new System.Drawing.Font("宋体", 9F);
            this.btnSave.ImageWidth = 16;
            this.btnSave.IsFocusEffect = false;
            this.btnSave.Location = new System.Drawing.Point(521, 4);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(65, 24);
            this.btnSave.TabIndex = 509;
            this.btnSave.Text = "确定";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // lblErrorTip
            // 
            this.lblErrorTip.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblErrorTip.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.lblErrorTip.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblErrorTip.ForeColor = System.Drawing.Color.Black;
            this.lblErrorTip.Image = global::NSuite.Properties.Resources.Warning_16;
            this.lblErrorTip.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblErrorTip.Location = new System.Drawing.Point(28, 5);
            this.lblErrorTip.Name = "lblErrorTip";
            this.lblErrorTip.Size = new System.Drawing.Size(300, 22);
            this.lblErrorTip.TabIndex = 510;
            this.lblErrorTip.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblErrorTip.Visible = false;
            // 
            // panelBottom
            // 
            this.panelBottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(144)))), ((int)(((byte)(165)))), ((int)(((byte)(194)))));
            this.panelBottom.Controls.Add(this.fillPanel1);
            this.panelBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelBottom.Location = new System.Drawing.Point(0, 458);
            this.panelBottom.Name = "panelBottom";
            this.panelBottom.Padding = new System.Windows.Forms.Padding(0, 1, 0, 0);
            this.panelBottom.Size = new System.Drawing.Size(698, 33);
            this.panelBottom.TabIndex = 512;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(144)))), ((int)(((byte)(165)))), ((int)(((byte)(194)))));
            this.panel1.Controls.Add(this.panelLeft);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new System.Windows.Forms.Padding(0, 0, 1, 0);
            this.panel1.Size = new System.Drawing.Size(174, 458);
            this.panel1.TabIndex = 509;
            // 
            // EditContactEx
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CanResize = false;
            this.ClientSize = new System.Drawing.Size(704, 518);
            this.Controls.Add(this.panelContainer);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "EditContactEx";
            this.ShowInTaskbar = false;
            this.Text = "联系人";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.EditContact_FormClosing);
            this.panelContainer.ResumeLayout(false);
            this.panelMain.ResumeLayout(false);
            this.panelLeft.ResumeLayout(false);
            this.panelLeft.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.contactImage)).EndInit();
            this.fillPanel1.ResumeLayout(false);
            this.panelBottom.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private RalreRio.ListBoxEx listBoxEx3;
        private System.Windows.Forms.PictureBox contactImage;
        private System.Windows.Forms.Panel panelContainer;
        private System.Windows.Forms.Panel panelMain;
        private System.Windows.Forms.Panel panelLeft;
        private TemplateForm.FillPanel fillPanel1;
        private System.Windows.Forms.Panel panelBottom;
        private RalreRio.ButtonEx btnCancel;
        private RalreRio.ButtonEx btnSave;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lblErrorTip;
        private RalreRio.ListBoxEx listBoxEx1;
        private System.Windows.Forms.Label lblcontactInfo;
    }
}
