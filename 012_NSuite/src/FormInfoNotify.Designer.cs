namespace NSuite
{
    partial class FormInfoNotify
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label LabelInfo;
        private System.Windows.Forms.LinkLabel LinkLabelView;
        private System.Windows.Forms.Label LabelClose;

        /// <summary>
        /// 清理所有正在使用的资源。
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
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.LabelInfo = new System.Windows.Forms.Label();
            this.LinkLabelView = new System.Windows.Forms.LinkLabel();
            this.LabelClose = new System.Windows.Forms.Label();
            this.BackgroundFillPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblCaption
            // 
            this.lblCaption.Size = new System.Drawing.Size(200, 14);
            this.lblCaption.Text = "来电提示";
            // 
            // BackgroundFillPanel
            // 
            this.BackgroundFillPanel.Controls.Add(this.LabelInfo);
            this.BackgroundFillPanel.Controls.Add(this.LinkLabelView);
            this.BackgroundFillPanel.Controls.Add(this.LabelClose);
            // 
            // LabelInfo
            // 
            this.LabelInfo.BackColor = System.Drawing.Color.Transparent;
            this.LabelInfo.Location = new System.Drawing.Point(14, 30);
            this.LabelInfo.Name = "LabelInfo";
            this.LabelInfo.Size = new System.Drawing.Size(240, 56);
            // 
            // LinkLabelView
            // 
            this.LinkLabelView.AutoSize = true;
            this.LinkLabelView.BackColor = System.Drawing.Color.Transparent;
            this.LinkLabelView.Location = new System.Drawing.Point(200, 92);
            this.LinkLabelView.Name = "LinkLabelView";
            this.LinkLabelView.TabIndex = 0;
            this.LinkLabelView.TabStop = true;
            this.LinkLabelView.Text = "查看详情";
            this.LinkLabelView.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LinkLabelView_LinkClicked);
            // 
            // LabelClose
            // 
            this.LabelClose.AutoSize = true;
            this.LabelClose.BackColor = System.Drawing.Color.Transparent;
            this.LabelClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.LabelClose.Location = new System.Drawing.Point(246, 6);
            this.LabelClose.Name = "LabelClose";
            this.LabelClose.Text = "×";
            this.LabelClose.Click += new System.EventHandler(this.LabelClose_Click);
            // 
            // FormInfoNotify
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.Name = "FormInfoNotify";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.TopMost = true;
            this.BackgroundFillPanel.ResumeLayout(false);
            this.BackgroundFillPanel.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
