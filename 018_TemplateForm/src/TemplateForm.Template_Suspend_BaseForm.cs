/*
 * Borderless base form that paints its own rounded border and supplies behavior the missing frame
 * would otherwise give: dragging by the client area, edge and corner resizing through hit testing,
 * and a double-click toggle between a screen-filling size and the last normal size. The form
 * counts as maximized whenever its size equals the primary screen's working area. In that state
 * WndProc, OnMouseDown and the hit test skip their work. OnResize records every other size as the
 * restore size. Under Mono, scaling waits until OnLoad and dragging falls back to a helper.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Drawing.Drawing2D;

namespace TemplateForm
{
	#region Designer generated code
	public class Template_Suspend_BaseForm : System.Windows.Forms.Form
	{
		#region Windows Form Designer generated code
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// The components container is released only on explicit disposal; the base call runs in
		/// both cases.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Sets up a frame with no border and no control box, which the rest of the class replaces
		/// with custom painting and hit testing.
		/// </summary>
		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// Template_Suspend_BaseForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(258, 25);
			this.ControlBox = false;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "Template_Suspend_BaseForm";
			this.Text = "Template_CustomDrawForm";
			this.ResumeLayout(false);
		}


        #region 变量以及属性

        //窗体上下左右装载方向的鼠标响应范围
        public int HTLEFTWIDTH = 4, HTRIGHTWIDTH = 4, HTTOPHEIGHT = 4, HTBOTTOMHEIGHT = 4;

        //窗体顶部四角装载方向的鼠标响应范围
        public int HTTOPLEFTWIDTH = 4, HTTOPLEFTHEIGHT = 4;
        /// <summary>
        /// Each HT width or height is a band in pixels, measured inward from the form's screen
        /// edge, where WndProc's hit test reports a resize corner or edge.
        /// </summary>
        public int HTTOPRIGHTWIDTH = 4, HTTOPRIGHTHEIGHT = 4;

        //窗体底部四角装载方向的鼠标响应范围
        public int HTBOTTOMLEFTWIDTH = 4, HTBOTTOMLEFTHEIGHT = 4;
        /// <summary>
        /// The bottom-right band is 16 pixels instead of 4, which gives that corner the largest
        /// grab area.
        /// </summary>
        public int HTBOTTOMRIGHTWIDTH = 16, HTBOTTOMRIGHTHEIGHT = 16;

        //窗体右侧ICO尺寸
        public int HTICOWIDTH = 16, HTICOHEIGHT = 16;

        //命中测试返回值
        private const int HTLEFT = 10, HTRIGHT = 11, HTTOP = 12, HTTOPLEFT = 13, HTTOPRIGHT = 14, HTBOTTOM = 15, HTBOTTOMLEFT = 16, HTBOTTOMRIGHT = 17;


        private bool m_Moveable = true; //窗体是否可以移动
        /// <summary>
        /// Restore size. OnResize overwrites it with each non-minimized size that differs from the
        /// working-area size, so it holds the last normal size.
        /// </summary>
        private Size m_OrgSize;//窗体原始尺寸，记录不是最大化的长宽
        /// <summary>
        /// Restore position. It is set in the constructor and again when the double-click toggle
        /// enlarges the form, just before the form moves to the origin.
        /// </summary>
        private Point m_OrgPoint;//窗体原始位置，记录不是最大化的坐标
        private const int SC_MOVE = 0xF010;//窗体移动宏定义
        /// <summary>
        /// When false, the hit test keeps the base result, so the edges do not resize.
        /// </summary>
        private bool m_Sizeable = true;//窗体是否拉伸
        /// <summary>
        /// Checked only by the double-click toggle in WndProc; edge resizing depends on m_Sizeable
        /// instead.
        /// </summary>
        private bool m_Resizable = true;//窗体是否重置
        private bool m_BorderEffect = true;//窗体是否有边框效果
        /// <summary>
        /// Read in OnMouseDown to decide whether a double click sends the toggle message.
        /// </summary>
        private bool m_DBClkEffect = true;//双击最大化效果

        private int m_WidthFormBorder = 1;//窗体装载边框的宽度
        private Color m_ColorBorder = Color.FromArgb(255, 68, 68, 68);//窗体装载边框的颜色
        private int m_Radius = 8;//窗体装载边框的半径
        private Image m_BackGroupImage = Properties.Resources.pl_shade;//窗体装载背景图
        private RoundStyleFlags m_RoundStyleBorder = RoundStyleFlags.None;//窗体装载边框类型


        public Template_Suspend_BaseForm()
        {
            InitializeComponent();

            // Mono scales the controls of a base form again at every derived form that sets
            // AutoScaleDimensions, which pushes the right-anchored title buttons out of the
            // window. There scaling is held off here and done once in OnLoad.
            if (Type.GetType("Mono.Runtime") != null)
                this.AutoScaleMode = AutoScaleMode.None;

            // User painting, painting only during WM_PAINT, and double buffering together keep the
            // custom border from flickering as it is erased and redrawn; transparent BackColor
            // support is enabled too.
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.DoubleBuffer, true);
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);


            // The starting location and size are the first restore target, in case the form is
            // toggled before any resize has been recorded.
            m_OrgPoint = new Point(this.Location.X, this.Location.Y);
            m_OrgSize = this.Size;


            try
            {
                // Reading Handle creates the window if it does not exist yet. Index -16 is the
                // window style, and OR-ing in 0x00080000 (WS_SYSMENU) gives the borderless window
                // a system menu.
                int iStyle = API.GetWindowLong(new HandleRef(this, this.Handle), (int)-16);
                API.SetWindowLong(new HandleRef(this, this.Handle), (int)-16, iStyle | 0x00080000);
            }
            catch (TypeLoadException)
            {
                // No user32 window styles (Mono: DllNotFound/EntryPointNotFound); the window
                // opens without the system menu.
            }

        }




        /// <summary>
        /// Under Mono, scales the finished form once from the most derived designer's
        /// AutoScaleDimensions to the current font (see the constructor).
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            // Acts only when the constructor turned scaling off, so a form that set AutoScaleMode
            // itself is left alone.
            if (Type.GetType("Mono.Runtime") != null && this.AutoScaleMode == AutoScaleMode.None)
            {
                // The designed value is saved before the mode changes and written back afterwards,
                // so the single scaling pass starts from the derived designer's dimensions.
                SizeF designed = this.AutoScaleDimensions;
                this.AutoScaleMode = AutoScaleMode.Font;
                this.AutoScaleDimensions = designed;
            }
            base.OnLoad(e);
        }

        /// <summary>
        /// 拉伸
        /// </summary>
        [Category("LANTEVIA"), DisplayName("是否拉伸"), Description("窗口边缘是否可以拉伸"), Browsable(true)]
        public bool Sizeable
        {
            get
            {
                return m_Sizeable;
            }
            set
            {
                m_Sizeable = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// 是否可重置
        /// </summary>
        [Category("LANTEVIA"), DisplayName("是否重置"), Description("当前窗体是否可以重置"), Browsable(true)]
        public bool Resizable
        {
            get
            {
                return m_Resizable;
            }
            set
            {
                m_Resizable = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// 窗口边缘效果
        /// </summary>
        [Category("LANTEVIA"), DisplayName("边缘效果"), Description("窗口边缘是否显示效果"), Browsable(true)]
        public bool BorderEffect
        {
            get
            {
                return m_BorderEffect;
            }
            set
            {
                m_BorderEffect = value;
                this.Invalidate();
            }
        }
        /// <summary>
        /// 标题双击效果
        /// </summary>
        [Category("LANTEVIA"), DisplayName("标题双击效果"), Description("标题双击是否产生最大化和正常大小自动切换功能"), Browsable(true)]
        public bool DBClkEffect
        {
            get
            {
                return m_DBClkEffect;
            }
            set
            {
                m_DBClkEffect = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// 窗体装载边框宽度
        /// </summary>
        [Category("LANTEVIA"), DisplayName("边框宽度"), Description("窗体边框宽度"), Browsable(true)]
        public int WidthFormBorder
        {
            get
            {
                return m_WidthFormBorder;
            }
            set
            {
                m_WidthFormBorder = value;
                this.Invalidate();
            }
        }


        /// <summary>
        /// 窗体装载边框颜色
        /// </summary>
        [Category("LANTEVIA"), DisplayName("边框颜色"), Description("窗体边框颜色"), Browsable(true)]
        public Color ColorBorder
        {
            get
            {
                return m_ColorBorder;
            }
            set
            {
                m_ColorBorder = value;
                // Repaints only when the border is drawn, because OnPaint ignores color and radius
                // otherwise; the same applies to Radius.
                if (m_BorderEffect) this.Invalidate();
            }
        }

        /// <summary>
        /// 窗体装载边框半径
        /// </summary>
        [Category("LANTEVIA"), DisplayName("边框半径"), Description("窗体边框半径"), Browsable(true)]
        public int Radius
        {
            get
            {
                return m_Radius;
            }
            set
            {
                m_Radius = value;
                if (m_BorderEffect) this.Invalidate();
            }
        }

        /// <summary>
        /// 窗体装载背景图片
        /// </summary>
        [Category("LANTEVIA"), DisplayName("窗体背景图片"), Description("窗体装载背景图片"), Browsable(true)]
        public Image BackGroupImage
        {
            get
            {
                return m_BackGroupImage;
            }
            set
            {
                m_BackGroupImage = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// 窗体装载边框风格
        /// </summary>
        [Category("LANTEVIA"), DisplayName("边框风格"), Description("窗体装载边框风格"), Browsable(true)]
        public RoundStyleFlags RoundStyleBorder
        {
            get
            {
                return m_RoundStyleBorder;
            }
            set
            {
                m_RoundStyleBorder = value;
                this.Invalidate();
            }
        }



        #endregion



        #region 基本状态控制函数

        protected override void WndProc(ref Message m)
        {
            switch (m.Msg)
            {
                //双击响应最大化
                case 0x3005:
                    // 0x3005 is a private message that OnMouseDown sends with WParam 0 on a double
                    // click. Any other WParam does nothing, and after the break the message still
                    // reaches the base handler.
                    if ((IntPtr)m.WParam == (IntPtr)0x00)
                    {
                        if (this.Resizable)
                        {
                            // A form of exactly the working-area size counts as maximized, for
                            // example 1920 by 1040 on a 1920 by 1080 screen with a 40-pixel
                            // taskbar. In that case the stored normal size and position are
                            // restored.
                            if (this.Size == new Size(Screen.PrimaryScreen.WorkingArea.Width, Screen.PrimaryScreen.WorkingArea.Height))//如果窗体是最大化的
                            {
                                this.Size = this.m_OrgSize;
                                this.Location = this.m_OrgPoint;
                            }
                            else
                            {
                                // Size is set first: the OnResize it triggers sees the
                                // working-area size and so keeps m_OrgSize as the old normal size.
                                // The location is saved before the form moves to 0,0.
                                this.Size = new Size(Screen.PrimaryScreen.WorkingArea.Width, Screen.PrimaryScreen.WorkingArea.Height);
                                m_OrgPoint = new Point(this.Location.X, this.Location.Y);
                                this.Location = new Point(0, 0);
                            }
                        }
                    }
                    break;
                //自定义响应下，命中测试 0x0084 消息的处理
                case 0x0084:
                    // 0x0084 is the hit-test message. The base computes the default result first,
                    // and this case returns without reaching the final base call, so that result
                    // is not overwritten.
                    base.WndProc(ref m);

                    if (this.DesignMode) { return; }//如果在设计器下无效

                    if (this.Sizeable == false) { return; }

                    // Only client-area results (1) become resize codes, so anything the base
                    // already classified is kept, and a working-area-sized form gets no resize
                    // codes.
                    if ((int)m.Result == 0x01)
                    {
                        if (this.Size == new Size(Screen.PrimaryScreen.WorkingArea.Width, Screen.PrimaryScreen.WorkingArea.Height))
                        {
                            return;
                        }

                        // Corners are tested before plain edges, so a point inside two bands
                        // resizes diagonally. For example, Left 100, Width 258, Top 50 and Height
                        // 25 put the bottom-right zone at X ≥ 342 and Y ≥ 59, and that check comes
                        // before the right and bottom edge checks.
                        if (Cursor.Position.X <= this.Left + HTTOPLEFTWIDTH && Cursor.Position.Y <= this.Top + HTTOPLEFTHEIGHT) m.Result = (IntPtr)HTTOPLEFT;
                        else if (Cursor.Position.X >= this.Left + this.Width - HTTOPRIGHTWIDTH && Cursor.Position.Y <= this.Top + HTTOPRIGHTHEIGHT) m.Result = (IntPtr)HTTOPRIGHT;
                        else if (Cursor.Position.X <= this.Left + HTBOTTOMLEFTWIDTH && Cursor.Position.Y >= this.Top + this.Height - HTBOTTOMLEFTHEIGHT) m.Result = (IntPtr)HTBOTTOMLEFT;
                        else if (Cursor.Position.X >= this.Left + this.Width - HTBOTTOMRIGHTWIDTH && Cursor.Position.Y >= this.Top + this.Height - HTBOTTOMRIGHTHEIGHT) m.Result = (IntPtr)HTBOTTOMRIGHT;
                        else if (Cursor.Position.X <= this.Left + HTLEFTWIDTH) m.Result = (IntPtr)HTLEFT;
                        else if (Cursor.Position.X >= this.Left + this.Width - HTRIGHTWIDTH) m.Result = (IntPtr)HTRIGHT;
                        else if (Cursor.Position.Y <= this.Top + HTTOPHEIGHT) m.Result = (IntPtr)HTTOP;
                        else if (Cursor.Position.Y >= this.Top + this.Height - HTBOTTOMHEIGHT) m.Result = (IntPtr)HTBOTTOM;


                    }
                    return;
            }
            base.WndProc(ref m);
        }


        /// <summary>
        /// 重写OnPaint事件
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            // Base painting runs first, so the border is drawn over the background.
            base.OnPaint(e);
            // Any exception while drawing is swallowed; the form then shows no border, and
            // painting does not throw.
            try
            {
                if (m_BorderEffect)
                {
                    Graphics g = e.Graphics;//获取绘图表面对象
                    // Pixel units make m_WidthFormBorder and m_Radius pixel measures.
                    g.PageUnit = GraphicsUnit.Pixel;
                    
                    using (SmoothingModeGraphics smoothingModeGraphics = new SmoothingModeGraphics(g, System.Drawing.Drawing2D.SmoothingMode.AntiAlias))//平滑绘制
                    {
                        // The path follows DisplayRectangle and is shaped by m_Radius and
                        // m_RoundStyleBorder.
                        using (GraphicsPath graphicsPath = GraphicsPathHelper.CreatePath(this.DisplayRectangle, m_Radius, m_RoundStyleBorder) )//创建图形对象
                        {
                            using (Pen pen = new Pen(m_ColorBorder,m_WidthFormBorder)) { g.DrawPath(pen, graphicsPath); }//绘制边框
                        }
                    }
                }
            }
            catch { }
        }


        protected override void OnMouseDown(MouseEventArgs e)
        {
            try
            {
                base.OnMouseDown(e);
                // Clicks is 1 for a single press; the second press of a double click arrives with
                // 2 and takes the else branch.
                if (e.Clicks == 1)
                {
                    // No dragging while the form fills the working area.
                    if (this.Size == new Size(Screen.PrimaryScreen.WorkingArea.Width, Screen.PrimaryScreen.WorkingArea.Height))
                    {
                        return;
                    }

                    // Releasing capture and sending WM_SYSCOMMAND (0x112) with 0xF012, a move
                    // command combined with the caption hit code, makes the system drag the window
                    // as if its title bar were held.
                    API.ReleaseCapture();
                    API.SendMessage(this.Handle, 0x112, 0xF012, 0);
                }

                else//双击
                {
                    // Sends the double click through WndProc's 0x3005 case, which checks Resizable
                    // before toggling.
                    if (m_DBClkEffect) API.SendMessage(this.Handle, 0x3005, 0x00, 0x00);//双击切换最大化
                }


            }
            catch
            {
                // No user32 (Mono): a single press drags the form by hand.
                if (e.Clicks == 1) API.DragFormWithMouse(this);
            }
        }

        protected override void OnResize(EventArgs e)
        {
            try
            {
                base.OnResize(e);
                // Minimized sizes are skipped, so they never become the restore size.
                if (this.WindowState != FormWindowState.Minimized)
                {
                    if (this.Size != new Size(Screen.PrimaryScreen.WorkingArea.Width, Screen.PrimaryScreen.WorkingArea.Height))
                    {
                        m_OrgSize = this.Size;
                        m_Moveable = true;
                    }
                    else
                    {
                        // m_Moveable marks a working-area-sized form as not movable.
                        m_Moveable = false;
                    }
                    // Repaints so the border follows the new DisplayRectangle.
                    this.Invalidate();//刷新即重绘
                }
            }
            catch { }


        }




        #endregion



        #endregion


    }
    #endregion
}
