/*
 * Yes/no reminder dialog about SMS, built on ViewForDialog. The caller sets the text through
 * RemindStr and reads the DialogResult. Yes and no close the dialog with OK and Cancel. A third
 * button also closes it with Cancel, but first records the current month string from the SMS count
 * service in the user configuration, so the caller can use that value to skip showing the reminder
 * again that month.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using RalreRio;

namespace NSuite.Sms
{
    public class FormSmsFreeRemind2 : ViewForDialog
    {
        public ButtonEx buttonEx1;
        private System.Windows.Forms.Label labelRemind;

        #region Dispose
        /** ***********
        * Dispose
        *************/
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Component Designer generated code

        private System.ComponentModel.IContainer components = null;


        /** ***********
        * InitializeComponent
        *************/
        private void InitializeComponent()
        {
            this.buttonEx1 = new RalreRio.ButtonEx();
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
            this.ButtonExForCancel.Location = new System.Drawing.Point(146, 4);
            this.ButtonExForCancel.Text = "否";
            this.ButtonExForCancel.Click += new System.EventHandler(this.ButtonExForCancel_Click);
            // 
            // ButtonExForConfirm
            // 
            this.ButtonExForConfirm.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this.ButtonExForConfirm.Location = new System.Drawing.Point(63, 4);
            this.ButtonExForConfirm.Text = "是";
            this.ButtonExForConfirm.Click += new System.EventHandler(this.ButtonExForConfirm_Click);
            // 
            // PanelWithFillStyleForTop
            // 
            this.PanelWithFillStyleForTop.Size = new System.Drawing.Size(364, 32);
            // 
            // PanelWithFillStyleForBottom
            // 
            this.PanelWithFillStyleForBottom.Controls.Add(this.buttonEx1);
            this.PanelWithFillStyleForBottom.Location = new System.Drawing.Point(0, 170);
            this.PanelWithFillStyleForBottom.Size = new System.Drawing.Size(364, 33);
            this.PanelWithFillStyleForBottom.Controls.SetChildIndex(this.ButtonExForConfirm, 0);
            this.PanelWithFillStyleForBottom.Controls.SetChildIndex(this.ButtonExForCancel, 0);
            this.PanelWithFillStyleForBottom.Controls.SetChildIndex(this.buttonEx1, 0);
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
            // buttonEx1
            // 
            this.buttonEx1.BaseColor = System.Drawing.Color.FromArgb(191, 219, 255);
            this.buttonEx1.ColorForHoverBegin = System.Drawing.Color.FromArgb(120, 190, 241);
            this.buttonEx1.ColorForHoverBorder = System.Drawing.Color.FromArgb(30, 101, 143);
            this.buttonEx1.ColorForHoverEnd = System.Drawing.Color.FromArgb(99, 174, 232);
            this.buttonEx1.ColorForNormalBegin = System.Drawing.Color.FromArgb(30, 128, 219);
            this.buttonEx1.ColorForNormalBorder = System.Drawing.Color.FromArgb(26, 102, 151);
            this.buttonEx1.ColorForNormalEnd = System.Drawing.Color.FromArgb(67, 139, 229);
            this.buttonEx1.ColorForPressedBegin = System.Drawing.Color.FromArgb(67, 155, 229);
            this.buttonEx1.ColorForPressedBorder = System.Drawing.Color.FromArgb(23, 105, 124);
            this.buttonEx1.ColorForPressedEnd = System.Drawing.Color.FromArgb(33, 126, 219);
            this.buttonEx1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.buttonEx1.ForeColor = System.Drawing.Color.White;
            this.buttonEx1.IsGlassEffect = false;
            this.buttonEx1.Location = new System.Drawing.Point(230, 4);
            this.buttonEx1.Name = "buttonEx1";
            this.buttonEx1.Size = new System.Drawing.Size(71, 24);
            this.buttonEx1.TabIndex = 10;
            this.buttonEx1.Text = "不再提醒";
            this.buttonEx1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.buttonEx1.UseVisualStyleBackColor = true;
            this.buttonEx1.Click += new System.EventHandler(this.buttonEx1_Click);
            // 
            // labelRemind
            // 
            this.labelRemind.AutoEllipsis = true;
            this.labelRemind.Location = new System.Drawing.Point(38, 31);
            this.labelRemind.Name = "labelRemind";
            this.labelRemind.Size = new System.Drawing.Size(288, 74);
            this.labelRemind.TabIndex = 1;
            this.labelRemind.Text = "label1";
            // 
            // FormSmsFreeRemind2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(366, 205);
            this.Name = "FormSmsFreeRemind2";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.PanelWithFillStyleForTop.ResumeLayout(false);
            this.PanelWithFillStyleForTop.PerformLayout();
            this.PanelWithFillStyleForBottom.ResumeLayout(false);
            this.PanelWithFillStyleForFill.ResumeLayout(false);
            this.PanelWithFillStyleForClient.ResumeLayout(false);
            this.PanelMainBg.ResumeLayout(false);
            this.ResumeLayout(false);

        }        
        #endregion

        public FormSmsFreeRemind2()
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
        /// Write-only. The label has AutoEllipsis on, so text that does not fit in its area is cut
        /// off with an ellipsis.
        /// </summary>
        public string RemindStr
        {
            set
            {
                labelRemind.Text = value;
            }
        }

        /// <summary>
        /// Cancel is returned here as well, so the caller can tell this button apart from plain
        /// "no" only by the updated SmsFreeRemindShowStr.
        /// </summary>
        private void buttonEx1_Click(object sender, EventArgs e)
        {
            NSuite.User.UserConfig.Instance.SmsFreeRemindShowStr = NSuiteFormEx.m_SmsCountService.GetMonthStr();
            this.DialogResult = DialogResult.Cancel;            
        }
    }
}
