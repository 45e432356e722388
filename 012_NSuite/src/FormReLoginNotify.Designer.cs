namespace NSuite
{
    partial class FormReLoginNotify
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label LabelInfo;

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
            this.PanelWithFillStyleForTop.SuspendLayout();
            this.PanelWithFillStyleForFill.SuspendLayout();
            this.SuspendLayout();
            // 
            // LabelText
            // 
            this.LabelText.Text = "系统提示";
            // 
            // ButtonExForConfirm
            // 
            this.ButtonExForConfirm.Text = "重新登录";
            this.ButtonExForConfirm.Click += new System.EventHandler(this.ButtonExForConfirm_Click);
            // 
            // ButtonExForCancel
            // 
            this.ButtonExForCancel.Text = "退出程序";
            this.ButtonExForCancel.Click += new System.EventHandler(this.ButtonExForCancel_Click);
            // 
            // PanelWithFillStyleForFill
            // 
            this.PanelWithFillStyleForFill.Controls.Add(this.LabelInfo);
            // 
            // LabelInfo
            // 
            this.LabelInfo.Location = new System.Drawing.Point(30, 20);
            this.LabelInfo.Name = "LabelInfo";
            this.LabelInfo.Size = new System.Drawing.Size(385, 70);
            // 
            // FormReLoginNotify
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(447, 186);
            this.Name = "FormReLoginNotify";
            this.ShowInTaskbar = true;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.TopMost = true;
            this.PanelWithFillStyleForTop.ResumeLayout(false);
            this.PanelWithFillStyleForTop.PerformLayout();
            this.PanelWithFillStyleForFill.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
