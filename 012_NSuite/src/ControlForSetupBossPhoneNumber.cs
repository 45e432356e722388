/*
 * Lets the user set, change or clear the company's boss phone number and reports each outcome in a
 * blinking info panel. The confirm click first checks online status. If a boss number already
 * exists, it may require SMS validation through a dialog when the "modifyAdminNo" function demands
 * it; a first-time setup instead collects an initial password through a dialog. Both routes end in
 * a SetupBossPhoneNumber overload, which calls the controller singleton and branches on its return
 * code. Every message goes through Alert, which resets iCurCount and starts timerForShowInfo,
 * whose Tick blinks the panel. A successful update calls RefreshAdminNumber to push the number
 * into UserData and the main form.
 */
using System;
using System.Windows.Forms;

using CommonLogger;

using NSuite.Login;
using NSuite.User;

namespace NSuite
{
    /// <summary>
    /// 企业管理员管理企业登录客户端手机号码。
    /// </summary>
    public partial class ControlForSetupBossPhoneNumber : UserControl,ICustomControl
    {
        /// <summary>
        /// 企业管理员号码。
        /// </summary>
        private string m_BossPhoneNumber = string.Empty;

        /// <summary>
        /// 企业管理员号码。
        /// </summary>
        public string BossPhoneNumber
        {
            // Plain pass-through to m_BossPhoneNumber; nothing in this control reads the value
            // back.
            get
            {
                return m_BossPhoneNumber;
            }
            set
            {
                m_BossPhoneNumber = value;
            }
        }

        /// <summary>
        /// Backing field for the initial password; it starts empty and only changes through the
        /// property setter.
        /// </summary>
        private string m_BossPhoneNumberInitPassword = string.Empty;

        /// <summary>
        /// 企业管理员密码。
        /// </summary>
        public string BossPhoneNumberInitPassword
        {
            // Read by ButtonForSetupBossPhoneNumber_Click once the init-password dialog returns
            // Yes, so it must hold the password by then or an empty string is sent.
            get
            {
                return m_BossPhoneNumberInitPassword;
            }
            set
            {
                m_BossPhoneNumberInitPassword = value;
            }
        }

        /// <summary>
        /// 初始化控件。
        /// </summary>
        public ControlForSetupBossPhoneNumber()
        {
            InitializeComponent();
            // IniColorTable has an empty body here, so this call leaves the designer colours
            // unchanged.
            IniColorTable(BuiltInColorTable.Instance);
        }

        #region Event

        private void ControlForSetupBossPhoneNumber_Resize(object sender, EventArgs e)
        {
            try
            {
                // Centres PanelContainer horizontally inside PanelForClient, e.g. (598 - 558) / 2
                // = 20 at the designer size; a client narrower than 558 gives a negative Left,
                // such as -29 for 500.
                PanelContainer.Left = (PanelForClient.Width - PanelContainer.Width) / 2;
            }
            catch
            {
            }
        }

        #endregion

        #region Private Functions

        /// <summary>
        /// One-argument form: hides the red number label, because the message here has no blank gap
        /// meant to carry a number.
        /// </summary>
        private void Alert(string info)
        {
            LabelPormpt1.Text = info;
            LabelPromptForPhoneNumber.Text = string.Empty;
            LabelPromptForPhoneNumber.Visible = false;

            // Resetting the counter before Start restarts the blink sequence, so a newer Alert
            // replaces the text and timing of one still blinking.
            iCurCount = 0;
            timerForShowInfo.Start();
        }

        /// <summary>
        /// The messages passed here contain an empty "(             )" gap;
        /// LabelPromptForPhoneNumber, placed at (173,16) inside the info panel in red, is drawn
        /// over that gap to show the number.
        /// </summary>
        private void Alert(string info, string strNewBossPhoneNumber)
        {
            LabelPormpt1.Text = info;
            LabelPromptForPhoneNumber.Text = strNewBossPhoneNumber;
            LabelPromptForPhoneNumber.Visible = true;

            iCurCount = 0;
            timerForShowInfo.Start();
        }

        #endregion

        #region Interface Implementations

        /// <summary>
        /// Both ICustomControl members have empty bodies, so calling them has no effect on this
        /// control.
        /// </summary>
        public void Initialize()
        {
        }

        public void IniColorTable(BuiltInColorTable instance)
        {
        }

        #endregion

        #region Event

        /// <summary>
        /// Kept as a field and replaced by a new dialog on every first-time attempt.
        /// </summary>
        private ViewForBossPhoneNumberInitPassword m_ViewForBossPhoneNumberInitPassword;

        /// <summary>
        /// Entry point of the confirm button; all routes below end in a SetupBossPhoneNumber
        /// overload or an Alert.
        /// </summary>
        private void ButtonForSetupBossPhoneNumber_Click(object sender, EventArgs e)
        {
            // Trimmed once here; the validated branch below reads the text box again after its
            // modal dialog closes.
            string strNewBossPhoneNumber = TextForBossPhoneNumber.Text.Trim();

           

            try
            {
                if (LoginService.Instance.OnlineStatus == OnlineStatus.Online)
                {
                    //已经存在管理员。
                    if (!string.IsNullOrEmpty(UserData.Instance.AdminNumber))
                    {
                        //需要短信验证。
                        if (UserData.Instance.GetFuncIsNeedValidate("modifyAdminNo"))
                        {
                            //弹出短信验证。
                            DialogResult doLogin = new ViewForAdminNumberVerifyCode().ShowDialog();

                            //验证码通过。
                            if (doLogin == DialogResult.Yes)
                            {
                                // Runs only when the SMS dialog returns Yes; any other result
                                // leaves the number unchanged and shows no message.
                                SetupBossPhoneNumber(TextForBossPhoneNumber.Text.Trim());
                            }
                        }
                        else
                        { 
                            // No emptiness check on this path, so an empty box is sent as-is and a
                            // "0" reply shows the "cleared" message.
                            SetupBossPhoneNumber(strNewBossPhoneNumber);
                        }
                    }//首次尝试设置管理老板。
                    else
                    {
                        // A first-time setup needs a number; an empty one stops here with a
                        // message.
                        if (string.IsNullOrEmpty(strNewBossPhoneNumber))
                        {
                            Alert(Environment.NewLine + "请输入老板手机号码.");
                            return;
                        }

                        m_ViewForBossPhoneNumberInitPassword = new ViewForBossPhoneNumberInitPassword();
                        // The dialog gets this control as Host; whatever
                        // BossPhoneNumberInitPassword holds when it closes with Yes is sent as the
                        // initial password.
                        m_ViewForBossPhoneNumberInitPassword.Host = this;
                        m_ViewForBossPhoneNumberInitPassword.BossPhoneNumber= strNewBossPhoneNumber;
                        DialogResult doLogin = m_ViewForBossPhoneNumberInitPassword.ShowDialog(this);

                        if (doLogin==DialogResult.Yes)
                        {
                            // This overload posts its work with BeginInvoke, so it runs after this
                            // handler returns and outside the surrounding try/catch.
                            SetupBossPhoneNumber(strNewBossPhoneNumber, this.BossPhoneNumberInitPassword);
                        }

                    }
                    
                }
                else
                {
                    Alert("当前为脱机状态,请检查网络状况.");
                }
            }
            catch (Exception exc)
            {
                // Any exception on this path shows the same "sending verify code" message, with
                // the typed number in the red label, and is logged with its message text.
                Alert("在向老板号码(             )发送校验码过程中出现异常问题！" + Environment.NewLine + Environment.NewLine + "请稍后再尝试进行绑定。", strNewBossPhoneNumber);
                CommonLogger.Logger.ERROR("在向老板号码(" + strNewBossPhoneNumber + ")发送校验码过程中出现异常问题！", exc.Message);
            }
            
        }

        /// <summary>
        /// Handler for the hidden "验 证" button; an empty code or offline status ends in an Alert.
        /// </summary>
        private void ButtonForVeryCode_Click(object sender, EventArgs e)
        {
            string strVerifyCode = TextForVerifyCode.Text.Trim();

            try
            {
                //校验码为空。
                if (string.IsNullOrEmpty(strVerifyCode))
                {
                    Alert("校验码不允许为空！" + Environment.NewLine + Environment.NewLine + "请输入校验码后在点击校验按钮。");
                }
                else
                {
                    if (LoginService.Instance.OnlineStatus == OnlineStatus.Online)
                    {
                        // BeginInvoke queues VerifyCode on the UI thread, so it runs after this
                        // click handler has returned.
                        BeginInvoke(new MethodInvoker(() => { VerifyCode(strVerifyCode); }));
                    }
                    else
                    {
                        Alert("当前为脱机状态,请检查网络状况.");
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Tick counter shared by Alert and timerForShowInfo_Tick: even values show the info panel,
        /// odd values hide it, and 10 ends the sequence.
        /// </summary>
        int iCurCount = 0;

        #endregion

        #region IBossPhoneNumber

        /// <summary>
        /// Asks the controller to send a code to the current UserData.Instance.AdminNumber with an
        /// empty second argument; return code "0" means sent, "1" means the number cannot receive
        /// it, anything else is unknown.
        /// </summary>
        private void GenerateVerifyCode()
        {
            // A false isOK means the request itself failed; ReturnCode is only consulted when it
            // is true.
            bool isOK = ControllerForSetupBossPhoneNumber.Instance.GenerateSetupBossPhoneNumberVerifyCode(UserData.Instance.AdminNumber, "");

            if (isOK)
            {
                //发送成功。
                if (ControllerForSetupBossPhoneNumber.Instance.ResultForGenerateVerifyCode.ReturnCode == "0")
                {
                    Alert("您的老板号码(             )将收到申请的校验码,请注意查收！"
                        + Environment.NewLine + Environment.NewLine + "请注意不要泄露给不相干的人员。", UserData.Instance.AdminNumber);
                }//您输入的号码(               )非电信卡手机号码，不能接收验证码.
                else if (ControllerForSetupBossPhoneNumber.Instance.ResultForGenerateVerifyCode.ReturnCode == "1")
                {
                    Alert("您输入的号码(             )非电信号码，不能接收校验码！" + Environment.NewLine + Environment.NewLine + "请更换为电信手机号码。", UserData.Instance.AdminNumber);
                }
                else
                {
                    Alert("在向老板号码(             )发送校验码过程中出现未知问题！" + Environment.NewLine + Environment.NewLine + "请稍后再尝试进行绑定。", UserData.Instance.AdminNumber);
                }
            }
            else
            {
                Alert("在向老板号码(             )发送校验码失败！" + Environment.NewLine + Environment.NewLine + "请稍后再尝试进行发送校验码。", UserData.Instance.AdminNumber);
            }
        }

        /// <summary>
        /// Checks the code against the current admin number; only return code "0" goes on to update
        /// the number, all others move focus back to the code box.
        /// </summary>
        private void VerifyCode(string strVerifyCode)
        {
            bool isOK = ControllerForSetupBossPhoneNumber.Instance.VerifySetupBossPhoneNumberVerifyCode(UserData.Instance.AdminNumber, strVerifyCode);

            if (isOK)
            {
                //校验码通过。
                if (ControllerForSetupBossPhoneNumber.Instance.ResultForVerifyCode.ReturnCode == "0")
                {
                    Alert("校验码校验通过！" + Environment.NewLine + Environment.NewLine + "将设置老板电话号码。");
                    // Uses the synchronous overload, so the update runs immediately after the
                    // "passed" message, and its own Alert replaces that message.
                    SetupBossPhoneNumber(TextForBossPhoneNumber.Text.Trim());
                }//校验码校验不匹配。
                else if (ControllerForSetupBossPhoneNumber.Instance.ResultForVerifyCode.ReturnCode == "1")
                {
                    Alert("校验码校验不匹配！" + Environment.NewLine + Environment.NewLine + "请检查您输入的校验码。");
                    TextForVerifyCode.Focus();
                }//服务端找不到匹配类别的验证码，有可能验证码过期了。
                else if (ControllerForSetupBossPhoneNumber.Instance.ResultForVerifyCode.ReturnCode == "2")
                {
                    Alert("服务端找不到匹配类别的验证码，有可能验证码过期了！" + Environment.NewLine + Environment.NewLine + "请检查您输入的校验码。");
                    TextForVerifyCode.Focus();
                }
                else
                {
                    Alert("校验码校验出现未知问题！" + Environment.NewLine + Environment.NewLine + "请检查您输入的校验码。");
                    TextForVerifyCode.Focus();
                }
            }
            else
            {
                Alert("校验码校验失败！" + Environment.NewLine + Environment.NewLine + "请检查您输入的校验码以及网络正确连接。");
                TextForVerifyCode.Focus();
            }
        }

        /// <summary>
        /// Synchronous update used when an admin number already exists: "0" and "1" count as
        /// success, "-1" means the number is locked, any other code is a general error.
        /// </summary>
        private void SetupBossPhoneNumber(string strNewBossPhoneNumber)
        {
            bool isOK = ControllerForSetupBossPhoneNumber.Instance.UpdateAdminNumber(strNewBossPhoneNumber);

            if (isOK)
            {
                // For "0" an empty number means the boss number was cleared, which gets its own
                // one-argument message.
                if (ControllerForSetupBossPhoneNumber.Instance.ResultForUpdateAdminNumber.ReturnCode == "0")
                {
                    if (string.IsNullOrEmpty(strNewBossPhoneNumber))
                        Alert(Environment.NewLine + "您已经清空老板手机号码！");
                    else
                        Alert("您输入的号码(             )作为老板号码已经设定成功！" + Environment.NewLine + Environment.NewLine + "请妥善保存此手机号码。", strNewBossPhoneNumber); 

                    RefreshAdminNumber(strNewBossPhoneNumber);
                }
                else if (ControllerForSetupBossPhoneNumber.Instance.ResultForUpdateAdminNumber.ReturnCode == "1")
                {
                    Alert("您输入的号码(             )作为老板号码已经设定成功！" + Environment.NewLine + Environment.NewLine + "请妥善保存此手机号码。", strNewBossPhoneNumber);
                    RefreshAdminNumber(strNewBossPhoneNumber);
                    // Only a "1" reply leads to Merge, which reads MainTenantId from the same
                    // update result.
                    Merge();
                }
                else if (ControllerForSetupBossPhoneNumber.Instance.ResultForUpdateAdminNumber.ReturnCode == "-1")
                {
                    Alert("您输入的号码(             )作为老板号码设定失败！" + Environment.NewLine + Environment.NewLine + "本企业老板手机号已被锁定，不能修改。", strNewBossPhoneNumber);
                }
                else
                {
                    Alert("设定电话号码(             )请求过程中出现问题！" + Environment.NewLine + Environment.NewLine + "请稍后再尝试进行设定。", strNewBossPhoneNumber);
                }
            }
            else
            {
                // ResultForUpdateAdminNumber is still read when isOK is false; code "13" gets a
                // specific message, every other code gets the generic failure text.
                if (ControllerForSetupBossPhoneNumber.Instance.ResultForUpdateAdminNumber.ReturnCode == "13")
                {
                    Alert("您输入的号码(             )作为老板号码设定失败！" + Environment.NewLine + Environment.NewLine + "请换用电信号码进行设定。", strNewBossPhoneNumber);
                }
                else
                {
                    Alert("设定电话号码(             )请求失败！" + Environment.NewLine + Environment.NewLine + "请稍后再尝试进行设定。", strNewBossPhoneNumber);
                }
            }
        }

        /// <summary>
        /// First-time variant: same return-code handling as the one-argument overload, but the
        /// whole body is queued with BeginInvoke, and success also sets the initial password.
        /// </summary>
        private void SetupBossPhoneNumber(string strNewBossPhoneNumber, string strBossPhoneNumberInitPassword)
        {
            BeginInvoke(new MethodInvoker(() =>
            {
                bool isOK = ControllerForSetupBossPhoneNumber.Instance.UpdateAdminNumber(strNewBossPhoneNumber);

                if (isOK)
                {
                    if (ControllerForSetupBossPhoneNumber.Instance.ResultForUpdateAdminNumber.ReturnCode == "0")
                    {
                        if (string.IsNullOrEmpty(strNewBossPhoneNumber))
                            Alert(Environment.NewLine + "您已经清空老板手机号码！");
                        else
                        {
                            Alert("您输入的号码(             )作为老板号码已经设定成功！" + Environment.NewLine + Environment.NewLine + "请妥善保存此手机号码。", strNewBossPhoneNumber);

                            // The password is only set for a non-empty number; its own Alert
                            // immediately replaces the success message shown just above.
                            SetBossPhoneNumberInitPassword(strNewBossPhoneNumber, strBossPhoneNumberInitPassword);
                        }

                        RefreshAdminNumber(strNewBossPhoneNumber);
                    }
                    else if (ControllerForSetupBossPhoneNumber.Instance.ResultForUpdateAdminNumber.ReturnCode == "1")
                    {
                        Alert("您输入的号码(             )作为老板号码已经设定成功！" + Environment.NewLine + Environment.NewLine + "请妥善保存此手机号码。", strNewBossPhoneNumber);

                        // Order matters here: password, then RefreshAdminNumber, then Merge, so
                        // the merge dialog appears after the number is already stored locally.
                        SetBossPhoneNumberInitPassword(strNewBossPhoneNumber, strBossPhoneNumberInitPassword);

                        RefreshAdminNumber(strNewBossPhoneNumber);
                        Merge();
                    }
                    else if (ControllerForSetupBossPhoneNumber.Instance.ResultForUpdateAdminNumber.ReturnCode == "-1")
                    {
                        Alert("您输入的号码(             )作为老板号码设定失败！" + Environment.NewLine + Environment.NewLine + "本企业老板手机号已被锁定，不能修改。", strNewBossPhoneNumber);
                    }
                    else
                    {
                        Alert("设定电话号码(             )请求过程中出现问题！" + Environment.NewLine + Environment.NewLine + "请稍后再尝试进行设定。", strNewBossPhoneNumber);
                    }
                }
                else
                {
                    if (ControllerForSetupBossPhoneNumber.Instance.ResultForUpdateAdminNumber.ReturnCode == "13")
                    {
                        Alert("您输入的号码(             )作为老板号码设定失败！" + Environment.NewLine + Environment.NewLine + "请换用电信号码进行设定。", strNewBossPhoneNumber);
                    }
                    else
                    {
                        Alert("设定电话号码(             )请求失败！" + Environment.NewLine + Environment.NewLine + "请稍后再尝试进行设定。", strNewBossPhoneNumber);
                    }
                }
            }));
        }

        /// <summary>
        /// InitAdminPassword is called with true as its second argument; codes "0", "1", "2" and
        /// "-1" each get their own message.
        /// </summary>
        private void SetBossPhoneNumberInitPassword(string strNewBossPhoneNumber, string strBossPhoneNumberInitPassword)
        {
            bool isOK = ControllerForSetupBossPhoneNumber.Instance.InitAdminPassword(strBossPhoneNumberInitPassword,true);

            if (isOK)
            {
                // A reply with any code other than those four adds no Alert, so the caller's
                // success message stays on screen.
                if (ControllerForSetupBossPhoneNumber.Instance.ResultForBossPhoneNumberInitPassword.ReturnCode == "0")
                {
                    Alert("您输入的号码(             )作为老板号码，已经设定成功！" + Environment.NewLine + Environment.NewLine + "请妥善保存此手机号码。", strNewBossPhoneNumber);

                }
                else if (ControllerForSetupBossPhoneNumber.Instance.ResultForBossPhoneNumberInitPassword.ReturnCode == "1")
                {
                    Alert("您输入的号码(             )作为老板号码，密码设定失败！" + Environment.NewLine + Environment.NewLine + "设置失败，用户未登录。", strNewBossPhoneNumber);
                }
                else if (ControllerForSetupBossPhoneNumber.Instance.ResultForBossPhoneNumberInitPassword.ReturnCode == "2")
                {
                    Alert("您输入的号码(             )作为老板号码，密码设定失败！" + Environment.NewLine + Environment.NewLine + "设置失败，参数不正确。", strNewBossPhoneNumber);
                }
                else if (ControllerForSetupBossPhoneNumber.Instance.ResultForBossPhoneNumberInitPassword.ReturnCode == "-1")
                {
                    Alert("设定电话号码(             )作为老板号码，密码设定失败！" + Environment.NewLine + Environment.NewLine + "设置失败，服务器发生异常。", strNewBossPhoneNumber);
                }

            }
            else
            {
                Alert("设定电话号码(             )作为老板号码，密码设定请求失败！" + Environment.NewLine + Environment.NewLine + "请稍后再尝试进行设定。", strNewBossPhoneNumber);
            }
        }

        /// <summary>
        /// Stores the new number, refreshes the user label on the main form and the current-number
        /// label, then empties both text boxes.
        /// </summary>
        private void RefreshAdminNumber(string strNewBossPhoneNumber)
        {
            UserData.Instance.AdminNumber = strNewBossPhoneNumber;

            NSuiteFormEx.GetInstance().SetLabelInfoForUser();

            LabelPrompt3.Text = string.IsNullOrEmpty(UserData.Instance.AdminNumber) ? "未设置" : UserData.Instance.AdminNumber;

            // Clearing raises TextChanged, which hides the info panel, but the timer started by
            // the preceding Alert shows it again on its next even tick.
            TextForBossPhoneNumber.Clear();
            TextForVerifyCode.Clear();
        }

        /// <summary>
        /// Runs only when the update reply carries a MainTenantId and the user answers Yes in
        /// ViewForMerge; Merge and MergeDone are then called in that order.
        /// </summary>
        private void Merge()
        {
            string strTenantID = ControllerForSetupBossPhoneNumber.Instance.ResultForUpdateAdminNumber.MainTenantId;

            if (!string.IsNullOrEmpty(strTenantID))
            {
                if (new ViewForMerge() { TenantID = strTenantID }.ShowDialog() == DialogResult.Yes)
                {
                    bool isOK = ControllerForSetupBossPhoneNumber.Instance.Merge(strTenantID);

                    if (isOK)
                    {
                        if (ControllerForSetupBossPhoneNumber.Instance.ResultForMerge.ReturnCode == "0")
                        {
                            // MergeDone runs only after Merge replied "0".
                            isOK = ControllerForSetupBossPhoneNumber.Instance.MergeDone(strTenantID);

                            if (isOK)
                            {
                                // If MergeDone succeeds with a code other than "0", no message is
                                // shown.
                                if (ControllerForSetupBossPhoneNumber.Instance.ResultForMergeDone.ReturnCode == "0")
                                {
                                    Alert("归并企业号码(             )请求成功！" + Environment.NewLine + Environment.NewLine + "请稍候重新登录。", strTenantID);
                                }
                            }
                            else
                            {
                                // When the MergeDone request returns false, the same success text
                                // is shown as for a "0" reply.
                                Alert("归并企业号码(             )请求成功！" + Environment.NewLine + Environment.NewLine + "请稍候重新登录 。", strTenantID);
                            }

                        }
                        else
                        {
                            Alert("归并企业号码(             )请求失败！" + Environment.NewLine + Environment.NewLine + "请稍后再尝试进行设定。", strTenantID);
                        }

                    }
                    else
                    {
                        Alert("归并企业号码(             )请求失败！" + Environment.NewLine + Environment.NewLine + "请稍后再尝试进行设定。", strTenantID);
                    }
                }
            }
        }

        #endregion


        /// <summary>
        /// Shared by both text boxes: any edit hides the info panel at once.
        /// </summary>
        private void TextForField_TextChanged(object sender, EventArgs e)
        {
            PanelWithFillStyleForInfo.Visible = false;
        }

        private void ControlForSetupBossPhoneNumber_Load(object sender, EventArgs e)
        {
            // Shows the stored admin number, or "未设置" when UserData holds none.
            LabelPrompt3.Text = string.IsNullOrEmpty(UserData.Instance.AdminNumber) ? "未设置" : UserData.Instance.AdminNumber;
        }

        /// <summary>
        /// Blink trace after Alert: tick 0 shows the panel for 800 ms, tick 1 hides it for 80 ms,
        /// and so on through tick 9, giving five 800 ms flashes.
        /// </summary>
        private void timerForShowInfo_Tick(object sender, EventArgs e)
        {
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

            // At tick 10 the panel is shown and hidden in the same call and the timer stops; the
            // interval stays at 800, so a later Alert's first flash waits 800 ms instead of the
            // designer's 10 ms.
            if (iCurCount >= 10)
            {
                PanelWithFillStyleForInfo.Visible = false;
                timerForShowInfo.Stop();
            }

            iCurCount++;
        }
    }
}
