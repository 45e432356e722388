/*
 * Asks how closing the main window should behave. The shared Instance is recreated only when it is
 * null or disposed. Each time the dialog becomes visible, the radio buttons are reset from
 * ConfigManager.Instance.CloseType and the no-prompt box is cleared. Confirm writes the chosen
 * CloseType back, and when the box is checked it also sets IsSelectCloseType to false. Both
 * buttons end the dialog by setting DialogResult.
 */
using System;
using System.Windows.Forms;

namespace NSuite
{
    /// <summary>
    /// 关闭主窗口时询问关闭方式(最小化到托盘或退出程序)。确定时把选择写入 ConfigManager 的
    /// CloseType，勾选“不再提示”时 IsSelectCloseType 置为 false；取消时 DialogResult 为 Cancel，主窗口不关闭。
    /// </summary>
    public partial class ViewForCloseType : ViewForDialog
    {
        #region 单例

        private static ViewForCloseType m_Instance;

        /// <summary>
        /// 共用的实例，关闭后(未释放)可再次 ShowDialog
        /// </summary>
        public static ViewForCloseType Instance
        {
            get
            {
                // A disposed form cannot be shown again, so a new one takes its place.
                if (m_Instance == null || m_Instance.IsDisposed)
                    m_Instance = new ViewForCloseType();
                return m_Instance;
            }
        }

        #endregion

        #region 构造函数

        private ViewForCloseType()
        {
            InitializeComponent();
        }

        #endregion

        #region 事件

        /// <summary>
        /// 每次显示时按当前设置选中关闭方式
        /// </summary>
        private void ViewForCloseType_VisibleChanged(object sender, EventArgs e)
        {
            // VisibleChanged also fires when the dialog hides, and only the showing case resets
            // the controls.
            if (!Visible)
                return;
            RadioButtonMin.Checked = ConfigManager.Instance.CloseType == EnumCloseType.MIN;
            // Any CloseType other than MIN selects the exit option.
            RadioButtonExit.Checked = !RadioButtonMin.Checked;
            CheckBoxNoPrompt.Checked = false;
        }

        private void ButtonExForConfirm_Click(object sender, EventArgs e)
        {
            ConfigManager.Instance.CloseType = RadioButtonMin.Checked ? EnumCloseType.MIN : EnumCloseType.EXIT;
            if (CheckBoxNoPrompt.Checked)
                ConfigManager.Instance.IsSelectCloseType = false;
            // Setting DialogResult on a modal dialog closes it and returns OK to ShowDialog.
            DialogResult = DialogResult.OK;
        }

        private void ButtonExForCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        #endregion
    }
}
