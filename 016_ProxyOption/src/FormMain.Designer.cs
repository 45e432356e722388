namespace ProxyOption
{
    partial class FormMain
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源,为 true;否则为 false。</param>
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
            this.lblCaption = new System.Windows.Forms.Label();
            this.TitlePanelContent = new TemplateForm.TitlePanel();
            this.checkBoxProxyIsEnabled = new System.Windows.Forms.CheckBox();
            this.lblProxyIP = new System.Windows.Forms.Label();
            this.TextBoxProxyIP = new System.Windows.Forms.TextBox();
            this.lblProxyPort = new System.Windows.Forms.Label();
            this.TextBoxProxyPort = new System.Windows.Forms.TextBox();
            this.lblProxyUser = new System.Windows.Forms.Label();
            this.TextBoxProxyUser = new System.Windows.Forms.TextBox();
            this.lblProxyPassword = new System.Windows.Forms.Label();
            this.TextBoxProxyPassword = new System.Windows.Forms.TextBox();
            this.ButtonOK = new System.Windows.Forms.Button();
            this.ButtonCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.CloseControlButton)).BeginInit();
            this.titlePanel.SuspendLayout();
            this.TitlePanelContent.SuspendLayout();
            this.SuspendLayout();
            // 
            // CloseControlButton
            // 
            this.CloseControlButton.Location = new System.Drawing.Point(356, 3);
            // 
            // titlePanel
            // 
            this.titlePanel.Controls.Add(this.lblCaption);
            this.titlePanel.Size = new System.Drawing.Size(378, 27);
            this.titlePanel.Controls.SetChildIndex(this.lblCaption, 0);
            this.titlePanel.Controls.SetChildIndex(this.CloseControlButton, 0);
            // 
            // lblCaption
            // 
            this.lblCaption.AutoSize = true;
            this.lblCaption.BackColor = System.Drawing.Color.Transparent;
            this.lblCaption.ForeColor = System.Drawing.Color.Black;
            this.lblCaption.Location = new System.Drawing.Point(10, 7);
            this.lblCaption.Name = "lblCaption";
            this.lblCaption.Size = new System.Drawing.Size(53, 12);
            this.lblCaption.TabIndex = 14;
            this.lblCaption.Text = "代理设置";
            // 
            // TitlePanelContent
            // 
            this.TitlePanelContent.ColorBottomBegin = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(223)))), ((int)(((byte)(248)))));
            this.TitlePanelContent.ColorBottomBorder = System.Drawing.Color.FromArgb(((int)(((byte)(219)))), ((int)(((byte)(232)))), ((int)(((byte)(249)))));
            this.TitlePanelContent.ColorBottomEnd = System.Drawing.Color.FromArgb(((int)(((byte)(219)))), ((int)(((byte)(244)))), ((int)(((byte)(254)))));
            this.TitlePanelContent.ColorTopBegin = System.Drawing.Color.FromArgb(((int)(((byte)(228)))), ((int)(((byte)(235)))), ((int)(((byte)(246)))));
            this.TitlePanelContent.ColorTopBorder = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(207)))), ((int)(((byte)(247)))));
            this.TitlePanelContent.ColorTopEnd = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(231)))), ((int)(((byte)(249)))));
            this.TitlePanelContent.Controls.Add(this.checkBoxProxyIsEnabled);
            this.TitlePanelContent.Controls.Add(this.lblProxyIP);
            this.TitlePanelContent.Controls.Add(this.TextBoxProxyIP);
            this.TitlePanelContent.Controls.Add(this.lblProxyPort);
            this.TitlePanelContent.Controls.Add(this.TextBoxProxyPort);
            this.TitlePanelContent.Controls.Add(this.lblProxyUser);
            this.TitlePanelContent.Controls.Add(this.TextBoxProxyUser);
            this.TitlePanelContent.Controls.Add(this.lblProxyPassword);
            this.TitlePanelContent.Controls.Add(this.TextBoxProxyPassword);
            this.TitlePanelContent.Controls.Add(this.ButtonOK);
            this.TitlePanelContent.Controls.Add(this.ButtonCancel);
            this.TitlePanelContent.Location = new System.Drawing.Point(1, 28);
            this.TitlePanelContent.Name = "TitlePanelContent";
            this.TitlePanelContent.PaintAngle = 90F;
            this.TitlePanelContent.PaintRatio = 0.9F;
            this.TitlePanelContent.Radius = 1;
            this.TitlePanelContent.Size = new System.Drawing.Size(378, 161);
            this.TitlePanelContent.TabIndex = 2;
            // 
            // checkBoxProxyIsEnabled
            // 
            this.checkBoxProxyIsEnabled.AutoSize = true;
            this.checkBoxProxyIsEnabled.BackColor = System.Drawing.Color.Transparent;
            this.checkBoxProxyIsEnabled.Location = new System.Drawing.Point(15, 12);
            this.checkBoxProxyIsEnabled.Name = "checkBoxProxyIsEnabled";
            this.checkBoxProxyIsEnabled.Size = new System.Drawing.Size(108, 16);
            this.checkBoxProxyIsEnabled.TabIndex = 0;
            this.checkBoxProxyIsEnabled.Text = "使用代理服务器";
            this.checkBoxProxyIsEnabled.UseVisualStyleBackColor = false;
            this.checkBoxProxyIsEnabled.CheckedChanged += new System.EventHandler(this.CheckBoxProxyIsEnabled_CheckedChanged);
            // 
            // lblProxyIP
            // 
            this.lblProxyIP.AutoSize = true;
            this.lblProxyIP.BackColor = System.Drawing.Color.Transparent;
            this.lblProxyIP.Location = new System.Drawing.Point(10, 48);
            this.lblProxyIP.Name = "lblProxyIP";
            this.lblProxyIP.Size = new System.Drawing.Size(41, 12);
            this.lblProxyIP.TabIndex = 20;
            this.lblProxyIP.Text = "地址：";
            // 
            // TextBoxProxyIP
            // 
            this.TextBoxProxyIP.Location = new System.Drawing.Point(68, 44);
            this.TextBoxProxyIP.Name = "TextBoxProxyIP";
            this.TextBoxProxyIP.Size = new System.Drawing.Size(118, 21);
            this.TextBoxProxyIP.TabIndex = 1;
            // 
            // lblProxyPort
            // 
            this.lblProxyPort.AutoSize = true;
            this.lblProxyPort.BackColor = System.Drawing.Color.Transparent;
            this.lblProxyPort.Location = new System.Drawing.Point(199, 48);
            this.lblProxyPort.Name = "lblProxyPort";
            this.lblProxyPort.Size = new System.Drawing.Size(41, 12);
            this.lblProxyPort.TabIndex = 21;
            this.lblProxyPort.Text = "端口：";
            // 
            // TextBoxProxyPort
            // 
            this.TextBoxProxyPort.Location = new System.Drawing.Point(249, 44);
            this.TextBoxProxyPort.Name = "TextBoxProxyPort";
            this.TextBoxProxyPort.Size = new System.Drawing.Size(118, 21);
            this.TextBoxProxyPort.TabIndex = 2;
            // 
            // lblProxyUser
            // 
            this.lblProxyUser.AutoSize = true;
            this.lblProxyUser.BackColor = System.Drawing.Color.Transparent;
            this.lblProxyUser.Location = new System.Drawing.Point(10, 84);
            this.lblProxyUser.Name = "lblProxyUser";
            this.lblProxyUser.Size = new System.Drawing.Size(53, 12);
            this.lblProxyUser.TabIndex = 22;
            this.lblProxyUser.Text = "用户名：";
            // 
            // TextBoxProxyUser
            // 
            this.TextBoxProxyUser.Location = new System.Drawing.Point(68, 80);
            this.TextBoxProxyUser.Name = "TextBoxProxyUser";
            this.TextBoxProxyUser.Size = new System.Drawing.Size(118, 21);
            this.TextBoxProxyUser.TabIndex = 3;
            // 
            // lblProxyPassword
            // 
            this.lblProxyPassword.AutoSize = true;
            this.lblProxyPassword.BackColor = System.Drawing.Color.Transparent;
            this.lblProxyPassword.Location = new System.Drawing.Point(199, 84);
            this.lblProxyPassword.Name = "lblProxyPassword";
            this.lblProxyPassword.Size = new System.Drawing.Size(41, 12);
            this.lblProxyPassword.TabIndex = 23;
            this.lblProxyPassword.Text = "密码：";
            // 
            // TextBoxProxyPassword
            // 
            this.TextBoxProxyPassword.Location = new System.Drawing.Point(249, 80);
            this.TextBoxProxyPassword.Name = "TextBoxProxyPassword";
            this.TextBoxProxyPassword.PasswordChar = '*';
            this.TextBoxProxyPassword.Size = new System.Drawing.Size(118, 21);
            this.TextBoxProxyPassword.TabIndex = 4;
            // 
            // ButtonOK
            // 
            this.ButtonOK.Location = new System.Drawing.Point(221, 124);
            this.ButtonOK.Name = "ButtonOK";
            this.ButtonOK.Size = new System.Drawing.Size(70, 24);
            this.ButtonOK.TabIndex = 5;
            this.ButtonOK.Text = "保存";
            this.ButtonOK.UseVisualStyleBackColor = true;
            this.ButtonOK.Click += new System.EventHandler(this.ButtonOK_Click);
            // 
            // ButtonCancel
            // 
            this.ButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.ButtonCancel.Location = new System.Drawing.Point(297, 124);
            this.ButtonCancel.Name = "ButtonCancel";
            this.ButtonCancel.Size = new System.Drawing.Size(70, 24);
            this.ButtonCancel.TabIndex = 6;
            this.ButtonCancel.Text = "取消";
            this.ButtonCancel.UseVisualStyleBackColor = true;
            this.ButtonCancel.Click += new System.EventHandler(this.ButtonCancel_Click);
            // 
            // FormMain
            // 
            this.AcceptButton = this.ButtonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.CancelButton = this.ButtonCancel;
            this.ClientSize = new System.Drawing.Size(380, 190);
            this.Controls.Add(this.TitlePanelContent);
            this.Name = "FormMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.FormMain_Load);
            this.Controls.SetChildIndex(this.TitlePanelContent, 0);
            this.Controls.SetChildIndex(this.titlePanel, 0);
            ((System.ComponentModel.ISupportInitialize)(this.CloseControlButton)).EndInit();
            this.titlePanel.ResumeLayout(false);
            this.titlePanel.PerformLayout();
            this.TitlePanelContent.ResumeLayout(false);
            this.TitlePanelContent.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lblCaption;
        private TemplateForm.TitlePanel TitlePanelContent;
        private System.Windows.Forms.CheckBox checkBoxProxyIsEnabled;
        private System.Windows.Forms.Label lblProxyIP;
        private System.Windows.Forms.TextBox TextBoxProxyIP;
        private System.Windows.Forms.Label lblProxyPort;
        private System.Windows.Forms.TextBox TextBoxProxyPort;
        private System.Windows.Forms.Label lblProxyUser;
        private System.Windows.Forms.TextBox TextBoxProxyUser;
        private System.Windows.Forms.Label lblProxyPassword;
        private System.Windows.Forms.TextBox TextBoxProxyPassword;
        private System.Windows.Forms.Button ButtonOK;
        private System.Windows.Forms.Button ButtonCancel;
    }
}
