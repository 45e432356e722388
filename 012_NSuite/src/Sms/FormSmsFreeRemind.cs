/*
 * Shows a reminder dialog with yes and no buttons on the ViewForDialog base, whose panels
 * InitializeComponent lays out. Callers set RemindStr before showing it; setting DialogResult from
 * either button closes a modal dialog with OK or Cancel.
 */
using System;
using System.Windows.Forms;

using ElraTra.Common.UI;

namespace NSuite.Sms
{
    public class FormSmsFreeRemind :ViewForDialog
    {
        private System.Windows.Forms.Label labelRemind;
        private System.ComponentModel.IContainer components = null;

        public FormSmsFreeRemind()
        {
            InitializeComponent();
        }

        private void ButtonExForConfirm_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
        }


        private void ButtonExForCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Write-only; text longer than the 288×74 label is cut off with an ellipsis.
        /// </summary>
        public string RemindStr
        {
            set
            {
                labelRemind.Text = value;
            }
        }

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
            this.labelRemind = new System.Windows.Forms.Label();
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
            this.ButtonExForCancel.Location = new System.Drawing.Point(187, 4);
            this.ButtonExForCancel.Text = "否";
            this.ButtonExForCancel.Click += new System.EventHandler(this.ButtonExForCancel_Click);
            // 
            // ButtonExForConfirm
            // 
            this.ButtonExForConfirm.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this.ButtonExForConfirm.Location = new System.Drawing.Point(107, 4);
            this.ButtonExForConfirm.Text = "是";
            this.ButtonExForConfirm.Click += new System.EventHandler(this.ButtonExForConfirm_Click);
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
            this.labelRemind.Location = new System.Drawing.Point(35, 30);
            this.labelRemind.Name = "labelRemind";
            this.labelRemind.Size = new System.Drawing.Size(288, 74);
            this.labelRemind.TabIndex = 0;
            this.labelRemind.Text = "label1";
            // 
            // FormSmsFreeRemind
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(366, 205);
            this.Name = "FormSmsFreeRemind";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.PanelWithFillStyleForTop.ResumeLayout(false);
            this.PanelWithFillStyleForTop.PerformLayout();
            this.PanelWithFillStyleForBottom.ResumeLayout(false);
            this.PanelWithFillStyleForFill.ResumeLayout(false);
            this.PanelWithFillStyleForClient.ResumeLayout(false);
            this.PanelMainBg.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
