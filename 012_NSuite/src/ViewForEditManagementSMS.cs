/*
 * Collects one mobile phone number in a dialog, checks it and passes it to the host control for
 * storage. On confirm, the trimmed input must be non-empty, pass UtilityHelper.IsMobileNum and not
 * be found in HostControl.BossSmsItem.Tel before HostControl.AddPhoneNumber is called. The dialog
 * closes only when that call returns true. Each failed check writes a message to the bottom label,
 * which the timer blinks and then hides. HostControl must be assigned before confirm is clicked.
 */
#region

using System;
using System.ComponentModel;
using System.Windows.Forms;
using ElraTra.Common.UI;
using ElraTra.Common.Tools;

#endregion

namespace NSuite
{
    public class ViewForEditManagementSMS : ViewForDialog
    {
        /// <summary>
        /// 当前控件所在的容器控件
        /// </summary>
        private ControlForSetupManagementSMS m_HostControl;
        public ControlForSetupManagementSMS HostControl
        {
            get { return m_HostControl; }
            set { m_HostControl = value; }
        }

        #region construct and destruct

        public ViewForEditManagementSMS()
        {
            InitializeComponent();
        }

        #endregion

        /// <summary>
        /// “确定”按钮单击所触发的事件
        /// </summary>
        private void ButtonExForConfirm_Click(object sender, EventArgs e)
        {
            // Any exception, including one from an unassigned HostControl, is swallowed here, so
            // the dialog stays open with no message.
            try
            {
                string sPhone = TextBoxPhoneNumber.Text.Trim();
                if (string.IsNullOrEmpty(sPhone))
                {
                    Alert("请输入手机号码");
                }
                else if(!UtilityHelper.IsMobileNum(sPhone))
                {
                    Alert("您输入的手机号码不合法");
                }
                else if (HostControl.BossSmsItem.Tel.IndexOf(sPhone) >= 0)
                {
                    Alert("您输入的手机号码已存在");
                }
                else if (!HostControl.AddPhoneNumber(sPhone))
                { 
                    Alert("存储手机号码失败.");                
                }
                else
                {
                    Close();
                }
            }
            catch
            {
                
            }
        }
        /// <summary>
        /// “取消”按钮单击所触发的事件
        /// </summary>
        private void ButtonExForCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// 缺省情况下滚动显示的信息的滚动次数
        /// </summary>
        private int iCurCount = 0;
        /// <summary>
        /// 在下方提醒区域显示需要提醒的信息
        /// </summary>
        /// <param name="info">需要显示的信息</param>
        private void Alert(string info)
        {
            lblErrorTip.Text = info;
            // Resetting the count restarts the blink sequence, even if an earlier alert is still
            // blinking.
            iCurCount = 0;
            timerForShowInfo.Start();
        }
        /// <summary >
        /// 定时器触发时闪烁显示提醒信息，闪烁若干次后隐藏
        /// </summary >
        /// <param name = "sender">The source of the event.</param >
        /// <param name = "e" > The <see cref="EventArgs" /> instance containing the event data.</param >
        private void timerForShowInfo_Tick(object sender, EventArgs e)
        {
            // Even counts show the label for 800 ms and odd counts hide it for 80 ms. Counts 0, 2,
            // 4, 6 and 8 therefore give five long flashes.
            if(iCurCount % 2 == 0)
            {
                lblErrorTip.Visible = true;
                timerForShowInfo.Interval = 800;
            }
            else
            {
                lblErrorTip.Visible = false;
                timerForShowInfo.Interval = 80;
            }
            // At count 10 this overrides the show step above: the label ends hidden and the timer
            // stops.
            if (iCurCount >= 10)
            {
                lblErrorTip.Visible = false;
                timerForShowInfo.Stop();
            }
            iCurCount++;
        }

        #region component designer generated code

        private System.Windows.Forms.Label LabelPhoneNumber;
        private System.Windows.Forms.TextBox TextBoxPhoneNumber;
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblErrorTip;
        private System.Windows.Forms.Timer timerForShowInfo;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The timer is created inside components, so the Dispose override releases it with the
        /// form. Its 10 ms starting interval makes the first flash appear almost at once.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.LabelPhoneNumber = new System.Windows.Forms.Label();
            this.TextBoxPhoneNumber = new System.Windows.Forms.TextBox();
            this.lblErrorTip = new System.Windows.Forms.Label();
            this.timerForShowInfo = new System.Windows.Forms.Timer(this.components);
            this.PanelWithFillStyleForTop.SuspendLayout();
            this.PanelWithFillStyleForFill.SuspendLayout();
            this.PanelWithFillStyleForBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // LabelText
            // 
            this.LabelText.Location = new System.Drawing.Point(13, 12);
            this.LabelText.Size = new System.Drawing.Size(63, 13);
            this.LabelText.Text = "添加号码";
            // 
            // ButtonExForCancel
            // 
            this.ButtonExForCancel.Click += new System.EventHandler(this.ButtonExForCancel_Click);
            // 
            // ButtonExForConfirm
            // 
            this.ButtonExForConfirm.Click += new System.EventHandler(this.ButtonExForConfirm_Click);
            // 
            // PanelWithFillStyleForFill
            // 
            this.PanelWithFillStyleForFill.Controls.Add(this.TextBoxPhoneNumber);
            this.PanelWithFillStyleForFill.Controls.Add(this.LabelPhoneNumber);
            this.PanelWithFillStyleForFill.Size = new System.Drawing.Size(445, 108);
            // 
            // PanelWithFillStyleForBottom
            // 
            this.PanelWithFillStyleForBottom.Controls.Add(this.lblErrorTip);
            this.PanelWithFillStyleForBottom.Location = new System.Drawing.Point(0, 147);
            this.PanelWithFillStyleForBottom.Controls.SetChildIndex(this.ButtonExForConfirm, 0);
            this.PanelWithFillStyleForBottom.Controls.SetChildIndex(this.ButtonExForCancel, 0);
            this.PanelWithFillStyleForBottom.Controls.SetChildIndex(this.lblErrorTip, 0);
            // 
            // LabelPhoneNumber
            // 
            this.LabelPhoneNumber.AutoSize = true;
            this.LabelPhoneNumber.Location = new System.Drawing.Point(38, 37);
            this.LabelPhoneNumber.Name = "LabelPhoneNumber";
            this.LabelPhoneNumber.Size = new System.Drawing.Size(65, 12);
            this.LabelPhoneNumber.TabIndex = 0;
            this.LabelPhoneNumber.Text = "电话号码：";
            // 
            // TextBoxPhoneNumber
            // 
            this.TextBoxPhoneNumber.Location = new System.Drawing.Point(109, 34);
            this.TextBoxPhoneNumber.Name = "TextBoxPhoneNumber";
            this.TextBoxPhoneNumber.Size = new System.Drawing.Size(258, 21);
            this.TextBoxPhoneNumber.TabIndex = 4;
            // 
            // lblErrorTip
            // 
            this.lblErrorTip.BackColor = System.Drawing.Color.FromArgb(((int) (((byte) (255)))), ((int) (((byte) (255)))),
                ((int) (((byte) (192)))));
            this.lblErrorTip.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point, ((byte) (134)));
            this.lblErrorTip.ForeColor = System.Drawing.Color.Black;
            this.lblErrorTip.Image = global::NSuite.Properties.Resources.Warning_16;
            this.lblErrorTip.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblErrorTip.Location = new System.Drawing.Point(12, 8);
            this.lblErrorTip.Name = "lblErrorTip";
            this.lblErrorTip.Size = new System.Drawing.Size(257, 21);
            this.lblErrorTip.TabIndex = 433;
            this.lblErrorTip.Text = "显示添加号码过程中出现的信息";
            this.lblErrorTip.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblErrorTip.Visible = false;
            // 
            // timerForShowInfo
            // 
            this.timerForShowInfo.Interval = 10;
            this.timerForShowInfo.Tick += new System.EventHandler(this.timerForShowInfo_Tick);
            // 
            // ViewForEditManagementSMS
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(447, 186);
            this.Name = "ViewForEditManagementSMS";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.PanelWithFillStyleForTop.ResumeLayout(false);
            this.PanelWithFillStyleForTop.PerformLayout();
            this.PanelWithFillStyleForFill.ResumeLayout(false);
            this.PanelWithFillStyleForFill.PerformLayout();
            this.PanelWithFillStyleForBottom.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

    }
}
