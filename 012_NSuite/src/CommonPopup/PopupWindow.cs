using System;
using System.Drawing;
using System.Windows.Forms;

namespace CommonPopup
{
    /// <summary>
    /// A drop-down window that hosts one control (the content) and closes when the user clicks
    /// elsewhere. The content becomes a child of this window. When Resizable is set, the content
    /// passes its messages to ProcessResizing so that dragging the size grip in its bottom-right
    /// corner resizes the window, between the content's MinimumSize and MaximumSize.
    /// </summary>
    public class PopupWindow : ToolStripDropDown
    {
        #region 常量

        private const int WM_NCHITTEST = 0x0084;
        private const int HTTRANSPARENT = -1;
        private const int HTBOTTOMRIGHT = 17;

        /// <summary>
        /// Side of the square in the bottom-right corner that works as the size grip.
        /// </summary>
        private const int GripSize = 16;

        #endregion

        #region 变量

        private Control m_Content;
        private ToolStripControlHost m_Host;
        private bool m_Resizable;
        private bool m_Resizing;

        #endregion

        #region 构造函数

        /// <summary>
        /// Wraps the content in a drop-down of the content's size.
        /// </summary>
        /// <param name="content">The control to show.</param>
        public PopupWindow(Control content)
        {
            if (content == null)
                throw new ArgumentNullException("content");
            m_Content = content;
            this.AutoSize = false;
            this.DoubleBuffered = true;
            this.ResizeRedraw = true;
            this.Padding = Padding.Empty;
            this.Margin = Padding.Empty;

            m_Host = new ToolStripControlHost(content);
            m_Host.AutoSize = false;
            m_Host.Padding = Padding.Empty;
            m_Host.Margin = Padding.Empty;

            this.MinimumSize = content.MinimumSize;
            this.MaximumSize = content.MaximumSize;
            this.Size = content.Size;
            content.Location = Point.Empty;
            this.Items.Add(m_Host);
            content.Disposed += new EventHandler(Content_Disposed);
            content.SizeChanged += new EventHandler(Content_SizeChanged);
            // Mono's host disposes the content when finalized, on the finalizer thread, which
            // crashes X11; the host holds nothing unmanaged, and this window disposes it.
            GC.SuppressFinalize(m_Host);
        }

        #endregion

        #region 属性

        /// <summary>
        /// Whether the window can be resized through the size grip of the content.
        /// </summary>
        public bool Resizable
        {
            get { return m_Resizable; }
            set { m_Resizable = value; }
        }

        #endregion

        #region 方法

        /// <summary>
        /// Called from the content's WndProc. Over the size grip, a hit test is passed through to
        /// this window (which then answers it as its bottom-right corner); every other message is
        /// left to the content.
        /// </summary>
        /// <param name="m">The content's message.</param>
        /// <returns>true when the message was handled here.</returns>
        public bool ProcessResizing(ref Message m)
        {
            if (m_Resizable && m.Msg == WM_NCHITTEST && IsInGrip(m_Content, m.LParam))
            {
                m.Result = (IntPtr)HTTRANSPARENT;
                return true;
            }
            return false;
        }

        private static bool IsInGrip(Control control, IntPtr lParam)
        {
            int value = lParam.ToInt32();
            Point screen = new Point((short)(value & 0xFFFF), (short)((value >> 16) & 0xFFFF));
            Point client = control.PointToClient(screen);
            Size size = control.ClientSize;
            return client.X >= size.Width - GripSize && client.Y >= size.Height - GripSize
                && client.X < size.Width && client.Y < size.Height;
        }

        #endregion

        #region 重载

        protected override void WndProc(ref Message m)
        {
            if (m_Resizable && m.Msg == WM_NCHITTEST && IsInGrip(this, m.LParam))
            {
                m.Result = (IntPtr)HTBOTTOMRIGHT;
                return;
            }
            base.WndProc(ref m);
        }

        /// <summary>
        /// Keeps the content the size of the window.
        /// </summary>
        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            if (m_Host == null || m_Resizing)
                return;
            m_Resizing = true;
            m_Host.Size = this.ClientSize;
            if (m_Content != null && !m_Content.IsDisposed)
                m_Content.Size = this.ClientSize;
            m_Resizing = false;
        }

        /// <summary>
        /// Keeps the window the size of the content when the content changes its own size (for
        /// example when it scales to the screen font).
        /// </summary>
        private void Content_SizeChanged(object sender, EventArgs e)
        {
            if (m_Resizing || m_Content == null)
                return;
            m_Resizing = true;
            this.MinimumSize = m_Content.MinimumSize;
            this.MaximumSize = m_Content.MaximumSize;
            this.Size = m_Content.Size;
            m_Host.Size = this.ClientSize;
            m_Resizing = false;
        }

        private void Content_Disposed(object sender, EventArgs e)
        {
            m_Content = null;
            this.Dispose();
        }

        #endregion
    }
}
