/*
 * Reminder dialog about SMS use. The caller fills the message through RemindStr. On confirm, a
 * ticked 不再提醒 box stores the current month string from the SMS count service in the user config,
 * and the dialog then closes with OK.
 */
using System;
using System.Windows.Forms;
using ElraTra.WindowsUI;
using NSuite;
using NSuite.User;

namespace NSuite.Sms.SendSms
{
    /// <summary>
    /// 短信提醒窗口
    /// </summary>
    public class FormUseSmsRemind : ViewForDialog 
    {
        private Label labelRemind;
        private CheckBox checkBox1;

        /// <summary>
        /// 清理资源资源
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The cancel button is hidden and shares the confirm button's position, so confirm is the
        /// only way out shown.
        /// </summary>
        void InitializeComponent()
        {
            this.labelRemind = new System.Windows.Forms.Label();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.PanelWithFillStyleForTop.SuspendLayout();
            this.PanelWithFillStyleForBottom.SuspendLayout();
            this.PanelWithFillStyleForFill.SuspendLayout();
            this.PanelWithFillStyleForClient.SuspendLayout();
            this.PanelMainBg.SuspendLayout();
            this.SuspendLayout();
            // 
            // LabelText
            // 
            this.LabelText.Size = new System.Drawing.Size(31, 12);
            this.LabelText.Text = "提醒";
            // 
            // ButtonExForCancel
            // 
            this.ButtonExForCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this.ButtonExForCancel.Location = new System.Drawing.Point(147, 4);
            this.ButtonExForCancel.Visible = false;
            // 
            // ButtonExForConfirm
            // 
            this.ButtonExForConfirm.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this.ButtonExForConfirm.Location = new System.Drawing.Point(147, 4);
            this.ButtonExForConfirm.Click +=new EventHandler(ButtonExForConfirm_Click);
            // 
            // PanelWithFillStyleForTop
            // 
            this.PanelWithFillStyleForTop.Size = new System.Drawing.Size(364, 32);
            // 
            // PanelWithFillStyleForBottom
            // 
            this.PanelWithFillStyleForBottom.Location = new System.Drawing.Point(0, 170);
            this.PanelWithFillStyleForBottom.Size = new System.Drawing.Size(364, 33);
            // 
            // PanelWithFillStyleForFill
            // 
            this.PanelWithFillStyleForFill.Controls.Add(this.checkBox1);
            this.PanelWithFillStyleForFill.Controls.Add(this.labelRemind);
            this.PanelWithFillStyleForFill.Size = new System.Drawing.Size(364, 136);
            // 
            // PanelWithFillStyleForClient
            // 
            this.PanelWithFillStyleForClient.Size = new System.Drawing.Size(364, 203);
            // 
            // PanelMainBg
            // 
            this.PanelMainBg.Size = new System.Drawing.Size(364, 138);
            // 
            // labelRemind
            // 
            this.labelRemind.AutoEllipsis = true;
            this.labelRemind.Location = new System.Drawing.Point(38, 22);
            this.labelRemind.Name = "labelRemind";
            this.labelRemind.Size = new System.Drawing.Size(288, 74);
            this.labelRemind.TabIndex = 1;
            this.labelRemind.Text = "label1";
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Location = new System.Drawing.Point(146, 111);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(72, 16);
            this.checkBox1.TabIndex = 2;
            this.checkBox1.Text = "不再提醒";
            this.checkBox1.UseVisualStyleBackColor = true;
            // 
            // FormUseSmsRemind
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(366, 205);
            this.Name = "FormUseSmsRemind";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "FormUseSmsRemind";
            this.PanelWithFillStyleForTop.ResumeLayout(false);
            this.PanelWithFillStyleForTop.PerformLayout();
            this.PanelWithFillStyleForBottom.ResumeLayout(false);
            this.PanelWithFillStyleForFill.ResumeLayout(false);
            this.PanelWithFillStyleForFill.PerformLayout();
            this.PanelWithFillStyleForClient.ResumeLayout(false);
            this.PanelMainBg.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 短信提醒窗口
        /// </summary>
        public FormUseSmsRemind()
        {
            InitializeComponent();
        }

        void ButtonExForConfirm_Click(object sender, EventArgs e)
        {
            //勾选“不再提醒”
            if (checkBox1.Checked)
            {
                //存入配置
                UserConfig.Instance.IsHideUserSmsRemind = NSuiteFormEx.m_SmsCountService.GetMonthStr();
            }
            // Setting DialogResult closes the form when it is shown modally.
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Write-only property; the label exists only after the constructor has run
        /// InitializeComponent.
        /// </summary>
        public string RemindStr
        {
            set
            {
                labelRemind.Text = value;
            }
        }
    }
}
