/*
 * Drives the login window. On load it fills the tenant, login-name and remember/auto-login boxes
 * from SystemConfig, the saved password from SerializedManager and the proxy fields from
 * ProxyConfiguration, then lays the form out for the login mode that ConfigManager holds. After
 * the form is shown, a queued AutoLogin may start a login without a click. Every login trigger
 * shown here ends in ButtonExLogin_Click, which hands the trimmed fields to LoginService and then
 * calls NSuiteContext.Instance.Login(). Results come back through OnLoginSuccess, ShowLoginStatus,
 * OnLoginFailed and SafeClose, which marshal onto the UI thread when needed.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;
using System.Reflection;
using RalreRio;
using NSuite.Config;

namespace NSuite.Login
{
    public partial class FormLogin : TemplateForm.Template_BaseForm,ICustomControl
    {
        /// <summary>
        /// False means the proxy section is collapsed and the form is sized 402x280 in designer
        /// units. True means it is expanded to 402x420. Only LinkLabelProxyOption_LinkClicked flips
        /// it, and SwitchAdvanceOption reads it.
        /// </summary>
        private bool m_Expand = false;
        /// <summary>
        /// Holds the arrow image last given to LinkLabelProxyOption. SwitchAdvanceOption reassigns
        /// it on every call and rotates it 180 degrees only when the section is expanded.
        /// </summary>
        private Image m_ArrayImage = null;

        #region 构造函数

        /// <summary>
        /// The order matters here. IniColorTable must run after InitializeComponent, because the
        /// designer code sets its own gradient colours and these assignments must overwrite them.
        /// </summary>
        public FormLogin()
        {
            InitializeComponent();
            this.IniColorTable(BuiltInColorTable.Instance);
            this.DoubleBuffered = true;

            // Load fills the fields and Shown starts AutoLogin. Because Shown fires after Load,
            // AutoLogin always sees the values that Load restored.
            this.Load += new EventHandler(FormLogin_Load);
            this.Shown += new EventHandler(FormLogin_Shown);

            this.PictureButtonClose.MouseClick += new MouseEventHandler(this.PictureButtonClose_MouseClick);
            this.PictureButtonLogin.MouseClick += new MouseEventHandler(this.PictureButtonLogin_MouseClick);
            // The designer makes ButtonExLogin the form's AcceptButton, so pressing Enter also
            // reaches ButtonExLogin_Click through this subscription.
            this.ButtonExLogin.Click += new EventHandler(this.ButtonExLogin_Click);
            this.LinkLabelProxyOption.LinkClicked += new LinkLabelLinkClickedEventHandler(LinkLabelProxyOption_LinkClicked);
            this.LinkLabelReGetPwd.LinkClicked += new LinkLabelLinkClickedEventHandler(LinkLabelReGetPwd_LinkClicked);
            this.LinkLabelChangeLoginMethod.LinkClicked += new LinkLabelLinkClickedEventHandler(LinkLabelChangeLoginMethod_LinkClicked);
            // The handler is attached to an event of a shared ResetPwdBySmsManager instance. When
            // that event fires, the reset panel is hidden and the inputs disabled by
            // LinkLabelReGetPwd_LinkClicked are enabled again.
            ResetPwdBySmsManager.Instance.GiveUped += this.Instance_PwdReseted;
        }

        /// <summary>
        /// This can be called from outside the UI thread, so the text goes through
        /// SafeShowInfoToControl rather than straight to lblInfo.
        /// </summary>
        public void OnLoginSuccess(string strInfo)
        {
            this.SafeShowInfoToControl(strInfo, this.lblInfo);
        }

        /// <summary>
        /// 当窗体显示处理的时候
        /// </summary>
        /// <param name="sender">触发对象</param>
        /// <param name="e">事件参数</param>
        private void FormLogin_Shown(object sender, EventArgs e)
        {
            // Focus goes to the first empty field in the order tenant ID, login name, password. If
            // all three were restored by Load, no field is focused here.
            if (string.IsNullOrEmpty(this.TextBoxTenantID.Text))
            {
                this.TextBoxTenantID.Focus();
            }
            else if (string.IsNullOrEmpty(this.TextBoxLoginID.Text))
            {
                this.TextBoxLoginID.Focus();
            }
            else if (string.IsNullOrEmpty(this.TextBoxPassword.Text))
            {
                this.TextBoxPassword.Focus();
            }
            this.Refresh();
            // AutoLogin runs in Shown rather than Load so the window is painted and the saved
            // fields are filled before a login starts. The Refresh above forces that paint first.
            // Queued: Mono raises Shown inside Show(), while NSuiteContext.Instance is still
            // being built, and the login goes through that instance.
            this.BeginInvoke(new MethodInvoker(AutoLogin));
        }

        /// <summary>
        /// 当加载窗体时发生
        /// </summary>
        /// <param name="sender">触发对象</param>
        /// <param name="e">事件参数</param>
        private void FormLogin_Load(object sender, System.EventArgs e)
        {
            try
            {
                // Nearly all of the startup work sits inside this try. An exception at any step is
                // only logged, and the steps after it are skipped. For example, if
                // SwitchAdvanceOption throws, the form keeps its designer size and is not centred.
                CommonLogger.Logger.INFO("FormLogin", "FormLogin_Load".PadRight(30), "NSuite初始化及事件订阅------开始", string.Empty);

                this.lblVersion.Text = "版本号:" + Application.ProductVersion;
                // The label is right-aligned by hand, 3 pixels from the panel edge. Its width
                // changes once the version text is set, so the position must be computed after
                // that assignment.
                this.lblVersion.Location = new Point(this.PanelTitleArea.Width - this.lblVersion.Width - 3, 3);
                // Setting Checked fires the designer-wired CheckedChanged handlers, which write
                // the values back to SystemConfig. Memorize is set before AutoLogin for this
                // reason. If the config has AutoLogin true but RememberLoginInfo false, checking
                // AutoLogin forces Memorize on, and RememberLoginInfo is then saved as true.
                this.CheckBoxMemorize.Checked = SystemConfig.Instance.RememberLoginInfo;
                this.CheckBoxAutoLogin.Checked = SystemConfig.Instance.AutoLogin;

                this.TextBoxTenantID.Text = SystemConfig.Instance.LoginID;
                this.TextBoxLoginID.Text = SystemConfig.Instance.LoginName;
                this.checkAutoRun.Checked = UtilityHelper.GetAutoLogin();
                // The stored password is restored only when remember-password is on and the tenant
                // ID is non-blank after trimming. Otherwise the password box stays empty, and
                // AutoLogin will not fire.
                if (this.CheckBoxMemorize.Checked && !string.IsNullOrEmpty(this.TextBoxTenantID.Text.Trim()))
                {
                    LoginConfigInfo loginConfigInfo = SerializedManager.Instance.LoginInfo;
                    this.TextBoxPassword.Text = loginConfigInfo.LoginPwd;
                }
                this.Text = "旺铺助手";

                this.checkBoxProxyIsEnabled.CheckedChanged += new EventHandler(CheckBoxProxyIsEnabled_CheckedChanged);
                this.ButtonExOK.Click += new EventHandler(ButtonExOK_Click);

                // This sets the form size and the proxy fields. It has to run before centring,
                // because the centring formula uses the resulting size.
                SwitchAdvanceOption();

                //移动到显示器的中间
                this.Location = new Point((Screen.PrimaryScreen.WorkingArea.Width - this.Width) / 2, (Screen.PrimaryScreen.WorkingArea.Height - this.Height) / 2);

                // This is called directly because setting Checked in SwitchAdvanceOption to a
                // value it already holds raises no CheckedChanged. Without this call, the proxy
                // fields would keep their designer enabled state even when the proxy is off.
                CheckBoxProxyIsEnabled_CheckedChanged(this, EventArgs.Empty);
                InitResetPwdControl();
                CommonLogger.Logger.INFO("FormLogin", "FormLogin_Load".PadRight(30), "NSuite初始化及事件订阅------完成", string.Empty);

                InitLoginMethod();
                
            }
            catch (Exception ex)
            {
                CommonLogger.Logger.ERROR("FormLogin", "FormLogin_Load".PadRight(30), "NSuite初始化及事件订阅------异常:" + ex.Message, string.Empty);
            }
        }

        #endregion 构造函数

        #region 重置密码

        /// <summary>
        /// Created once by SetRePwdPannel and kept for the life of the form. The reset-link handler
        /// skips its InitData call while this is still null.
        /// </summary>
        private ResetPwdBySmsControl resetPwdBySmsControl;
        private void InitResetPwdControl()
        {
            this.SetRePwdPannel();
        }

        /// <summary>
        /// Hides the reset panel and forces it to 295x191 (designer units). The inner control is created only once,
        /// so calling this again does not add a second copy.
        /// </summary>
        private void SetRePwdPannel()
        {
            this.panelResetPwd.Visible = false;
            // This replaces the 251x127 size set by the designer, scaled the same way as the rest
            // of the form.
            panelResetPwd.Size = ScaledSize(295, 191);
            if (null == this.resetPwdBySmsControl)
            {
                resetPwdBySmsControl = new ResetPwdBySmsControl();
                resetPwdBySmsControl.Dock = DockStyle.Fill;
                panelResetPwd.Controls.Add(resetPwdBySmsControl);
            }
            
        }

        private void LinkLabelReGetPwd_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            this.panelResetPwd.Visible = true;
            // In Normal mode only the tenant ID is passed, with an empty second value and false.
            // In any other mode the login name is passed as well, with true.
            if (ConfigManager.Instance.LoginMethod == LoginMode.Normal)
            {
                if (null != resetPwdBySmsControl)
                {
                    resetPwdBySmsControl.InitData(TextBoxTenantID.Text, "", false);
                }
            }
            else
            {
                if (null != resetPwdBySmsControl)
                {
                    resetPwdBySmsControl.InitData(TextBoxTenantID.Text, TextBoxLoginID.Text, true);
                }
            }
            // This disables the inputs behind the panel until Instance_PwdReseted runs.
            // ButtonExLogin, the check boxes and the proxy text boxes are not in
            // SetButtonEnabled's list, so they keep their state.
            this.SetButtonEnabled(false);
        }

        private void SetButtonEnabled(bool enable)
        {
            PictureButtonLogin.Enabled = enable;
            LinkLabelProxyOption.Enabled = enable;
            TextBoxTenantID.Enabled = enable;
            TextBoxLoginID.Enabled = enable;
            TextBoxPassword.Enabled = enable;
            LinkLabelChangeLoginMethod.Enabled = enable;
            ButtonExOK.Enabled = enable;
            LinkLabelReGetPwd.Enabled = enable;
        }

        /// <summary>
        /// This undoes LinkLabelReGetPwd_LinkClicked: it hides the panel and re-enables the same
        /// controls that SetButtonEnabled(false) turned off.
        /// </summary>
        private void Instance_PwdReseted()
        {
            this.panelResetPwd.Visible = false;
            this.SetButtonEnabled(true);
        }

        #endregion

        #region 切换登录方式
        private void InitLoginMethod()
        {
            // If reading the mode throws, the exception is dropped and the designer layout
            // remains, with the extension-number label and login-name box still visible.
            try
            {
                //根据已有配置获取登录方式
                if (ConfigManager.Instance.LoginMethod == LoginMode.Normal)
                {
                    SetLoginMethodEnable(false);
                }
                else
                {
                    SetLoginMethodEnable(true);
                }
            }
            catch
            {

            }
        }
        private void LinkLabelChangeLoginMethod_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            this.ChangeLoginMethod();
        }

        /// <summary>
        /// 切换登录方式
        /// </summary>
        private void ChangeLoginMethod()
        {
            try
            {
                // The layout is switched before the new mode is stored. If the setter throws, the
                // screen already shows the new mode while ConfigManager keeps the old one, and the
                // exception is only logged.
                if (ConfigManager.Instance.LoginMethod == LoginMode.Normal)
                {
                    SetLoginMethodEnable(true);
                    ConfigManager.Instance.LoginMethod = LoginMode.Advanced;
                }
                else
                {
                    SetLoginMethodEnable(false);
                    ConfigManager.Instance.LoginMethod = LoginMode.Normal;
                }
            }
            catch (Exception ex)
            {
                CommonLogger.Logger.ERROR("ChangeLoginMethod", "ChangeLoginMethod".PadRight(30), "切换登录方式------异常:" + ex.Message, string.Empty);
            }
        
        }

        /// <summary>
        /// True gives the layout with three rows: tenant ID at 11, login-name row visible, password
        /// at 73. False hides the extension-number label and login-name box and spreads the
        /// remaining two rows to 24 and 60. The labels are moved 6 to 7 pixels below their boxes in
        /// both layouts.
        /// </summary>
        private void SetLoginMethodEnable(bool enable)
        {
            if (enable)
            {
                this.LinkLabelChangeLoginMethod.Text = "进入普通模式";
                this.lblUserID.Top = 18;
                this.FillBorderPanelTenantID.Top = 11;
                this.FillBorderPanelPassword.Top = 73;
                this.LblPassword.Top = 80;
                this.Label_FJ.Visible = true;
                this.FillBorderPanelLoginID.Visible = true;
            }
            else
            {
                this.LinkLabelChangeLoginMethod.Text = "进入多用户模式";
                this.lblUserID.Top = 30;
                this.FillBorderPanelTenantID.Top = 24;
                this.FillBorderPanelPassword.Top = 60;
                this.LblPassword.Top = 67;
                this.Label_FJ.Visible = false;
                this.FillBorderPanelLoginID.Visible = false;
            }
        }
        #endregion

        #region 登录及代理设置

        #region 自动登录

        /// <summary>
        /// 自动登录
        /// </summary>
        private void AutoLogin()
        {
            try
            {
                // All three conditions must hold: auto-login checked, remember-password checked,
                // and a non-blank password after trimming. So a form with no stored password never
                // logs in by itself.
                if (this.CheckBoxAutoLogin.Checked && this.CheckBoxMemorize.Checked && !string.IsNullOrEmpty(this.TextBoxPassword.Text.Trim()))
                {
                    ButtonExLogin_Click(this, EventArgs.Empty);
                }
            }
            catch (Exception ex)
            {
                CommonLogger.Logger.ERROR("FormLogin", "AutoLogin".PadRight(30), "AutoLogin------异常:" + ex.Message, string.Empty);
            }
        }
        #endregion

        #region 代理服务
        /// <summary>
        /// 代理设置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CheckBoxProxyIsEnabled_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // The text boxes are children of the bordered panels, so disabling a panel also
                // disables the box inside it.
                bool isProxyEnabled = this.checkBoxProxyIsEnabled.Checked;
                this.lblProxyIP.Enabled = isProxyEnabled;
                this.lblProxyPort.Enabled = isProxyEnabled;
                this.lblProxyUser.Enabled = isProxyEnabled;
                this.lblProxyPassword.Enabled = isProxyEnabled;
                this.FillBorderPanelProxyIP.Enabled = isProxyEnabled;
                this.FillBorderPanelProxyProxy.Enabled = isProxyEnabled;
                this.FillBorderPanelProxyUser.Enabled = isProxyEnabled;
                this.FillBorderPanelProxyPassword.Enabled = isProxyEnabled;
            }
            catch { }
        }

        /// <summary>
        /// 代理设置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ButtonExOK_Click(object sender, EventArgs e)
        {
            try
            {
                CommonLogger.Logger.INFO("FormLogin", "ButtonExOK_Click".PadRight(30), "执行ProxyOption逻辑------开始", string.Empty);

                // The enabled flag is written before the address is validated. A failed check
                // below therefore leaves this flag changed in memory, but it is not saved, because
                // Save is reached only at the end.
                ProxyConfiguration.Instance.IsProxyEnabled = this.checkBoxProxyIsEnabled.Checked;

                string strProxyIP = this.TextBoxProxyIP.Text;
                // The IP and port are validated even when the proxy check box is off. The IP is
                // checked first, and the first failure stops the method with a message in lblInfo
                // and the bad text selected.
                if (UtilityHelper.IsValidIP(strProxyIP))
                {
                    ProxyConfiguration.Instance.ProxyIP = strProxyIP;
                }
                else
                {
                    this.lblInfo.Text = "请确认输入的代理IP地址是正确的.";
                    this.TextBoxProxyIP.Focus();
                    this.TextBoxProxyIP.SelectAll();
                    CommonLogger.Logger.DEBUG("FormLogin", "ButtonExOK_Click".PadRight(30), "执行ProxyOption逻辑------输入的IP地址不正确:" + this.TextBoxProxyIP.Text, string.Empty);
                    return;
                }

                string strProxyPort = this.TextBoxProxyPort.Text;

                if (UtilityHelper.IsValidPort(strProxyPort))
                {
                    ProxyConfiguration.Instance.ProxyPort = strProxyPort;
                }
                else
                {
                    this.lblInfo.Text = "请确认输入的端口端口是正确的.";
                    this.TextBoxProxyPort.Focus();
                    this.TextBoxProxyPort.SelectAll();
                    CommonLogger.Logger.DEBUG("FormLogin", "ButtonExOK_Click".PadRight(30), "执行ProxyOption逻辑------输入的Port地址不正确:" + this.TextBoxProxyPort.Text, string.Empty);
                    return;
                }

                // The user name and password are stored as typed, with no check. Empty values are
                // accepted.
                ProxyConfiguration.Instance.ProxyUser = this.TextBoxProxyUser.Text;
                ProxyConfiguration.Instance.ProxyPassword = this.TextBoxProxyPassword.Text;
                ConfigurationHelper.Instance.Save();
                this.lblInfo.Text = "完成代理信息保存.";
                CommonLogger.Logger.INFO("FormLogin", "ButtonExOK_Click".PadRight(30), "执行ProxyOption逻辑------结束,完成代理信息保存.", string.Empty);
            }
            catch (Exception ex)
            {
                CommonLogger.Logger.ERROR("FormLogin", "ButtonExOK_Click".PadRight(30), "执行ProxyOption逻辑------异常:" + ex.Message, string.Empty);
            }
        }

        /// <summary>
        /// 代理设置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void LinkLabelProxyOption_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                CommonLogger.Logger.INFO("FormLogin", "LinkLabelProxyOption_LinkClicked".PadRight(30), "执行ProxyOption逻辑.连接点击", string.Empty);

                // Each click flips between collapsed and expanded, resizes the form, and
                // re-centres it using the new size.
                this.m_Expand = !m_Expand;
                SwitchAdvanceOption();
                this.Location = new Point((Screen.PrimaryScreen.WorkingArea.Width - this.Size.Width) / 2, (Screen.PrimaryScreen.WorkingArea.Height - this.Size.Height) / 2);
            }
            catch (Exception ex)
            {
                CommonLogger.Logger.ERROR("FormLogin", "LinkLabelProxyOption_LinkClicked".PadRight(30), "执行ProxyOption逻辑------异常:" + ex.Message, string.Empty);
            }
        }

        /// <summary>
        /// A size given in the designer's 6x12 font units, scaled as the form's controls were
        /// scaled to its font (under Mono in OnLoad; 1:1 where the font is the designed one).
        /// </summary>
        private Size ScaledSize(int width, int height)
        {
            // For example, with current dimensions of 7x14 instead of 6x12, a request for 295x191
            // gives 295*7/6 = 344.17 and 191*14/12 = 222.83, which round to 344x223.
            SizeF font = this.CurrentAutoScaleDimensions;
            return Size.Round(new SizeF(width * font.Width / 6F, height * font.Height / 12F));
        }

        /// <summary>
        /// 代理设置视图切换
        /// </summary>
        public void SwitchAdvanceOption()
        {
            // The arrow image is fetched from resources again before the optional rotation, so the
            // collapsed state shows the arrow as stored in resources.
            this.m_ArrayImage = NSuite.Properties.Resources.arrow1;
            if (this.m_Expand)
            {
                m_ArrayImage.RotateFlip(RotateFlipType.Rotate180FlipNone);
                this.Size = ScaledSize(402, 420);
            }
            else
            {
                this.Size = ScaledSize(402, 280);
            }
            this.LinkLabelProxyOption.Image = this.m_ArrayImage;

            //读取全局配置
            ConfigurationHelper.Instance.LoadGobalConfig();

            //界面数据初始化
            this.checkBoxProxyIsEnabled.Checked = ProxyConfiguration.Instance.IsProxyEnabled;
            // Every toggle reloads the global configuration and overwrites these fields. Proxy
            // text typed but not saved with ButtonExOK is lost on the next expand or collapse.
            this.TextBoxProxyIP.Text = ProxyConfiguration.Instance.ProxyIP;
            this.TextBoxProxyPort.Text = ProxyConfiguration.Instance.ProxyPort;
            this.TextBoxProxyUser.Text = ProxyConfiguration.Instance.ProxyUser;
            this.TextBoxProxyPassword.Text = ProxyConfiguration.Instance.ProxyPassword;
        }

        #endregion

        /// <summary>
        /// 当记录密码选中发生改变时发生
        /// </summary>
        /// <param name="sender">触发对象</param>
        /// <param name="e">事件参数</param>
        private void CheckBoxMemorize_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Together with CheckBoxAutoLogin_CheckedChanged, this keeps one rule: auto-login
                // can only be checked while remember-password is checked. Unchecking
                // remember-password clears auto-login, which in turn stores AutoLogin as false.
                if (!this.CheckBoxMemorize.Checked)
                {
                    if (this.CheckBoxAutoLogin.Checked)
                        this.CheckBoxAutoLogin.Checked = false;
                }
                SystemConfig.Instance.RememberLoginInfo = this.CheckBoxMemorize.Checked;
            }
            catch (Exception ex)
            {
                CommonLogger.Logger.ERROR("FormLogin", "CheckBoxMemorize_CheckedChanged".PadRight(30), "执行Checked逻辑------异常:" + ex.Message, string.Empty);
            }
        }

        /// <summary>
        ///  当自动登录选中发生改变时发生
        /// </summary>
        /// <param name="sender">触发对象</param>
        /// <param name="e">事件参数</param>
        private void CheckBoxAutoLogin_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Checking auto-login forces remember-password on. Its own handler then stores
                // RememberLoginInfo as true before AutoLogin is written here.
                if (this.CheckBoxAutoLogin.Checked)
                {
                    if (!this.CheckBoxMemorize.Checked)
                        this.CheckBoxMemorize.Checked = true;
                }
                SystemConfig.Instance.AutoLogin = this.CheckBoxAutoLogin.Checked;
            }
            catch (Exception ex)
            {
                CommonLogger.Logger.ERROR("FormLogin", "CheckBoxMemorize_CheckedChanged".PadRight(30), "执行CheckBoxAutoLogin逻辑------异常:" + ex.Message, string.Empty);
            }
        }

        /// <summary>
        /// 当登陆点击时发生
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void ButtonExLogin_Click(object sender, EventArgs e)
        {
            try
            {
                CommonLogger.Logger.INFO("FormLogin", "登录".PadRight(30), "------点击登录按钮", string.Empty);

                // 禁用登录按钮
                this.ButtonExLogin.Enabled = false;
                // Both controls stay disabled after a successful start. They are enabled again
                // only by the catch below or by OnLoginFailed.
                this.linkLabelUDBLogin.Enabled = false;

                // Any mode other than Advanced is sent as Normal.
                LoginMode lm = LoginMode.Normal;
                if (ConfigManager.Instance.LoginMethod == LoginMode.Advanced)
                {
                    lm = LoginMode.Advanced;
                }

                // All three values are trimmed before use, including the password. The login name
                // is read even in Normal mode, where its box is hidden.
                string strTenantId = this.TextBoxTenantID.Text.Trim();
                string strUserName = this.TextBoxLoginID.Text.Trim();
                string strPwd = this.TextBoxPassword.Text.Trim();

                //初始化登录信息
                LoginService.Instance.InitLoginInfo(lm, strTenantId, strUserName, strPwd);

                //设置开机启动
                if (UtilityHelper.GetAutoLogin() != this.checkAutoRun.Checked)
                {
                    try
                    {
                        bool bSet = false;
                        UtilityHelper.SetAutoLogin(this.checkAutoRun.Checked, ref bSet);
                        if (!bSet) this.checkAutoRun.Checked = UtilityHelper.GetAutoLogin();
                    }
                    catch { }
                }

                // InitLoginInfo must come before this call, because Login works with the values
                // LoginService was given.
                NSuiteContext.Instance.Login();

                CommonLogger.Logger.INFO("FormLogin", "登录".PadRight(30), "------开始执行", string.Empty);
            }
            catch (Exception ex)
            {
                // If login throws after the button was disabled, it is enabled again here.
                // This catch logs the stack trace as well.
                CommonLogger.Logger.INFO("FormLogin", "登录".PadRight(30), "------登录过程出错", ex.StackTrace);
                this.SafeEnableControl(this.ButtonExLogin, this.linkLabelUDBLogin);
            }
        }

        /// <summary>
        /// Like OnLoginSuccess, this is safe to call from another thread, and it only changes
        /// lblInfo.
        /// </summary>
        public void ShowLoginStatus(string loginStatus)
        {
            this.SafeShowInfoToControl(loginStatus, this.lblInfo);
        }

        /// <summary>
        /// A failed login shows the message and re-enables the login button and the link that
        /// ButtonExLogin_Click disabled.
        /// </summary>
        public void OnLoginFailed(string errorInfo)
        {
            this.SafeShowInfoToControl(errorInfo, this.lblInfo);
            this.SafeEnableControl(this.ButtonExLogin, this.linkLabelUDBLogin);
        }

        /// <summary>
        /// 安全显示信息到控件
        /// </summary>
        /// <param name="info"></param>
        private void SafeShowInfoToControl(string info, Control control)
        {
            // When called off the UI thread, the update is queued with BeginInvoke, so the text
            // changes later and the caller does not wait. Refresh forces an immediate repaint
            // instead of waiting for the next paint cycle.
            if (control.InvokeRequired)
                control.BeginInvoke(new MethodInvoker(delegate()
                {
                    control.Text = info;
                    control.Refresh();
                }));
            else
            {
                control.Text = info;
                control.Refresh();
            }
        }

        private void SafeEnableControl(RalreRio.ButtonEx control, Control control2)
        {
            // Only the first control's thread is checked, and both are set in the same delegate.
            // This relies on both controls belonging to the same form thread.
            if (control.InvokeRequired)
                control.BeginInvoke(new MethodInvoker(delegate()
                {
                    control.Enabled = true;
                    control2.Enabled = true;
                }));
            else
            {
                control.Enabled = true;
                control2.Enabled = true;
            }
        }

        /// <summary>
        /// 当关闭按钮鼠标点击时发生
        /// </summary>
        /// <param name="sender">触发对象</param>
        /// <param name="e">事件参数</param>
        public void PictureButtonClose_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// 当登陆按钮点击时发生
        /// </summary>
        /// <param name="sender">触发对象</param>
        /// <param name="e">事件参数</param>
        private void PictureButtonLogin_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            try
            {
                // The picture button reuses the same login path, so it gets the same disabling and
                // error handling as the text button.
                ButtonExLogin_Click(sender, EventArgs.Empty);
            }
            catch (Exception ex)
            {
                CommonLogger.Logger.ERROR("FormLogin", "PictureButtonLogin_MouseClick".PadRight(30), "执行登录逻辑------异常:" + ex.Message, string.Empty);
            }
        }

        /// <summary>
        /// 当标题区按下鼠标时发生
        /// </summary>
        /// <param name="sender">触发对象</param>
        /// <param name="e">事件参数</param>
        private void PanelTitleArea_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            try
            {
                // Both title panels are wired to this handler in the designer. The press is passed
                // to the form's own mouse-down handling. The coordinates in e are relative to the
                // pressed panel, not to the form.
                this.OnMouseDown(e);
            }
            catch (Exception ex)
            {
                CommonLogger.Logger.ERROR("FormLogin", "PanelTitleArea_MouseDown".PadRight(30), "执行标题区鼠标按下逻辑------异常:" + ex.Message, string.Empty);
            }
        }

        #endregion 登录及代理设置

        #region 皮肤换肤处理

        /// <summary>
        /// 初始化颜色表
        /// </summary>
        /// <param name="instance">内置颜色表</param>
        public void IniColorTable(BuiltInColorTable instance)
        {
            // Only the top colours of the status panel are replaced. Its bottom and border colours
            // keep the values set by the designer.
            this.PanelWorkArea.LinearGradientStartColor = instance.ColorTable.ColorForLoginWorkAreaBegin;
            this.PanelWorkArea.LinearGradientEndColor = instance.ColorTable.ColorForLoginWorkAreaEnd;

            this.PanelStatusInfo.ColorTopBegin = instance.ColorTable.ColorForLoginStatusBegin;
            this.PanelStatusInfo.ColorTopEnd = instance.ColorTable.ColorForLoginStatusEnd;
        }

        #endregion 皮肤换肤处理


        /// <summary>
        /// 打开在线客服页面
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void LinkLabelCallAgent_Click(object sender, EventArgs e)
        {
            try
            {
                // Opens a fixed address through UtilityHelper. Any failure is shown in a message
                // box instead of being logged.
                string sessionURL = "http://im.support.example/webclient/index.html?cityId=1031";
                UtilityHelper.OpenUrl(sessionURL);
            }
            catch (Exception ex) { MessageBox.Show("发起请求失败! —— " + ex.Message); }
        }

        /// <summary>
        /// 安全方式关闭窗口
        /// </summary>
        public void SafeClose()
        {
            // Close must run on the form's thread. From another thread, it is queued with
            // BeginInvoke and the caller returns before the form closes.
            if (this.InvokeRequired)
            {
                MethodInvoker safeClose = () =>
                {
                    this.Close();
                };
                this.BeginInvoke(safeClose);
            }
            else
            {
                this.Close();
            }
        }

        private void buttonUDB_Click(object sender, EventArgs e)
        {
            NSuiteContext.Instance.ShowLoginForm(true);
        }

        private void linkLabelUDBLogin_Click(object sender, EventArgs e)
        {

        }

        private void linkLabelUDBLogin_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The login form is handed over to NSuiteContext with true. What that flag selects is
            // decided there.
            NSuiteContext.Instance.ShowLoginForm(true);
        }

    }//class_end
}//namespace_end
