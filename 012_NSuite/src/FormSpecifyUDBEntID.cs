/*
 * Lets the user pick one of several enterprise numbers returned for a single pass login.
 * SetNumbersAndPwd fills the list and preselects the first number. Confirm, or a double click on
 * the list, passes the selected number to the LoginService given at construction and closes with
 * DialogResult OK. Cancel closes with Cancel.
 */
using System;
using System.Windows.Forms;
using NSuite.Login;

namespace NSuite
{
    /// <summary>
    /// 电信通行证(UDB)登录对应多个企业号码时，让用户从认证返回的号码中选一个。
    /// 确定(或双击号码)时把号码交给 LoginService 重新认证，DialogResult 为 OK。
    /// </summary>
    public partial class FormSpecifyUDBEntID : ViewForDialog
    {
        #region 成员变量

        /// <summary>
        /// 发起登录的服务
        /// </summary>
        private LoginService m_LoginService;

        #endregion

        #region 构造函数

        /// <summary>
        /// 初始化一个新的 NSuite.FormSpecifyUDBEntID 类的实例。
        /// </summary>
        public FormSpecifyUDBEntID(LoginService loginService)
        {
            InitializeComponent();
            m_LoginService = loginService;
        }

        #endregion

        #region 公有方法

        /// <summary>
        /// 填入可选的企业号码，默认选中第一个
        /// </summary>
        public void SetNumbersAndPwd(string[] entIDs)
        {
            ListBoxEntID.Items.Clear();
            foreach (string entID in entIDs)
            {
                // Blank entries are skipped and the others trimmed, so only non-empty numbers
                // reach the list.
                if (!string.IsNullOrEmpty(entID.Trim()))
                    ListBoxEntID.Items.Add(entID.Trim());
            }
            if (ListBoxEntID.Items.Count > 0)
                ListBoxEntID.SelectedIndex = 0;
            // When no number survives, the list is empty and confirm is disabled, leaving cancel
            // as the only way out.
            ButtonExForConfirm.Enabled = ListBoxEntID.Items.Count > 0;
            DialogResult = DialogResult.None;
        }

        #endregion

        #region 事件

        private void ButtonExForConfirm_Click(object sender, EventArgs e)
        {
            // A double click calls this handler directly and bypasses the button's Enabled state.
            // With nothing selected, this check makes the click do nothing.
            if (ListBoxEntID.SelectedItem == null)
                return;
            m_LoginService.SpecifyEntID(ListBoxEntID.SelectedItem.ToString());
            DialogResult = DialogResult.OK;
            Close();
        }

        private void ButtonExForCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void ListBoxEntID_DoubleClick(object sender, EventArgs e)
        {
            ButtonExForConfirm_Click(sender, e);
        }

        #endregion
    }
}
