namespace NSuite
{
    partial class MessageBoxEx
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MessageBoxEx));
            this.ButtonExNo = new RalreRio.ButtonEx();
            this.ButtonExYES = new RalreRio.ButtonEx();
            this.LabelContent = new System.Windows.Forms.Label();
            this.PictureBoxType = new System.Windows.Forms.PictureBox();
            this.fillPanel1 = new TemplateForm.FillPanel();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBoxType)).BeginInit();
            this.fillPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // ButtonExNo
            // 
            this.ButtonExNo.Location = new System.Drawing.Point(185, 99);
            this.ButtonExNo.Name = "ButtonExNo";
            this.ButtonExNo.Size = new System.Drawing.Size(75, 23);
            this.ButtonExNo.TabIndex = 11;
            this.ButtonExNo.Text = "否";
            this.ButtonExNo.UseVisualStyleBackColor = true;
            // 
            // ButtonExYES
            // 
            this.ButtonExYES.Location = new System.Drawing.Point(88, 99);
            this.ButtonExYES.Name = "ButtonExYES";
            this.ButtonExYES.Size = new System.Drawing.Size(75, 23);
            this.ButtonExYES.TabIndex = 10;
            this.ButtonExYES.Text = "是";
            this.ButtonExYES.UseVisualStyleBackColor = true;
            // 
            // LabelContent
            // 
            this.LabelContent.AutoSize = true;
            this.LabelContent.BackColor = System.Drawing.Color.Transparent;
            this.LabelContent.Location = new System.Drawing.Point(86, 43);
            this.LabelContent.Name = "LabelContent";
            this.LabelContent.Size = new System.Drawing.Size(209, 12);
            this.LabelContent.TabIndex = 9;
            this.LabelContent.Text = "您确定完成了向导的设置并且要关闭？";
            // 
            // PictureBoxType
            // 
            this.PictureBoxType.BackColor = System.Drawing.Color.Transparent;
            this.PictureBoxType.Image = global::NSuite.Properties.Resources.warn;
            this.PictureBoxType.Location = new System.Drawing.Point(42, 36);
            this.PictureBoxType.Name = "PictureBoxType";
            this.PictureBoxType.Size = new System.Drawing.Size(38, 35);
            this.PictureBoxType.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.PictureBoxType.TabIndex = 8;
            this.PictureBoxType.TabStop = false;
            // 
            // fillPanel1
            // 
            this.fillPanel1.Controls.Add(this.PictureBoxType);
            this.fillPanel1.Controls.Add(this.LabelContent);
            this.fillPanel1.Controls.Add(this.ButtonExYES);
            this.fillPanel1.Controls.Add(this.ButtonExNo);
            this.fillPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fillPanel1.LinearGradientEndColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(238)))), ((int)(((byte)(248)))));
            this.fillPanel1.LinearGradientStartColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(249)))), ((int)(((byte)(253)))));
            this.fillPanel1.Location = new System.Drawing.Point(3, 24);
            this.fillPanel1.Name = "fillPanel1";
            this.fillPanel1.Size = new System.Drawing.Size(348, 139);
            this.fillPanel1.TabIndex = 12;
            // 
            // MessageBoxEx
            // 
            this.CanResize = false;
            this.ClientSize = new System.Drawing.Size(354, 166);
            this.Controls.Add(this.fillPanel1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "MessageBoxEx";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "提示";
            ((System.ComponentModel.ISupportInitialize)(this.PictureBoxType)).EndInit();
            this.fillPanel1.ResumeLayout(false);
            this.fillPanel1.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion

        private RalreRio.ButtonEx ButtonExNo;
        private RalreRio.ButtonEx ButtonExYES;
        private System.Windows.Forms.Label LabelContent;
        private System.Windows.Forms.PictureBox PictureBoxType;
        private TemplateForm.FillPanel fillPanel1;

    }
}
