/*
 * Runs a two-step password reset inside one user control. Two overlapping panels are swapped by
 * ShowStep. The first panel sends the phone, extension and a mobile number to VerifyAdminNo. The
 * second panel sends the chosen receiving numbers to ResetPassword, using the ids kept in
 * m_VertifySuccessItem from the first step. Failure events from the singleton manager go to
 * ShowInfo, success goes to Instance_ResetPwdSuccessed, and both the success path and the give-up
 * path end in GiveUp.
 */
using System;
using System.Windows.Forms;

namespace NSuite
{
    /// <summary>
    /// 登录窗口中的“短信找回密码”面板。第一步用企业电话(分机)与老板手机号码向服务器验证，
    /// 第二步把新密码以短信发到指定手机。放弃或重置成功后通过 ResetPwdBySmsManager.GiveUp 关闭面板。
    /// </summary>
    public partial class ResetPwdBySmsControl : UserControl
    {
        #region 成员变量

        /// <summary>
        /// 验证老板号码成功后服务器返回的企业与帐号
        /// </summary>
        private VertifySuccessItem m_VertifySuccessItem;

        #endregion

        #region 构造函数

        /// <summary>
        /// 初始化一个新的 NSuite.ResetPwdBySmsControl 类的实例。
        /// </summary>
        public ResetPwdBySmsControl()
        {
            InitializeComponent();
            // These subscriptions make the singleton hold a reference to this control. The
            // Designer's Dispose removes the same three handlers; without that, the manager would
            // keep the control alive and call into it after disposal.
            ResetPwdBySmsManager.Instance.VertifyAdminFailed += new ResetPwdBySmsManager.VertifyAdminFailEventHandler(ShowInfo);
            ResetPwdBySmsManager.Instance.ResetPwdFailed += new ResetPwdBySmsManager.ResetPwdFailEventHandler(ShowInfo);
            ResetPwdBySmsManager.Instance.ResetPwdSuccessed += new ResetPwdBySmsManager.ResetPwdSuccessEventHandler(Instance_ResetPwdSuccessed);
        }

        #endregion

        #region 公有方法

        /// <summary>
        /// 打开面板时填入企业电话与分机号，回到第一步
        /// </summary>
        /// <param name="tel">企业电话</param>
        /// <param name="ext">分机号(多用户登录方式)</param>
        /// <param name="isMultiUser">是否多用户登录方式，是则显示分机号</param>
        public void InitData(string tel, string ext, bool isMultiUser)
        {
            // Clearing the saved verify result stops the reset step from reusing the account from
            // an earlier session.
            m_VertifySuccessItem = null;
            TextBoxTel.Text = tel;
            TextBoxExt.Text = ext;
            // When the login mode is not multi-user, the extension label and box are hidden
            // together, but the box's text is still passed to VerifyAdminNo.
            LabelExt.Visible = TextBoxExt.Visible = isMultiUser;
            TextBoxAdminNo.Clear();
            TextBoxCellNos.Clear();
            LabelInfo.Text = string.Empty;
            ShowStep(false);
        }

        #endregion

        #region 私有方法

        /// <summary>
        /// 切换第一步(验证老板号码)与第二步(重置密码)
        /// </summary>
        private void ShowStep(bool resetStep)
        {
            // Both panels sit at (0, 28) with the same size, so exactly one is visible at a time.
            PanelVerify.Visible = !resetStep;
            PanelReset.Visible = resetStep;
        }

        private void ShowInfo(string info)
        {
            LabelInfo.Text = info;
        }

        private void Instance_ResetPwdSuccessed()
        {
            MessageBox.Show("密码已重置，新密码将以短信发送到您指定的手机。", "找回密码", MessageBoxButtons.OK, MessageBoxIcon.Information);
            // Once the user closes the message, the same GiveUp used by the cancel button closes
            // the panel.
            ResetPwdBySmsManager.Instance.GiveUp();
        }

        #endregion

        #region 事件

        private void ButtonExVerify_Click(object sender, EventArgs e)
        {
            string adminNo = TextBoxAdminNo.Text.Trim();
            // The number is checked before VerifyAdminNo is called; an invalid number shows a
            // message and moves focus back to the field.
            if (!UtilityHelper.IsMobileNum(adminNo))
            {
                ShowInfo("请输入正确的老板手机号码");
                TextBoxAdminNo.Focus();
                return;
            }
            LabelInfo.Text = "正在验证...";
            // Refresh paints the progress text right away, because the next call runs
            // synchronously on the UI thread and no painting happens until it returns.
            LabelInfo.Refresh();
            m_VertifySuccessItem = ResetPwdBySmsManager.Instance.VerifyAdminNo(adminNo, TextBoxTel.Text.Trim(), TextBoxExt.Text.Trim());
            // A null result leaves the first step showing, with the progress text kept unless a
            // failure event replaces it through ShowInfo.
            if (m_VertifySuccessItem != null)
            {
                LabelInfo.Text = string.Empty;
                LabelAccount.Text = "企业：" + m_VertifySuccessItem.EntId + "  帐号：" + m_VertifySuccessItem.LoginName;
                // The verified mobile number is offered as the default receiver, and the user can
                // still edit it.
                TextBoxCellNos.Text = adminNo;
                ShowStep(true);
            }
        }

        private void ButtonExReset_Click(object sender, EventArgs e)
        {
            string cellNos = TextBoxCellNos.Text.Trim();
            // Only an empty field is rejected here, unlike the mobile-number format check in the
            // first step.
            if (string.IsNullOrEmpty(cellNos))
            {
                ShowInfo("请输入接收新密码的手机号码");
                TextBoxCellNos.Focus();
                return;
            }
            LabelInfo.Text = "正在重置密码...";
            LabelInfo.Refresh();
            // No result is read here; the outcome arrives through ResetPwdFailed or
            // ResetPwdSuccessed, which the constructor routes to ShowInfo and
            // Instance_ResetPwdSuccessed.
            ResetPwdBySmsManager.Instance.ResetPassword(m_VertifySuccessItem.AminNo, m_VertifySuccessItem.EntId, m_VertifySuccessItem.LoginName, cellNos);
        }

        private void ButtonExGiveUp_Click(object sender, EventArgs e)
        {
            ResetPwdBySmsManager.Instance.GiveUp();
        }

        #endregion
    }
}
