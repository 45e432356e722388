/*
 * A dialog that has a verification code sent to the stored admin number and then checks the code
 * the user types. It also includes a small helper that turns on anti-aliasing for a Graphics and
 * restores the previous mode when disposed. Both buttons post their work with BeginInvoke and
 * report every outcome through Alert. Alert writes the text into lblErrorTip and starts a timer
 * that blinks the label a few times before hiding it. The confirm button is hidden, so the dialog
 * ends with DialogResult Yes only after the server accepts the code; cancel ends it with No.
 */
using System.Windows.Forms;

namespace NSuite
{
    /// <summary>
    /// Meant for a using block: the constructor switches the Graphics to AntiAlias, and Dispose
    /// puts back the mode saved here.
    /// </summary>
    public class AntiAliasGraphics : System.IDisposable
    {
        private System.Drawing.Drawing2D.SmoothingMode _oldMode;
        private System.Drawing.Graphics _graphics;

        /// <summary>
        /// 反锯齿，消除字体边缘毛刺的影响
        /// </summary>
        /// <param name="graphics"></param>
        public AntiAliasGraphics(System.Drawing.Graphics graphics)
        {
            _graphics = graphics;
            _oldMode = graphics.SmoothingMode;
            graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
        }

        /// <summary>
        /// 释放反锯齿设置
        /// </summary>
        public void Dispose()
        {
            _graphics.SmoothingMode = _oldMode;
        }
    }


    public class ViewForAdminNumberVerifyCode : ViewForDialog
    {
        private System.ComponentModel.IContainer components = null;
        private EnumForGenerateVerifyCode VerifyCodeType = EnumForGenerateVerifyCode.SetupBossPhoneNumber;
        private System.Windows.Forms.Label LabelPhoneNumber;
        private System.Windows.Forms.TextBox TextForVerifyCode;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label1;
        private RalreRio.ButtonEx ButtonForVerifyCode;
        private RalreRio.ButtonEx ButtonExForGenerateVerifyCode;
        private System.Windows.Forms.Label lblErrorTip;
        private System.Windows.Forms.Timer timerForShowInfo;
        /// <summary>
        /// Counts the ticks of the blink in timerForShowInfo_Tick; Alert resets it to 0.
        /// </summary>
        private int iCurCount = 0;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ViewForAdminNumberVerifyCode));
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
            this.LabelText.Size = new System.Drawing.Size(70, 12);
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
            this.ButtonExForGenerateVerifyCode.Font = new System.Drawing.Font("宋体", 9F);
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
            this.lblErrorTip.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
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
            // ViewForAdminNumberVerifyCode
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(447, 186);
            this.Name = "ViewForAdminNumberVerifyCode";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.PanelWithFillStyleForTop.ResumeLayout(false);
            this.PanelWithFillStyleForTop.PerformLayout();
            this.PanelWithFillStyleForBottom.ResumeLayout(false);
            this.PanelWithFillStyleForFill.ResumeLayout(false);
            this.PanelWithFillStyleForFill.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        public ViewForAdminNumberVerifyCode()
        {
            InitializeComponent();
            ButtonExForConfirm.DialogResult = DialogResult.Yes;
            ButtonExForCancel.DialogResult = DialogResult.No;
        }

        private void ButtonExForConfirm_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        private void ButtonExForCancel_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        private void ButtonExForGenerateVerifyCode_Click(object sender, System.EventArgs e)
        {
            // BeginInvoke queues the request to run after this click handler returns, still on the
            // UI thread; the catch turns any exception into an Alert message.
            this.BeginInvoke(new System.Windows.Forms.MethodInvoker(delegate()
            {
                try
                {
                    GenerateVerifyCode();
                }
                catch (System.Exception ex)
                {
                    this.Alert("产生校验码过程中出现异常" + ex.Message);
                }
            }));
        }

        private void ButtonForVerifyCode_Click(object sender, System.EventArgs e)
        {
            this.BeginInvoke(new System.Windows.Forms.MethodInvoker(delegate()
            {
                try
                {
                    string strVerifyCode = this.TextForVerifyCode.Text;
                    // An empty box is rejected locally and focus goes back to it, so no
                    // verification request is sent.
                    if (string.IsNullOrEmpty(strVerifyCode) == true)
                    {
                        this.Alert("校验码不允许为空,请重新输入!");
                        this.TextForVerifyCode.Focus();
                        return;
                    }

                    VerifyCode(strVerifyCode);
                }
                catch (System.Exception ex)
                {
                    this.Alert("产生校验码过程中出现异常" + ex.Message);
                }
            }));
        }

        /// <summary>
        /// 请求校验码
        /// </summary>
        private void GenerateVerifyCode()
        {
            // bSuccess only says whether the request went through. The server's answer is read
            // afterwards from ResultForGenerateVerifyCode.ReturnCode, where "0" means the code was
            // sent and "1" means the number cannot receive it.
            bool bSuccess = ControllerForSetupBossPhoneNumber.Instance.GenerateSetupBossPhoneNumberVerifyCode(global::NSuite.User.UserData.Instance.AdminNumber, "");

            if (bSuccess == true)
            {
                if (ControllerForSetupBossPhoneNumber.Instance.ResultForGenerateVerifyCode.ReturnCode == "0")
                {
                    this.Alert("您的老板号码(" + global::NSuite.User.UserData.Instance.AdminNumber + ")将收到申请的校验码,请注意查收！");
                }
                else if (ControllerForSetupBossPhoneNumber.Instance.ResultForGenerateVerifyCode.ReturnCode == "1")
                {
                    this.Alert("您输入的号码(" + global::NSuite.User.UserData.Instance.AdminNumber + ")非电信号码，不能接收校验码！");
                }
                else
                {
                    this.Alert("在向老板号码(" + global::NSuite.User.UserData.Instance.AdminNumber + ")发送校验码过程中出现未知问题！");
                }
            }
            else
            {
                this.Alert("在向老板号码(" + global::NSuite.User.UserData.Instance.AdminNumber + ")发送校验码失败！");
            }
        }

        /// <summary>
        /// 校验校验码
        /// </summary>
        /// <param name="strVerifyCode"></param>
        private void VerifyCode(string strVerifyCode)
        {
            // Return codes from ResultForVerifyCode: "0" accepted, "1" wrong code, "2" no matching
            // code on the server; any other value is reported as unknown.
            bool bSuccess = ControllerForSetupBossPhoneNumber.Instance.VerifySetupBossPhoneNumberVerifyCode(global::NSuite.User.UserData.Instance.AdminNumber, strVerifyCode);

            if (bSuccess == true)
            {
                if (ControllerForSetupBossPhoneNumber.Instance.ResultForVerifyCode.ReturnCode == "0")
                {
                    this.Alert("校验码校验通过！将执行受限操作");
                    // DialogResult is set to Yes before closing, so the caller sees the
                    // verification as passed.
                    this.DialogResult = DialogResult.Yes;
                    this.ButtonExForConfirm_Click(this, System.EventArgs.Empty);
                }
                else if (ControllerForSetupBossPhoneNumber.Instance.ResultForVerifyCode.ReturnCode == "1")
                {
                    this.Alert("校验码校验不匹配！请检查您输入的校验码。");
                    this.TextForVerifyCode.Focus();
                }
                else if (ControllerForSetupBossPhoneNumber.Instance.ResultForVerifyCode.ReturnCode == "2")
                {
                    this.Alert("服务端找不到匹配类别的验证码，有可能验证码过期了！");
                }
                else
                {
                    this.Alert("校验码校验出现未知问题！");
                }
            }
            else
            {
                this.Alert("校验码校验失败！请检查您输入的校验码以及网络正确连接。");
            }
        }

        private void Alert(string info)
        {
            this.lblErrorTip.Text = info;
            // Resetting the count restarts the blink at a visible phase, even if a previous
            // message was still blinking.
            this.iCurCount = 0;
            this.timerForShowInfo.Start();
        }

        private void timerForShowInfo_Tick(object sender, System.EventArgs e)
        {
            // Even ticks show the label for 800 ms and odd ticks hide it for 80 ms. The label
            // shows on ticks 0, 2, 4, 6 and 8; at tick 10 the check below hides it again and stops
            // the timer, giving five visible phases.
            if (iCurCount % 2 == 0)
            {
                this.lblErrorTip.Visible = true;
                this.timerForShowInfo.Interval = 800;
            }
            else
            {
                this.lblErrorTip.Visible = false;
                this.timerForShowInfo.Interval = 80;
            }

            if (iCurCount >= 10)
            {
                this.lblErrorTip.Visible = false;
                this.timerForShowInfo.Stop();
            }

            iCurCount++;
        }
    }
}
