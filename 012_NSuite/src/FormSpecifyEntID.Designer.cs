namespace NSuite
{
    partial class FormSpecifyEntID
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label LabelPrompt;
        private System.Windows.Forms.Label LabelEntID;
        private System.Windows.Forms.ComboBox ComboBoxEntID;
        private System.Windows.Forms.Label LabelLoginID;
        private System.Windows.Forms.Label LabelLoginIDContent;
        private System.Windows.Forms.Label LabelPassword;
        private System.Windows.Forms.TextBox TextBoxPassword;
        private System.Windows.Forms.Label lblErrorTip;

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
            this.LabelEntID = new System.Windows.Forms.Label();
            this.ComboBoxEntID = new System.Windows.Forms.ComboBox();
            this.LabelLoginID = new System.Windows.Forms.Label();
            this.LabelLoginIDContent = new System.Windows.Forms.Label();
            this.LabelPassword = new System.Windows.Forms.Label();
            this.TextBoxPassword = new System.Windows.Forms.TextBox();
            this.lblErrorTip = new System.Windows.Forms.Label();
            this.PanelWithFillStyleForTop.SuspendLayout();
            this.PanelWithFillStyleForFill.SuspendLayout();
            this.PanelWithFillStyleForBottom.SuspendLayout();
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
            this.PanelWithFillStyleForFill.Controls.Add(this.LabelEntID);
            this.PanelWithFillStyleForFill.Controls.Add(this.ComboBoxEntID);
            this.PanelWithFillStyleForFill.Controls.Add(this.LabelLoginID);
            this.PanelWithFillStyleForFill.Controls.Add(this.LabelLoginIDContent);
            this.PanelWithFillStyleForFill.Controls.Add(this.LabelPassword);
            this.PanelWithFillStyleForFill.Controls.Add(this.TextBoxPassword);
            // 
            // PanelWithFillStyleForBottom
            // 
            this.PanelWithFillStyleForBottom.Controls.Add(this.lblErrorTip);
            // 
            // LabelPrompt
            // 
            this.LabelPrompt.AutoSize = true;
            this.LabelPrompt.Location = new System.Drawing.Point(30, 12);
            this.LabelPrompt.Name = "LabelPrompt";
            this.LabelPrompt.Text = "您的登录帐号对应多个企业，请输入要登录的企业号码。";
            // 
            // LabelLoginID
            // 
            this.LabelLoginID.AutoSize = true;
            this.LabelLoginID.Location = new System.Drawing.Point(60, 38);
            this.LabelLoginID.Name = "LabelLoginID";
            this.LabelLoginID.Text = "登录帐号：";
            // 
            // LabelLoginIDContent
            // 
            this.LabelLoginIDContent.AutoSize = true;
            this.LabelLoginIDContent.Location = new System.Drawing.Point(140, 38);
            this.LabelLoginIDContent.Name = "LabelLoginIDContent";
            // 
            // LabelEntID
            // 
            this.LabelEntID.AutoSize = true;
            this.LabelEntID.Location = new System.Drawing.Point(60, 64);
            this.LabelEntID.Name = "LabelEntID";
            this.LabelEntID.Text = "企业号码：";
            // 
            // ComboBoxEntID
            // 
            this.ComboBoxEntID.Location = new System.Drawing.Point(140, 60);
            this.ComboBoxEntID.Name = "ComboBoxEntID";
            this.ComboBoxEntID.Size = new System.Drawing.Size(220, 20);
            this.ComboBoxEntID.TabIndex = 0;
            // 
            // LabelPassword
            // 
            this.LabelPassword.AutoSize = true;
            this.LabelPassword.Location = new System.Drawing.Point(60, 90);
            this.LabelPassword.Name = "LabelPassword";
            this.LabelPassword.Text = "密    码：";
            // 
            // TextBoxPassword
            // 
            this.TextBoxPassword.Location = new System.Drawing.Point(140, 86);
            this.TextBoxPassword.Name = "TextBoxPassword";
            this.TextBoxPassword.PasswordChar = '*';
            this.TextBoxPassword.Size = new System.Drawing.Size(220, 21);
            this.TextBoxPassword.TabIndex = 1;
            // 
            // lblErrorTip
            // 
            this.lblErrorTip.AutoSize = true;
            this.lblErrorTip.BackColor = System.Drawing.Color.Transparent;
            this.lblErrorTip.ForeColor = System.Drawing.Color.Red;
            this.lblErrorTip.Location = new System.Drawing.Point(12, 11);
            this.lblErrorTip.Name = "lblErrorTip";
            this.lblErrorTip.Visible = false;
            // 
            // FormSpecifyEntID
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(447, 196);
            this.Name = "FormSpecifyEntID";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.TopMost = true;
            this.PanelWithFillStyleForTop.ResumeLayout(false);
            this.PanelWithFillStyleForTop.PerformLayout();
            this.PanelWithFillStyleForFill.ResumeLayout(false);
            this.PanelWithFillStyleForFill.PerformLayout();
            this.PanelWithFillStyleForBottom.ResumeLayout(false);
            this.PanelWithFillStyleForBottom.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
