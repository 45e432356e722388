namespace NSuite
{
    partial class ResetPwdBySmsControl
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label LabelTitle;
        private System.Windows.Forms.Panel PanelVerify;
        private System.Windows.Forms.Label LabelTel;
        private System.Windows.Forms.TextBox TextBoxTel;
        private System.Windows.Forms.Label LabelExt;
        private System.Windows.Forms.TextBox TextBoxExt;
        private System.Windows.Forms.Label LabelAdminNo;
        private System.Windows.Forms.TextBox TextBoxAdminNo;
        private RalreRio.ButtonEx ButtonExVerify;
        private System.Windows.Forms.Panel PanelReset;
        private System.Windows.Forms.Label LabelAccount;
        private System.Windows.Forms.Label LabelCellNos;
        private System.Windows.Forms.TextBox TextBoxCellNos;
        private RalreRio.ButtonEx ButtonExReset;
        private RalreRio.ButtonEx ButtonExGiveUp;
        private System.Windows.Forms.Label LabelInfo;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                ResetPwdBySmsManager.Instance.VertifyAdminFailed -= new ResetPwdBySmsManager.VertifyAdminFailEventHandler(ShowInfo);
                ResetPwdBySmsManager.Instance.ResetPwdFailed -= new ResetPwdBySmsManager.ResetPwdFailEventHandler(ShowInfo);
                ResetPwdBySmsManager.Instance.ResetPwdSuccessed -= new ResetPwdBySmsManager.ResetPwdSuccessEventHandler(Instance_ResetPwdSuccessed);
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.LabelTitle = new System.Windows.Forms.Label();
            this.PanelVerify = new System.Windows.Forms.Panel();
            this.LabelTel = new System.Windows.Forms.Label();
            this.TextBoxTel = new System.Windows.Forms.TextBox();
            this.LabelExt = new System.Windows.Forms.Label();
            this.TextBoxExt = new System.Windows.Forms.TextBox();
            this.LabelAdminNo = new System.Windows.Forms.Label();
            this.TextBoxAdminNo = new System.Windows.Forms.TextBox();
            this.ButtonExVerify = new RalreRio.ButtonEx();
            this.PanelReset = new System.Windows.Forms.Panel();
            this.LabelAccount = new System.Windows.Forms.Label();
            this.LabelCellNos = new System.Windows.Forms.Label();
            this.TextBoxCellNos = new System.Windows.Forms.TextBox();
            this.ButtonExReset = new RalreRio.ButtonEx();
            this.ButtonExGiveUp = new RalreRio.ButtonEx();
            this.LabelInfo = new System.Windows.Forms.Label();
            this.PanelVerify.SuspendLayout();
            this.PanelReset.SuspendLayout();
            this.SuspendLayout();
            // 
            // LabelTitle
            // 
            this.LabelTitle.AutoSize = true;
            this.LabelTitle.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LabelTitle.Location = new System.Drawing.Point(10, 8);
            this.LabelTitle.Name = "LabelTitle";
            this.LabelTitle.Text = "通过老板手机找回密码";
            // 
            // PanelVerify
            // 
            this.PanelVerify.Controls.Add(this.LabelTel);
            this.PanelVerify.Controls.Add(this.TextBoxTel);
            this.PanelVerify.Controls.Add(this.LabelExt);
            this.PanelVerify.Controls.Add(this.TextBoxExt);
            this.PanelVerify.Controls.Add(this.LabelAdminNo);
            this.PanelVerify.Controls.Add(this.TextBoxAdminNo);
            this.PanelVerify.Controls.Add(this.ButtonExVerify);
            this.PanelVerify.Location = new System.Drawing.Point(0, 28);
            this.PanelVerify.Name = "PanelVerify";
            this.PanelVerify.Size = new System.Drawing.Size(295, 110);
            this.PanelVerify.TabIndex = 0;
            // 
            // LabelTel
            // 
            this.LabelTel.AutoSize = true;
            this.LabelTel.Location = new System.Drawing.Point(12, 8);
            this.LabelTel.Name = "LabelTel";
            this.LabelTel.Text = "企业电话：";
            // 
            // TextBoxTel
            // 
            this.TextBoxTel.Location = new System.Drawing.Point(88, 4);
            this.TextBoxTel.Name = "TextBoxTel";
            this.TextBoxTel.Size = new System.Drawing.Size(190, 21);
            this.TextBoxTel.TabIndex = 0;
            // 
            // LabelExt
            // 
            this.LabelExt.AutoSize = true;
            this.LabelExt.Location = new System.Drawing.Point(12, 35);
            this.LabelExt.Name = "LabelExt";
            this.LabelExt.Text = "分 机 号：";
            // 
            // TextBoxExt
            // 
            this.TextBoxExt.Location = new System.Drawing.Point(88, 31);
            this.TextBoxExt.Name = "TextBoxExt";
            this.TextBoxExt.Size = new System.Drawing.Size(190, 21);
            this.TextBoxExt.TabIndex = 1;
            // 
            // LabelAdminNo
            // 
            this.LabelAdminNo.AutoSize = true;
            this.LabelAdminNo.Location = new System.Drawing.Point(12, 62);
            this.LabelAdminNo.Name = "LabelAdminNo";
            this.LabelAdminNo.Text = "老板手机：";
            // 
            // TextBoxAdminNo
            // 
            this.TextBoxAdminNo.Location = new System.Drawing.Point(88, 58);
            this.TextBoxAdminNo.MaxLength = 11;
            this.TextBoxAdminNo.Name = "TextBoxAdminNo";
            this.TextBoxAdminNo.Size = new System.Drawing.Size(190, 21);
            this.TextBoxAdminNo.TabIndex = 2;
            // 
            // ButtonExVerify
            // 
            this.ButtonExVerify.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(174)))), ((int)(((byte)(210)))), ((int)(((byte)(255)))));
            this.ButtonExVerify.Location = new System.Drawing.Point(128, 84);
            this.ButtonExVerify.Name = "ButtonExVerify";
            this.ButtonExVerify.Size = new System.Drawing.Size(72, 23);
            this.ButtonExVerify.TabIndex = 3;
            this.ButtonExVerify.Text = "验 证";
            this.ButtonExVerify.UseVisualStyleBackColor = true;
            this.ButtonExVerify.Click += new System.EventHandler(this.ButtonExVerify_Click);
            // 
            // PanelReset
            // 
            this.PanelReset.Controls.Add(this.LabelAccount);
            this.PanelReset.Controls.Add(this.LabelCellNos);
            this.PanelReset.Controls.Add(this.TextBoxCellNos);
            this.PanelReset.Controls.Add(this.ButtonExReset);
            this.PanelReset.Location = new System.Drawing.Point(0, 28);
            this.PanelReset.Name = "PanelReset";
            this.PanelReset.Size = new System.Drawing.Size(295, 110);
            this.PanelReset.TabIndex = 1;
            this.PanelReset.Visible = false;
            // 
            // LabelAccount
            // 
            this.LabelAccount.AutoSize = true;
            this.LabelAccount.Location = new System.Drawing.Point(12, 8);
            this.LabelAccount.Name = "LabelAccount";
            // 
            // LabelCellNos
            // 
            this.LabelCellNos.AutoSize = true;
            this.LabelCellNos.Location = new System.Drawing.Point(12, 35);
            this.LabelCellNos.Name = "LabelCellNos";
            this.LabelCellNos.Text = "接收新密码的手机：";
            // 
            // TextBoxCellNos
            // 
            this.TextBoxCellNos.Location = new System.Drawing.Point(14, 54);
            this.TextBoxCellNos.Name = "TextBoxCellNos";
            this.TextBoxCellNos.Size = new System.Drawing.Size(264, 21);
            this.TextBoxCellNos.TabIndex = 0;
            // 
            // ButtonExReset
            // 
            this.ButtonExReset.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(174)))), ((int)(((byte)(210)))), ((int)(((byte)(255)))));
            this.ButtonExReset.Location = new System.Drawing.Point(128, 84);
            this.ButtonExReset.Name = "ButtonExReset";
            this.ButtonExReset.Size = new System.Drawing.Size(72, 23);
            this.ButtonExReset.TabIndex = 1;
            this.ButtonExReset.Text = "重置密码";
            this.ButtonExReset.UseVisualStyleBackColor = true;
            this.ButtonExReset.Click += new System.EventHandler(this.ButtonExReset_Click);
            // 
            // ButtonExGiveUp
            // 
            this.ButtonExGiveUp.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(174)))), ((int)(((byte)(210)))), ((int)(((byte)(255)))));
            this.ButtonExGiveUp.Location = new System.Drawing.Point(206, 112);
            this.ButtonExGiveUp.Name = "ButtonExGiveUp";
            this.ButtonExGiveUp.Size = new System.Drawing.Size(72, 23);
            this.ButtonExGiveUp.TabIndex = 2;
            this.ButtonExGiveUp.Text = "放 弃";
            this.ButtonExGiveUp.UseVisualStyleBackColor = true;
            this.ButtonExGiveUp.Click += new System.EventHandler(this.ButtonExGiveUp_Click);
            // 
            // LabelInfo
            // 
            this.LabelInfo.ForeColor = System.Drawing.Color.Red;
            this.LabelInfo.Location = new System.Drawing.Point(12, 142);
            this.LabelInfo.Name = "LabelInfo";
            this.LabelInfo.Size = new System.Drawing.Size(270, 44);
            // 
            // ResetPwdBySmsControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.ButtonExGiveUp);
            this.Controls.Add(this.LabelTitle);
            this.Controls.Add(this.PanelVerify);
            this.Controls.Add(this.PanelReset);
            this.Controls.Add(this.LabelInfo);
            this.Name = "ResetPwdBySmsControl";
            this.Size = new System.Drawing.Size(295, 191);
            this.PanelVerify.ResumeLayout(false);
            this.PanelVerify.PerformLayout();
            this.PanelReset.ResumeLayout(false);
            this.PanelReset.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
