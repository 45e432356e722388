namespace NSuite.Login
{
    partial class FormLogin
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormLogin));
            this.panelResetPwd = new System.Windows.Forms.Panel();
            this.ToolTipForLogin = new System.Windows.Forms.ToolTip(this.components);
            this.LinkLabelReGetPwd = new System.Windows.Forms.LinkLabel();
            this.PanelClient = new System.Windows.Forms.Panel();
            this.PanelWorkArea = new TemplateForm.FillPanel();
            this.LinkLabelCallAgent = new System.Windows.Forms.LinkLabel();
            this.checkAutoRun = new System.Windows.Forms.CheckBox();
            this.CheckBoxAutoLogin = new System.Windows.Forms.CheckBox();
            this.Label_FJ = new System.Windows.Forms.Label();
            this.LinkLabelChangeLoginMethod = new System.Windows.Forms.LinkLabel();
            this.FillBorderPanelWorkArea = new TemplateForm.FillBorderPanel();
            this.checkBoxProxyIsEnabled = new System.Windows.Forms.CheckBox();
            this.ButtonExOK = new RalreRio.ButtonEx();
            this.lblProxyPassword = new System.Windows.Forms.Label();
            this.lblProxyUser = new System.Windows.Forms.Label();
            this.lblProxyPort = new System.Windows.Forms.Label();
            this.FillBorderPanelProxyPassword = new TemplateForm.FillBorderPanel();
            this.TextBoxProxyPassword = new System.Windows.Forms.TextBox();
            this.FillBorderPanelProxyUser = new TemplateForm.FillBorderPanel();
            this.TextBoxProxyUser = new System.Windows.Forms.TextBox();
            this.FillBorderPanelProxyProxy = new TemplateForm.FillBorderPanel();
            this.TextBoxProxyPort = new System.Windows.Forms.TextBox();
            this.lblProxyIP = new System.Windows.Forms.Label();
            this.FillBorderPanelProxyIP = new TemplateForm.FillBorderPanel();
            this.TextBoxProxyIP = new System.Windows.Forms.TextBox();
            this.ButtonExExit = new RalreRio.ButtonEx();
            this.ButtonExLogin = new RalreRio.ButtonEx();
            this.PictureButtonLogin = new TemplateForm.PictureButton(this.components);
            this.lblUserID = new System.Windows.Forms.Label();
            this.LinkLabelProxyOption = new System.Windows.Forms.LinkLabel();
            this.CheckBoxMemorize = new System.Windows.Forms.CheckBox();
            this.LblPassword = new System.Windows.Forms.Label();
            this.FillBorderPanelTenantID = new TemplateForm.FillBorderPanel();
            this.TextBoxTenantID = new System.Windows.Forms.TextBox();
            this.FillBorderPanelLoginID = new TemplateForm.FillBorderPanel();
            this.TextBoxLoginID = new System.Windows.Forms.TextBox();
            this.FillBorderPanelPassword = new TemplateForm.FillBorderPanel();
            this.TextBoxPassword = new System.Windows.Forms.TextBox();
            this.PanelTitleArea = new System.Windows.Forms.Panel();
            this.lblVersion = new System.Windows.Forms.Label();
            this.FillBorderPanelForTitle = new TemplateForm.FillBorderPanel();
            this.PictureButtonClose = new TemplateForm.PictureButton(this.components);
            this.PanelStatusInfo = new TemplateForm.StatusPanel();
            this.linkLabelUDBLogin = new System.Windows.Forms.LinkLabel();
            this.lblInfo = new System.Windows.Forms.Label();
            this.PanelClient.SuspendLayout();
            this.PanelWorkArea.SuspendLayout();
            this.FillBorderPanelWorkArea.SuspendLayout();
            this.FillBorderPanelProxyPassword.SuspendLayout();
            this.FillBorderPanelProxyUser.SuspendLayout();
            this.FillBorderPanelProxyProxy.SuspendLayout();
            this.FillBorderPanelProxyIP.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PictureButtonLogin)).BeginInit();
            this.FillBorderPanelTenantID.SuspendLayout();
            this.FillBorderPanelLoginID.SuspendLayout();
            this.FillBorderPanelPassword.SuspendLayout();
            this.PanelTitleArea.SuspendLayout();
            this.FillBorderPanelForTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PictureButtonClose)).BeginInit();
            this.PanelStatusInfo.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelResetPwd
            // 
            this.panelResetPwd.AutoSize = true;
            this.panelResetPwd.BackColor = System.Drawing.Color.FromArgb(222, 239, 252);
            this.panelResetPwd.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelResetPwd.Location = new System.Drawing.Point(62, 50);
            this.panelResetPwd.Name = "panelResetPwd";
            this.panelResetPwd.Size = new System.Drawing.Size(251, 127);
            this.panelResetPwd.TabIndex = 36;
            // 
            // ToolTipForLogin
            // 
            this.ToolTipForLogin.AutoPopDelay = 500;
            this.ToolTipForLogin.InitialDelay = 500;
            this.ToolTipForLogin.ReshowDelay = 200;
            this.ToolTipForLogin.ShowAlways = true;
            // 
            // LinkLabelReGetPwd
            // 
            this.LinkLabelReGetPwd.AutoSize = true;
            this.LinkLabelReGetPwd.BackColor = System.Drawing.Color.Transparent;
            this.LinkLabelReGetPwd.Location = new System.Drawing.Point(320, 69);
            this.LinkLabelReGetPwd.Name = "LinkLabelReGetPwd";
            this.LinkLabelReGetPwd.Size = new System.Drawing.Size(53, 12);
            this.LinkLabelReGetPwd.TabIndex = 6;
            this.LinkLabelReGetPwd.TabStop = true;
            this.LinkLabelReGetPwd.Text = "忘记密码";
            this.ToolTipForLogin.SetToolTip(this.LinkLabelReGetPwd, "如果您忘记密码，请点击此处获\r\n取短信密码进行登录");
            // 
            // PanelClient
            // 
            this.PanelClient.Controls.Add(this.PanelWorkArea);
            this.PanelClient.Controls.Add(this.PanelTitleArea);
            this.PanelClient.Controls.Add(this.FillBorderPanelForTitle);
            this.PanelClient.Controls.Add(this.PanelStatusInfo);
            this.PanelClient.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PanelClient.Location = new System.Drawing.Point(1, 1);
            this.PanelClient.Name = "PanelClient";
            this.PanelClient.Size = new System.Drawing.Size(400, 409);
            this.PanelClient.TabIndex = 39;
            // 
            // PanelWorkArea
            // 
            this.PanelWorkArea.Controls.Add(this.LinkLabelCallAgent);
            this.PanelWorkArea.Controls.Add(this.checkAutoRun);
            this.PanelWorkArea.Controls.Add(this.CheckBoxAutoLogin);
            this.PanelWorkArea.Controls.Add(this.LinkLabelReGetPwd);
            this.PanelWorkArea.Controls.Add(this.Label_FJ);
            this.PanelWorkArea.Controls.Add(this.LinkLabelChangeLoginMethod);
            this.PanelWorkArea.Controls.Add(this.FillBorderPanelWorkArea);
            this.PanelWorkArea.Controls.Add(this.ButtonExExit);
            this.PanelWorkArea.Controls.Add(this.ButtonExLogin);
            this.PanelWorkArea.Controls.Add(this.PictureButtonLogin);
            this.PanelWorkArea.Controls.Add(this.lblUserID);
            this.PanelWorkArea.Controls.Add(this.LinkLabelProxyOption);
            this.PanelWorkArea.Controls.Add(this.CheckBoxMemorize);
            this.PanelWorkArea.Controls.Add(this.LblPassword);
            this.PanelWorkArea.Controls.Add(this.FillBorderPanelTenantID);
            this.PanelWorkArea.Controls.Add(this.FillBorderPanelLoginID);
            this.PanelWorkArea.Controls.Add(this.FillBorderPanelPassword);
            this.PanelWorkArea.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PanelWorkArea.LinearGradientEndColor = System.Drawing.Color.FromArgb(228, 245, 255);
            this.PanelWorkArea.LinearGradientStartColor = System.Drawing.Color.FromArgb(228, 245, 255);
            this.PanelWorkArea.Location = new System.Drawing.Point(0, 98);
            this.PanelWorkArea.Name = "PanelWorkArea";
            this.PanelWorkArea.Size = new System.Drawing.Size(400, 278);
            this.PanelWorkArea.TabIndex = 59;
            // 
            // LinkLabelCallAgent
            // 
            this.LinkLabelCallAgent.AutoSize = true;
            this.LinkLabelCallAgent.BackColor = System.Drawing.Color.Transparent;
            this.LinkLabelCallAgent.Location = new System.Drawing.Point(320, 97);
            this.LinkLabelCallAgent.Name = "LinkLabelCallAgent";
            this.LinkLabelCallAgent.Size = new System.Drawing.Size(53, 12);
            this.LinkLabelCallAgent.TabIndex = 39;
            this.LinkLabelCallAgent.TabStop = true;
            this.LinkLabelCallAgent.Text = "在线客服";
            this.LinkLabelCallAgent.Click += new System.EventHandler(this.LinkLabelCallAgent_Click);
            // 
            // checkAutoRun
            // 
            this.checkAutoRun.AutoSize = true;
            this.checkAutoRun.BackColor = System.Drawing.Color.Transparent;
            this.checkAutoRun.Location = new System.Drawing.Point(124, 115);
            this.checkAutoRun.Name = "checkAutoRun";
            this.checkAutoRun.Size = new System.Drawing.Size(96, 16);
            this.checkAutoRun.TabIndex = 38;
            this.checkAutoRun.Text = "开机自动运行";
            this.checkAutoRun.UseVisualStyleBackColor = false;
            // 
            // CheckBoxAutoLogin
            // 
            this.CheckBoxAutoLogin.AutoSize = true;
            this.CheckBoxAutoLogin.BackColor = System.Drawing.Color.Transparent;
            this.CheckBoxAutoLogin.Location = new System.Drawing.Point(228, 115);
            this.CheckBoxAutoLogin.Name = "CheckBoxAutoLogin";
            this.CheckBoxAutoLogin.Size = new System.Drawing.Size(72, 16);
            this.CheckBoxAutoLogin.TabIndex = 37;
            this.CheckBoxAutoLogin.Text = "自动登录";
            this.CheckBoxAutoLogin.UseVisualStyleBackColor = false;
            this.CheckBoxAutoLogin.CheckedChanged += new System.EventHandler(this.CheckBoxAutoLogin_CheckedChanged);
            // 
            // Label_FJ
            // 
            this.Label_FJ.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Label_FJ.AutoSize = true;
            this.Label_FJ.BackColor = System.Drawing.Color.Transparent;
            this.Label_FJ.Font = new System.Drawing.Font("宋体", 9.5F);
            this.Label_FJ.Location = new System.Drawing.Point(22, 49);
            this.Label_FJ.Name = "Label_FJ";
            this.Label_FJ.Size = new System.Drawing.Size(66, 13);
            this.Label_FJ.TabIndex = 2;
            this.Label_FJ.Text = "分机号码:";
            this.Label_FJ.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // LinkLabelChangeLoginMethod
            // 
            this.LinkLabelChangeLoginMethod.AutoSize = true;
            this.LinkLabelChangeLoginMethod.BackColor = System.Drawing.Color.Transparent;
            this.LinkLabelChangeLoginMethod.Location = new System.Drawing.Point(320, 97);
            this.LinkLabelChangeLoginMethod.Name = "LinkLabelChangeLoginMethod";
            this.LinkLabelChangeLoginMethod.Size = new System.Drawing.Size(53, 12);
            this.LinkLabelChangeLoginMethod.TabIndex = 36;
            this.LinkLabelChangeLoginMethod.TabStop = true;
            this.LinkLabelChangeLoginMethod.Text = "登录模式";
            this.LinkLabelChangeLoginMethod.Visible = false;
            // 
            // FillBorderPanelWorkArea
            // 
            this.FillBorderPanelWorkArea.BackColor = System.Drawing.Color.Transparent;
            this.FillBorderPanelWorkArea.Controls.Add(this.checkBoxProxyIsEnabled);
            this.FillBorderPanelWorkArea.Controls.Add(this.ButtonExOK);
            this.FillBorderPanelWorkArea.Controls.Add(this.lblProxyPassword);
            this.FillBorderPanelWorkArea.Controls.Add(this.lblProxyUser);
            this.FillBorderPanelWorkArea.Controls.Add(this.lblProxyPort);
            this.FillBorderPanelWorkArea.Controls.Add(this.FillBorderPanelProxyPassword);
            this.FillBorderPanelWorkArea.Controls.Add(this.FillBorderPanelProxyUser);
            this.FillBorderPanelWorkArea.Controls.Add(this.FillBorderPanelProxyProxy);
            this.FillBorderPanelWorkArea.Controls.Add(this.lblProxyIP);
            this.FillBorderPanelWorkArea.Controls.Add(this.FillBorderPanelProxyIP);
            this.FillBorderPanelWorkArea.InBoardBorderColor = System.Drawing.Color.FromArgb(176, 203, 239);
            this.FillBorderPanelWorkArea.InBoardWidth = 1F;
            this.FillBorderPanelWorkArea.LinearGradientEndColor = System.Drawing.Color.Transparent;
            this.FillBorderPanelWorkArea.LinearGradientStartColor = System.Drawing.Color.Transparent;
            this.FillBorderPanelWorkArea.Location = new System.Drawing.Point(7, 146);
            this.FillBorderPanelWorkArea.Name = "FillBorderPanelWorkArea";
            this.FillBorderPanelWorkArea.OutBoardBorderColor = System.Drawing.Color.Transparent;
            this.FillBorderPanelWorkArea.OutBoardWidth = 1F;
            this.FillBorderPanelWorkArea.Radius = 1;
            this.FillBorderPanelWorkArea.Size = new System.Drawing.Size(386, 130);
            this.FillBorderPanelWorkArea.TabIndex = 35;
            // 
            // checkBoxProxyIsEnabled
            // 
            this.checkBoxProxyIsEnabled.AutoSize = true;
            this.checkBoxProxyIsEnabled.ForeColor = System.Drawing.SystemColors.Desktop;
            this.checkBoxProxyIsEnabled.Location = new System.Drawing.Point(15, 10);
            this.checkBoxProxyIsEnabled.Name = "checkBoxProxyIsEnabled";
            this.checkBoxProxyIsEnabled.Size = new System.Drawing.Size(108, 16);
            this.checkBoxProxyIsEnabled.TabIndex = 38;
            this.checkBoxProxyIsEnabled.Text = "使用代理服务器";
            this.checkBoxProxyIsEnabled.UseVisualStyleBackColor = true;
            this.checkBoxProxyIsEnabled.CheckedChanged += new System.EventHandler(this.CheckBoxProxyIsEnabled_CheckedChanged);
            // 
            // ButtonExOK
            // 
            this.ButtonExOK.BaseColor = System.Drawing.Color.FromArgb(118, 226, 243);
            this.ButtonExOK.ForeColor = System.Drawing.SystemColors.Desktop;
            this.ButtonExOK.Location = new System.Drawing.Point(306, 97);
            this.ButtonExOK.Name = "ButtonExOK";
            this.ButtonExOK.Size = new System.Drawing.Size(65, 24);
            this.ButtonExOK.TabIndex = 36;
            this.ButtonExOK.Text = "保存";
            this.ButtonExOK.UseVisualStyleBackColor = true;
            // 
            // lblProxyPassword
            // 
            this.lblProxyPassword.AutoSize = true;
            this.lblProxyPassword.ForeColor = System.Drawing.SystemColors.Desktop;
            this.lblProxyPassword.Location = new System.Drawing.Point(199, 72);
            this.lblProxyPassword.Name = "lblProxyPassword";
            this.lblProxyPassword.Size = new System.Drawing.Size(41, 12);
            this.lblProxyPassword.TabIndex = 35;
            this.lblProxyPassword.Text = "密码：";
            // 
            // lblProxyUser
            // 
            this.lblProxyUser.AutoSize = true;
            this.lblProxyUser.ForeColor = System.Drawing.SystemColors.Desktop;
            this.lblProxyUser.Location = new System.Drawing.Point(10, 72);
            this.lblProxyUser.Name = "lblProxyUser";
            this.lblProxyUser.Size = new System.Drawing.Size(53, 12);
            this.lblProxyUser.TabIndex = 34;
            this.lblProxyUser.Text = "用户名：";
            // 
            // lblProxyPort
            // 
            this.lblProxyPort.AutoSize = true;
            this.lblProxyPort.ForeColor = System.Drawing.SystemColors.Desktop;
            this.lblProxyPort.Location = new System.Drawing.Point(199, 36);
            this.lblProxyPort.Name = "lblProxyPort";
            this.lblProxyPort.Size = new System.Drawing.Size(41, 12);
            this.lblProxyPort.TabIndex = 33;
            this.lblProxyPort.Text = "端口：";
            // 
            // FillBorderPanelProxyPassword
            // 
            this.FillBorderPanelProxyPassword.BackColor = System.Drawing.Color.Transparent;
            this.FillBorderPanelProxyPassword.Controls.Add(this.TextBoxProxyPassword);
            this.FillBorderPanelProxyPassword.InBoardBorderColor = System.Drawing.Color.Transparent;
            this.FillBorderPanelProxyPassword.InBoardWidth = 1F;
            this.FillBorderPanelProxyPassword.LinearGradientEndColor = System.Drawing.Color.White;
            this.FillBorderPanelProxyPassword.LinearGradientStartColor = System.Drawing.Color.White;
            this.FillBorderPanelProxyPassword.Location = new System.Drawing.Point(249, 65);
            this.FillBorderPanelProxyPassword.Name = "FillBorderPanelProxyPassword";
            this.FillBorderPanelProxyPassword.OutBoardBorderColor = System.Drawing.Color.FromArgb(84, 164, 213);
            this.FillBorderPanelProxyPassword.OutBoardWidth = 1F;
            this.FillBorderPanelProxyPassword.Radius = 1;
            this.FillBorderPanelProxyPassword.Size = new System.Drawing.Size(122, 23);
            this.FillBorderPanelProxyPassword.TabIndex = 32;
            // 
            // TextBoxProxyPassword
            // 
            this.TextBoxProxyPassword.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.TextBoxProxyPassword.BackColor = System.Drawing.Color.White;
            this.TextBoxProxyPassword.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.TextBoxProxyPassword.Font = new System.Drawing.Font("宋体", 9F);
            this.TextBoxProxyPassword.Location = new System.Drawing.Point(5, 4);
            this.TextBoxProxyPassword.Name = "TextBoxProxyPassword";
            this.TextBoxProxyPassword.PasswordChar = '*';
            this.TextBoxProxyPassword.Size = new System.Drawing.Size(112, 14);
            this.TextBoxProxyPassword.TabIndex = 2;
            // 
            // FillBorderPanelProxyUser
            // 
            this.FillBorderPanelProxyUser.BackColor = System.Drawing.Color.Transparent;
            this.FillBorderPanelProxyUser.Controls.Add(this.TextBoxProxyUser);
            this.FillBorderPanelProxyUser.InBoardBorderColor = System.Drawing.Color.Transparent;
            this.FillBorderPanelProxyUser.InBoardWidth = 1F;
            this.FillBorderPanelProxyUser.LinearGradientEndColor = System.Drawing.Color.White;
            this.FillBorderPanelProxyUser.LinearGradientStartColor = System.Drawing.Color.White;
            this.FillBorderPanelProxyUser.Location = new System.Drawing.Point(64, 65);
            this.FillBorderPanelProxyUser.Name = "FillBorderPanelProxyUser";
            this.FillBorderPanelProxyUser.OutBoardBorderColor = System.Drawing.Color.FromArgb(84, 164, 213);
            this.FillBorderPanelProxyUser.OutBoardWidth = 1F;
            this.FillBorderPanelProxyUser.Radius = 1;
            this.FillBorderPanelProxyUser.Size = new System.Drawing.Size(122, 23);
            this.FillBorderPanelProxyUser.TabIndex = 31;
            // 
            // TextBoxProxyUser
            // 
            this.TextBoxProxyUser.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.TextBoxProxyUser.BackColor = System.Drawing.Color.White;
            this.TextBoxProxyUser.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.TextBoxProxyUser.Font = new System.Drawing.Font("宋体", 9F);
            this.TextBoxProxyUser.Location = new System.Drawing.Point(5, 4);
            this.TextBoxProxyUser.Name = "TextBoxProxyUser";
            this.TextBoxProxyUser.Size = new System.Drawing.Size(112, 14);
            this.TextBoxProxyUser.TabIndex = 2;
            // 
            // FillBorderPanelProxyProxy
            // 
            this.FillBorderPanelProxyProxy.BackColor = System.Drawing.Color.Transparent;
            this.FillBorderPanelProxyProxy.Controls.Add(this.TextBoxProxyPort);
            this.FillBorderPanelProxyProxy.InBoardBorderColor = System.Drawing.Color.Transparent;
            this.FillBorderPanelProxyProxy.InBoardWidth = 1F;
            this.FillBorderPanelProxyProxy.LinearGradientEndColor = System.Drawing.Color.White;
            this.FillBorderPanelProxyProxy.LinearGradientStartColor = System.Drawing.Color.White;
            this.FillBorderPanelProxyProxy.Location = new System.Drawing.Point(249, 29);
            this.FillBorderPanelProxyProxy.Name = "FillBorderPanelProxyProxy";
            this.FillBorderPanelProxyProxy.OutBoardBorderColor = System.Drawing.Color.FromArgb(84, 164, 213);
            this.FillBorderPanelProxyProxy.OutBoardWidth = 1F;
            this.FillBorderPanelProxyProxy.Radius = 1;
            this.FillBorderPanelProxyProxy.Size = new System.Drawing.Size(122, 23);
            this.FillBorderPanelProxyProxy.TabIndex = 30;
            // 
            // TextBoxProxyPort
            // 
            this.TextBoxProxyPort.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.TextBoxProxyPort.BackColor = System.Drawing.Color.White;
            this.TextBoxProxyPort.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.TextBoxProxyPort.Font = new System.Drawing.Font("宋体", 9F);
            this.TextBoxProxyPort.Location = new System.Drawing.Point(5, 4);
            this.TextBoxProxyPort.Name = "TextBoxProxyPort";
            this.TextBoxProxyPort.Size = new System.Drawing.Size(112, 14);
            this.TextBoxProxyPort.TabIndex = 2;
            // 
            // lblProxyIP
            // 
            this.lblProxyIP.AutoSize = true;
            this.lblProxyIP.ForeColor = System.Drawing.SystemColors.Desktop;
            this.lblProxyIP.Location = new System.Drawing.Point(14, 36);
            this.lblProxyIP.Name = "lblProxyIP";
            this.lblProxyIP.Size = new System.Drawing.Size(41, 12);
            this.lblProxyIP.TabIndex = 29;
            this.lblProxyIP.Text = "地址：";
            // 
            // FillBorderPanelProxyIP
            // 
            this.FillBorderPanelProxyIP.BackColor = System.Drawing.Color.Transparent;
            this.FillBorderPanelProxyIP.Controls.Add(this.TextBoxProxyIP);
            this.FillBorderPanelProxyIP.InBoardBorderColor = System.Drawing.Color.Transparent;
            this.FillBorderPanelProxyIP.InBoardWidth = 1F;
            this.FillBorderPanelProxyIP.LinearGradientEndColor = System.Drawing.Color.White;
            this.FillBorderPanelProxyIP.LinearGradientStartColor = System.Drawing.Color.White;
            this.FillBorderPanelProxyIP.Location = new System.Drawing.Point(64, 29);
            this.FillBorderPanelProxyIP.Name = "FillBorderPanelProxyIP";
            this.FillBorderPanelProxyIP.OutBoardBorderColor = System.Drawing.Color.FromArgb(84, 164, 213);
            this.FillBorderPanelProxyIP.OutBoardWidth = 1F;
            this.FillBorderPanelProxyIP.Radius = 1;
            this.FillBorderPanelProxyIP.Size = new System.Drawing.Size(122, 23);
            this.FillBorderPanelProxyIP.TabIndex = 28;
            // 
            // TextBoxProxyIP
            // 
            this.TextBoxProxyIP.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.TextBoxProxyIP.BackColor = System.Drawing.Color.White;
            this.TextBoxProxyIP.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.TextBoxProxyIP.Font = new System.Drawing.Font("宋体", 9F);
            this.TextBoxProxyIP.Location = new System.Drawing.Point(5, 4);
            this.TextBoxProxyIP.Name = "TextBoxProxyIP";
            this.TextBoxProxyIP.Size = new System.Drawing.Size(112, 14);
            this.TextBoxProxyIP.TabIndex = 2;
            // 
            // ButtonExExit
            // 
            this.ButtonExExit.BackColor = System.Drawing.Color.Transparent;
            this.ButtonExExit.BaseColor = System.Drawing.Color.FromArgb(174, 210, 255);
            this.ButtonExExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.ButtonExExit.Location = new System.Drawing.Point(92, -22);
            this.ButtonExExit.Name = "ButtonExExit";
            this.ButtonExExit.Size = new System.Drawing.Size(78, 21);
            this.ButtonExExit.TabIndex = 33;
            this.ButtonExExit.TabStop = false;
            this.ButtonExExit.Text = "退出";
            this.ButtonExExit.UseVisualStyleBackColor = false;
            // 
            // ButtonExLogin
            // 
            this.ButtonExLogin.BackColor = System.Drawing.Color.Transparent;
            this.ButtonExLogin.BaseColor = System.Drawing.Color.FromArgb(174, 210, 255);
            this.ButtonExLogin.Font = new System.Drawing.Font("宋体", 9F);
            this.ButtonExLogin.IsFocusEffect = false;
            this.ButtonExLogin.Location = new System.Drawing.Point(9, -22);
            this.ButtonExLogin.Name = "ButtonExLogin";
            this.ButtonExLogin.Size = new System.Drawing.Size(78, 21);
            this.ButtonExLogin.TabIndex = 34;
            this.ButtonExLogin.TabStop = false;
            this.ButtonExLogin.Text = "登 录";
            this.ButtonExLogin.UseVisualStyleBackColor = false;
            // 
            // PictureButtonLogin
            // 
            this.PictureButtonLogin.BackColor = System.Drawing.Color.Transparent;
            this.PictureButtonLogin.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.PictureButtonLogin.Image = NSuite.Properties.Resources.Logon1;
            this.PictureButtonLogin.ImageForDisable = NSuite.Properties.Resources.Logon4;
            this.PictureButtonLogin.Location = new System.Drawing.Point(314, 23);
            this.PictureButtonLogin.MouseDownImage = NSuite.Properties.Resources.Logon3;
            this.PictureButtonLogin.MouseEnterImage = NSuite.Properties.Resources.Logon2;
            this.PictureButtonLogin.MouseLeaveImage = NSuite.Properties.Resources.Logon1;
            this.PictureButtonLogin.Name = "PictureButtonLogin";
            this.PictureButtonLogin.Size = new System.Drawing.Size(64, 29);
            this.PictureButtonLogin.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.PictureButtonLogin.TabIndex = 23;
            this.PictureButtonLogin.TabStop = false;
            // 
            // lblUserID
            // 
            this.lblUserID.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblUserID.AutoSize = true;
            this.lblUserID.BackColor = System.Drawing.Color.Transparent;
            this.lblUserID.Font = new System.Drawing.Font("宋体", 9.5F);
            this.lblUserID.Location = new System.Drawing.Point(22, 16);
            this.lblUserID.Name = "lblUserID";
            this.lblUserID.Size = new System.Drawing.Size(66, 13);
            this.lblUserID.TabIndex = 25;
            this.lblUserID.Text = "电话号码:";
            this.lblUserID.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // LinkLabelProxyOption
            // 
            this.LinkLabelProxyOption.BackColor = System.Drawing.Color.Transparent;
            this.LinkLabelProxyOption.Image = NSuite.Properties.Resources.arrow1;
            this.LinkLabelProxyOption.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.LinkLabelProxyOption.Location = new System.Drawing.Point(319, 115);
            this.LinkLabelProxyOption.Name = "LinkLabelProxyOption";
            this.LinkLabelProxyOption.Size = new System.Drawing.Size(70, 17);
            this.LinkLabelProxyOption.TabIndex = 30;
            this.LinkLabelProxyOption.TabStop = true;
            this.LinkLabelProxyOption.Text = "代理设置";
            this.LinkLabelProxyOption.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // CheckBoxMemorize
            // 
            this.CheckBoxMemorize.AutoSize = true;
            this.CheckBoxMemorize.BackColor = System.Drawing.Color.Transparent;
            this.CheckBoxMemorize.Font = new System.Drawing.Font("宋体", 9.5F);
            this.CheckBoxMemorize.Location = new System.Drawing.Point(38, 115);
            this.CheckBoxMemorize.Margin = new System.Windows.Forms.Padding(0);
            this.CheckBoxMemorize.Name = "CheckBoxMemorize";
            this.CheckBoxMemorize.Size = new System.Drawing.Size(78, 17);
            this.CheckBoxMemorize.TabIndex = 5;
            this.CheckBoxMemorize.Text = "记住密码";
            this.CheckBoxMemorize.UseVisualStyleBackColor = false;
            this.CheckBoxMemorize.CheckedChanged += new System.EventHandler(this.CheckBoxMemorize_CheckedChanged);
            // 
            // LblPassword
            // 
            this.LblPassword.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.LblPassword.AutoSize = true;
            this.LblPassword.BackColor = System.Drawing.Color.Transparent;
            this.LblPassword.Font = new System.Drawing.Font("宋体", 9.5F);
            this.LblPassword.Location = new System.Drawing.Point(22, 82);
            this.LblPassword.Name = "LblPassword";
            this.LblPassword.Size = new System.Drawing.Size(68, 13);
            this.LblPassword.TabIndex = 24;
            this.LblPassword.Text = "密    码:";
            this.LblPassword.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // FillBorderPanelTenantID
            // 
            this.FillBorderPanelTenantID.BackColor = System.Drawing.Color.Transparent;
            this.FillBorderPanelTenantID.Controls.Add(this.TextBoxTenantID);
            this.FillBorderPanelTenantID.InBoardBorderColor = System.Drawing.Color.Transparent;
            this.FillBorderPanelTenantID.InBoardWidth = 1F;
            this.FillBorderPanelTenantID.LinearGradientEndColor = System.Drawing.Color.White;
            this.FillBorderPanelTenantID.LinearGradientStartColor = System.Drawing.Color.White;
            this.FillBorderPanelTenantID.Location = new System.Drawing.Point(91, 11);
            this.FillBorderPanelTenantID.Name = "FillBorderPanelTenantID";
            this.FillBorderPanelTenantID.OutBoardBorderColor = System.Drawing.Color.FromArgb(84, 164, 213);
            this.FillBorderPanelTenantID.OutBoardWidth = 1F;
            this.FillBorderPanelTenantID.Radius = 1;
            this.FillBorderPanelTenantID.Size = new System.Drawing.Size(208, 23);
            this.FillBorderPanelTenantID.TabIndex = 27;
            // 
            // TextBoxTenantID
            // 
            this.TextBoxTenantID.BackColor = System.Drawing.Color.White;
            this.TextBoxTenantID.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.TextBoxTenantID.Font = new System.Drawing.Font("宋体", 9F);
            this.TextBoxTenantID.Location = new System.Drawing.Point(5, 4);
            this.TextBoxTenantID.Name = "TextBoxTenantID";
            this.TextBoxTenantID.Size = new System.Drawing.Size(195, 14);
            this.TextBoxTenantID.TabIndex = 2;
            // 
            // FillBorderPanelLoginID
            // 
            this.FillBorderPanelLoginID.BackColor = System.Drawing.Color.Transparent;
            this.FillBorderPanelLoginID.Controls.Add(this.TextBoxLoginID);
            this.FillBorderPanelLoginID.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.8F);
            this.FillBorderPanelLoginID.InBoardBorderColor = System.Drawing.Color.Transparent;
            this.FillBorderPanelLoginID.InBoardWidth = 1F;
            this.FillBorderPanelLoginID.LinearGradientEndColor = System.Drawing.Color.White;
            this.FillBorderPanelLoginID.LinearGradientStartColor = System.Drawing.Color.White;
            this.FillBorderPanelLoginID.Location = new System.Drawing.Point(91, 44);
            this.FillBorderPanelLoginID.Name = "FillBorderPanelLoginID";
            this.FillBorderPanelLoginID.OutBoardBorderColor = System.Drawing.Color.FromArgb(84, 164, 213);
            this.FillBorderPanelLoginID.OutBoardWidth = 1F;
            this.FillBorderPanelLoginID.Radius = 1;
            this.FillBorderPanelLoginID.Size = new System.Drawing.Size(208, 23);
            this.FillBorderPanelLoginID.TabIndex = 28;
            // 
            // TextBoxLoginID
            // 
            this.TextBoxLoginID.BackColor = System.Drawing.Color.White;
            this.TextBoxLoginID.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.TextBoxLoginID.Font = new System.Drawing.Font("宋体", 9F);
            this.TextBoxLoginID.Location = new System.Drawing.Point(5, 4);
            this.TextBoxLoginID.Name = "TextBoxLoginID";
            this.TextBoxLoginID.Size = new System.Drawing.Size(195, 14);
            this.TextBoxLoginID.TabIndex = 3;
            // 
            // FillBorderPanelPassword
            // 
            this.FillBorderPanelPassword.BackColor = System.Drawing.Color.Transparent;
            this.FillBorderPanelPassword.Controls.Add(this.TextBoxPassword);
            this.FillBorderPanelPassword.InBoardBorderColor = System.Drawing.Color.Transparent;
            this.FillBorderPanelPassword.InBoardWidth = 1F;
            this.FillBorderPanelPassword.LinearGradientEndColor = System.Drawing.Color.White;
            this.FillBorderPanelPassword.LinearGradientStartColor = System.Drawing.Color.White;
            this.FillBorderPanelPassword.Location = new System.Drawing.Point(91, 77);
            this.FillBorderPanelPassword.Name = "FillBorderPanelPassword";
            this.FillBorderPanelPassword.OutBoardBorderColor = System.Drawing.Color.FromArgb(84, 164, 213);
            this.FillBorderPanelPassword.OutBoardWidth = 1F;
            this.FillBorderPanelPassword.Radius = 1;
            this.FillBorderPanelPassword.Size = new System.Drawing.Size(208, 23);
            this.FillBorderPanelPassword.TabIndex = 29;
            // 
            // TextBoxPassword
            // 
            this.TextBoxPassword.BackColor = System.Drawing.Color.White;
            this.TextBoxPassword.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.TextBoxPassword.Font = new System.Drawing.Font("宋体", 9F);
            this.TextBoxPassword.Location = new System.Drawing.Point(5, 4);
            this.TextBoxPassword.Name = "TextBoxPassword";
            this.TextBoxPassword.PasswordChar = '*';
            this.TextBoxPassword.Size = new System.Drawing.Size(195, 14);
            this.TextBoxPassword.TabIndex = 4;
            // 
            // PanelTitleArea
            // 
            this.PanelTitleArea.BackgroundImage = NSuite.Properties.Resources.bj1;
            this.PanelTitleArea.Controls.Add(this.lblVersion);
            this.PanelTitleArea.Dock = System.Windows.Forms.DockStyle.Top;
            this.PanelTitleArea.Location = new System.Drawing.Point(0, 24);
            this.PanelTitleArea.Name = "PanelTitleArea";
            this.PanelTitleArea.Size = new System.Drawing.Size(400, 74);
            this.PanelTitleArea.TabIndex = 58;
            this.PanelTitleArea.MouseDown += new System.Windows.Forms.MouseEventHandler(this.PanelTitleArea_MouseDown);
            // 
            // lblVersion
            // 
            this.lblVersion.AutoSize = true;
            this.lblVersion.BackColor = System.Drawing.Color.Transparent;
            this.lblVersion.ForeColor = System.Drawing.Color.Black;
            this.lblVersion.Location = new System.Drawing.Point(335, 3);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Size = new System.Drawing.Size(47, 12);
            this.lblVersion.TabIndex = 0;
            this.lblVersion.Text = "1.0.0.1";
            // 
            // FillBorderPanelForTitle
            // 
            this.FillBorderPanelForTitle.BackColor = System.Drawing.Color.Transparent;
            this.FillBorderPanelForTitle.Controls.Add(this.PictureButtonClose);
            this.FillBorderPanelForTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.FillBorderPanelForTitle.InBoardBorderColor = System.Drawing.Color.Transparent;
            this.FillBorderPanelForTitle.InBoardWidth = 1F;
            this.FillBorderPanelForTitle.LinearGradientEndColor = System.Drawing.Color.FromArgb(53, 125, 201);
            this.FillBorderPanelForTitle.LinearGradientStartColor = System.Drawing.Color.FromArgb(149, 188, 229);
            this.FillBorderPanelForTitle.Location = new System.Drawing.Point(0, 0);
            this.FillBorderPanelForTitle.Name = "FillBorderPanelForTitle";
            this.FillBorderPanelForTitle.OutBoardBorderColor = System.Drawing.Color.White;
            this.FillBorderPanelForTitle.OutBoardWidth = 1F;
            this.FillBorderPanelForTitle.Radius = 1;
            this.FillBorderPanelForTitle.Size = new System.Drawing.Size(400, 24);
            this.FillBorderPanelForTitle.TabIndex = 57;
            this.FillBorderPanelForTitle.MouseDown += new System.Windows.Forms.MouseEventHandler(this.PanelTitleArea_MouseDown);
            // 
            // PictureButtonClose
            // 
            this.PictureButtonClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.PictureButtonClose.BackColor = System.Drawing.Color.Transparent;
            this.PictureButtonClose.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.PictureButtonClose.Image = NSuite.Properties.Resources.cancel1;
            this.PictureButtonClose.ImageForDisable = null;
            this.PictureButtonClose.Location = new System.Drawing.Point(372, 2);
            this.PictureButtonClose.MouseDownImage = NSuite.Properties.Resources.cancel3;
            this.PictureButtonClose.MouseEnterImage = NSuite.Properties.Resources.cancel2;
            this.PictureButtonClose.MouseLeaveImage = NSuite.Properties.Resources.cancel1;
            this.PictureButtonClose.Name = "PictureButtonClose";
            this.PictureButtonClose.Size = new System.Drawing.Size(20, 20);
            this.PictureButtonClose.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.PictureButtonClose.TabIndex = 0;
            this.PictureButtonClose.TabStop = false;
            // 
            // PanelStatusInfo
            // 
            this.PanelStatusInfo.ColorBottomBegin = System.Drawing.Color.FromArgb(191, 225, 250);
            this.PanelStatusInfo.ColorBottomBorder = System.Drawing.Color.FromArgb(191, 225, 250);
            this.PanelStatusInfo.ColorBottomEnd = System.Drawing.Color.FromArgb(191, 225, 250);
            this.PanelStatusInfo.ColorTopBegin = System.Drawing.Color.FromArgb(191, 225, 250);
            this.PanelStatusInfo.ColorTopBorder = System.Drawing.Color.FromArgb(191, 225, 250);
            this.PanelStatusInfo.ColorTopEnd = System.Drawing.Color.FromArgb(191, 225, 250);
            this.PanelStatusInfo.Controls.Add(this.linkLabelUDBLogin);
            this.PanelStatusInfo.Controls.Add(this.lblInfo);
            this.PanelStatusInfo.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.PanelStatusInfo.Location = new System.Drawing.Point(0, 376);
            this.PanelStatusInfo.Name = "PanelStatusInfo";
            this.PanelStatusInfo.PaintAngle = 90F;
            this.PanelStatusInfo.PaintRatio = 1F;
            this.PanelStatusInfo.Radius = 1;
            this.PanelStatusInfo.Size = new System.Drawing.Size(400, 33);
            this.PanelStatusInfo.TabIndex = 56;
            // 
            // linkLabelUDBLogin
            // 
            this.linkLabelUDBLogin.AutoSize = true;
            this.linkLabelUDBLogin.BackColor = System.Drawing.Color.FromArgb(191, 225, 250);
            this.linkLabelUDBLogin.Location = new System.Drawing.Point(269, 10);
            this.linkLabelUDBLogin.Name = "linkLabelUDBLogin";
            this.linkLabelUDBLogin.Size = new System.Drawing.Size(113, 12);
            this.linkLabelUDBLogin.TabIndex = 23;
            this.linkLabelUDBLogin.TabStop = true;
            this.linkLabelUDBLogin.Text = "使用电信通行证登录";
            this.linkLabelUDBLogin.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelUDBLogin_LinkClicked);
            // 
            // lblInfo
            // 
            this.lblInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lblInfo.AutoEllipsis = true;
            this.lblInfo.BackColor = System.Drawing.Color.Transparent;
            this.lblInfo.Location = new System.Drawing.Point(24, 9);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Size = new System.Drawing.Size(239, 18);
            this.lblInfo.TabIndex = 22;
            this.lblInfo.Text = "       ";
            // 
            // FormLogin
            // 
            this.AcceptButton = this.ButtonExLogin;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.BackColor = System.Drawing.SystemColors.Control;
            this.CancelButton = this.ButtonExExit;
            this.ClientSize = new System.Drawing.Size(402, 411);
            this.Controls.Add(this.panelResetPwd);
            this.Controls.Add(this.PanelClient);
            this.DBClkEffect = false;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "FormLogin";
            this.Padding = new System.Windows.Forms.Padding(1);
            this.Sizeable = false;
            this.Text = "登录";
            this.PanelClient.ResumeLayout(false);
            this.PanelWorkArea.ResumeLayout(false);
            this.PanelWorkArea.PerformLayout();
            this.FillBorderPanelWorkArea.ResumeLayout(false);
            this.FillBorderPanelWorkArea.PerformLayout();
            this.FillBorderPanelProxyPassword.ResumeLayout(false);
            this.FillBorderPanelProxyPassword.PerformLayout();
            this.FillBorderPanelProxyUser.ResumeLayout(false);
            this.FillBorderPanelProxyUser.PerformLayout();
            this.FillBorderPanelProxyProxy.ResumeLayout(false);
            this.FillBorderPanelProxyProxy.PerformLayout();
            this.FillBorderPanelProxyIP.ResumeLayout(false);
            this.FillBorderPanelProxyIP.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PictureButtonLogin)).EndInit();
            this.FillBorderPanelTenantID.ResumeLayout(false);
            this.FillBorderPanelTenantID.PerformLayout();
            this.FillBorderPanelLoginID.ResumeLayout(false);
            this.FillBorderPanelLoginID.PerformLayout();
            this.FillBorderPanelPassword.ResumeLayout(false);
            this.FillBorderPanelPassword.PerformLayout();
            this.PanelTitleArea.ResumeLayout(false);
            this.PanelTitleArea.PerformLayout();
            this.FillBorderPanelForTitle.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.PictureButtonClose)).EndInit();
            this.PanelStatusInfo.ResumeLayout(false);
            this.PanelStatusInfo.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel panelResetPwd;
        private System.Windows.Forms.ToolTip ToolTipForLogin;
        private System.Windows.Forms.Panel PanelClient;
        private TemplateForm.FillPanel PanelWorkArea;
        private System.Windows.Forms.CheckBox checkAutoRun;
        private System.Windows.Forms.CheckBox CheckBoxAutoLogin;
        private System.Windows.Forms.LinkLabel LinkLabelReGetPwd;
        private System.Windows.Forms.Label Label_FJ;
        private System.Windows.Forms.LinkLabel LinkLabelChangeLoginMethod;
        private TemplateForm.FillBorderPanel FillBorderPanelWorkArea;
        private System.Windows.Forms.CheckBox checkBoxProxyIsEnabled;
        private RalreRio.ButtonEx ButtonExOK;
        private System.Windows.Forms.Label lblProxyPassword;
        private System.Windows.Forms.Label lblProxyUser;
        private System.Windows.Forms.Label lblProxyPort;
        private TemplateForm.FillBorderPanel FillBorderPanelProxyPassword;
        private System.Windows.Forms.TextBox TextBoxProxyPassword;
        private TemplateForm.FillBorderPanel FillBorderPanelProxyUser;
        private System.Windows.Forms.TextBox TextBoxProxyUser;
        private TemplateForm.FillBorderPanel FillBorderPanelProxyProxy;
        private System.Windows.Forms.TextBox TextBoxProxyPort;
        private System.Windows.Forms.Label lblProxyIP;
        private TemplateForm.FillBorderPanel FillBorderPanelProxyIP;
        private System.Windows.Forms.TextBox TextBoxProxyIP;
        private RalreRio.ButtonEx ButtonExExit;
        private RalreRio.ButtonEx ButtonExLogin;
        private TemplateForm.PictureButton PictureButtonLogin;
        private System.Windows.Forms.Label lblUserID;
        private System.Windows.Forms.LinkLabel LinkLabelProxyOption;
        private System.Windows.Forms.CheckBox CheckBoxMemorize;
        private System.Windows.Forms.Label LblPassword;
        private TemplateForm.FillBorderPanel FillBorderPanelTenantID;
        private System.Windows.Forms.TextBox TextBoxTenantID;
        private TemplateForm.FillBorderPanel FillBorderPanelLoginID;
        private System.Windows.Forms.TextBox TextBoxLoginID;
        private TemplateForm.FillBorderPanel FillBorderPanelPassword;
        private System.Windows.Forms.TextBox TextBoxPassword;
        private System.Windows.Forms.Panel PanelTitleArea;
        private TemplateForm.FillBorderPanel FillBorderPanelForTitle;
        private TemplateForm.PictureButton PictureButtonClose;
        private TemplateForm.StatusPanel PanelStatusInfo;
        private System.Windows.Forms.Label lblInfo;
        private System.Windows.Forms.LinkLabel LinkLabelCallAgent;
        private System.Windows.Forms.Label lblVersion;
        private System.Windows.Forms.LinkLabel linkLabelUDBLogin;
    }
}
