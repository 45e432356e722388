using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace ElraTra.Common
{
    /// <summary>
    /// 窗口消息相关的系统调用，用于无边框窗体的拖动（ReleaseCapture 后发送 WM_SYSCOMMAND, SC_MOVE + HTCAPTION）。
    /// Windows 下调用 user32；其他系统（Mono）没有 user32，这两个调用改由鼠标跟随实现同样的拖动。
    /// </summary>
    public static class NativeMethods
    {
        #region 常量

        /// <summary>
        /// 系统命令消息
        /// </summary>
        public const int WM_SYSCOMMAND = 0x0112;

        /// <summary>
        /// 系统命令：移动窗体
        /// </summary>
        public const int SC_MOVE = 0xF010;

        /// <summary>
        /// 命中测试：标题栏
        /// </summary>
        public const int HTCAPTION = 0x0002;

        /// <summary>
        /// 窗口消息
        /// </summary>
        public enum WindowMessages : uint
        {
            WM_SYSCOMMAND = 0x0112,
        }

        /// <summary>
        /// 系统命令与命中测试常量
        /// </summary>
        public enum CoreConstants : uint
        {
            SC_MOVE = 0xF010,
            HTCAPTION = 0x0002,
        }

        #endregion

        #region user32

        [DllImport("user32.dll", EntryPoint = "ReleaseCapture")]
        private static extern bool ReleaseCaptureWin32();

        [DllImport("user32.dll", EntryPoint = "SendMessage")]
        private static extern IntPtr SendMessageWin32(IntPtr hWnd, uint msg, IntPtr wParam, IntPtr lParam);

        /// <summary>
        /// 是否运行在 Windows 上
        /// </summary>
        private static bool IsWindows
        {
            get { return Environment.OSVersion.Platform == PlatformID.Win32NT; }
        }

        #endregion

        #region 公有方法

        /// <summary>
        /// 释放鼠标捕获
        /// </summary>
        /// <returns>成功时为 true</returns>
        public static bool ReleaseCapture()
        {
            // Off Windows the capture is kept: the drag below follows the mouse through it.
            return IsWindows ? ReleaseCaptureWin32() : true;
        }

        /// <summary>
        /// 向窗口发送消息
        /// </summary>
        public static int SendMessage(IntPtr hWnd, int msg, int wParam, int lParam)
        {
            return SendMessage(hWnd, (uint)msg, (uint)wParam, lParam);
        }

        /// <summary>
        /// 向窗口发送消息
        /// </summary>
        public static int SendMessage(IntPtr hWnd, uint msg, uint wParam, int lParam)
        {
            if (IsWindows)
            {
                return (int)SendMessageWin32(hWnd, msg, new IntPtr(wParam), new IntPtr(lParam));
            }
            // Mono: the one message the callers send, "move the window by its caption", becomes a
            // drag that moves the form with the mouse until the left button is released.
            if (msg == WM_SYSCOMMAND && (wParam & 0xFFF0) == SC_MOVE)
            {
                Control control = Control.FromHandle(hWnd);
                Form form = control as Form ?? (control != null ? control.FindForm() : null);
                if (form != null)
                {
                    Application.AddMessageFilter(new DragFilter(form));
                }
            }
            return 0;
        }

        #endregion

        #region 拖动（非 Windows）

        /// <summary>
        /// 跟随鼠标移动窗体，左键松开后自行移除。
        /// </summary>
        private class DragFilter : IMessageFilter
        {
            private const int WM_MOUSEMOVE = 0x0200;
            private const int WM_LBUTTONUP = 0x0202;

            private readonly Form m_Form;
            private readonly Point m_CursorStart;
            private readonly Point m_FormStart;

            public DragFilter(Form form)
            {
                m_Form = form;
                m_CursorStart = Cursor.Position;
                m_FormStart = form.Location;
            }

            public bool PreFilterMessage(ref Message m)
            {
                if (m.Msg == WM_LBUTTONUP || (m.Msg == WM_MOUSEMOVE && (Control.MouseButtons & MouseButtons.Left) == 0) || m_Form.IsDisposed)
                {
                    Application.RemoveMessageFilter(this);
                }
                else if (m.Msg == WM_MOUSEMOVE)
                {
                    Point now = Cursor.Position;
                    m_Form.Location = new Point(m_FormStart.X + now.X - m_CursorStart.X, m_FormStart.Y + now.Y - m_CursorStart.Y);
                }
                return false;
            }
        }

        #endregion
    }
}
