/*
 * Wraps one docked watermark text box. The constructor sets the hint shown while the box is empty.
 * Each Enter press trims the text and, if anything is left, clears the box and passes that text to
 * QuickAdd subscribers.
 */
using System;
using System.Windows.Forms;

namespace NSuite
{
    /// <summary>
    /// 便笺与任务列表顶部的快速添加框：空时显示提示文字，输入内容后按回车引发 QuickAdd 并清空。
    /// </summary>
    public partial class QuickAddItemControl : UserControl
    {
        #region 事件

        /// <summary>
        /// 按回车提交非空内容时引发
        /// </summary>
        public event QuickAddHandle QuickAdd;

        #endregion

        #region 构造函数

        /// <summary>
        /// 初始化一个新的 NSuite.QuickAddItemControl 类的实例。
        /// </summary>
        /// <param name="prompt">输入框为空时显示的提示文字</param>
        public QuickAddItemControl(string prompt)
        {
            InitializeComponent();
            TextBoxContent.WatermarkTextTip = prompt;
        }

        #endregion

        #region 事件处理

        private void TextBoxContent_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Enter)
                return;
            // The key press is suppressed even when the text turns out to be empty, so Enter is
            // never typed into the box.
            e.SuppressKeyPress = true;
            string content = TextBoxContent.Text.Trim();
            if (content.Length == 0)
                return;
            // The box is cleared before the event is raised, so a handler already sees it empty;
            // with no subscribers the text is simply dropped.
            TextBoxContent.Clear();
            if (QuickAdd != null)
                QuickAdd(content);
        }

        #endregion
    }
}
