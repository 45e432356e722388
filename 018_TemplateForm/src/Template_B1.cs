/*
 * Borderless base form. It draws its own outline with rounded top corners, lets the user move the
 * window by pressing on it, and turns a 5-pixel band along each edge into a resize border.
 * Resizing happens in WndProc: when the base answers WM_NCHITTEST with the client code, the cursor
 * position picks an edge or corner code, and Windows then sizes the window as if it had a frame.
 * SizeChanged and the FormBorderWidth setter invalidate the form so that the Paint handler redraws
 * the outline at the new size or width.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Drawing.Drawing2D ;

namespace TemplateForm
{
    /// <summary>
    /// 定义窗体样式为 "None"的类
    /// </summary>
    public class Template_B1 : Form
    {
        #region 窗体效果导出的API
        [DllImport("User32.dll", EntryPoint = "SendMessage", CharSet = CharSet.Auto, SetLastError = true)]
        internal static extern int SendMessage(IntPtr hwnd, int msg, int wParam, int lParam);

        /// <summary>
        /// Frees the mouse capture the form took on button down, so the system move loop started
        /// next can track the mouse.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "ReleaseCapture")]
        private static extern int ReleaseCapture();

        /// <summary>
        /// m.Msg is compared against the message numbers, and the HT values are written into
        /// m.Result; the hit-test code uses a literal 5 for the edge band, equal to BorderWidth.
        /// </summary>
        const int WM_NCHITTEST = 132;
        const int WM_NCLBUTTONDBLCLK = 163;
        const int WM_SYSCOMMAND = 274;
        const int HTCLIENT = 1;
        const int HTSYSMENU = 3;
        const int HTCAPTION = 2;
        const int HTLEFT = 10;
        const int HTRIGHT = 11;
        const int HTTOP = 12;
        const int HTTOPLEFT = 13;
        const int HTTOPRIGHT = 14;
        const int HTBOTTOM = 15;
        const int HTBOTTOMLEFT = 16;
        const int HTBOTTOMRIGHT = 17;
        const int SC_MOVE = 61456;
        const int BorderWidth = 5;
        #endregion


        //可移动性
        bool m_Moveable = true;

        /// <summary>
        /// 是否允许尺寸改变
        /// </summary>
        bool m_Sizeable = true;

        private System.ComponentModel.IContainer components = null;

        #region "自定义属性操作"
        /// <summary>
        /// 是否可以改变窗体尺寸
        /// </summary>
        public bool Sizeable
        {
            get
            {
                return m_Sizeable;
            }
            set
            {
                m_Sizeable = value;
            }
        }

        /// <summary>
        /// 1个象素的窗体边线
        /// </summary>
        int m_FormBorderWidth = 1;
        /// <summary>
        /// 窗体边线大小
        /// </summary>
        public int FormBorderWidth
        {
            get
            {
                return m_FormBorderWidth;
            }
            // The Paint handler builds its pen from this value on every paint, so Invalidate makes
            // the new width show at once.
            set
            {
                m_FormBorderWidth = value;
                this.Invalidate();
            }
        }
        #endregion


        /// <summary>
        /// InitializeComponent runs first, so the Mono branch overrides its Font mode. The three
        /// styles make the form paint itself, with background erasing folded into WM_PAINT and
        /// drawn through an off-screen buffer, so the frequent Invalidate calls redraw without
        /// flicker.
        /// </summary>
        public Template_B1()
        {
            InitializeComponent();

            // Mono scales the controls of a base form again at every derived form that sets
            // AutoScaleDimensions, which pushes the right-anchored title buttons out of the
            // window. There scaling is held off here and done once in OnLoad.
            if (Type.GetType("Mono.Runtime") != null)
                this.AutoScaleMode = AutoScaleMode.None;

            this.SetStyle(ControlStyles.UserPaint  ,true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint  ,true);
            this.SetStyle(ControlStyles.DoubleBuffer   ,true);
        }

        /// <summary>
        /// Under Mono, scales the finished form once from the most derived designer's
        /// AutoScaleDimensions to the current font (see the constructor).
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            // The mode check confirms that the constructor's Mono branch set None. The designer's
            // dimensions (6 by 12 in the forms shown) are read before the switch to Font and
            // written back after it, all before base.OnLoad raises Load.
            if (Type.GetType("Mono.Runtime") != null && this.AutoScaleMode == AutoScaleMode.None)
            {
                SizeF designed = this.AutoScaleDimensions;
                this.AutoScaleMode = AutoScaleMode.Font;
                this.AutoScaleDimensions = designed;
            }
            base.OnLoad(e);
        }

        /// <summary>
        /// 用户自行移动窗口的操作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Template_NoneFormBorderStyle_MouseDown(object sender, MouseEventArgs e)
        {
            // WM_SYSCOMMAND with 61458, which is SC_MOVE plus HTCAPTION, starts the system move
            // loop as if the caption were pressed. e.Button is not checked, so any mouse button
            // starts it.
            try
            {
                ReleaseCapture();
                SendMessage(Handle, WM_SYSCOMMAND, 61458, 0);
            }
            catch
            {
                // No user32 (Mono): the form is dragged by hand.
                API.DragFormWithMouse(this);
            }

        }

        /// <summary>
        /// 鼠标移动事件处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Template_NoneFormBorderStyle_MouseMove(object sender, MouseEventArgs e)
        {
        }

        /// <summary>
        /// 鼠标松开
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Template_NoneFormBorderStyle_MouseUp(object sender, MouseEventArgs e)
        {
        }

        /// <summary>
        /// 窗口消息处理函数
        /// 在这里找出逃脱非窗口状态的方法。
        /// </summary>
        /// <param name="m"></param>
        protected override void WndProc(ref Message m)
        {
            switch (m.Msg)
            {
                case 20: // WM_ERASEBKGND
                case 14: // WM_GETTEXTLENGTH
                case 13: // WM_GETTEXT
                    base.WndProc(ref m);
                    break;

                // In design mode the method returns before the base form answers the hit test.
                // When Sizeable is false only the base answer is kept. Either way none of the
                // edge codes below are set.
                case WM_NCHITTEST:

                    //如果是设计状态,处理
                    if (DesignMode == true)
                        return;
                    //检测是否可以改变尺寸
                    if (Sizeable == false)
                    {
                        base.WndProc(ref m);
                        return;
                    }
                    // Only a point that the base reports as HTCLIENT is reconsidered. A point over
                    // a child control gets its hit test sent to that control, so the band works
                    // only where the form's own surface is exposed.
                    base.WndProc(ref m);

                    //全屏状态下去除改变点
                    if ((int)m.Result == HTCLIENT)
                    {
                        //全屏状态下返回
                        if (Size == new Size(Screen.PrimaryScreen.WorkingArea.Width, Screen.PrimaryScreen.WorkingArea.Height))
                            return;

                        // Corners are tested before edges, so the diagonal codes win where two
                        // bands meet. Example: with Left 100, Top 50, Width 300 and Height 200,
                        // the cursor at (397, 120) fails the corner tests and meets X >= 395,
                        // giving HTRIGHT; at (397, 52) it gives HTTOPRIGHT. All values here are
                        // screen coordinates.
                        if (Cursor.Position.X <= this.Left + 5 && Cursor.Position.Y <= this.Top + 5)
                            m.Result = (IntPtr)HTTOPLEFT;
                        else if (Cursor.Position.X >= this.Left + Width - 5 && Cursor.Position.Y <= this.Top + 5)
                            m.Result = (IntPtr)HTTOPRIGHT;
                        else if (Cursor.Position.X <= this.Left + 5 && Cursor.Position.Y >= this.Top + Height - 5)
                            m.Result = (IntPtr)HTBOTTOMLEFT;
                        else if (Cursor.Position.X >= this.Left + Width - 5 && Cursor.Position.Y >= this.Top + Height - 5)
                            m.Result = (IntPtr)HTBOTTOMRIGHT;
                        else if (Cursor.Position.X <= this.Left + 5)
                            m.Result = (IntPtr)HTLEFT;
                        else if (Cursor.Position.X >= this.Left + Width - 5)
                            m.Result = (IntPtr)HTRIGHT;
                        else if (Cursor.Position.Y <= this.Top + 5)
                            m.Result = (IntPtr)HTTOP;
                        else if (Cursor.Position.Y >= this.Top + Height - 5)
                            m.Result = (IntPtr)HTBOTTOM;

                        this.Invalidate();
                    }
                    break;


                case WM_NCLBUTTONDBLCLK:
                    //对于最大化、最小化操作屏蔽。
                    return;

                default:
                    base.WndProc(ref m);
                    break;
            }

        }

        /// <summary>
        /// 把边界线画到窗体位图上
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Template_NoneFormBorderStyle_Paint(object sender, PaintEventArgs e)
        {

            try
            {
                Graphics g = e.Graphics;
                g.PageUnit = GraphicsUnit.Pixel;

                g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;

                GraphicsPath gp = new GraphicsPath();
                // This is one open figure, and AddArc joins each arc to the previous point, which
                // yields the top edge. The last arc repeats the first (540 is 180 plus a full
                // turn), so its joining segment is the left edge. For a client 299 pixels wide,
                // the right arc's box spans x 290 to 298 and the right edge lies on x 298.
                gp.AddArc(0, 0, 8, 8, 180, 90);
                gp.AddArc(this.ClientRectangle.Width - 9, 0, 8, 8, 270, 90);
                gp.AddLine(this.ClientRectangle.Width - 1, 8, this.ClientRectangle.Width - 1, this.ClientRectangle.Height - 1);
                gp.AddLine(this.ClientRectangle.Width - 1, this.ClientRectangle.Height - 1, 0, this.ClientRectangle.Height - 1);
                gp.AddArc(0, 0, 8, 8, 540, 90);

                // The exceptions swallowed by the surrounding catch leave that paint without an
                // outline.
                Pen pen = new Pen(Color.FromArgb(255, 68, 68, 68), m_FormBorderWidth);
                g.DrawPath(pen, gp);
                pen.Dispose();
            }
            catch
            {
            }
        }



        /// <summary>
        /// 窗口大小改变的回调函数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Template_B1_SizeChanged(object sender, EventArgs e)
        {
            // Skipped while minimized. Otherwise m_Moveable is cleared only when the size equals
            // the primary working area exactly, the same test the hit-test code uses to drop its
            // edge codes, and the outline is redrawn for the new size.
            if (this.WindowState != FormWindowState.Minimized)
            {
                //全屏状态时不能移动
                if (Size != new Size(Screen.PrimaryScreen.WorkingArea.Width, Screen.PrimaryScreen.WorkingArea.Height))
                {
                    m_Moveable = true;
                }
                else
                {
                    m_Moveable = false;
                }

                this.Invalidate();
            }

        }

        #region 窗体设计器生成的代码
        /// <summary>
        /// 清理所有正在使用的资源
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets up the borderless frame with no control box, a minimum size of 131 by 120, and the
        /// Paint, SizeChanged and MouseDown handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // Template_B1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(299, 372);
            this.ControlBox = false;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(131, 120);
            this.Name = "Template_B1";
            this.Text = "Template_NoneFormBorderStyle";
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.Template_NoneFormBorderStyle_Paint);
            this.SizeChanged += new System.EventHandler(this.Template_B1_SizeChanged);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Template_NoneFormBorderStyle_MouseDown);
            this.ResumeLayout(false);
        }
        #endregion
    }

}
