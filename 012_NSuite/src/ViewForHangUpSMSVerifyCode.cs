/*
 * Presents a modal dialog that requests a verification code for the admin number from the
 * controller singleton and then validates the code the user enters, closing with DialogResult.Yes
 * only on a server-confirmed match. Each button click defers its work through BeginInvoke, makes
 * one controller call, and then inspects that controller's shared result object to decide which
 * message to show. All messages pass through Alert, which sets lblErrorTip's text and restarts
 * timerForShowInfo so the tick handler can blink the label a fixed number of times. Cancel closes
 * the form with DialogResult.No.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using RalreRio;
using System.Data.SqlServerCe;
namespace NSuite
{
    /// <summary>
    /// 获取设置挂机短信的校验码的视图类
    /// </summary>
    public class ViewForHangUpSMSVerifyCode : ViewForDialog
    {
        /// <summary>
        /// The timer is created with this container, so disposing it in Dispose releases
        /// timerForShowInfo as well.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private EnumForGenerateVerifyCode VerifyCodeType = EnumForGenerateVerifyCode.SetupHangupSMS;// 设置挂机短信的校验码    
        private System.Windows.Forms.Label LabelPhoneNumber;
        private System.Windows.Forms.TextBox TextForVerifyCode;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label1;
        private RalreRio.ButtonEx ButtonForVerifyCode;
        private RalreRio.ButtonEx ButtonExForGenerateVerifyCode;
        private System.Windows.Forms.Label lblErrorTip;
        private System.Windows.Forms.Timer timerForShowInfo;

        /// <summary>
        /// Counts timer ticks for the blinking tip; reset to 0 by Alert, and the tick handler stops
        /// the timer once it reaches 10.
        /// </summary>
        private int iCurCount = 0;

        /// <summary>
        /// 构造方法
        /// </summary>
        public ViewForHangUpSMSVerifyCode()
        {
            this.InitializeComponent();
            // The button DialogResult values make ShowDialog return Yes or No; with Confirm
            // hidden, Yes is reached only when VerifyCode sets it.
            this.ButtonExForConfirm.DialogResult = DialogResult.Yes;
            this.ButtonExForCancel.DialogResult = DialogResult.No;
        }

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ViewForHangUpSMSVerifyCode));
            this.LabelPhoneNumber = new System.Windows.Forms.Label();
            this.TextForVerifyCode = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.ButtonForVerifyCode = new RalreRio.ButtonEx();
            this.ButtonExForGenerateVerifyCode = new RalreRio.ButtonEx();
            this.lblErrorTip = new System.Windows.Forms.Label();
            this.timerForShowInfo = new System.Windows.Forms.Timer(this.components);
            this.PanelWithFillStyleForTop.SuspendLayout();
            this.PanelWithFillStyleForBottom.SuspendLayout();
            this.PanelWithFillStyleForFill.SuspendLayout();
            this.SuspendLayout();
            // 
            // LabelText
            // 
            this.LabelText.Location = new System.Drawing.Point(13, 12);
            this.LabelText.Size = new System.Drawing.Size(96, 12);
            this.LabelText.Text = "校验码申请";
            // 
            // ButtonExForCancel
            // 
            this.ButtonExForCancel.DialogResult = System.Windows.Forms.DialogResult.No;
            
            this.ButtonExForCancel.Click += new System.EventHandler(this.ButtonExForCancel_Click);
            // 
            // ButtonExForConfirm
            // 
            this.ButtonExForConfirm.DialogResult = System.Windows.Forms.DialogResult.Yes;
            this.ButtonExForConfirm.Visible = false;
            this.ButtonExForConfirm.Click += new System.EventHandler(this.ButtonExForConfirm_Click);
            // 
            // PanelWithFillStyleForBottom
            // 
            this.PanelWithFillStyleForBottom.Location = new System.Drawing.Point(0, 151);
            // 
            // PanelWithFillStyleForFill
            // 
            this.PanelWithFillStyleForFill.Controls.Add(this.lblErrorTip);
            this.PanelWithFillStyleForFill.Controls.Add(this.ButtonForVerifyCode);
            this.PanelWithFillStyleForFill.Controls.Add(this.label1);
            this.PanelWithFillStyleForFill.Controls.Add(this.label5);
            this.PanelWithFillStyleForFill.Controls.Add(this.ButtonExForGenerateVerifyCode);
            this.PanelWithFillStyleForFill.Controls.Add(this.TextForVerifyCode);
            this.PanelWithFillStyleForFill.Controls.Add(this.LabelPhoneNumber);
            this.PanelWithFillStyleForFill.Size = new System.Drawing.Size(445, 117);
            // 
            // LabelPhoneNumber
            // 
            this.LabelPhoneNumber.AutoSize = true;
            this.LabelPhoneNumber.Location = new System.Drawing.Point(38, 57);
            this.LabelPhoneNumber.Name = "LabelPhoneNumber";
            this.LabelPhoneNumber.Size = new System.Drawing.Size(53, 12);
            this.LabelPhoneNumber.TabIndex = 0;
            this.LabelPhoneNumber.Text = "校验码：";
            // 
            // TextForVerifyCode
            // 
            this.TextForVerifyCode.Location = new System.Drawing.Point(110, 53);
            this.TextForVerifyCode.Name = "TextForVerifyCode";
            this.TextForVerifyCode.Size = new System.Drawing.Size(130, 21);
            this.TextForVerifyCode.TabIndex = 1;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label5.Location = new System.Drawing.Point(36, 13);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(204, 19);
            this.label5.TabIndex = 542;
            this.label5.Text = "您所执行的操作需要校验，请点击";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new System.Drawing.Point(332, 13);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(77, 19);
            this.label1.TabIndex = 544;
            this.label1.Text = "获取校验码.";
            // 
            // ButtonForVerifyCode
            // 
            this.ButtonForVerifyCode.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(152)))), ((int)(((byte)(187)))), ((int)(((byte)(213)))));
            this.ButtonForVerifyCode.Image = ((System.Drawing.Image)(resources.GetObject("ButtonForVerifyCode.Image")));
            this.ButtonForVerifyCode.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ButtonForVerifyCode.Location = new System.Drawing.Point(246, 51);
            this.ButtonForVerifyCode.Name = "ButtonForVerifyCode";
            this.ButtonForVerifyCode.Size = new System.Drawing.Size(71, 24);
            this.ButtonForVerifyCode.TabIndex = 545;
            this.ButtonForVerifyCode.Text = "验 证";
            this.ButtonForVerifyCode.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.ButtonForVerifyCode.UseVisualStyleBackColor = true;
            this.ButtonForVerifyCode.Click += new System.EventHandler(this.ButtonForVerifyCode_Click);
            // 
            // ButtonExForGenerateVerifyCode
            // 
            this.ButtonExForGenerateVerifyCode.BackColor = System.Drawing.Color.Transparent;
            this.ButtonExForGenerateVerifyCode.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(152)))), ((int)(((byte)(187)))), ((int)(((byte)(213)))));
            this.ButtonExForGenerateVerifyCode.Font = new System.Drawing.Font("宋体", 9);
            this.ButtonExForGenerateVerifyCode.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.ButtonExForGenerateVerifyCode.IsFocusEffect = false;
            this.ButtonExForGenerateVerifyCode.Location = new System.Drawing.Point(246, 10);
            this.ButtonExForGenerateVerifyCode.Name = "ButtonExForGenerateVerifyCode";
            this.ButtonExForGenerateVerifyCode.Size = new System.Drawing.Size(71, 24);
            this.ButtonExForGenerateVerifyCode.TabIndex = 541;
            this.ButtonExForGenerateVerifyCode.TabStop = false;
            this.ButtonExForGenerateVerifyCode.Text = "申请校验码";
            this.ButtonExForGenerateVerifyCode.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.ButtonExForGenerateVerifyCode.UseVisualStyleBackColor = false;
            this.ButtonExForGenerateVerifyCode.Click += new System.EventHandler(this.ButtonExForGenerateVerifyCode_Click);
            // 
            // lblErrorTip
            // 
            this.lblErrorTip.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.lblErrorTip.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblErrorTip.ForeColor = System.Drawing.Color.Black;
            this.lblErrorTip.Image = global::NSuite.Properties.Resources.Warning_16;
            this.lblErrorTip.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblErrorTip.Location = new System.Drawing.Point(2, 82);
            this.lblErrorTip.Name = "lblErrorTip";
            this.lblErrorTip.Size = new System.Drawing.Size(440, 21);
            this.lblErrorTip.TabIndex = 434;
            this.lblErrorTip.Text = "已经存在相同名称的产品";
            this.lblErrorTip.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblErrorTip.Visible = false;
            // 
            // timerForShowInfo
            // 
            this.timerForShowInfo.Interval = 10;
            this.timerForShowInfo.Tick += new System.EventHandler(this.timerForShowInfo_Tick);
            // 
            // ViewForHangUpSMSVerifyCode
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(447, 186);
            this.Name = "ViewForHangUpSMSVerifyCode";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.PanelWithFillStyleForTop.ResumeLayout(false);
            this.PanelWithFillStyleForTop.PerformLayout();
            this.PanelWithFillStyleForBottom.ResumeLayout(false);
            this.PanelWithFillStyleForFill.ResumeLayout(false);
            this.PanelWithFillStyleForFill.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// 点击确定按钮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ButtonExForConfirm_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// 点击取消按钮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ButtonExForCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// 点击申请校验码按钮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ButtonExForGenerateVerifyCode_Click(object sender, EventArgs e)
        {
            // The work is posted to the UI thread's message queue, so it runs after the click
            // handler returns, still on the UI thread; exceptions are shown through Alert rather
            // than propagated.
            BeginInvoke(new MethodInvoker(
                            delegate
                            {
                                try
                                {
                                    this.GenerateVerifyCode();
                                }
                                catch (Exception ex)
                                {
                                    Alert("产生校验码过程中出现异常" + ex.Message);
                                }
                            }), null);
        }

        /// <summary>
        /// 点击验证按钮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ButtonForVerifyCode_Click(object sender, EventArgs e)
        {
            BeginInvoke(new MethodInvoker(
                            delegate
                            {
                                try
                                {
                                    string strVerifyCode = this.TextForVerifyCode.Text;
                                    // Null or empty input stops here; text made only of spaces is
                                    // not caught and goes to the controller.
                                    if (string.IsNullOrEmpty(strVerifyCode))
                                    {
                                        Alert("校验码不允许为空,请重新输入!");
                                        this.TextForVerifyCode.Focus();
                                        return;
                                    }

                                    this.VerifyCode(strVerifyCode);
                                }
                                catch (Exception ex)
                                {
                                    Alert("产生校验码过程中出现异常" + ex.Message);
                                }
                            }), null);
        }

        /// <summary>
        /// 生成校验码
        /// </summary>
        private void GenerateVerifyCode()
        {
            // A false result means the request failed outright; otherwise the real answer is read
            // afterwards from ResultForGenerateVerifyCode, which this call must populate first.
            bool bFlag = ControllerForSetupBossPhoneNumber.Instance.GenerateSetupHangupSMSVerifyCode(NSuite.User.UserData.Instance.AdminNumber, "");
            if (bFlag)
            {
                // "0" means the code is on its way, "1" that the number cannot receive it, and any
                // other code falls to the unknown-problem message.
                if (ControllerForSetupBossPhoneNumber.Instance.ResultForGenerateVerifyCode.ReturnCode == "0")
                {
                    Alert("您的老板号码(" + NSuite.User.UserData.Instance.AdminNumber
                        + ")将收到申请的校验码,请注意查收！");
                }
                else if (ControllerForSetupBossPhoneNumber.Instance.ResultForGenerateVerifyCode.ReturnCode == "1")
                {
                    Alert("您输入的号码(" + NSuite.User.UserData.Instance.AdminNumber
                        + ")非电信号码，不能接收校验码！");
                }
                else
                {
                    Alert("在向老板号码(" + NSuite.User.UserData.Instance.AdminNumber
                        + ")发送校验码过程中出现未知问题！");
                }
            }
            else
            {
                Alert("在向老板号码(" + NSuite.User.UserData.Instance.AdminNumber
                    + ")发送校验码失败！");
            }
        }

        /// <summary>
        /// 校验校验码
        /// </summary>
        /// <param name="strVerifyCode"></param>
        private void VerifyCode(string strVerifyCode)
        {
            // The bool covers the call itself; the verdict comes from ResultForVerifyCode, read
            // only after this call returns true.
            bool bFlag = ControllerForSetupBossPhoneNumber.Instance.VerifySetupHangupSMSVerifyCode(NSuite.User.UserData.Instance.AdminNumber, strVerifyCode);
            if (bFlag)
            {
                // "0" is a pass, "1" a mismatch that refocuses the input, "2" means no matching
                // code is held on the server, possibly because it expired; other values are
                // unknown.
                if (ControllerForSetupBossPhoneNumber.Instance.ResultForVerifyCode.ReturnCode == "0")
                {
                    Alert("校验码校验通过！将执行受限操作");
                    // This DialogResult is what the caller checks to decide whether to proceed,
                    // and the Close call right after ends the modal loop with it.
                    this.DialogResult = DialogResult.Yes;
                    this.ButtonExForConfirm_Click(this, System.EventArgs.Empty);
                }
                else if (ControllerForSetupBossPhoneNumber.Instance.ResultForVerifyCode.ReturnCode == "1")
                {
                    Alert("校验码校验不匹配！请检查您输入的校验码。");
                    this.TextForVerifyCode.Focus();
                }
                else if (ControllerForSetupBossPhoneNumber.Instance.ResultForVerifyCode.ReturnCode == "2")
                {
                    Alert("服务端找不到匹配类别的验证码，有可能验证码过期了！");
                }
                else
                {
                    Alert("校验码校验出现未知问题！");
                }
            }
            else
            {
                Alert("校验码校验失败！请检查您输入的校验码以及网络正确连接。");
            }
        }


        #region 提示信息
        /// <summary>
        /// 提示信息
        /// </summary>
        private void Alert(string info)
        {
            // A new message overwrites any earlier one and restarts the count, so overlapping
            // alerts never stack.
            this.lblErrorTip.Text = info;
            iCurCount = 0;
            // The interval is left as it is: the first alert uses the designer's 10 ms, and later
            // alerts keep the 800 ms set on the final tick.
            this.timerForShowInfo.Start();
        }

        /// <summary>
        /// 定时器事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void timerForShowInfo_Tick(object sender, EventArgs e)
        {
            // Alternates on the count's parity, showing the label for 800 ms and hiding it for 80
            // ms. Example: counts 0 to 9 produce five show and five hide phases, and at count 10
            // the label is made visible, hidden again and the timer stopped.
            if (iCurCount % 2 == 0)
            {
                lblErrorTip.Visible = true;
                this.timerForShowInfo.Interval = 800;
            }
            else
            {
                lblErrorTip.Visible = false;
                this.timerForShowInfo.Interval = 80;
            }
            if (iCurCount >= 10)
            {
                lblErrorTip.Visible = false;
                this.timerForShowInfo.Stop();
            }
            // Incremented last, so after the stop at count 10 the field holds 11 until the next
            // Alert resets it.
            this.iCurCount++;
        }
        #endregion
    }
}
