/*
 * A call-fee reminder dialog. Confirm saves the "don't remind again" checkbox into the user config
 * and closes with OK, while Cancel closes with Cancel and leaves the setting untouched.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace NSuite.Service
{
    public class FormCallRemind : ViewForDialog
    {
        public FormCallRemind()
        {
            InitializeComponent();
        }

        private void ButtonExForConfirm_Click(object sender, EventArgs e)
        {
            // Saved before DialogResult is set, so the preference is stored by the time the caller
            // sees OK, and an unchecked box writes false.
            NSuite.User.UserConfig.Instance.IsHideCallRemind = checkBox1.Checked;
            DialogResult = DialogResult.OK;
        }

        private void ButtonExForCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        Label label2;
        Label label1;
        CheckBox checkBox1;

        #region Component Designer generated code
        
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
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
            this.LabelText.Size = new System.Drawing.Size(57, 12);
            this.LabelText.Text = "资费提醒";
            // 
            // ButtonExForCancel
            // 
            this.ButtonExForCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this.ButtonExForCancel.Location = new System.Drawing.Point(189, 5);
            this.ButtonExForCancel.Click += new System.EventHandler(this.ButtonExForCancel_Click);
            // 
            // ButtonExForConfirm
            // 
            this.ButtonExForConfirm.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this.ButtonExForConfirm.Location = new System.Drawing.Point(112, 5);
            this.ButtonExForConfirm.Click += new System.EventHandler(this.ButtonExForConfirm_Click);
            // 
            // PanelWithFillStyleForTop
            // 
            this.PanelWithFillStyleForTop.Size = new System.Drawing.Size(360, 32);
            // 
            // PanelWithFillStyleForBottom
            // 
            this.PanelWithFillStyleForBottom.Location = new System.Drawing.Point(0, 195);
            this.PanelWithFillStyleForBottom.Size = new System.Drawing.Size(360, 33);
            // 
            // PanelWithFillStyleForFill
            // 
            this.PanelWithFillStyleForFill.Controls.Add(this.label2);
            this.PanelWithFillStyleForFill.Controls.Add(this.label1);
            this.PanelWithFillStyleForFill.Controls.Add(this.checkBox1);
            this.PanelWithFillStyleForFill.Size = new System.Drawing.Size(360, 161);
            // 
            // PanelWithFillStyleForClient
            // 
            this.PanelWithFillStyleForClient.Size = new System.Drawing.Size(360, 228);
            // 
            // PanelMainBg
            // 
            this.PanelMainBg.Size = new System.Drawing.Size(360, 163);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(28, 46);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(305, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "点击拨号将产生额外费用，通话时长不在套餐内做抵扣。";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(28, 74);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(203, 12);
            this.label2.TabIndex = 1;
            this.label2.Text = "市话0.1元/分钟，长途0.15元/分钟！";
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Location = new System.Drawing.Point(261, 124);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(72, 16);
            this.checkBox1.TabIndex = 10;
            this.checkBox1.Text = "不再提醒";
            this.checkBox1.UseVisualStyleBackColor = true;
            // 
            // FormCallRemind
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(362, 230);
            this.Name = "FormCallRemind";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.PanelWithFillStyleForTop.ResumeLayout(false);
            this.PanelWithFillStyleForTop.PerformLayout();
            this.PanelWithFillStyleForBottom.ResumeLayout(false);
            this.PanelWithFillStyleForFill.ResumeLayout(false);
            this.PanelWithFillStyleForFill.PerformLayout();
            this.PanelWithFillStyleForClient.ResumeLayout(false);
            this.PanelMainBg.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
