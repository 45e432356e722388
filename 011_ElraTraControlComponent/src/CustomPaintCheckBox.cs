/*
 * Draws a small checkbox inside the custom-paint component tree and toggles it. A click or double
 * click flips IsChecked, moves focus to the top parent control, raises ClickToChangeCheckStatus
 * and requests a repaint. Mouse enter and leave set isMouseIn and repaint, so OnDraw can add a
 * highlight frame. OnDraw paints three layers in order: the square frame without anti-aliasing,
 * the tick with anti-aliasing, and then the hover frame.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace ElraTra.Control.Component
{
	/// <summary>
	/// 自定义绘制复选框
	/// </summary>
	public class CustomPaintCheckBox : CustomPaintComponentBase
	{
        /// <summary>
        /// 大小
        /// </summary>
        public const int CheckBoxSize = 14;
        
        //复选框绘制坐标参数
        const float x0 = 3.5F / 13;
        /// <summary>
        /// Together with x0, these give the tick's three vertices as fractions of Width and Height:
        /// the left point (x0, y0), the bottom (x1, y1) and the right tip (x2, y2). At the default
        /// 14 by 14 size, the left point lands about 3.8 right of and 5.9 below the top-left
        /// corner.
        /// </summary>
        const float x1 = 0.382F;
        const float x2 = 9.5F / 13;
        const float y0 = 5.5F / 13;
        const float y1 = 9.5F / 13;
        const float y2 = 3.5F / 13;

        /// <summary>
        /// 是否打勾
        /// </summary>
        protected bool isChecked;

        /// <summary>
        /// 外框的线条颜色
        /// </summary>
        protected Color frameLineColor;
        /// <summary>
        /// 勾线颜色
        /// </summary>
        protected Color crossLineColor;
        /// <summary>
        /// 鼠标移动到框上时，边框线条的颜色
        /// </summary>
        protected Color selectedLineColor;

        /// <summary>
        /// 上述线条的宽度
        /// </summary>
        protected byte lineWidth;


        /// <summary>
        /// 点击打勾或不打勾时发生的事件
        /// </summary>
        public event EventHandler ClickToChangeCheckStatus;


        public CustomPaintCheckBox()
        {
            InitVar();
        }

        /// <summary>
        /// The default state is unchecked and not hovered, 14 by 14, on a white background, with a
        /// 1-wide dark blue frame, a green tick and an RGB (250, 200, 103) hover frame.
        /// </summary>
        private void InitVar()
        {
            isChecked = false;
            isMouseIn = false;
            frameLineColor = Color.DarkBlue;
            lineWidth = 1;
            size = new SizeF(CheckBoxSize, CheckBoxSize);
            backgroundColor = Color.White;
            crossLineColor = Color.Green;
            selectedLineColor = Color.FromArgb(250, 200, 103);
        }

        /// <summary>
        /// The toggle goes through IsChecked, which already invalidates on a change, so handlers of
        /// ClickToChangeCheckStatus see the new state. The method returns true on every call.
        /// </summary>
        public override bool OnClick(EventArgs e)
        {
            IsChecked = !IsChecked;
            TopParentControl.FocusedCompopent = this;

            if (ClickToChangeCheckStatus != null)
                ClickToChangeCheckStatus(this, EventArgs.Empty);
            Invalidate();

            return true;
        }

        public override bool OnMouseEnter(EventArgs e)
        {
            isMouseIn = true;
            Invalidate();
            return true;
        }

        public override bool OnMouseLeave(EventArgs e)
        {
            isMouseIn = false;
            Invalidate();
            return true;
        }

        /// <summary>
        /// A double click is handled as one more toggle, with the same focus change and event.
        /// </summary>
        public override bool OnDoubleClick(EventArgs e)
        {
            return OnClick(e);
        }

        /// <summary>
        /// 是否打勾
        /// </summary>
        public bool IsChecked
        {
            get
            {
                return isChecked;
            }
            set
            {
                // Assigning the current value does nothing, so no repaint is requested.
                if (value != isChecked)
                {
                    isChecked = value;
                    Invalidate();
                }
            }
        }

        public override bool OnDraw(Graphics g)
        {
            //判断是否隐藏
            if (hidden) return true;

            //禁用消除锯齿，画出方框
            g.SmoothingMode = SmoothingMode.None;

            base.OnDraw(g);

            using (Pen pen = new Pen(frameLineColor, (float)lineWidth))
            {
                // A pen stroke is centred on its path, so insetting by half the pen width keeps
                // the whole stroke inside the box. With lineWidth 1, the left edge is drawn at
                // AbsLeft + 0.5 and covers AbsLeft to AbsLeft + 1.
                float extraWidth = lineWidth / 2f;
                PointF[] points = new PointF[5];
                points[0] = new PointF(AbsLeft + extraWidth, AbsTop + extraWidth);
                points[1] = new PointF(AbsLeft + Width - extraWidth, AbsTop + extraWidth);
                points[2] = new PointF(AbsLeft + Width - extraWidth, AbsTop + Height - extraWidth);
                points[3] = new PointF(AbsLeft + extraWidth, AbsTop + Height - extraWidth);
                points[4] = new PointF(AbsLeft + extraWidth, AbsTop);
                g.DrawLines(pen, points);
            }

            //启用消除锯齿，绘制对号
            g.SmoothingMode = SmoothingMode.AntiAlias;

            if (isChecked)
            {
                // The tick pen is one unit wider than the frame pen, and its points scale with the
                // current Width and Height.
                using (Pen pen = new Pen(crossLineColor, (float)(lineWidth + 1)))
                {
                    PointF[] points = new PointF[3];
                    points[0] = new PointF(AbsLeft + Width * x0, AbsTop + Height * y0);
                    points[1] = new PointF(AbsLeft + Width * x1, AbsTop + Height * y1);
                    points[2] = new PointF(AbsLeft + Width * x2, AbsTop + Height * y2);
                    g.DrawLines(pen, points);
                }
            }

            //如果鼠标所在
            if (isMouseIn)
            {
                using (Pen pen = new Pen(selectedLineColor, (float)(lineWidth + 1)))
                {
                    //注意这里得多用一个lineWidth
                    float extraWidth = (lineWidth+1) / 2f;
                    PointF[] points = new PointF[5];
                    points[0] = new PointF(AbsLeft
                        + lineWidth + extraWidth, AbsTop + lineWidth + extraWidth);
                    points[1] = new PointF(AbsLeft + Width - lineWidth * 2 - extraWidth,
                        AbsTop + lineWidth + extraWidth);
                    points[2] = new PointF(AbsLeft + Width - lineWidth * 2 - extraWidth,
                        AbsTop + Height - lineWidth * 2 - extraWidth);
                    points[3] = new PointF(AbsLeft + extraWidth+lineWidth,
                        AbsTop + Height - lineWidth * 2 - extraWidth);
                    points[4] = new PointF(AbsLeft + extraWidth +lineWidth,
                        AbsTop+lineWidth);
                    g.DrawLines(pen, points);
                }
            }
            return true;
        }
	}
}
