namespace NSuite
{
    partial class FormSpecifyUDBEntID
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label LabelPrompt;
        private System.Windows.Forms.ListBox ListBoxEntID;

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
            this.LabelPrompt = new System.Windows.Forms.Label();
            this.ListBoxEntID = new System.Windows.Forms.ListBox();
            this.PanelWithFillStyleForTop.SuspendLayout();
            this.PanelWithFillStyleForFill.SuspendLayout();
            this.SuspendLayout();
            // 
            // LabelText
            // 
            this.LabelText.Text = "选择登录企业";
            // 
            // ButtonExForConfirm
            // 
            this.ButtonExForConfirm.Click += new System.EventHandler(this.ButtonExForConfirm_Click);
            // 
            // ButtonExForCancel
            // 
            this.ButtonExForCancel.Click += new System.EventHandler(this.ButtonExForCancel_Click);
            // 
            // PanelWithFillStyleForFill
            // 
            this.PanelWithFillStyleForFill.Controls.Add(this.LabelPrompt);
            this.PanelWithFillStyleForFill.Controls.Add(this.ListBoxEntID);
            // 
            // LabelPrompt
            // 
            this.LabelPrompt.AutoSize = true;
            this.LabelPrompt.Location = new System.Drawing.Point(30, 10);
            this.LabelPrompt.Name = "LabelPrompt";
            this.LabelPrompt.Text = "您的通行证对应多个企业号码，请选择要登录的号码：";
            // 
            // ListBoxEntID
            // 
            this.ListBoxEntID.ItemHeight = 12;
            this.ListBoxEntID.Location = new System.Drawing.Point(32, 30);
            this.ListBoxEntID.Name = "ListBoxEntID";
            this.ListBoxEntID.Size = new System.Drawing.Size(380, 112);
            this.ListBoxEntID.TabIndex = 0;
            this.ListBoxEntID.DoubleClick += new System.EventHandler(this.ListBoxEntID_DoubleClick);
            // 
            // FormSpecifyUDBEntID
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(447, 230);
            this.Name = "FormSpecifyUDBEntID";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.TopMost = true;
            this.PanelWithFillStyleForTop.ResumeLayout(false);
            this.PanelWithFillStyleForTop.PerformLayout();
            this.PanelWithFillStyleForFill.ResumeLayout(false);
            this.PanelWithFillStyleForFill.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
