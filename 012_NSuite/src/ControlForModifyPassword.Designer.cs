namespace NSuite
{
    partial class ControlForModifyPassword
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
            ElraTra.Common.UI.ColorStructFor4LevelLinearGradient colorStructForUDBPrompt = new ElraTra.Common.UI.ColorStructFor4LevelLinearGradient();
            ElraTra.Common.UI.ColorStructFor4LevelLinearGradient colorStructForInfo = new ElraTra.Common.UI.ColorStructFor4LevelLinearGradient();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ControlForModifyPassword));
            this.PanelForClient = new System.Windows.Forms.Panel();
            this.PanelContainerForUDB = new System.Windows.Forms.Panel();
            this.PanelWithFillStyleForUDBPrompt = new ElraTra.Common.UI.PanelWithFillStyle();
            this.LabelForUDBPrompt = new System.Windows.Forms.Label();
            this.PictureBoxForUDBPrompt = new System.Windows.Forms.PictureBox();
            this.PanelContainer = new System.Windows.Forms.Panel();
            this.LabelIsDefaultPasswordPrompt = new System.Windows.Forms.Label();
            this.PanelWithFillStyleForInfo = new ElraTra.Common.UI.PanelWithFillStyle();
            this.LabelPormpt1 = new System.Windows.Forms.Label();
            this.PictureBoxPrompt = new System.Windows.Forms.PictureBox();
            this.LabelForUserName = new System.Windows.Forms.Label();
            this.ButtonForApplication = new RalreRio.ButtonEx();
            this.txtNewPwd = new System.Windows.Forms.TextBox();
            this.labelUserPhone = new System.Windows.Forms.Label();
            this.LabelForConfirmPWD = new System.Windows.Forms.Label();
            this.txtConfirmPwd = new System.Windows.Forms.TextBox();
            this.LabelForOrgPWD = new System.Windows.Forms.Label();
            this.txtUserName = new System.Windows.Forms.TextBox();
            this.txtOrgPwd = new System.Windows.Forms.TextBox();
            this.LabelForNewPWD = new System.Windows.Forms.Label();
            this.timerForShowInfo = new System.Windows.Forms.Timer(this.components);
            this.PanelForClient.SuspendLayout();
            this.PanelContainerForUDB.SuspendLayout();
            this.PanelWithFillStyleForUDBPrompt.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBoxForUDBPrompt)).BeginInit();
            this.PanelContainer.SuspendLayout();
            this.PanelWithFillStyleForInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBoxPrompt)).BeginInit();
            this.SuspendLayout();
            // 
            // PanelForClient
            // 
            this.PanelForClient.BackColor = System.Drawing.Color.Transparent;
            this.PanelForClient.Controls.Add(this.PanelContainerForUDB);
            this.PanelForClient.Controls.Add(this.PanelContainer);
            this.PanelForClient.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PanelForClient.Location = new System.Drawing.Point(0, 0);
            this.PanelForClient.Name = "PanelForClient";
            this.PanelForClient.Padding = new System.Windows.Forms.Padding(4);
            this.PanelForClient.Size = new System.Drawing.Size(598, 342);
            this.PanelForClient.TabIndex = 62;
            // 
            // PanelContainerForUDB
            // 
            this.PanelContainerForUDB.Controls.Add(this.PanelWithFillStyleForUDBPrompt);
            this.PanelContainerForUDB.Location = new System.Drawing.Point(20, 22);
            this.PanelContainerForUDB.Name = "PanelContainerForUDB";
            this.PanelContainerForUDB.Size = new System.Drawing.Size(558, 299);
            this.PanelContainerForUDB.TabIndex = 63;
            // 
            // PanelWithFillStyleForUDBPrompt
            // 
            this.PanelWithFillStyleForUDBPrompt.BackColor = System.Drawing.Color.Transparent;
            this.PanelWithFillStyleForUDBPrompt.BasePosition = 1F;
            colorStructForUDBPrompt.ColorForBorderInner = System.Drawing.Color.White;
            colorStructForUDBPrompt.ColorForBorderOuter = System.Drawing.Color.FromArgb(241, 183, 133);
            colorStructForUDBPrompt.ColorForBottomBegin = System.Drawing.Color.FromArgb(255, 253, 205);
            colorStructForUDBPrompt.ColorForBottomEnd = System.Drawing.Color.FromArgb(255, 253, 205);
            colorStructForUDBPrompt.ColorForTopBegin = System.Drawing.Color.FromArgb(255, 253, 205);
            colorStructForUDBPrompt.ColorForTopEnd = System.Drawing.Color.FromArgb(255, 253, 205);
            this.PanelWithFillStyleForUDBPrompt.ColorStructFor4LevelLinearGradient = colorStructForUDBPrompt;
            this.PanelWithFillStyleForUDBPrompt.Controls.Add(this.LabelForUDBPrompt);
            this.PanelWithFillStyleForUDBPrompt.Controls.Add(this.PictureBoxForUDBPrompt);
            this.PanelWithFillStyleForUDBPrompt.IsActiveExtProperty = true;
            this.PanelWithFillStyleForUDBPrompt.IsDrawBorder = true;
            this.PanelWithFillStyleForUDBPrompt.Location = new System.Drawing.Point(39, 96);
            this.PanelWithFillStyleForUDBPrompt.Name = "PanelWithFillStyleForUDBPrompt";
            this.PanelWithFillStyleForUDBPrompt.Radius = 0;
            this.PanelWithFillStyleForUDBPrompt.RoundStyle = ElraTra.Common.UI.RoundStyleEx.None;
            this.PanelWithFillStyleForUDBPrompt.Size = new System.Drawing.Size(475, 75);
            this.PanelWithFillStyleForUDBPrompt.TabIndex = 62;
            // 
            // LabelForUDBPrompt
            // 
            this.LabelForUDBPrompt.AutoSize = true;
            this.LabelForUDBPrompt.ForeColor = System.Drawing.Color.Red;
            this.LabelForUDBPrompt.Location = new System.Drawing.Point(98, 30);
            this.LabelForUDBPrompt.Name = "LabelForUDBPrompt";
            this.LabelForUDBPrompt.Size = new System.Drawing.Size(197, 12);
            this.LabelForUDBPrompt.TabIndex = 63;
            this.LabelForUDBPrompt.Text = "使用天翼通行证登录不需要改密码！";
            // 
            // PictureBoxForUDBPrompt
            // 
            this.PictureBoxForUDBPrompt.Image = global::NSuite.Properties.Resources.KD_Alert_Sign;
            this.PictureBoxForUDBPrompt.Location = new System.Drawing.Point(22, 17);
            this.PictureBoxForUDBPrompt.Name = "PictureBoxForUDBPrompt";
            this.PictureBoxForUDBPrompt.Size = new System.Drawing.Size(42, 42);
            this.PictureBoxForUDBPrompt.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.PictureBoxForUDBPrompt.TabIndex = 0;
            this.PictureBoxForUDBPrompt.TabStop = false;
            // 
            // PanelContainer
            // 
            this.PanelContainer.Controls.Add(this.LabelIsDefaultPasswordPrompt);
            this.PanelContainer.Controls.Add(this.PanelWithFillStyleForInfo);
            this.PanelContainer.Controls.Add(this.LabelForUserName);
            this.PanelContainer.Controls.Add(this.ButtonForApplication);
            this.PanelContainer.Controls.Add(this.txtNewPwd);
            this.PanelContainer.Controls.Add(this.labelUserPhone);
            this.PanelContainer.Controls.Add(this.LabelForConfirmPWD);
            this.PanelContainer.Controls.Add(this.txtConfirmPwd);
            this.PanelContainer.Controls.Add(this.LabelForOrgPWD);
            this.PanelContainer.Controls.Add(this.txtUserName);
            this.PanelContainer.Controls.Add(this.txtOrgPwd);
            this.PanelContainer.Controls.Add(this.LabelForNewPWD);
            this.PanelContainer.Location = new System.Drawing.Point(23, 20);
            this.PanelContainer.Name = "PanelContainer";
            this.PanelContainer.Size = new System.Drawing.Size(558, 299);
            this.PanelContainer.TabIndex = 62;
            // 
            // LabelIsDefaultPasswordPrompt
            // 
            this.LabelIsDefaultPasswordPrompt.AutoSize = true;
            this.LabelIsDefaultPasswordPrompt.ForeColor = System.Drawing.Color.Red;
            this.LabelIsDefaultPasswordPrompt.Location = new System.Drawing.Point(105, 3);
            this.LabelIsDefaultPasswordPrompt.Name = "LabelIsDefaultPasswordPrompt";
            this.LabelIsDefaultPasswordPrompt.Size = new System.Drawing.Size(221, 12);
            this.LabelIsDefaultPasswordPrompt.TabIndex = 63;
            this.LabelIsDefaultPasswordPrompt.Text = "修改初始密码后，才能进行下一步操作。";
            // 
            // PanelWithFillStyleForInfo
            // 
            this.PanelWithFillStyleForInfo.BackColor = System.Drawing.Color.Transparent;
            this.PanelWithFillStyleForInfo.BasePosition = 1F;
            colorStructForInfo.ColorForBorderInner = System.Drawing.Color.White;
            colorStructForInfo.ColorForBorderOuter = System.Drawing.Color.FromArgb(241, 183, 133);
            colorStructForInfo.ColorForBottomBegin = System.Drawing.Color.FromArgb(255, 253, 205);
            colorStructForInfo.ColorForBottomEnd = System.Drawing.Color.FromArgb(255, 253, 205);
            colorStructForInfo.ColorForTopBegin = System.Drawing.Color.FromArgb(255, 253, 205);
            colorStructForInfo.ColorForTopEnd = System.Drawing.Color.FromArgb(255, 253, 205);
            this.PanelWithFillStyleForInfo.ColorStructFor4LevelLinearGradient = colorStructForInfo;
            this.PanelWithFillStyleForInfo.Controls.Add(this.LabelPormpt1);
            this.PanelWithFillStyleForInfo.Controls.Add(this.PictureBoxPrompt);
            this.PanelWithFillStyleForInfo.IsActiveExtProperty = true;
            this.PanelWithFillStyleForInfo.IsDrawBorder = true;
            this.PanelWithFillStyleForInfo.Location = new System.Drawing.Point(36, 187);
            this.PanelWithFillStyleForInfo.Name = "PanelWithFillStyleForInfo";
            this.PanelWithFillStyleForInfo.Radius = 0;
            this.PanelWithFillStyleForInfo.RoundStyle = ElraTra.Common.UI.RoundStyleEx.None;
            this.PanelWithFillStyleForInfo.Size = new System.Drawing.Size(475, 75);
            this.PanelWithFillStyleForInfo.TabIndex = 62;
            this.PanelWithFillStyleForInfo.Visible = false;
            // 
            // LabelPormpt1
            // 
            this.LabelPormpt1.AutoSize = true;
            this.LabelPormpt1.Location = new System.Drawing.Point(95, 32);
            this.LabelPormpt1.Name = "LabelPormpt1";
            this.LabelPormpt1.Size = new System.Drawing.Size(197, 12);
            this.LabelPormpt1.TabIndex = 1;
            this.LabelPormpt1.Text = "修改密码成功,请妥善保存密码信息.";
            // 
            // PictureBoxPrompt
            // 
            this.PictureBoxPrompt.Image = global::NSuite.Properties.Resources.KD_Alert_Sign;
            this.PictureBoxPrompt.Location = new System.Drawing.Point(22, 17);
            this.PictureBoxPrompt.Name = "PictureBoxPrompt";
            this.PictureBoxPrompt.Size = new System.Drawing.Size(42, 42);
            this.PictureBoxPrompt.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.PictureBoxPrompt.TabIndex = 0;
            this.PictureBoxPrompt.TabStop = false;
            // 
            // LabelForUserName
            // 
            this.LabelForUserName.AutoSize = true;
            this.LabelForUserName.Location = new System.Drawing.Point(93, 38);
            this.LabelForUserName.Name = "LabelForUserName";
            this.LabelForUserName.Size = new System.Drawing.Size(77, 12);
            this.LabelForUserName.TabIndex = 6;
            this.LabelForUserName.Text = "  电 话 号：";
            // 
            // ButtonForApplication
            // 
            this.ButtonForApplication.BaseColor = System.Drawing.Color.FromArgb(152, 187, 213);
            this.ButtonForApplication.Enabled = false;
            this.ButtonForApplication.Image = ((System.Drawing.Image)(resources.GetObject("ButtonForApplication.Image")));
            this.ButtonForApplication.Location = new System.Drawing.Point(172, 151);
            this.ButtonForApplication.Name = "ButtonForApplication";
            this.ButtonForApplication.Size = new System.Drawing.Size(71, 24);
            this.ButtonForApplication.TabIndex = 61;
            this.ButtonForApplication.Text = "修 改";
            this.ButtonForApplication.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.ButtonForApplication.UseVisualStyleBackColor = true;
            this.ButtonForApplication.Click += new System.EventHandler(this.btnApplicate_Click);
            // 
            // txtNewPwd
            // 
            this.txtNewPwd.Location = new System.Drawing.Point(172, 94);
            this.txtNewPwd.Name = "txtNewPwd";
            this.txtNewPwd.PasswordChar = '*';
            this.txtNewPwd.Size = new System.Drawing.Size(221, 21);
            this.txtNewPwd.TabIndex = 1;
            this.txtNewPwd.TextChanged += new System.EventHandler(this.TextInput_TextChanged);
            // 
            // labelUserPhone
            // 
            this.labelUserPhone.AutoSize = true;
            this.labelUserPhone.Location = new System.Drawing.Point(176, 38);
            this.labelUserPhone.Name = "labelUserPhone";
            this.labelUserPhone.Size = new System.Drawing.Size(71, 12);
            this.labelUserPhone.TabIndex = 42;
            this.labelUserPhone.Text = "phonenumber";
            // 
            // LabelForConfirmPWD
            // 
            this.LabelForConfirmPWD.AutoSize = true;
            this.LabelForConfirmPWD.Location = new System.Drawing.Point(93, 128);
            this.LabelForConfirmPWD.Name = "LabelForConfirmPWD";
            this.LabelForConfirmPWD.Size = new System.Drawing.Size(77, 12);
            this.LabelForConfirmPWD.TabIndex = 2;
            this.LabelForConfirmPWD.Text = "  确认密码：";
            // 
            // txtConfirmPwd
            // 
            this.txtConfirmPwd.Location = new System.Drawing.Point(172, 124);
            this.txtConfirmPwd.Name = "txtConfirmPwd";
            this.txtConfirmPwd.PasswordChar = '*';
            this.txtConfirmPwd.Size = new System.Drawing.Size(221, 21);
            this.txtConfirmPwd.TabIndex = 2;
            this.txtConfirmPwd.TextChanged += new System.EventHandler(this.TextInput_TextChanged);
            // 
            // LabelForOrgPWD
            // 
            this.LabelForOrgPWD.AutoSize = true;
            this.LabelForOrgPWD.Location = new System.Drawing.Point(93, 68);
            this.LabelForOrgPWD.Name = "LabelForOrgPWD";
            this.LabelForOrgPWD.Size = new System.Drawing.Size(77, 12);
            this.LabelForOrgPWD.TabIndex = 0;
            this.LabelForOrgPWD.Text = "  旧 密 码：";
            // 
            // txtUserName
            // 
            this.txtUserName.Location = new System.Drawing.Point(172, 34);
            this.txtUserName.Name = "txtUserName";
            this.txtUserName.Size = new System.Drawing.Size(221, 21);
            this.txtUserName.TabIndex = 10;
            this.txtUserName.Visible = false;
            // 
            // txtOrgPwd
            // 
            this.txtOrgPwd.Location = new System.Drawing.Point(172, 64);
            this.txtOrgPwd.Name = "txtOrgPwd";
            this.txtOrgPwd.PasswordChar = '*';
            this.txtOrgPwd.Size = new System.Drawing.Size(221, 21);
            this.txtOrgPwd.TabIndex = 0;
            this.txtOrgPwd.TextChanged += new System.EventHandler(this.TextInput_TextChanged);
            // 
            // LabelForNewPWD
            // 
            this.LabelForNewPWD.AutoSize = true;
            this.LabelForNewPWD.Location = new System.Drawing.Point(93, 98);
            this.LabelForNewPWD.Name = "LabelForNewPWD";
            this.LabelForNewPWD.Size = new System.Drawing.Size(77, 12);
            this.LabelForNewPWD.TabIndex = 1;
            this.LabelForNewPWD.Text = "  新 密 码：";
            // 
            // timerForShowInfo
            // 
            this.timerForShowInfo.Interval = 10;
            this.timerForShowInfo.Tick += new System.EventHandler(this.timerForShowInfo_Tick);
            // 
            // ControlForModifyPassword
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.PanelForClient);
            this.Name = "ControlForModifyPassword";
            this.Size = new System.Drawing.Size(598, 342);
            this.Resize += new System.EventHandler(this.ControlForModifyPassword_Resize);
            this.PanelForClient.ResumeLayout(false);
            this.PanelContainerForUDB.ResumeLayout(false);
            this.PanelWithFillStyleForUDBPrompt.ResumeLayout(false);
            this.PanelWithFillStyleForUDBPrompt.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBoxForUDBPrompt)).EndInit();
            this.PanelContainer.ResumeLayout(false);
            this.PanelContainer.PerformLayout();
            this.PanelWithFillStyleForInfo.ResumeLayout(false);
            this.PanelWithFillStyleForInfo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBoxPrompt)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel PanelForClient;
        private System.Windows.Forms.Panel PanelContainer;
        private ElraTra.Common.UI.PanelWithFillStyle PanelWithFillStyleForInfo;
        private System.Windows.Forms.Label LabelPormpt1;
        private System.Windows.Forms.PictureBox PictureBoxPrompt;
        private System.Windows.Forms.Label LabelForUserName;
        private RalreRio.ButtonEx ButtonForApplication;
        private System.Windows.Forms.TextBox txtNewPwd;
        private System.Windows.Forms.Label labelUserPhone;
        private System.Windows.Forms.Label LabelForConfirmPWD;
        private System.Windows.Forms.TextBox txtConfirmPwd;
        private System.Windows.Forms.Label LabelForOrgPWD;
        private System.Windows.Forms.TextBox txtUserName;
        private System.Windows.Forms.TextBox txtOrgPwd;
        private System.Windows.Forms.Label LabelForNewPWD;
        private System.Windows.Forms.Timer timerForShowInfo;
        private System.Windows.Forms.Label LabelIsDefaultPasswordPrompt;
        private System.Windows.Forms.Panel PanelContainerForUDB;
        private ElraTra.Common.UI.PanelWithFillStyle PanelWithFillStyleForUDBPrompt;
        private System.Windows.Forms.Label LabelForUDBPrompt;
        private System.Windows.Forms.PictureBox PictureBoxForUDBPrompt;
    }
}
