/*
 * Shows an incoming-call notice in the bottom-right corner through one shared instance. The caller
 * sets ShowContent, calls Start to place and show the notice, and calls StopToShow to hide it.
 * Both the view link and the close label go through OnReturnInfo. It hides the notice first, then
 * tells subscribers which one was chosen by passing "TRUE" or "FALSE".
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ElraTra.NSuite.Common.Global;

namespace NSuite
{
    /// <summary>
    /// 主窗口隐藏时，在屏幕右下角提示来电(共用一个实例)。ShowContent 为“时间;姓名;号码”；
    /// 单击“查看”以 "TRUE" 引发 ReturnInfoEventHandler，由调用方打开主窗口与来电弹屏；单击关闭以 "FALSE" 引发。
    /// </summary>
    public partial class FormInfoNotify : TemplateForm.Template_InfoNotify
    {
        #region 单例

        private static FormInfoNotify m_Instance;

        /// <summary>
        /// 共用的实例
        /// </summary>
        public static FormInfoNotify GetInstance()
        {
            if (m_Instance == null || m_Instance.IsDisposed)
                m_Instance = new FormInfoNotify();
            return m_Instance;
        }

        #endregion

        #region 事件

        /// <summary>
        /// 用户单击“查看”(Info 为 "TRUE")或关闭提示(Info 为 "FALSE")时引发
        /// </summary>
        public event InfoEventHandler ReturnInfoEventHandler;

        #endregion

        #region 构造函数

        private FormInfoNotify()
        {
            InitializeComponent();
        }

        #endregion

        #region 公有成员

        /// <summary>
        /// 提示内容，格式为“时间;姓名;号码”
        /// </summary>
        public string ShowContent
        {
            set
            {
                // A null value counts as empty, and missing fields become empty text. For example,
                // "10:05;;123" has an empty name field, so the contact line shows 陌生号码 instead.
                string[] parts = (value ?? string.Empty).Split(';');
                LabelInfo.Text = "来电时间：" + (parts.Length > 0 ? parts[0] : string.Empty) + Environment.NewLine
                    + "联 系 人：" + (parts.Length > 1 && parts[1].Length > 0 ? parts[1] : "陌生号码") + Environment.NewLine
                    + "来电号码：" + (parts.Length > 2 ? parts[2] : string.Empty);
            }
        }

        /// <summary>
        /// 在屏幕右下角显示提示
        /// </summary>
        public void Start()
        {
            // Location is recomputed from the primary screen's working area on every Start. A call
            // while the notice is already visible therefore re-anchors it to the corner.
            Rectangle area = Screen.PrimaryScreen.WorkingArea;
            Location = new Point(area.Right - Width, area.Bottom - Height);
            // Show is skipped when the notice is already visible, so a repeated Start only
            // repositions it.
            if (!Visible)
                Show();
        }

        /// <summary>
        /// 隐藏提示
        /// </summary>
        public void StopToShow()
        {
            if (Visible)
                Hide();
        }

        #endregion

        #region 事件处理

        private void OnReturnInfo(string info)
        {
            // The notice is hidden before subscribers run, so it goes away whether or not any
            // handler is attached.
            StopToShow();
            if (ReturnInfoEventHandler != null)
                ReturnInfoEventHandler(new InfoEventArgs(info));
        }

        private void LinkLabelView_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            OnReturnInfo("TRUE");
        }

        private void LabelClose_Click(object sender, EventArgs e)
        {
            OnReturnInfo("FALSE");
        }

        #endregion
    }
}
