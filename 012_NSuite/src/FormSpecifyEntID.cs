/*
 * Asks which enterprise to log in to when one login account matches several. The caller constructs
 * the form with a LoginService, fills it through SetNumbersAndPwd, and shows it. Confirm requires
 * a non-blank enterprise number, passes it with the password to that service, and closes with
 * DialogResult OK. Cancel closes with Cancel.
 */
using System;
using System.Windows.Forms;
using NSuite.Login;

namespace NSuite
{
    /// <summary>
    /// 登录帐号对应多个企业时，让用户填写(或从已保存的企业号码中选择)企业号码并确认密码。
    /// 确定时把企业号码与密码交给 LoginService 重新认证，DialogResult 为 OK。
    /// </summary>
    public partial class FormSpecifyEntID : ViewForDialog
    {
        #region 成员变量

        /// <summary>
        /// 发起登录的服务
        /// </summary>
        private LoginService m_LoginService;

        #endregion

        #region 构造函数

        /// <summary>
        /// 初始化一个新的 NSuite.FormSpecifyEntID 类的实例。
        /// </summary>
        public FormSpecifyEntID(LoginService loginService)
        {
            InitializeComponent();
            m_LoginService = loginService;
        }

        #endregion

        #region 公有方法

        /// <summary>
        /// 填入已保存的企业号码、登录帐号与密码
        /// </summary>
        public void SetNumbersAndPwd(string[] entIDs, string loginID, string password)
        {
            ComboBoxEntID.Items.Clear();
            if (entIDs != null)
            {
                foreach (string entID in entIDs)
                {
                    // Entries that are empty or only whitespace are dropped, and the rest are
                    // trimmed. For example, {" 8801 ", "", "  "} leaves the single item 8801.
                    if (!string.IsNullOrEmpty(entID.Trim()))
                        ComboBoxEntID.Items.Add(entID.Trim());
                }
            }
            // Only the combo box's text is set, so the first saved number is just a default the
            // user can overwrite.
            ComboBoxEntID.Text = ComboBoxEntID.Items.Count > 0 ? ComboBoxEntID.Items[0].ToString() : string.Empty;
            LabelLoginIDContent.Text = loginID;
            TextBoxPassword.Text = password;
            lblErrorTip.Visible = false;
            // Resetting DialogResult clears any result left from an earlier showing when the form
            // is filled again.
            DialogResult = DialogResult.None;
        }

        #endregion

        #region 事件

        private void ButtonExForConfirm_Click(object sender, EventArgs e)
        {
            // The typed text is read instead of SelectedItem, so numbers not in the saved list are
            // accepted too.
            string entID = ComboBoxEntID.Text.Trim();
            if (string.IsNullOrEmpty(entID))
            {
                lblErrorTip.Text = "请输入企业号码";
                lblErrorTip.Visible = true;
                ComboBoxEntID.Focus();
                return;
            }
            // The password is passed exactly as typed, untrimmed, alongside the trimmed enterprise
            // number.
            m_LoginService.SpecifyEntIDAndPwd(entID, TextBoxPassword.Text);
            DialogResult = DialogResult.OK;
            Close();
        }

        private void ButtonExForCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        #endregion
    }
}
