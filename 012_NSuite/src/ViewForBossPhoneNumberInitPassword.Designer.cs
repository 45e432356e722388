using System;
using System.Drawing;
using System.Windows.Forms;
using NSuite.Properties;

namespace NSuite
{
    partial class ViewForBossPhoneNumberInitPassword
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

		#region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.LabelForPassword = new System.Windows.Forms.Label();
            this.textBoxPassword = new System.Windows.Forms.TextBox();
            this.lblErrorTip = new System.Windows.Forms.Label();
            this.timerForShowInfo = new System.Windows.Forms.Timer(this.components);
            this.LabelForAdminPhoneNumber = new System.Windows.Forms.Label();
            this.LabelForAdminPhoneNumberContent = new System.Windows.Forms.Label();
            this.textBoxPasswordConfirm = new System.Windows.Forms.TextBox();
            this.LabelForPasswordConfirm = new System.Windows.Forms.Label();
            this.PanelWithFillStyleForTop.SuspendLayout();
            this.PanelWithFillStyleForBottom.SuspendLayout();
            this.PanelWithFillStyleForFill.SuspendLayout();
            this.SuspendLayout();
            // 
            // LabelText
            // 
            this.LabelText.Location = new System.Drawing.Point(13, 12);
            this.LabelText.Size = new System.Drawing.Size(135, 12);
            this.LabelText.Text = "设置老板号码初始密码";
            // 
            // ButtonExForCancel
            // 
            this.ButtonExForCancel.Click += new System.EventHandler(this.ButtonExForCancel_Click);
            // 
            // ButtonExForConfirm
            // 
            this.ButtonExForConfirm.Click += new System.EventHandler(this.ButtonExForConfirm_Click);
            // 
            // PanelWithFillStyleForBottom
            // 
            this.PanelWithFillStyleForBottom.Controls.Add(this.lblErrorTip);
            this.PanelWithFillStyleForBottom.Location = new System.Drawing.Point(0, 151);
            this.PanelWithFillStyleForBottom.Controls.SetChildIndex(this.ButtonExForConfirm, 0);
            this.PanelWithFillStyleForBottom.Controls.SetChildIndex(this.ButtonExForCancel, 0);
            this.PanelWithFillStyleForBottom.Controls.SetChildIndex(this.lblErrorTip, 0);
            // 
            // PanelWithFillStyleForFill
            // 
            this.PanelWithFillStyleForFill.Controls.Add(this.textBoxPasswordConfirm);
            this.PanelWithFillStyleForFill.Controls.Add(this.LabelForPasswordConfirm);
            this.PanelWithFillStyleForFill.Controls.Add(this.LabelForAdminPhoneNumberContent);
            this.PanelWithFillStyleForFill.Controls.Add(this.LabelForAdminPhoneNumber);
            this.PanelWithFillStyleForFill.Controls.Add(this.textBoxPassword);
            this.PanelWithFillStyleForFill.Controls.Add(this.LabelForPassword);
            this.PanelWithFillStyleForFill.Size = new System.Drawing.Size(445, 117);
            // 
            // LabelForPassword
            // 
            this.LabelForPassword.AutoSize = true;
            this.LabelForPassword.Location = new System.Drawing.Point(52, 48);
            this.LabelForPassword.Name = "LabelForPassword";
            this.LabelForPassword.Size = new System.Drawing.Size(65, 12);
            this.LabelForPassword.TabIndex = 0;
            this.LabelForPassword.Text = "输入密码：";
            // 
            // textBoxPassword
            // 
            this.textBoxPassword.Location = new System.Drawing.Point(139, 44);
            this.textBoxPassword.Name = "textBoxPassword";
            this.textBoxPassword.PasswordChar = '*';
            this.textBoxPassword.Size = new System.Drawing.Size(205, 21);
            this.textBoxPassword.TabIndex = 1;
            this.textBoxPassword.TextChanged += new System.EventHandler(this.textBoxContactGroupName_TextChanged);
            // 
            // lblErrorTip
            // 
            this.lblErrorTip.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.lblErrorTip.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblErrorTip.ForeColor = System.Drawing.Color.Black;
            this.lblErrorTip.Image = global::NSuite.Properties.Resources.Warning_16;
            this.lblErrorTip.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblErrorTip.Location = new System.Drawing.Point(12, 8);
            this.lblErrorTip.Name = "lblErrorTip";
            this.lblErrorTip.Size = new System.Drawing.Size(257, 21);
            this.lblErrorTip.TabIndex = 434;
            this.lblErrorTip.Text = "设置老板号码初始密码提示";
            this.lblErrorTip.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblErrorTip.Visible = false;
            // 
            // timerForShowInfo
            // 
            this.timerForShowInfo.Interval = 10;
            this.timerForShowInfo.Tick += new System.EventHandler(this.timerForShowInfo_Tick);
            // 
            // LabelForAdminPhoneNumber
            // 
            this.LabelForAdminPhoneNumber.AutoSize = true;
            this.LabelForAdminPhoneNumber.Location = new System.Drawing.Point(52, 16);
            this.LabelForAdminPhoneNumber.Name = "LabelForAdminPhoneNumber";
            this.LabelForAdminPhoneNumber.Size = new System.Drawing.Size(65, 12);
            this.LabelForAdminPhoneNumber.TabIndex = 3;
            this.LabelForAdminPhoneNumber.Text = "老板号码：";
            // 
            // LabelForAdminPhoneNumberContent
            // 
            this.LabelForAdminPhoneNumberContent.AutoSize = true;
            this.LabelForAdminPhoneNumberContent.Location = new System.Drawing.Point(139, 16);
            this.LabelForAdminPhoneNumberContent.Name = "LabelForAdminPhoneNumberContent";
            this.LabelForAdminPhoneNumberContent.Size = new System.Drawing.Size(71, 12);
            this.LabelForAdminPhoneNumberContent.TabIndex = 4;
            this.LabelForAdminPhoneNumberContent.Text = "           ";
            // 
            // textBoxPasswordConfirm
            // 
            this.textBoxPasswordConfirm.Location = new System.Drawing.Point(139, 76);
            this.textBoxPasswordConfirm.Name = "textBoxPasswordConfirm";
            this.textBoxPasswordConfirm.PasswordChar = '*';
            this.textBoxPasswordConfirm.Size = new System.Drawing.Size(205, 21);
            this.textBoxPasswordConfirm.TabIndex = 6;
            // 
            // LabelForPasswordConfirm
            // 
            this.LabelForPasswordConfirm.AutoSize = true;
            this.LabelForPasswordConfirm.Location = new System.Drawing.Point(54, 80);
            this.LabelForPasswordConfirm.Name = "LabelForPasswordConfirm";
            this.LabelForPasswordConfirm.Size = new System.Drawing.Size(65, 12);
            this.LabelForPasswordConfirm.TabIndex = 5;
            this.LabelForPasswordConfirm.Text = "确认密码：";
            // 
            // ViewForBossPhoneNumberInitPassword
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(447, 186);
            this.Name = "ViewForBossPhoneNumberInitPassword";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.PanelWithFillStyleForTop.ResumeLayout(false);
            this.PanelWithFillStyleForTop.PerformLayout();
            this.PanelWithFillStyleForBottom.ResumeLayout(false);
            this.PanelWithFillStyleForFill.ResumeLayout(false);
            this.PanelWithFillStyleForFill.PerformLayout();
            this.ResumeLayout(false);

        }

		#endregion
    }
}
