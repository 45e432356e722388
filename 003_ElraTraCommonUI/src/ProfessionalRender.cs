/*
 * Paints the chrome of a borderless form from a color table: a caption gradient, a two-pixel
 * frame, caption text and caption buttons. GetCaptionColors picks the active or inactive color
 * set, and that one set feeds the gradient, both border lines, the text color and most button
 * glyphs. The renderer keeps no state besides the color table, so the caller decides what to paint
 * and in what order. ViewForBase calls RenderFrame first, then the text, then each button, so
 * later calls draw over the gradient.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace ElraTra.Common.UI
{
    /// <summary>
    /// 标题栏按钮的种类
    /// </summary>
    public enum CaptionButtonType
    {
        /// <summary>
        /// 关闭
        /// </summary>
        Close = 0,
        /// <summary>
        /// 最大化
        /// </summary>
        Maximize = 1,
        /// <summary>
        /// 还原
        /// </summary>
        Restore = 2,
        /// <summary>
        /// 最小化
        /// </summary>
        Minimize = 3,
    }

    /// <summary>
    /// ViewForBase 窗体的渲染器：按颜色表绘制标题栏、边框、标题文字和标题栏按钮。
    /// </summary>
    public class ProfessionalRender
    {
        #region 成员变量

        /// <summary>
        /// 颜色表
        /// </summary>
        private DefaultColorTable m_ColorTable;

        #endregion

        #region 构造函数

        /// <summary>
        /// 以颜色表初始化渲染器
        /// </summary>
        /// <param name="colorTable">颜色表，为 null 时用缺省颜色表</param>
        public ProfessionalRender(DefaultColorTable colorTable)
        {
            // A null table is replaced here, so ColorTable and every render method can read
            // m_ColorTable without null checks.
            m_ColorTable = colorTable ?? new DefaultColorTable();
        }

        #endregion

        #region 公有属性

        /// <summary>
        /// 颜色表
        /// </summary>
        public DefaultColorTable ColorTable
        {
            get { return m_ColorTable; }
        }

        #endregion

        #region 渲染

        /// <summary>
        /// 当前状态用的标题栏颜色结构
        /// </summary>
        /// <param name="active">窗体是否激活</param>
        public ColorStructFor4LevelLinearGradient GetCaptionColors(bool active)
        {
            // The other methods all pick their colors through this, so one active flag switches
            // the gradient, the borders and the text color together.
            return active ? m_ColorTable.ColorStructForCaptionActive : m_ColorTable.ColorStructForCaptionDeActive;
        }

        /// <summary>
        /// 绘制标题栏渐变和整个窗体的内外边框
        /// </summary>
        /// <param name="g">画布</param>
        /// <param name="bounds">窗体区域</param>
        /// <param name="captionHeight">标题栏高度</param>
        /// <param name="radius">窗体圆角直径</param>
        /// <param name="basePosition">标题栏渐变基准位置</param>
        /// <param name="active">窗体是否激活</param>
        public virtual void RenderFrame(Graphics g, Rectangle bounds, int captionHeight, int radius, float basePosition, bool active)
        {
            ColorStructFor4LevelLinearGradient colors = GetCaptionColors(active);
            // Only the caption's top corners are rounded because its bottom edge meets the client
            // area; with radius 0 both the caption and the frame stay square.
            RoundStyleEx style = radius > 0 ? RoundStyleEx.Top : RoundStyleEx.None;
            Rectangle caption = new Rectangle(bounds.X, bounds.Y, bounds.Width, captionHeight);
            using (new TemplateForm.SmoothingModeGraphics(g))
            {
                // The gradient covers the full width and captionHeight; its positions come from
                // basePosition, which ViewForBase keeps between 0 and 1.
                HelperForRender.RenderBackgroundInternal(g, caption, style, radius, colors,
                    HelperForRender.GetPositions(basePosition), true, false, false, false, false, LinearGradientMode.Vertical);

                // Width and height are cut by one because a one-pixel pen path reaches one pixel
                // past a rectangle's width and height; without this the right and bottom lines
                // would fall outside bounds.
                Rectangle outer = new Rectangle(bounds.X, bounds.Y, bounds.Width - 1, bounds.Height - 1);
                RoundStyleEx frameStyle = radius > 0 ? RoundStyleEx.All : RoundStyleEx.None;
                using (GraphicsPath path = HelperForRender.CreatePath(outer, radius, frameStyle))
                using (Pen pen = new Pen(colors.ColorForBorderOuter))
                {
                    g.DrawPath(pen, path);
                }
                // The inner line sits one pixel inside the outer one with the same radius, so the
                // two lines form a two-pixel frame in two colors.
                outer.Inflate(-1, -1);
                using (GraphicsPath path = HelperForRender.CreatePath(outer, radius, frameStyle))
                using (Pen pen = new Pen(colors.ColorForBorderInner))
                {
                    g.DrawPath(pen, path);
                }
            }
        }

        /// <summary>
        /// 标题文字颜色：标题栏底色偏暗时用白色，否则用黑色
        /// </summary>
        /// <param name="active">窗体是否激活</param>
        public virtual Color GetCaptionTextColor(bool active)
        {
            // Only the bottom-end gradient color is tested: it counts as dark when its HSL
            // brightness is under 0.5 and it is more than half opaque. Example: RGB 0,79,125 has
            // brightness about 0.25, so the text is white.
            Color back = GetCaptionColors(active).ColorForBottomEnd;
            return back.GetBrightness() < 0.5f && back.A > 127 ? Color.White : Color.Black;
        }

        /// <summary>
        /// 绘制标题文字
        /// </summary>
        public virtual void RenderCaptionText(Graphics g, Rectangle rect, string text, Font font, bool active)
        {
            // The text is left aligned, vertically centered, kept to one line and cut with an
            // ellipsis, so the caller's rect width is what keeps it clear of the buttons.
            TextRenderer.DrawText(g, text, font, rect, GetCaptionTextColor(active),
                TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine | TextFormatFlags.EndEllipsis);
        }

        /// <summary>
        /// 绘制标题栏按钮：悬浮/按下时的底色和按钮图形
        /// </summary>
        public virtual void RenderCaptionButton(Graphics g, Rectangle rect, CaptionButtonType button, ControlState state, bool active)
        {
            // A Normal button gets no fill, so the caption gradient shows through; hover and
            // pressed states fill the whole rect.
            if (state != ControlState.Normal)
            {
                // Close uses two solid colors, the darker one when pressed; other buttons use a
                // translucent overlay, black at alpha 90 when pressed and white at alpha 110 on
                // hover, tinting whatever caption color lies beneath.
                Color back = button == CaptionButtonType.Close
                    ? (state == ControlState.Pressed ? Color.FromArgb(170, 30, 20) : Color.FromArgb(215, 60, 45))
                    : (state == ControlState.Pressed ? Color.FromArgb(90, 0, 0, 0) : Color.FromArgb(110, 255, 255, 255));
                using (SolidBrush brush = new SolidBrush(back))
                {
                    g.FillRectangle(brush, rect);
                }
            }

            // The glyph turns white on the filled Close background; otherwise it follows the
            // caption text color rule so it stays readable on the gradient.
            Color glyph = (button == CaptionButtonType.Close && state != ControlState.Normal) ? Color.White : GetCaptionTextColor(active);
            // Glyphs are drawn around the integer center; a 28 by 20 rect at 269,2 has its center
            // at 283,12.
            int cx = rect.X + rect.Width / 2;
            int cy = rect.Y + rect.Height / 2;
            using (Pen pen = new Pen(glyph, 2f))
            {
                switch (button)
                {
                    case CaptionButtonType.Close:
                        // Two diagonals of an 8 by 8 square centered on the button form the cross.
                        g.DrawLine(pen, cx - 4, cy - 4, cx + 4, cy + 4);
                        g.DrawLine(pen, cx + 4, cy - 4, cx - 4, cy + 4);
                        break;
                    case CaptionButtonType.Maximize:
                        g.DrawRectangle(pen, cx - 5, cy - 4, 10, 8);
                        break;
                    case CaptionButtonType.Restore:
                        // A one-pixel pen keeps the two overlapping outlines apart in the small
                        // space: a 7 by 6 front box plus the top and right edges of a box behind
                        // it, offset up and right.
                        pen.Width = 1f;
                        g.DrawRectangle(pen, cx - 5, cy - 2, 7, 6);
                        g.DrawLine(pen, cx - 2, cy - 5, cx + 5, cy - 5);
                        g.DrawLine(pen, cx + 5, cy - 5, cx + 5, cy + 1);
                        break;
                    case CaptionButtonType.Minimize:
                        // The minimize bar is 10 pixels wide and sits 4 pixels below the center.
                        g.DrawLine(pen, cx - 5, cy + 4, cx + 5, cy + 4);
                        break;
                }
            }
        }

        #endregion
    }
}
