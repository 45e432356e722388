namespace NSuite
{
    partial class ControlForSetupBossPhoneNumber
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ControlForSetupBossPhoneNumber));
            ElraTra.Common.UI.ColorStructFor4LevelLinearGradient colorStructFor4LevelLinearGradient1 = new ElraTra.Common.UI.ColorStructFor4LevelLinearGradient();
            this.PanelForClient = new System.Windows.Forms.Panel();
            this.PanelContainer = new System.Windows.Forms.Panel();
            this.LabelPrompt3 = new System.Windows.Forms.Label();
            this.LabelPrompt2 = new System.Windows.Forms.Label();
            this.LabelPrompt = new System.Windows.Forms.Label();
            this.ButtonForVerifyCode = new RalreRio.ButtonEx();
            this.PanelWithFillStyleForInfo = new ElraTra.Common.UI.PanelWithFillStyle();
            this.LabelPromptForPhoneNumber = new System.Windows.Forms.Label();
            this.LabelPormpt1 = new System.Windows.Forms.Label();
            this.PictureBoxPrompt = new System.Windows.Forms.PictureBox();
            this.LabelForBossPhoneNumber = new System.Windows.Forms.Label();
            this.ButtonForSetupBossPhoneNumber = new RalreRio.ButtonEx();
            this.LabelForVerifyCode = new System.Windows.Forms.Label();
            this.TextForBossPhoneNumber = new System.Windows.Forms.TextBox();
            this.TextForVerifyCode = new System.Windows.Forms.TextBox();
            this.timerForShowInfo = new System.Windows.Forms.Timer(this.components);
            this.PanelForClient.SuspendLayout();
            this.PanelContainer.SuspendLayout();
            this.PanelWithFillStyleForInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBoxPrompt)).BeginInit();
            this.SuspendLayout();
            // 
            // PanelForClient
            // 
            this.PanelForClient.BackColor = System.Drawing.Color.Transparent;
            this.PanelForClient.Controls.Add(this.PanelContainer);
            this.PanelForClient.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PanelForClient.Location = new System.Drawing.Point(0, 0);
            this.PanelForClient.Name = "PanelForClient";
            this.PanelForClient.Padding = new System.Windows.Forms.Padding(4);
            this.PanelForClient.Size = new System.Drawing.Size(598, 342);
            this.PanelForClient.TabIndex = 62;
            // 
            // PanelContainer
            // 
            this.PanelContainer.Controls.Add(this.LabelPrompt3);
            this.PanelContainer.Controls.Add(this.LabelPrompt2);
            this.PanelContainer.Controls.Add(this.LabelPrompt);
            this.PanelContainer.Controls.Add(this.ButtonForVerifyCode);
            this.PanelContainer.Controls.Add(this.PanelWithFillStyleForInfo);
            this.PanelContainer.Controls.Add(this.LabelForBossPhoneNumber);
            this.PanelContainer.Controls.Add(this.ButtonForSetupBossPhoneNumber);
            this.PanelContainer.Controls.Add(this.LabelForVerifyCode);
            this.PanelContainer.Controls.Add(this.TextForBossPhoneNumber);
            this.PanelContainer.Controls.Add(this.TextForVerifyCode);
            this.PanelContainer.Location = new System.Drawing.Point(23, 20);
            this.PanelContainer.Name = "PanelContainer";
            this.PanelContainer.Size = new System.Drawing.Size(558, 299);
            this.PanelContainer.TabIndex = 62;
            // 
            // LabelPrompt3
            // 
            this.LabelPrompt3.AutoSize = true;
            this.LabelPrompt3.Font = new System.Drawing.Font("宋体", 10F);
            this.LabelPrompt3.ForeColor = System.Drawing.Color.Red;
            this.LabelPrompt3.Location = new System.Drawing.Point(185, 21);
            this.LabelPrompt3.Name = "LabelPrompt3";
            this.LabelPrompt3.Size = new System.Drawing.Size(0, 14);
            this.LabelPrompt3.TabIndex = 465;
            // 
            // LabelPrompt2
            // 
            this.LabelPrompt2.AutoSize = true;
            this.LabelPrompt2.Location = new System.Drawing.Point(39, 23);
            this.LabelPrompt2.Name = "LabelPrompt2";
            this.LabelPrompt2.Size = new System.Drawing.Size(143, 12);
            this.LabelPrompt2.TabIndex = 464;
            this.LabelPrompt2.Text = "您的当前老板手机号码为:";
            // 
            // LabelPrompt
            // 
            this.LabelPrompt.AutoSize = true;
            this.LabelPrompt.Location = new System.Drawing.Point(133, 129);
            this.LabelPrompt.Name = "LabelPrompt";
            this.LabelPrompt.Size = new System.Drawing.Size(383, 36);
            this.LabelPrompt.TabIndex = 463;
            this.LabelPrompt.Text = "*为了确保您的信息安全，设置“老板手机号码功能”需要进行短信验证\r\n您的老板手机号码为[@#PhoneNumber#@]。\r\n系统将向该号码发送验证码";
            this.LabelPrompt.Visible = false;
            // 
            // ButtonForVerifyCode
            // 
            this.ButtonForVerifyCode.BaseColor = System.Drawing.Color.FromArgb(152, 187, 213);
            this.ButtonForVerifyCode.Image = ((System.Drawing.Image)(resources.GetObject("ButtonForVerifyCode.Image")));
            this.ButtonForVerifyCode.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ButtonForVerifyCode.Location = new System.Drawing.Point(362, 87);
            this.ButtonForVerifyCode.Name = "ButtonForVerifyCode";
            this.ButtonForVerifyCode.Size = new System.Drawing.Size(93, 24);
            this.ButtonForVerifyCode.TabIndex = 462;
            this.ButtonForVerifyCode.Text = "验 证";
            this.ButtonForVerifyCode.UseVisualStyleBackColor = true;
            this.ButtonForVerifyCode.Visible = false;
            this.ButtonForVerifyCode.Click += new System.EventHandler(this.ButtonForVeryCode_Click);
            // 
            // PanelWithFillStyleForInfo
            // 
            this.PanelWithFillStyleForInfo.BackColor = System.Drawing.Color.Transparent;
            this.PanelWithFillStyleForInfo.BasePosition = 1F;
            colorStructFor4LevelLinearGradient1.ColorForBorderInner = System.Drawing.Color.White;
            colorStructFor4LevelLinearGradient1.ColorForBorderOuter = System.Drawing.Color.FromArgb(241, 183, 133);
            colorStructFor4LevelLinearGradient1.ColorForBottomBegin = System.Drawing.Color.FromArgb(255, 253, 205);
            colorStructFor4LevelLinearGradient1.ColorForBottomEnd = System.Drawing.Color.FromArgb(255, 253, 205);
            colorStructFor4LevelLinearGradient1.ColorForTopBegin = System.Drawing.Color.FromArgb(255, 253, 205);
            colorStructFor4LevelLinearGradient1.ColorForTopEnd = System.Drawing.Color.FromArgb(255, 253, 205);
            this.PanelWithFillStyleForInfo.ColorStructFor4LevelLinearGradient = colorStructFor4LevelLinearGradient1;
            this.PanelWithFillStyleForInfo.Controls.Add(this.LabelPromptForPhoneNumber);
            this.PanelWithFillStyleForInfo.Controls.Add(this.LabelPormpt1);
            this.PanelWithFillStyleForInfo.Controls.Add(this.PictureBoxPrompt);
            this.PanelWithFillStyleForInfo.IsActiveExtProperty = true;
            this.PanelWithFillStyleForInfo.IsDrawBorder = true;
            this.PanelWithFillStyleForInfo.Location = new System.Drawing.Point(40, 183);
            this.PanelWithFillStyleForInfo.Name = "PanelWithFillStyleForInfo";
            this.PanelWithFillStyleForInfo.Radius = 0;
            this.PanelWithFillStyleForInfo.RoundStyle = ElraTra.Common.UI.RoundStyleEx.None;
            this.PanelWithFillStyleForInfo.Size = new System.Drawing.Size(475, 76);
            this.PanelWithFillStyleForInfo.TabIndex = 461;
            this.PanelWithFillStyleForInfo.Visible = false;
            // 
            // LabelPromptForPhoneNumber
            // 
            this.LabelPromptForPhoneNumber.AutoSize = true;
            this.LabelPromptForPhoneNumber.ForeColor = System.Drawing.Color.Red;
            this.LabelPromptForPhoneNumber.Location = new System.Drawing.Point(173, 16);
            this.LabelPromptForPhoneNumber.Name = "LabelPromptForPhoneNumber";
            this.LabelPromptForPhoneNumber.Size = new System.Drawing.Size(77, 12);
            this.LabelPromptForPhoneNumber.TabIndex = 3;
            this.LabelPromptForPhoneNumber.Text = "            ";
            // 
            // LabelPormpt1
            // 
            this.LabelPormpt1.AutoSize = true;
            this.LabelPormpt1.Location = new System.Drawing.Point(91, 16);
            this.LabelPormpt1.Name = "LabelPormpt1";
            this.LabelPormpt1.Size = new System.Drawing.Size(347, 36);
            this.LabelPormpt1.TabIndex = 1;
            this.LabelPormpt1.Text = "您输入的号码(             )非电信号码，不能作为老板号码！\r\n\r\n请更换为电信手机号码。";
            // 
            // PictureBoxPrompt
            // 
            this.PictureBoxPrompt.Image = global::NSuite.Properties.Resources.KD_Alert_Sign;
            this.PictureBoxPrompt.Location = new System.Drawing.Point(25, 16);
            this.PictureBoxPrompt.Name = "PictureBoxPrompt";
            this.PictureBoxPrompt.Size = new System.Drawing.Size(42, 42);
            this.PictureBoxPrompt.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.PictureBoxPrompt.TabIndex = 0;
            this.PictureBoxPrompt.TabStop = false;
            // 
            // LabelForBossPhoneNumber
            // 
            this.LabelForBossPhoneNumber.AutoSize = true;
            this.LabelForBossPhoneNumber.Location = new System.Drawing.Point(38, 55);
            this.LabelForBossPhoneNumber.Name = "LabelForBossPhoneNumber";
            this.LabelForBossPhoneNumber.Size = new System.Drawing.Size(89, 12);
            this.LabelForBossPhoneNumber.TabIndex = 6;
            this.LabelForBossPhoneNumber.Text = "老板手机号码：";
            // 
            // ButtonForSetupBossPhoneNumber
            // 
            this.ButtonForSetupBossPhoneNumber.BaseColor = System.Drawing.Color.FromArgb(152, 187, 213);
            this.ButtonForSetupBossPhoneNumber.Image = ((System.Drawing.Image)(resources.GetObject("ButtonForSetupBossPhoneNumber.Image")));
            this.ButtonForSetupBossPhoneNumber.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ButtonForSetupBossPhoneNumber.Location = new System.Drawing.Point(362, 49);
            this.ButtonForSetupBossPhoneNumber.Name = "ButtonForSetupBossPhoneNumber";
            this.ButtonForSetupBossPhoneNumber.Size = new System.Drawing.Size(93, 24);
            this.ButtonForSetupBossPhoneNumber.TabIndex = 61;
            this.ButtonForSetupBossPhoneNumber.Text = "确 认";
            this.ButtonForSetupBossPhoneNumber.UseVisualStyleBackColor = true;
            this.ButtonForSetupBossPhoneNumber.Click += new System.EventHandler(this.ButtonForSetupBossPhoneNumber_Click);
            // 
            // LabelForVerifyCode
            // 
            this.LabelForVerifyCode.AutoSize = true;
            this.LabelForVerifyCode.Location = new System.Drawing.Point(38, 93);
            this.LabelForVerifyCode.Name = "LabelForVerifyCode";
            this.LabelForVerifyCode.Size = new System.Drawing.Size(89, 12);
            this.LabelForVerifyCode.TabIndex = 0;
            this.LabelForVerifyCode.Text = "请输入验证码：";
            this.LabelForVerifyCode.Visible = false;
            // 
            // TextForBossPhoneNumber
            // 
            this.TextForBossPhoneNumber.Location = new System.Drawing.Point(135, 51);
            this.TextForBossPhoneNumber.Name = "TextForBossPhoneNumber";
            this.TextForBossPhoneNumber.Size = new System.Drawing.Size(221, 21);
            this.TextForBossPhoneNumber.TabIndex = 10;
            this.TextForBossPhoneNumber.TextChanged += new System.EventHandler(this.TextForField_TextChanged);
            // 
            // TextForVerifyCode
            // 
            this.TextForVerifyCode.Location = new System.Drawing.Point(135, 89);
            this.TextForVerifyCode.Name = "TextForVerifyCode";
            this.TextForVerifyCode.PasswordChar = '*';
            this.TextForVerifyCode.Size = new System.Drawing.Size(221, 21);
            this.TextForVerifyCode.TabIndex = 0;
            this.TextForVerifyCode.Visible = false;
            this.TextForVerifyCode.TextChanged += new System.EventHandler(this.TextForField_TextChanged);
            // 
            // timerForShowInfo
            // 
            this.timerForShowInfo.Interval = 10;
            this.timerForShowInfo.Tick += new System.EventHandler(this.timerForShowInfo_Tick);
            // 
            // ControlForSetupBossPhoneNumber
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.PanelForClient);
            this.Name = "ControlForSetupBossPhoneNumber";
            this.Size = new System.Drawing.Size(598, 342);
            this.Load += new System.EventHandler(this.ControlForSetupBossPhoneNumber_Load);
            this.Resize += new System.EventHandler(this.ControlForSetupBossPhoneNumber_Resize);
            this.PanelForClient.ResumeLayout(false);
            this.PanelContainer.ResumeLayout(false);
            this.PanelContainer.PerformLayout();
            this.PanelWithFillStyleForInfo.ResumeLayout(false);
            this.PanelWithFillStyleForInfo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBoxPrompt)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel PanelForClient;
        private System.Windows.Forms.Label LabelForBossPhoneNumber;
        private System.Windows.Forms.TextBox TextForVerifyCode;
        private System.Windows.Forms.Label LabelForVerifyCode;
        private System.Windows.Forms.TextBox TextForBossPhoneNumber;
        private RalreRio.ButtonEx ButtonForSetupBossPhoneNumber;
        private System.Windows.Forms.Panel PanelContainer;
        private ElraTra.Common.UI.PanelWithFillStyle PanelWithFillStyleForInfo;
        private System.Windows.Forms.Label LabelPromptForPhoneNumber;
        private System.Windows.Forms.Label LabelPormpt1;
        private System.Windows.Forms.PictureBox PictureBoxPrompt;
        private RalreRio.ButtonEx ButtonForVerifyCode;
        private System.Windows.Forms.Label LabelPrompt;
        private System.Windows.Forms.Timer timerForShowInfo;
        private System.Windows.Forms.Label LabelPrompt3;
        private System.Windows.Forms.Label LabelPrompt2;
    }
}
