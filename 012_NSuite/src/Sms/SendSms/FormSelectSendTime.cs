/*
 * A dialog for choosing when an SMS is sent. On load the picker is limited to between one minute
 * and one month from now. Confirm checks the chosen time again and hands it to the owning send
 * form as a "yyyy-MM-dd HH:mm:ss" string. A rejected time makes an error tip blink, driven by a
 * timer.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ElraTra.NSuite.Tools;

namespace NSuite.Sms.SendSms
{
    /// <summary>
    /// 定时发送界面
    /// </summary>
    public class FormSelectSendTime : ViewForDialog
    {
        /// <summary>
        /// The owner that receives the chosen time; when it is null, Confirm just closes the
        /// dialog.
        /// </summary>
        private SendSmsFormForYD sendSmsForm;

        public FormSelectSendTime(SendSmsFormForYD sendSmsForm)
        {
            InitializeComponent();

            this.sendSmsForm = sendSmsForm;
        }

        private void ResetTimePicker()
        {
            // Replaces the fixed designer MinDate with bounds measured from the moment the form
            // loads.
            dateTimePickerSendTime.MinDate = DateTime.Now.AddMinutes(1);
            dateTimePickerSendTime.MaxDate = DateTime.Now.AddMonths(1);
        }

        #region 确定退出界面
        private void ButtonExForConfirm_Click(object sender, EventArgs e)
        {
            DateTime date = dateTimePickerSendTime.Value;
            // Rejects only when the time plus one minute is not after now, so picking 10:00 at
            // 10:00:30 still passes.
            if (!(date.AddMinutes(1).CompareTo(DateTime.Now) > 0))
            {
                Alert("定时发送应该比当前时间晚发啊！");
                return;
            }
            if (date.CompareTo(DateTime.Now.AddMonths(1)) > 0)
            {
                Alert("也别过那么久才发啊！");
                return;
            }

            if (null != sendSmsForm)
                sendSmsForm.SendSmsAtTime(date.ToString("yyyy-MM-dd HH:mm:ss"));

            Close();
        }

        private void ButtonExForCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
        #endregion

        /// <summary>
        /// Resetting the count means a second error restarts the full blink sequence.
        /// </summary>
        private void Alert(string info)
        {
            lblErrorTip.Text = info;
            iCurCount = 0;
            timerErrorTips.Start();
        }

        private int iCurCount = 0;

        /// <summary>
        /// Even counts show the tip for 1000 ms and odd counts hide it for 100 ms. At count 10 it
        /// is hidden and the timer stops, so the tip is shown five times.
        /// </summary>
        private void timerErrorTips_Tick(object sender, EventArgs e)
        {
            if (iCurCount % 2 == 0)
            {
                lblErrorTip.Visible = true;
                timerErrorTips.Interval = 1000;
            }
            else
            {
                lblErrorTip.Visible = false;
                timerErrorTips.Interval = 100;
            }
            if (iCurCount >= 10)
            {
                lblErrorTip.Visible = false;
                timerErrorTips.Stop();
            }
            iCurCount++;
        }

        private void FormSelectSendTime_Load(object sender, EventArgs e)
        {
            ResetTimePicker();
        }

        private System.Windows.Forms.DateTimePicker dateTimePickerSendTime;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblErrorTip;
        private System.Windows.Forms.Timer timerErrorTips;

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
            this.components = new System.ComponentModel.Container();
            this.dateTimePickerSendTime = new System.Windows.Forms.DateTimePicker();
            this.label1 = new System.Windows.Forms.Label();
            this.lblErrorTip = new System.Windows.Forms.Label();
            this.timerErrorTips = new System.Windows.Forms.Timer(this.components);
            this.PanelWithFillStyleForTop.SuspendLayout();
            this.PanelWithFillStyleForBottom.SuspendLayout();
            this.PanelWithFillStyleForFill.SuspendLayout();
            this.SuspendLayout();
            // 
            // LabelText
            // 
            this.LabelText.Size = new System.Drawing.Size(109, 12);
            this.LabelText.Text = "定时短信发送时间";
            // 
            // ButtonExForCancel
            // 
            this.ButtonExForCancel.Location = new System.Drawing.Point(371, 4);
            this.ButtonExForCancel.Click += new System.EventHandler(this.ButtonExForCancel_Click);
            // 
            // ButtonExForConfirm
            // 
            this.ButtonExForConfirm.Location = new System.Drawing.Point(291, 4);
            this.ButtonExForConfirm.Click += new System.EventHandler(this.ButtonExForConfirm_Click);
            // 
            // PanelWithFillStyleForTop
            // 
            this.PanelWithFillStyleForTop.Size = new System.Drawing.Size(447, 32);
            // 
            // PanelWithFillStyleForBottom
            // 
            this.PanelWithFillStyleForBottom.Controls.Add(this.lblErrorTip);
            this.PanelWithFillStyleForBottom.Location = new System.Drawing.Point(0, 108);
            this.PanelWithFillStyleForBottom.Size = new System.Drawing.Size(447, 33);
            this.PanelWithFillStyleForBottom.Controls.SetChildIndex(this.ButtonExForConfirm, 0);
            this.PanelWithFillStyleForBottom.Controls.SetChildIndex(this.ButtonExForCancel, 0);
            this.PanelWithFillStyleForBottom.Controls.SetChildIndex(this.lblErrorTip, 0);
            // 
            // PanelWithFillStyleForFill
            // 
            this.PanelWithFillStyleForFill.Controls.Add(this.label1);
            this.PanelWithFillStyleForFill.Controls.Add(this.dateTimePickerSendTime);
            this.PanelWithFillStyleForFill.Size = new System.Drawing.Size(447, 74);
            // 
            // dateTimePickerSendTime
            // 
            this.dateTimePickerSendTime.CustomFormat = "yyyy年MM月dd日 HH时mm分";
            this.dateTimePickerSendTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerSendTime.Location = new System.Drawing.Point(125, 19);
            this.dateTimePickerSendTime.MinDate = new System.DateTime(2011, 12, 29, 13, 53, 10, 0);
            this.dateTimePickerSendTime.Name = "dateTimePickerSendTime";
            this.dateTimePickerSendTime.Size = new System.Drawing.Size(199, 21);
            this.dateTimePickerSendTime.TabIndex = 0;
            this.dateTimePickerSendTime.Value = new System.DateTime(2011, 12, 29, 13, 53, 10, 0);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(59, 23);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 12);
            this.label1.TabIndex = 1;
            this.label1.Text = "发送时间：";
            // 
            // lblErrorTip
            // 
            this.lblErrorTip.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.lblErrorTip.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblErrorTip.ForeColor = System.Drawing.Color.Black;
            this.lblErrorTip.Image = global::NSuite.Properties.Resources.Warning_16;
            this.lblErrorTip.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblErrorTip.Location = new System.Drawing.Point(16, 6);
            this.lblErrorTip.Name = "lblErrorTip";
            this.lblErrorTip.Size = new System.Drawing.Size(257, 21);
            this.lblErrorTip.TabIndex = 435;
            this.lblErrorTip.Text = "显示信息";
            this.lblErrorTip.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblErrorTip.Visible = false;
            // 
            // timerErrorTips
            // 
            this.timerErrorTips.Tick += new System.EventHandler(this.timerErrorTips_Tick);
            // 
            // FormSelectSendTime
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(449, 143);
            this.Name = "FormSelectSendTime";
            this.Load += new System.EventHandler(this.FormSelectSendTime_Load);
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
