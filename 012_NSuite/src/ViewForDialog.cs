/*
 * Serves as the base borderless dialog, where both the title panel and the title label drag the
 * form. The drag state is one nullable offset. A left-button MouseDown stores the cursor's offset
 * from the form's top-left corner, MouseMove keeps that offset while it is set, and MouseUp clears
 * it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace NSuite
{
    /// <summary>
    /// 对话框的基类：无系统边框，顶部面板显示标题（LabelText）并可拖动窗体，
    /// 中部面板（PanelWithFillStyleForFill）放子类的内容，底部面板放确定与取消按钮。
    /// </summary>
    public partial class ViewForDialog : Form
    {
        #region 成员变量

        /// <summary>
        /// 拖动开始时鼠标相对窗体的位置，未拖动时为 null
        /// </summary>
        private Point? m_DragOffset = null;

        #endregion

        #region 构造函数

        /// <summary>
        /// 初始化一个新的 NSuite.ViewForDialog 类的实例。
        /// </summary>
        public ViewForDialog()
        {
            InitializeComponent();
        }

        #endregion

        #region 拖动窗体

        /// <summary>
        /// 在标题面板上按下左键开始拖动
        /// </summary>
        private void Caption_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // The cursor and the form both use screen coordinates. For example, a cursor at
                // (500,300) over a form at (400,250) stores (100,50).
                m_DragOffset = new Point(Cursor.Position.X - Left, Cursor.Position.Y - Top);
            }
        }

        /// <summary>
        /// 拖动时窗体随鼠标移动
        /// </summary>
        private void Caption_MouseMove(object sender, MouseEventArgs e)
        {
            if (m_DragOffset.HasValue)
            {
                // Moving the cursor to (600,320) then puts the form at (500,270), keeping the grab
                // point under the cursor.
                Location = new Point(Cursor.Position.X - m_DragOffset.Value.X, Cursor.Position.Y - m_DragOffset.Value.Y);
            }
        }

        /// <summary>
        /// 松开鼠标结束拖动
        /// </summary>
        private void Caption_MouseUp(object sender, MouseEventArgs e)
        {
            // The offset is cleared for any button, so later moves without a left press do not
            // drag the form.
            m_DragOffset = null;
        }

        #endregion
    }
}
