/*
 * Tells the user that the server login has lapsed, through one shared instance reached by
 * Instance. Start sets the text and buttons for either the relogin case or the exit-only case,
 * then brings the form forward. The confirm handler calls LoginService.ReLogin; on success it
 * marks the last heartbeat valid and the status Online. The cancel handler hides the form and asks
 * the main form to exit the process.
 */
using System;
using System.Windows.Forms;
using DataSynchronise.Synchronizer;
using NSuite.Login;

namespace NSuite
{
    /// <summary>
    /// 心跳判定登录失效时的提示窗口。Start(true) 提示重新登录，用户可立即重新登录或退出程序；
    /// Start(false) 表示已到达失效上限(或被强制下线)，只能退出程序。
    /// </summary>
    public partial class FormReLoginNotify : ViewForDialog
    {
        #region 单例

        private static FormReLoginNotify m_Instance;

        /// <summary>
        /// 共用的实例
        /// </summary>
        public static FormReLoginNotify Instance
        {
            get
            {
                if (m_Instance == null || m_Instance.IsDisposed)
                    m_Instance = new FormReLoginNotify();
                return m_Instance;
            }
        }

        #endregion

        #region 构造函数

        private FormReLoginNotify()
        {
            InitializeComponent();
        }

        #endregion

        #region 公有方法

        /// <summary>
        /// 显示提示
        /// </summary>
        /// <param name="isRelogin">true 为可重新登录，false 为只能退出</param>
        public void Start(bool isRelogin)
        {
            if (isRelogin)
                LabelInfo.Text = "与服务器的登录已失效，请重新登录。\r\n\r\n选择“退出程序”将保存数据后退出。";
            else
                LabelInfo.Text = "您的帐号已失效或已在其他地方登录，程序将退出。";
            // A successful relogin hides the form with confirm still disabled. It must be enabled
            // again here before the shared instance is shown once more.
            ButtonExForConfirm.Visible = isRelogin;
            ButtonExForConfirm.Enabled = true;
            ButtonExForCancel.Text = isRelogin ? "退出程序" : "确 定";
            if (!Visible)
                Show();
            // Activate runs even when the form was already visible, so a second Start brings it
            // back to the front.
            Activate();
        }

        #endregion

        #region 事件

        /// <summary>
        /// 重新登录：成功则恢复在线状态并关闭提示，失败则留在提示中
        /// </summary>
        private void ButtonExForConfirm_Click(object sender, EventArgs e)
        {
            // ReLogin runs synchronously on the UI thread. Disabling confirm and forcing a repaint
            // first shows the progress text and blocks a second click while the call is pending.
            ButtonExForConfirm.Enabled = false;
            LabelInfo.Text = "正在重新登录...";
            LabelInfo.Refresh();
            if (LoginService.Instance.ReLogin())
            {
                // The heartbeat flag and the online status are reset only after ReLogin returns
                // true; a failure leaves both untouched.
                HeartBeat.Instance.IsLastHeartBeatValid = true;
                LoginService.Instance.OnlineStatus = OnlineStatus.Online;
                Hide();
            }
            else
            {
                LabelInfo.Text = "重新登录失败，请检查网络连接后重试。";
                ButtonExForConfirm.Enabled = true;
            }
        }

        private void ButtonExForCancel_Click(object sender, EventArgs e)
        {
            Hide();
            NSuiteFormEx.GetInstance().ExitProcess();
        }

        #endregion
    }
}
