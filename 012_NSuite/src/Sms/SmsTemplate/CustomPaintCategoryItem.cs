/*
 * Draws one category row of the SMS template picker as a custom-painted component. It paints a
 * background path rounded only on its right side, fills it with a horizontal gradient to white,
 * and then draws the text inside an inset rectangle. The fill colour depends on state, with
 * selection taking precedence over hover, and a selected row also gets a line along its left edge.
 * Height is pinned to a 24-pixel default: changing the height or the font sets a flag, and the
 * next Size read or draw resets the height while keeping the width. Mouse enter and leave only
 * invalidate, so that the hover colour repaints.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using ElraTra.Control.Component;

namespace NSuite.Sms.SmsTemplate
{
    public class CustomPaintCategoryItem : CustomPaintComponentBase
    {
        /// <summary>
        /// 默认展开后的最小高度
        /// </summary>
        internal const float minExpandHeight = 120f;
        /// <summary>
        /// 文字与边框的边距
        /// </summary>
        internal const float textMargin = 3F;
        /// <summary>
        /// 平常背景颜色
        /// </summary>
        protected Color backGroundFillColor;
        /// <summary>
        /// 鼠标移动到上面的颜色
        /// </summary>
        protected Color mouseOverGroudFillColor;
        /// <summary>
        /// 选中是背景颜色
        /// </summary>
        protected Color selectedBackGroundFillColor;
        /// <summary>
        /// 平常边框颜色
        /// </summary>
        protected Color lineColor;
        /// <summary>
        /// 字体
        /// </summary>
        protected Font contentFont;
        /// <summary>
        /// 选中时左侧边框的颜色
        /// </summary>
        protected Color selectedOpenColor;
        /// <summary>
        /// 字体颜色
        /// </summary>
        protected Color contentForeColor;
        /// <summary>
        /// 文本框的文本
        /// </summary>
        protected string textContent;
        /// <summary>
        /// 是否需要重新计算高度
        /// </summary>
        protected bool needReComputeHeight;
        /// <summary>
        /// 当前项是否被选中
        /// </summary>
        private bool isItemSelected;
        /// <summary>
        /// 默认高度
        /// </summary>
        private float defaultHeight = 24f;

        /// <summary>
        /// 构造器
        /// </summary>
        public CustomPaintCategoryItem()
        {
            // Sets the colours, the font and the starting 100 by 24 size before the component is
            // used.
            InitVar();
        }

        #region 初始化功能
        public override bool OnClick(EventArgs e)
        {
            base.OnClick(e);
            return true;
        }


        public override SizeF Size
        {
            get
            {
                // A height change through the setter, or a new font, raises the flag, and this
                // read then restores the default height; for example, setting (150, 60) gives
                // (150, 24) on the next read.
                if (!needReComputeHeight)
                    return size;
                size = new SizeF(size.Width, defaultHeight);
                needReComputeHeight = false;
                return size;
            }
            set
            {
                // Only a height difference raises the flag, so changing the width alone keeps the
                // height as it was set.
                if (size.Height != value.Height)
                    needReComputeHeight = true;
                size = value;
            }
        }

        /// <summary>
        /// 得到或设置文本值
        /// </summary>
        /// <param Name="value">对应的Text字符串</param>
        /// <exception cref="Exception">输入的参数值大于65535个字符</exception>
        public string Text
        {
            get
            {
                return textContent;
            }
            set
            {
                if (value != null)
                {
                    // Text longer than 65535 characters is rejected with an exception, and null is
                    // stored as an empty string so that drawing always has a string.
                    if (value.Length > 65535)
                        throw new Exception("To much word!");
                    textContent = value;
                }
                else
                    textContent = "";
            }
        }
        /// <summary>
        /// 初始化变量
        /// </summary>
        private void InitVar()
        {
            // The hover and selected colours come from static colours of ViewForSelectSMSTemplate,
            // so all rows share them; the selected fill and the left-edge line start out as the
            // same colour.
            mouseOverGroudFillColor = ViewForSelectSMSTemplate.rightMouseOverColor;
            backGroundFillColor = System.Drawing.Color.FromArgb(210, 221, 222);
            lineColor = Color.Black;
            selectedBackGroundFillColor = selectedOpenColor = ViewForSelectSMSTemplate.leftBackGroundColor;
            contentFont = new Font("宋体", 9, FontStyle.Regular);
            contentForeColor = Color.Black;
            size = new SizeF(100, defaultHeight);
        }
        #endregion

        #region 绘图功能
        /// <summary>
        /// 绘制组件外观
        /// </summary>
        /// <param Name="g">GDI+绘图平面</param>
        public override bool OnDraw(Graphics g)
        {

            // A hidden item draws nothing but still returns true.
            if (hidden)
            {
                return true;
            }
            g.SmoothingMode = SmoothingMode.HighQuality;
            g.TextRenderingHint = TextRenderingHint.ClearTypeGridFit;
            DrawItem(g);
            return true;
        }
        /// <summary>
        /// 鼠标进入回调
        /// </summary>
        /// <param name="e"></param>
        public override bool OnMouseEnter(EventArgs e)
        {
            // Repaints so that DrawBackground can switch to or from the hover colour through
            // IsMouseIn.
            Invalidate();
            return true;
        }

        /// <summary>
        /// 鼠标离开回调
        /// </summary>
        /// <param name="e"></param>
        public override bool OnMouseLeave(EventArgs e)
        {
            Invalidate();
            return true;
        }
        /// <summary>
        /// 绘制背景
        /// </summary>
        /// <param name="g"></param>
        private void DrawBackground(Graphics g)
        {
            float borderThickness = 1F;
            using (GraphicsPath path = CreateHalfRoundedRectanglePath(AbsClientRect, 5))
            {
                //根据当前状态刷背景
                Color color = this.backgroundColor;
                // Selection wins over hover, and the inherited backgroundColor is used when
                // neither applies.
                if (isItemSelected)
                    color = selectedBackGroundFillColor;
                else if (IsMouseIn)
                    color = mouseOverGroudFillColor;
                // The gradient runs left to right across ClientRect, from the state colour to
                // white.
                using (Brush brush = new LinearGradientBrush(ClientRect, color, Color.White, LinearGradientMode.Horizontal))
                {
                    g.FillPath(brush, path);
                }

                //描绘边框线条
                Pen pen = new Pen(lineColor, borderThickness);
                // The pen is disposed in finally, so it is released even if drawing the path
                // throws.
                try
                {
                    g.DrawPath(pen, path);
                }
                finally
                {
                    if (pen != null) pen.Dispose();
                }

                //如果当前是选中的，则在左侧画线。
                if (isItemSelected)
                {
                    // Drawn after the border, so the left edge of a selected row shows in the
                    // selected colour over the border line.
                    pen = new Pen(selectedOpenColor, borderThickness);
                    try
                    {
                        RectangleF rect = this.AbsClientRect;
                        g.DrawLine(pen, new PointF(rect.Left, rect.Top), new PointF(rect.Left, rect.Bottom));
                    }
                    finally
                    {
                        if (pen != null) pen.Dispose();
                    }
                }
            }
        }
        /// <summary>
        /// 绘制项目
        /// </summary>
        /// <param Name="g">绘图平面</param>
        private void DrawItem(Graphics g)
        {
            // Performs the same reset as the Size getter, because drawing reads the size field
            // directly rather than the property.
            if (needReComputeHeight)
            {
                size = new SizeF(size.Width, defaultHeight);
                needReComputeHeight = false;
            }

            //绘制背景
            DrawBackground(g);
            //描绘文字
            using (StringFormat sf = new StringFormat(StringFormatFlags.FitBlackBox | StringFormatFlags.MeasureTrailingSpaces | StringFormatFlags.LineLimit | StringFormatFlags.NoClip))
            {
                sf.Alignment = StringAlignment.Near;
                sf.LineAlignment = StringAlignment.Center;
                // The text is centred vertically, shown only in whole lines, and cut with an
                // ellipsis when it does not fit the inset rectangle.
                sf.Trimming = StringTrimming.EllipsisCharacter;
                using (Brush textBrush = new SolidBrush(contentForeColor))
                {
                    g.DrawString(textContent, contentFont, textBrush, GetTextRect(), sf);
                }
            }
        }
        /// <summary>
        /// 得到绘制文本框内文本矩形框
        /// </summary>
        /// <returns>绘制文本框内文本矩形框</returns>
        private RectangleF GetTextRect()
        {
            // Insets the text by 3 on every side; for example, a 100 by 24 item at (10, 10) gives
            // a 94 by 18 rectangle at (13, 13).
            return new RectangleF(AbsLeft + textMargin, AbsTop + textMargin, size.Width - textMargin * 2, size.Height - textMargin * 2);
        }
        internal static GraphicsPath CreateHalfRoundedRectanglePath(RectangleF rect, int cornerRadius)
        {
            // Only the two right corners are rounded, using arcs whose diameter is twice the
            // radius, while the left side is straight. With radius 5 and a 24-high row, the
            // straight right edge runs from 10 to 14 pixels below the top, so rows under 20 pixels
            // high make the arcs overlap.
            GraphicsPath path = new GraphicsPath();

            path.AddLine(rect.X, rect.Y, rect.Right - cornerRadius * 2, rect.Y);//上线
            path.AddArc(rect.X + rect.Width - cornerRadius * 2, rect.Y, cornerRadius * 2, cornerRadius * 2, 270, 90);//右上角的圆弧
            path.AddLine(rect.Right, rect.Y + cornerRadius * 2, rect.Right, rect.Y + rect.Height - cornerRadius * 2);//右线
            path.AddArc(rect.X + rect.Width - cornerRadius * 2, rect.Y + rect.Height - cornerRadius * 2, cornerRadius * 2, cornerRadius * 2, 0, 90);//右下角的圆弧
            path.AddLine(rect.Right - cornerRadius * 2, rect.Bottom, rect.X, rect.Bottom);//下边线
            path.AddLine(rect.X, rect.Bottom, rect.X, rect.Y);//左边线
            path.CloseFigure();//封闭曲线

            return path;
        }
        #endregion


        #region 属性
        /// <summary>
        /// 得到或设置选中时文本框中背景颜色
        /// </summary>
        public Color BackGroundFillColor
        {
            get
            {
                return backGroundFillColor;
            }
            set
            {
                backGroundFillColor = value;
            }
        }

       

        /// <summary>
        /// 得到或设置选中时文本框中线的颜色
        /// </summary>
        public Color LineColor
        {
            get
            {
                return lineColor;
            }
            set
            {
                lineColor = value;
            }
        }

        /// <summary>
        /// 得到或设置文本框中字体信息
        /// </summary>
        public Font ContentFont
        {
            get
            {
                return contentFont;
            }
            set
            {
                contentFont = value;
                // A new font sets the recompute flag, which only restores the default height.
                needReComputeHeight = true;
            }
        }

        /// <summary>
        /// 得到或设置文本框中绘制字体的颜色
        /// </summary>
        public Color ContentForeColor
        {
            get
            {
                return contentForeColor;
            }
            set
            {
                contentForeColor = value;
            }
        }

        /// <summary>
        /// 得到或设置当前项是否被选中状态
        /// </summary>
        public bool IsItemSelected
        {
            get
            {
                return isItemSelected;
            }
            set
            {
                // The setter does not repaint, so the new state shows on the next draw.
                isItemSelected = value;
            }
        }
        #endregion


    }
}
