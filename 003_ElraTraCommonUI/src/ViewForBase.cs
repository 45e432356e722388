/*
 * Turns a borderless form into a window with its own caption, frame and caption buttons, all
 * painted through a ProfessionalRender. The same right-to-left button list and index-to-rectangle
 * rule drive both painting and mouse hit tests. OnMouseDown chooses between a button press, an
 * edge resize and a caption move, records the start cursor and bounds, and captures the mouse.
 * OnMouseMove then applies the cursor offset, and OnMouseUp ends the drag or fires the pressed
 * button. The window region is rebuilt whenever the size or Radius changes, to cut the rounded
 * corners.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace ElraTra.Common.UI
{
    /// <summary>
    /// 自绘外观窗体的基类：无系统边框，由 Renderer 绘制标题栏、边框和标题栏按钮；
    /// 标题栏可拖动窗体，CanResize 时可拖动边缘改变大小，Radius 大于 0 时窗体为圆角。
    /// 子控件的停靠区域（DisplayRectangle）让出标题栏和边框，再按 Padding 调整。
    /// </summary>
    public class ViewForBase : Form
    {
        #region 常量

        /// <summary>
        /// 边框宽度
        /// </summary>
        protected const int BORDERWIDTH = 3;

        /// <summary>
        /// 标题栏按钮宽度
        /// </summary>
        private const int CAPTIONBUTTONWIDTH = 28;

        /// <summary>
        /// 可拖动改变大小的边缘宽度
        /// </summary>
        private const int RESIZEGRIP = 5;

        #endregion

        #region 成员变量

        /// <summary>
        /// 渲染器
        /// </summary>
        private ProfessionalRender m_Renderer = new ProfessionalRender(new DefaultColorTable());

        /// <summary>
        /// 能否拖动边缘改变大小
        /// </summary>
        private bool m_CanResize = true;

        /// <summary>
        /// 窗体圆角直径
        /// </summary>
        private int m_Radius = 4;

        /// <summary>
        /// 标题栏高度
        /// </summary>
        private int m_CaptionHeight = 24;

        /// <summary>
        /// 标题栏渐变基准位置
        /// </summary>
        private float m_BasePosition = 0.5f;

        /// <summary>
        /// 窗体是否激活
        /// </summary>
        private bool m_IsActive = false;

        /// <summary>
        /// 鼠标所在的标题栏按钮，没有时为 null
        /// </summary>
        private CaptionButtonType? m_HoverButton = null;

        /// <summary>
        /// 按下的标题栏按钮，没有时为 null
        /// </summary>
        private CaptionButtonType? m_PressedButton = null;

        /// <summary>
        /// 正在拖动的边缘（AnchorStyles 组合），None 表示没有；拖动标题栏时为 m_IsMoving
        /// </summary>
        private AnchorStyles m_ResizeEdges = AnchorStyles.None;

        /// <summary>
        /// 正在拖动标题栏
        /// </summary>
        private bool m_IsMoving = false;

        /// <summary>
        /// 拖动开始时的鼠标屏幕位置
        /// </summary>
        private Point m_DragCursorStart;

        /// <summary>
        /// 拖动开始时的窗体位置与大小
        /// </summary>
        private Rectangle m_DragBoundsStart;

        #endregion

        #region 构造函数

        /// <summary>
        /// 初始化一个新的 ElraTra.Common.UI.ViewForBase 类的实例。
        /// </summary>
        public ViewForBase()
        {
            // With the system border gone, the client area is the whole window; OnPaint draws the
            // frame itself, and UpdateRegion can use Width and Height directly.
            FormBorderStyle = FormBorderStyle.None;
            // Everything is painted in OnPaint into a double buffer; ResizeRedraw repaints the
            // whole client on each resize, because the frame and the button positions depend on
            // the size.
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint
                | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
        }

        #endregion

        #region 公有属性

        /// <summary>
        /// 渲染器，设置时立即重绘
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public ProfessionalRender Renderer
        {
            get { return m_Renderer; }
            set
            {
                // A null renderer is replaced with a default one, so OnPaint never has to check
                // for null.
                m_Renderer = value ?? new ProfessionalRender(new DefaultColorTable());
                Invalidate();
            }
        }

        /// <summary>
        /// 能否拖动窗体边缘改变大小
        /// </summary>
        [Category(DEFAULT.EXTPROPERTY), DefaultValue(true), Description("能否拖动边缘改变大小.")]
        public bool CanResize
        {
            get { return m_CanResize; }
            // No repaint is needed; GetResizeEdges reads the flag on the next mouse event.
            set { m_CanResize = value; }
        }

        /// <summary>
        /// 窗体圆角直径，0 为直角
        /// </summary>
        [Category(DEFAULT.EXTPROPERTY), DefaultValue(4), Description("窗体圆角直径.")]
        public int Radius
        {
            get { return m_Radius; }
            set
            {
                // A negative value becomes 0, meaning square corners; the region is rebuilt now
                // because otherwise it only changes on resize.
                m_Radius = value < 0 ? 0 : value;
                UpdateRegion();
                Invalidate();
            }
        }

        /// <summary>
        /// 标题栏高度
        /// </summary>
        [Category(DEFAULT.EXTPROPERTY), DefaultValue(24), Description("标题栏高度.")]
        public int CaptionHeight
        {
            get { return m_CaptionHeight; }
            set
            {
                // PerformLayout re-docks the children, since DisplayRectangle depends on the
                // caption height.
                m_CaptionHeight = value < 0 ? 0 : value;
                PerformLayout();
                Invalidate();
            }
        }

        /// <summary>
        /// 标题栏渐变基准位置，0 到 1
        /// </summary>
        [Category(DEFAULT.EXTPROPERTY), DefaultValue(0.5f), Description("标题栏渐变基准位置.")]
        public float BasePosition
        {
            get { return m_BasePosition; }
            set
            {
                // Clamped to 0..1, so 1.5 becomes 1 and -0.2 becomes 0.
                m_BasePosition = Math.Max(0f, Math.Min(1f, value));
                Invalidate();
            }
        }

        /// <summary>
        /// 子控件可用的区域：让出标题栏和边框
        /// </summary>
        public override Rectangle DisplayRectangle
        {
            get
            {
                Rectangle rect = base.DisplayRectangle;
                // Example: a 300 by 200 client with a 24 pixel caption gives the children 3,24 at
                // 294 by 173. That leaves 3 pixels of border left, right and bottom, with the
                // caption on top; on a tiny form the sizes stop at 0.
                return new Rectangle(rect.X + BORDERWIDTH, rect.Y + m_CaptionHeight,
                    Math.Max(0, rect.Width - 2 * BORDERWIDTH), Math.Max(0, rect.Height - m_CaptionHeight - BORDERWIDTH));
            }
        }

        #endregion

        #region 标题栏按钮

        /// <summary>
        /// 标题栏上从右到左排列的按钮。缺省为关闭，以及 MaximizeBox、MinimizeBox 允许的最大化（或还原）与最小化。
        /// </summary>
        protected virtual IList<CaptionButtonType> GetCaptionButtons()
        {
            // Index 0 is the rightmost button, and GetCaptionButtonRectangle places buttons by
            // that index.
            List<CaptionButtonType> buttons = new List<CaptionButtonType>();
            if (!ControlBox)
            {
                // Without a control box there are no buttons, even if MaximizeBox or MinimizeBox
                // is set.
                return buttons;
            }
            buttons.Add(CaptionButtonType.Close);
            if (MaximizeBox)
            {
                // The second slot follows WindowState, so callers rebuild the list each time
                // instead of keeping it.
                buttons.Add(WindowState == FormWindowState.Maximized ? CaptionButtonType.Restore : CaptionButtonType.Maximize);
            }
            if (MinimizeBox)
            {
                buttons.Add(CaptionButtonType.Minimize);
            }
            return buttons;
        }

        /// <summary>
        /// 第 index 个（从右数）标题栏按钮的区域
        /// </summary>
        private Rectangle GetCaptionButtonRectangle(int index)
        {
            // Buttons are 4 pixels shorter than the caption, at most 20 tall, and centered
            // vertically. Example: width 300 and caption 24 place index 0 at 269,2, 28 by 20, and
            // index 1 at 241,2.
            int height = Math.Max(0, Math.Min(20, m_CaptionHeight - 4));
            return new Rectangle(ClientSize.Width - BORDERWIDTH - (index + 1) * CAPTIONBUTTONWIDTH,
                (m_CaptionHeight - height) / 2, CAPTIONBUTTONWIDTH, height);
        }

        /// <summary>
        /// 某点上的标题栏按钮，没有时为 null
        /// </summary>
        protected CaptionButtonType? CaptionButtonAt(Point point)
        {
            // The first button whose rectangle contains the point wins; rebuilding the list here
            // keeps hit tests in step with the current state.
            IList<CaptionButtonType> buttons = GetCaptionButtons();
            for (int i = 0; i < buttons.Count; i++)
            {
                if (GetCaptionButtonRectangle(i).Contains(point))
                {
                    return buttons[i];
                }
            }
            return null;
        }

        /// <summary>
        /// 执行标题栏按钮的动作
        /// </summary>
        protected virtual void OnCaptionButtonClick(CaptionButtonType button)
        {
            switch (button)
            {
                case CaptionButtonType.Close:
                    // Close goes through the normal Form.Close path, so FormClosing handlers can
                    // still cancel it.
                    Close();
                    break;
                case CaptionButtonType.Minimize:
                    WindowState = FormWindowState.Minimized;
                    break;
                case CaptionButtonType.Maximize:
                    // The borderless window would cover the task bar; it is kept to the work area.
                    MaximizedBounds = Screen.FromControl(this).WorkingArea;
                    WindowState = FormWindowState.Maximized;
                    break;
                case CaptionButtonType.Restore:
                    WindowState = FormWindowState.Normal;
                    break;
            }
        }

        /// <summary>
        /// 双击标题栏。缺省什么都不做，多状态窗体在此最大化或还原。
        /// </summary>
        protected virtual void OnCaptionDoubleClick()
        {
        }

        #endregion

        #region 重写系统方法

        /// <summary>
        /// 激活时重绘标题栏
        /// </summary>
        protected override void OnActivated(EventArgs e)
        {
            base.OnActivated(e);
            // OnPaint reads this flag to choose the active or inactive caption colors.
            m_IsActive = true;
            Invalidate(new Rectangle(0, 0, ClientSize.Width, m_CaptionHeight));
        }

        /// <summary>
        /// 失去激活时重绘标题栏
        /// </summary>
        protected override void OnDeactivate(EventArgs e)
        {
            base.OnDeactivate(e);
            m_IsActive = false;
            Invalidate(new Rectangle(0, 0, ClientSize.Width, m_CaptionHeight));
        }

        /// <summary>
        /// 大小改变时更新圆角区域
        /// </summary>
        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            // The region is built from Width and Height, so it must follow every size change or
            // the old shape would clip the new size.
            UpdateRegion();
        }

        /// <summary>
        /// 标题改变时重绘标题栏
        /// </summary>
        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            Invalidate(new Rectangle(0, 0, ClientSize.Width, m_CaptionHeight));
        }

        /// <summary>
        /// 绘制标题栏、边框、图标、标题和标题栏按钮
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            Rectangle bounds = new Rectangle(Point.Empty, ClientSize);
            if (bounds.Width <= 0 || bounds.Height <= 0)
            {
                return;
            }
            // A maximized window is drawn with square corners, matching UpdateRegion, which drops
            // the rounded clip when maximized.
            int radius = WindowState == FormWindowState.Maximized ? 0 : m_Radius;
            m_Renderer.RenderFrame(g, bounds, m_CaptionHeight, radius, m_BasePosition, m_IsActive);

            int textLeft = BORDERWIDTH + 4;
            // The 16 pixel icon needs a caption at least 16 tall and is centered vertically; the
            // title then starts 20 pixels further right.
            if (ShowIcon && Icon != null && m_CaptionHeight >= 16)
            {
                g.DrawIcon(Icon, new Rectangle(textLeft, (m_CaptionHeight - 16) / 2, 16, 16));
                textLeft += 20;
            }
            IList<CaptionButtonType> buttons = GetCaptionButtons();
            // The title ends 4 pixels before the leftmost button, the last index. Width 300 with
            // three buttons puts that button at 213, so the title stops at 209. With no buttons,
            // index -1 gives 297, so it stops at 293.
            int textRight = GetCaptionButtonRectangle(buttons.Count - 1).X - 4;
            // The width is clamped to 0 when the icon and buttons leave no room.
            m_Renderer.RenderCaptionText(g, new Rectangle(textLeft, 0, Math.Max(0, textRight - textLeft), m_CaptionHeight), Text, Font, m_IsActive);

            for (int i = 0; i < buttons.Count; i++)
            {
                ControlState state = ControlState.Normal;
                // A button shows as pressed only while the cursor is still over it; a pressed
                // button the cursor has left draws as Normal.
                if (m_PressedButton == buttons[i] && m_HoverButton == buttons[i])
                    state = ControlState.Pressed;
                else if (m_HoverButton == buttons[i])
                    state = ControlState.Hover;
                m_Renderer.RenderCaptionButton(g, GetCaptionButtonRectangle(i), buttons[i], state, m_IsActive);
            }
        }

        /// <summary>
        /// 按下：标题栏按钮、边缘（改变大小）或标题栏（移动）
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            // Only the left button starts a press, a move or a resize.
            if (e.Button != MouseButtons.Left)
            {
                return;
            }
            CaptionButtonType? button = CaptionButtonAt(e.Location);
            if (button.HasValue)
            {
                // A press on a caption button only records it and repaints; its action waits for
                // OnMouseUp, and no drag starts.
                m_PressedButton = button;
                Invalidate(new Rectangle(0, 0, ClientSize.Width, m_CaptionHeight));
                return;
            }
            // The second press of a double click starts no drag, leaving the caption to
            // OnMouseDoubleClick.
            if (e.Clicks > 1)
            {
                return;
            }
            // Edges are tested before the caption, so the top 5 pixels resize rather than move;
            // moving is allowed only in the Normal window state.
            m_ResizeEdges = GetResizeEdges(e.Location);
            m_IsMoving = m_ResizeEdges == AnchorStyles.None && e.Y < m_CaptionHeight && WindowState == FormWindowState.Normal;
            if (m_ResizeEdges != AnchorStyles.None || m_IsMoving)
            {
                // The start point is in screen coordinates because the form moves under the
                // cursor, and client coordinates would shift with it.
                m_DragCursorStart = Cursor.Position;
                m_DragBoundsStart = Bounds;
                // Capture keeps move and up events arriving while the cursor is outside the form,
                // which fast drags often cause.
                Capture = true;
            }
        }

        /// <summary>
        /// 双击标题栏（按钮之外）
        /// </summary>
        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);
            // Double clicks on a caption button are excluded so they do not also trigger
            // OnCaptionDoubleClick.
            if (e.Button == MouseButtons.Left && e.Y < m_CaptionHeight && !CaptionButtonAt(e.Location).HasValue)
            {
                OnCaptionDoubleClick();
            }
        }

        /// <summary>
        /// 移动：拖动窗体、改变大小，或更新悬浮按钮与光标
        /// </summary>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (m_IsMoving || m_ResizeEdges != AnchorStyles.None)
            {
                // Offsets are measured from the recorded start, not the last event, so errors do
                // not add up. Example: a start at 500,300 and a cursor now at 520,290 move a
                // window that began at 100,100 to 120,90.
                Point now = Cursor.Position;
                int dx = now.X - m_DragCursorStart.X;
                int dy = now.Y - m_DragCursorStart.Y;
                if (m_IsMoving)
                {
                    Location = new Point(m_DragBoundsStart.X + dx, m_DragBoundsStart.Y + dy);
                }
                else
                {
                    // ResizeBounds keeps the undragged edges fixed and enforces the minimum size.
                    Bounds = ResizeBounds(m_DragBoundsStart, m_ResizeEdges, dx, dy, MinimumSize);
                }
                // During a drag the hover state and the cursor stay as they were.
                return;
            }

            CaptionButtonType? hover = CaptionButtonAt(e.Location);
            // The caption is repainted only when the hovered button changes, not on every move.
            if (hover != m_HoverButton)
            {
                m_HoverButton = hover;
                Invalidate(new Rectangle(0, 0, ClientSize.Width, m_CaptionHeight));
            }
            // The cursor takes a sizing shape over an edge grip and the default arrow elsewhere.
            Cursor = CursorForEdges(GetResizeEdges(e.Location));
        }

        /// <summary>
        /// 松开：结束拖动，或执行按下的标题栏按钮
        /// </summary>
        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (m_IsMoving || m_ResizeEdges != AnchorStyles.None)
            {
                // Ending a drag clears both flags and releases capture; a drag never fires a
                // button.
                m_IsMoving = false;
                m_ResizeEdges = AnchorStyles.None;
                Capture = false;
                return;
            }
            CaptionButtonType? pressed = m_PressedButton;
            // The pressed state is cleared before the action runs, so the repaint shows the button
            // released.
            m_PressedButton = null;
            Invalidate(new Rectangle(0, 0, ClientSize.Width, m_CaptionHeight));
            // The action runs only if the release is over the same button that was pressed, so
            // sliding off before releasing cancels it.
            if (pressed.HasValue && CaptionButtonAt(e.Location) == pressed)
            {
                OnCaptionButtonClick(pressed.Value);
            }
        }

        /// <summary>
        /// 离开：清除悬浮状态
        /// </summary>
        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            if (m_HoverButton != null)
            {
                m_HoverButton = null;
                Invalidate(new Rectangle(0, 0, ClientSize.Width, m_CaptionHeight));
            }
            // During a resize the cursor keeps its sizing shape even after the pointer leaves the
            // form.
            if (m_ResizeEdges == AnchorStyles.None)
            {
                Cursor = Cursors.Default;
            }
        }

        #endregion

        #region 辅助方法

        /// <summary>
        /// 某点所在的可拖动边缘；不能改变大小或已最大化时为 None
        /// </summary>
        protected AnchorStyles GetResizeEdges(Point point)
        {
            // A form that cannot resize, or is minimized or maximized, has no grips.
            if (!m_CanResize || WindowState != FormWindowState.Normal)
            {
                return AnchorStyles.None;
            }
            AnchorStyles edges = AnchorStyles.None;
            // Edges combine at the corners: with a 300 by 200 client, the point 2,2 gives Top and
            // Left, and 298,198 gives Bottom and Right.
            if (point.X < RESIZEGRIP) edges |= AnchorStyles.Left;
            if (point.X >= ClientSize.Width - RESIZEGRIP) edges |= AnchorStyles.Right;
            if (point.Y < RESIZEGRIP) edges |= AnchorStyles.Top;
            if (point.Y >= ClientSize.Height - RESIZEGRIP) edges |= AnchorStyles.Bottom;
            return edges;
        }

        /// <summary>
        /// 拖动边缘后的新窗体区域，不小于最小尺寸（至少能放下标题栏）
        /// </summary>
        internal static Rectangle ResizeBounds(Rectangle start, AnchorStyles edges, int dx, int dy, Size minimum)
        {
            // The minimum width fits both grips and one button, 2*5+28 = 38, and the minimum
            // height is 11; a larger MinimumSize wins.
            int minWidth = Math.Max(minimum.Width, 2 * RESIZEGRIP + CAPTIONBUTTONWIDTH);
            int minHeight = Math.Max(minimum.Height, 2 * RESIZEGRIP + 1);
            int left = start.Left, top = start.Top, right = start.Right, bottom = start.Bottom;
            // Each dragged edge stops where the opposite edge would be pushed. With left 100,
            // right 400, dx +350 and a minimum width of 38, left = min(450, 362) = 362, giving a
            // 38 pixel wide window.
            if ((edges & AnchorStyles.Left) != 0) left = Math.Min(left + dx, right - minWidth);
            if ((edges & AnchorStyles.Right) != 0) right = Math.Max(right + dx, left + minWidth);
            if ((edges & AnchorStyles.Top) != 0) top = Math.Min(top + dy, bottom - minHeight);
            if ((edges & AnchorStyles.Bottom) != 0) bottom = Math.Max(bottom + dy, top + minHeight);
            return Rectangle.FromLTRB(left, top, right, bottom);
        }

        /// <summary>
        /// 边缘对应的光标
        /// </summary>
        private static Cursor CursorForEdges(AnchorStyles edges)
        {
            // Only single edges and the four corners get sizing cursors; any other mix, such as
            // Left with Right on a form under 10 pixels wide, gets the default cursor.
            switch (edges)
            {
                case AnchorStyles.Left:
                case AnchorStyles.Right:
                    return Cursors.SizeWE;
                case AnchorStyles.Top:
                case AnchorStyles.Bottom:
                    return Cursors.SizeNS;
                case AnchorStyles.Top | AnchorStyles.Left:
                case AnchorStyles.Bottom | AnchorStyles.Right:
                    return Cursors.SizeNWSE;
                case AnchorStyles.Top | AnchorStyles.Right:
                case AnchorStyles.Bottom | AnchorStyles.Left:
                    return Cursors.SizeNESW;
                default:
                    return Cursors.Default;
            }
        }

        /// <summary>
        /// 按 Radius 裁出圆角窗体；最大化或直角时不裁
        /// </summary>
        private void UpdateRegion()
        {
            // The window is clipped to a rounded path only when the radius is positive, the window
            // is not maximized and it has a size; otherwise any earlier region is removed.
            if (m_Radius > 0 && WindowState != FormWindowState.Maximized && Width > 0 && Height > 0)
            {
                using (GraphicsPath path = HelperForRender.CreatePath(new Rectangle(0, 0, Width, Height), m_Radius, RoundStyleEx.All))
                {
                    // Assigning a new Region replaces the previous clip.
                    Region = new Region(path);
                }
            }
            else if (Region != null)
            {
                Region = null;
            }
        }

        #endregion
    }
}
