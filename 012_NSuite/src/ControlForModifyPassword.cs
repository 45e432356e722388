/*
 * Provides a password-change panel, or in place of it a notice panel, chosen by Ini. The
 * constructor fills in the phone label and the default-password prompt from the shared user data.
 * The change button checks that the app is online and that the new and confirm boxes match. It
 * then posts the change to the UI thread, where ModifyPassword calls the controller, saves the new
 * password and reports back through the blinking info panel. A successful change clears the inputs
 * and raises ModifyPasswordEventHandler.
 */
using System;
using System.Windows.Forms;
using CommonLogger;
using ElraTra.Common.UI;

namespace NSuite
{
    public partial class ControlForModifyPassword : UserControl, ICustomControl
    {
        #region 公共事件

        public event EventHandler ModifyPasswordEventHandler;
        /// <summary>
        /// Raises the event only when a handler is attached, passing EventArgs.Empty.
        /// </summary>
        private void OnModifyPassword()
        {
            if(ModifyPasswordEventHandler != null)
                ModifyPasswordEventHandler(this, EventArgs.Empty);
        }

        #endregion

        #region 私有成员

        /// <summary>
        /// Tick counter for the blinking info panel. Even values show it and odd values hide it;
        /// Alert resets it to 0.
        /// </summary>
        int iCurCount = 0;
        #endregion

        #region 构造方法

        public ControlForModifyPassword()
        {
            InitializeComponent();
            Initial();
            IniColorTable(BuiltInColorTable.Instance);
        }

        /// <summary>
        /// 初始化控件
        /// </summary>
        /// <param name="isUDB">天翼通行证登录</param>
        public void Ini(bool isUDB)
        {
            // The two panels sit almost on top of each other, so exactly one is made visible and
            // brought to the front.
            PanelContainerForUDB.Visible = isUDB;
            PanelContainer.Visible = !isUDB;
            if (isUDB)
            {
                PanelContainerForUDB.BringToFront();
            }
            else
            {
                PanelContainer.BringToFront();
            }
        }
        #endregion

        #region 私有事件

        /// <summary>
        /// Lets through only digits, '_', backspace and ASCII letters; any other key is swallowed
        /// by setting Handled.
        /// </summary>
        private void TextPassword_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsDigit(e.KeyChar) && e.KeyChar != '_' && e.KeyChar != '\b' && 
              !(e.KeyChar >= 'a' && e.KeyChar <= 'z') && !(e.KeyChar >= 'A' && e.KeyChar <= 'Z'))
            {
                e.Handled = true;
                return;
            }
        }

        private void TextInput_TextChanged(object sender, EventArgs e)
        {
            // Any edit in the three password boxes re-enables the button, which starts disabled,
            // and hides any leftover message.
            ButtonForApplication.Enabled = true;
            PanelWithFillStyleForInfo.Visible = false;
        }

        private void Alert(string info)
        {
            LabelPormpt1.Text = info;
            // Restarting from 0 gives a full blink cycle even if a previous alert is still
            // running.
            iCurCount = 0;
            timerForShowInfo.Start();
        }

        #endregion

        #region 私有过程
        private void Initial()
        {
            // Any failure while reading user data is swallowed, so the labels keep their designer
            // text.
            try
            {
                  
                SetDefaultFocus();
                //用户名
                if (User.UserData.Instance.IsAdmin)
                {
                    LabelForUserName.Text = "老板手机号：";
                    labelUserPhone.Text = User.UserData.Instance.AdminNumber;
                }
                else
                {
                    LabelForUserName.Text = "  电 话 号：";
                    labelUserPhone.Text = User.UserData.Instance.PhoneNumber;
                }
                // The prompt shows only while the account still has its initial password.
                LabelIsDefaultPasswordPrompt.Visible = User.UserData.Instance.IsDefaultPwd;
               
            }
            catch
            {
                             
            }

        }

        public void SetDefaultFocus()
        {
            txtOrgPwd.Focus();
        }
        private void btnApplicate_Click(object sender, EventArgs e)
        {
            if (Login.LoginService.Instance.OnlineStatus != Login.OnlineStatus.Online)
            {
                Alert("当前为脱机状态,请检查网络状况.");
                return;
            }
            PanelWithFillStyleForInfo.Visible = false;

            if (txtNewPwd.Text != txtConfirmPwd.Text)  //判断两次新密码输入是否相同
            {
                Alert("新密码和确认密码不一致.");
                txtConfirmPwd.Focus();
                return;
            }

            // BeginInvoke queues this on the UI thread, so the call to ModifyPassword runs after
            // the click handler returns.
            MethodInvoker mi = () =>
                {
                    //通过调用webservice更改密码
                    bool b = ModifyPassword(User.UserData.Instance.EntID, User.UserData.Instance.LoginUserName, txtOrgPwd.Text.Trim(), User.UserData.Instance.LoginUserName, txtNewPwd.Text.Trim(), string.Empty);
                    if (b)
                    {
                        // A chained assignment that clears the default-password flag and hides the
                        // prompt in one step.
                        LabelIsDefaultPasswordPrompt.Visible = User.UserData.Instance.IsDefaultPwd = false;
                        IniInputField();
                        // Replaces the message ModifyPassword has just shown with the success text
                        // and restarts the blink.
                        Alert("修改密码成功,请妥善保存密码信息.");
                        OnModifyPassword();//触发修改成功事件
                    }
                };
            BeginInvoke(mi);
        }

        private void IniInputField()
        {
            txtOrgPwd.Text = "";
            txtNewPwd.Text = "";
            txtConfirmPwd.Text = "";
            SetDefaultFocus();
            // Must come after the boxes are cleared, because clearing them fires
            // TextInput_TextChanged, which enables the button again.
            ButtonForApplication.Enabled = false;
        }


        public void IniColorTable(BuiltInColorTable instance)
        {
           
        }

        private bool ModifyPassword(string enterpriseID, string loginUserName, string orgPassword, string operateLoginUserName, string newPassword,string phoneNumberList)
        {
            bool bReturn = false;
            try
            {
                // A true result here means only that the call went through; success also needs
                // ReturnCode "00".
                bReturn = ControllerForModifyPassword.Instance.ModifyPassword(enterpriseID, loginUserName, orgPassword, operateLoginUserName, newPassword, phoneNumberList);
                if (bReturn)
                {
                    bReturn = false;
                    if (ControllerForModifyPassword.Instance.ResultForModifyPassword.ReturnCode == "00")
                    {
                        //更新内存中的密码
                        User.UserData.Instance.Password = newPassword;

                        //更新配置文件中的密码
                        SerializedManager.Instance.LoginInfo = new LoginConfigInfo(ConfigManager.Instance.LcInterfaceParm, User.UserData.Instance.EntID, User.UserData.Instance.LoginUserName, User.UserData.Instance.Password, User.UserData.Instance.EntAlias, User.UserData.Instance.PhoneNumber);
                            
                        bReturn = true;
                    } 
                }
                // The controller's message is shown whatever the outcome. If an exception is
                // thrown, it is only logged, and false is returned without an alert.
                Alert(ControllerForModifyPassword.Instance.ResultForModifyPassword.ReturnMsg);
                CommonLogger.Logger.DEBUG("ControlForModifyPassword", "ModifyPassword".PadRight(30), "更改密码结果 : " + bReturn + " 返回信息 : [" + ControllerForModifyPassword.Instance.ResultForModifyPassword.ReturnMsg + "]", loginUserName);

            }
            catch (System.Exception ex)
            {
                CommonLogger.Logger.ERROR("ControlForModifyPassword", "ModifyPassword".PadRight(30), "更改密码出现异常:" + ex.Message, loginUserName);
            }
            return bReturn;

        }
        private void ControlForModifyPassword_Resize(object sender, EventArgs e)
        {
            try
            {
                // Centers the panel horizontally. For example, with a width of 598 and a panel of
                // 558, Left is (598 - 558) / 2 = 20.
                PanelContainer.Left = (PanelForClient.Width - PanelContainer.Width) / 2;
                PanelContainerForUDB.Left = (PanelForClient.Width - PanelContainerForUDB.Width) / 2;
            }
            catch
            {

            }

        }

        private void timerForShowInfo_Tick(object sender, EventArgs e)
        {
            // Shows the panel for 800 ms and hides it for 80 ms. Over counts 0 to 10 the panel
            // appears on 0, 2, 4, 6 and 8.
            if (iCurCount % 2 == 0)
            {
                PanelWithFillStyleForInfo.Visible = true;
                timerForShowInfo.Interval = 800;
            }
            else
            {
                PanelWithFillStyleForInfo.Visible = false;
                timerForShowInfo.Interval = 80;
            }
            // At count 10 the even branch has just shown the panel, so it is hidden again before
            // the timer stops.
            if (iCurCount >= 10)
            {
                PanelWithFillStyleForInfo.Visible = false;
                timerForShowInfo.Stop();
            }
            iCurCount++;
        }

        #endregion
    }
}
