namespace NSuite.ConsumeHistoryControl
{
    partial class ControlContactHistory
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

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ControlContactHistory));
            this.panel1 = new System.Windows.Forms.Panel();
            this.fillPanelInfo = new TemplateForm.FillPanel();
            this.labelEmail = new System.Windows.Forms.Label();
            this.labelPhoneNumber = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.tabControlAdvHistory = new ElraTra.Common.UI.TabControlAdv2();
            this.tabPageBoundHistory = new System.Windows.Forms.TabPage();
            this.panelBoundHistory = new System.Windows.Forms.Panel();
            this.tabPageConsumeHistory = new System.Windows.Forms.TabPage();
            this.panelConsumeHistory = new System.Windows.Forms.Panel();
            this.tabPageSmsHistory = new System.Windows.Forms.TabPage();
            this.panelSmsHistory = new System.Windows.Forms.Panel();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.fillPanelTop = new TemplateForm.FillPanel();
            this.labelManName = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.fillPanelInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.tabControlAdvHistory.SuspendLayout();
            this.tabPageBoundHistory.SuspendLayout();
            this.tabPageConsumeHistory.SuspendLayout();
            this.tabPageSmsHistory.SuspendLayout();
            this.fillPanelTop.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.fillPanelInfo);
            this.panel1.Controls.Add(this.tabControlAdvHistory);
            this.panel1.Controls.Add(this.fillPanelTop);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Margin = new System.Windows.Forms.Padding(0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(355, 316);
            this.panel1.TabIndex = 0;
            // 
            // fillPanelInfo
            // 
            this.fillPanelInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.fillPanelInfo.Controls.Add(this.labelEmail);
            this.fillPanelInfo.Controls.Add(this.labelPhoneNumber);
            this.fillPanelInfo.Controls.Add(this.label1);
            this.fillPanelInfo.Controls.Add(this.pictureBox1);
            this.fillPanelInfo.LinearGradientEndColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(251)))), ((int)(((byte)(254)))));
            this.fillPanelInfo.LinearGradientStartColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(236)))), ((int)(((byte)(249)))));
            this.fillPanelInfo.Location = new System.Drawing.Point(0, 29);
            this.fillPanelInfo.Name = "fillPanelInfo";
            this.fillPanelInfo.Size = new System.Drawing.Size(355, 90);
            this.fillPanelInfo.TabIndex = 3;
            // 
            // labelEmail
            // 
            this.labelEmail.AutoSize = true;
            this.labelEmail.BackColor = System.Drawing.Color.Transparent;
            this.labelEmail.Location = new System.Drawing.Point(87, 65);
            this.labelEmail.Name = "labelEmail";
            this.labelEmail.Size = new System.Drawing.Size(0, 12);
            this.labelEmail.TabIndex = 5;
            // 
            // labelPhoneNumber
            // 
            this.labelPhoneNumber.AutoSize = true;
            this.labelPhoneNumber.BackColor = System.Drawing.Color.Transparent;
            this.labelPhoneNumber.Location = new System.Drawing.Point(124, 36);
            this.labelPhoneNumber.Name = "labelPhoneNumber";
            this.labelPhoneNumber.Size = new System.Drawing.Size(0, 12);
            this.labelPhoneNumber.TabIndex = 4;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Location = new System.Drawing.Point(87, 36);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(41, 12);
            this.label1.TabIndex = 3;
            this.label1.Text = "电话：";
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox1.Image = global::NSuite.Properties.Resources.man;
            this.pictureBox1.Location = new System.Drawing.Point(14, 14);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(66, 63);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox1.TabIndex = 2;
            this.pictureBox1.TabStop = false;
            // 
            // tabControlAdvHistory
            // 
            this.tabControlAdvHistory.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControlAdvHistory.Appearance = System.Windows.Forms.TabAppearance.Buttons;
            this.tabControlAdvHistory.ArrowColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(79)))), ((int)(((byte)(125)))));
            this.tabControlAdvHistory.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(249)))), ((int)(((byte)(253)))));
            this.tabControlAdvHistory.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(87)))), ((int)(((byte)(149)))), ((int)(((byte)(210)))));
            this.tabControlAdvHistory.Controls.Add(this.tabPageBoundHistory);
            this.tabControlAdvHistory.Controls.Add(this.tabPageConsumeHistory);
            this.tabControlAdvHistory.Controls.Add(this.tabPageSmsHistory);
            this.tabControlAdvHistory.ImageList = this.imageList1;
            this.tabControlAdvHistory.Location = new System.Drawing.Point(0, 121);
            this.tabControlAdvHistory.Name = "tabControlAdvHistory";
            this.tabControlAdvHistory.Padding = new System.Drawing.Point(0, 0);
            this.tabControlAdvHistory.SelectedIndex = 0;
            this.tabControlAdvHistory.Size = new System.Drawing.Size(355, 255);
            this.tabControlAdvHistory.TabIndex = 1;
            this.tabControlAdvHistory.SelectedIndexChanged += new System.EventHandler(this.tabControlAdvHistory_SelectedIndexChanged);
            // 
            // tabPageBoundHistory
            // 
            this.tabPageBoundHistory.AutoScroll = true;
            this.tabPageBoundHistory.Controls.Add(this.panelBoundHistory);
            this.tabPageBoundHistory.ImageIndex = 0;
            this.tabPageBoundHistory.Location = new System.Drawing.Point(4, 29);
            this.tabPageBoundHistory.Margin = new System.Windows.Forms.Padding(0);
            this.tabPageBoundHistory.Name = "tabPageBoundHistory";
            this.tabPageBoundHistory.Size = new System.Drawing.Size(347, 222);
            this.tabPageBoundHistory.TabIndex = 0;
            this.tabPageBoundHistory.Text = "往来通话";
            this.tabPageBoundHistory.UseVisualStyleBackColor = true;
            // 
            // panelBoundHistory
            // 
            this.panelBoundHistory.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelBoundHistory.Location = new System.Drawing.Point(0, 0);
            this.panelBoundHistory.Margin = new System.Windows.Forms.Padding(0);
            this.panelBoundHistory.Name = "panelBoundHistory";
            this.panelBoundHistory.Size = new System.Drawing.Size(347, 222);
            this.panelBoundHistory.TabIndex = 0;
            // 
            // tabPageConsumeHistory
            // 
            this.tabPageConsumeHistory.AutoScroll = true;
            this.tabPageConsumeHistory.Controls.Add(this.panelConsumeHistory);
            this.tabPageConsumeHistory.ImageIndex = 1;
            this.tabPageConsumeHistory.Location = new System.Drawing.Point(4, 29);
            this.tabPageConsumeHistory.Margin = new System.Windows.Forms.Padding(0);
            this.tabPageConsumeHistory.Name = "tabPageConsumeHistory";
            this.tabPageConsumeHistory.Size = new System.Drawing.Size(347, 222);
            this.tabPageConsumeHistory.TabIndex = 1;
            this.tabPageConsumeHistory.Text = "消费记录";
            this.tabPageConsumeHistory.UseVisualStyleBackColor = true;
            // 
            // panelConsumeHistory
            // 
            this.panelConsumeHistory.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelConsumeHistory.Location = new System.Drawing.Point(0, 0);
            this.panelConsumeHistory.Margin = new System.Windows.Forms.Padding(0);
            this.panelConsumeHistory.Name = "panelConsumeHistory";
            this.panelConsumeHistory.Size = new System.Drawing.Size(347, 222);
            this.panelConsumeHistory.TabIndex = 0;
            // 
            // tabPageSmsHistory
            // 
            this.tabPageSmsHistory.AutoScroll = true;
            this.tabPageSmsHistory.Controls.Add(this.panelSmsHistory);
            this.tabPageSmsHistory.ImageIndex = 2;
            this.tabPageSmsHistory.Location = new System.Drawing.Point(4, 29);
            this.tabPageSmsHistory.Margin = new System.Windows.Forms.Padding(0);
            this.tabPageSmsHistory.Name = "tabPageSmsHistory";
            this.tabPageSmsHistory.Size = new System.Drawing.Size(347, 222);
            this.tabPageSmsHistory.TabIndex = 2;
            this.tabPageSmsHistory.Text = "短信记录";
            this.tabPageSmsHistory.UseVisualStyleBackColor = true;
            // 
            // panelSmsHistory
            // 
            this.panelSmsHistory.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelSmsHistory.Location = new System.Drawing.Point(0, 0);
            this.panelSmsHistory.Margin = new System.Windows.Forms.Padding(0);
            this.panelSmsHistory.Name = "panelSmsHistory";
            this.panelSmsHistory.Size = new System.Drawing.Size(347, 222);
            this.panelSmsHistory.TabIndex = 0;
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "tel.gif");
            this.imageList1.Images.SetKeyName(1, "money.gif");
            this.imageList1.Images.SetKeyName(2, "message1.png");
            // 
            // fillPanelTop
            // 
            this.fillPanelTop.Controls.Add(this.labelManName);
            this.fillPanelTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.fillPanelTop.LinearGradientEndColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(79)))), ((int)(((byte)(167)))));
            this.fillPanelTop.LinearGradientStartColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(111)))), ((int)(((byte)(196)))));
            this.fillPanelTop.Location = new System.Drawing.Point(0, 0);
            this.fillPanelTop.Name = "fillPanelTop";
            this.fillPanelTop.Size = new System.Drawing.Size(355, 29);
            this.fillPanelTop.TabIndex = 0;
            // 
            // labelManName
            // 
            this.labelManName.AutoSize = true;
            this.labelManName.BackColor = System.Drawing.Color.Transparent;
            this.labelManName.Font = new System.Drawing.Font("宋体", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.labelManName.ForeColor = System.Drawing.Color.White;
            this.labelManName.Location = new System.Drawing.Point(10, 7);
            this.labelManName.Name = "labelManName";
            this.labelManName.Size = new System.Drawing.Size(67, 14);
            this.labelManName.TabIndex = 0;
            this.labelManName.Text = "未知姓名";
            // 
            // ControlContactHistory
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Name = "ControlContactHistory";
            this.Size = new System.Drawing.Size(355, 316);
            this.panel1.ResumeLayout(false);
            this.fillPanelInfo.ResumeLayout(false);
            this.fillPanelInfo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.tabControlAdvHistory.ResumeLayout(false);
            this.tabPageBoundHistory.ResumeLayout(false);
            this.tabPageConsumeHistory.ResumeLayout(false);
            this.tabPageSmsHistory.ResumeLayout(false);
            this.fillPanelTop.ResumeLayout(false);
            this.fillPanelTop.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private ElraTra.Common.UI.TabControlAdv2 tabControlAdvHistory;
        private System.Windows.Forms.TabPage tabPageBoundHistory;
        private System.Windows.Forms.TabPage tabPageConsumeHistory;
        private System.Windows.Forms.TabPage tabPageSmsHistory;
        private TemplateForm.FillPanel fillPanelTop;
        private System.Windows.Forms.PictureBox pictureBox1;
        private TemplateForm.FillPanel fillPanelInfo;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.Label labelManName;
        private System.Windows.Forms.Label labelEmail;
        private System.Windows.Forms.Label labelPhoneNumber;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panelBoundHistory;
        private System.Windows.Forms.Panel panelConsumeHistory;
        private System.Windows.Forms.Panel panelSmsHistory;
    }
}
