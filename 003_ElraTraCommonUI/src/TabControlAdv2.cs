/*
 * Owner-draws each tab header of a TabControl with a vertical gradient, a border, an optional
 * ImageList icon and centered text, and marks the selected tab with a small triangle. The three
 * color properties are read only inside OnDrawItem. Each setter invalidates the control so a new
 * color appears on the next paint.
 */
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace ElraTra.Common.UI
{
    /// <summary>
    /// 自绘选项卡的 TabControl：选中页签以 BaseColor 渐变填充并在底部画出 ArrowColor 的指示箭头，
    /// 其他页签为浅色；页签边框为 BorderColor。
    /// </summary>
    [ToolboxBitmap(typeof(TabControl))]
    public class TabControlAdv2 : TabControl
    {
        #region 成员变量

        /// <summary>
        /// 选中页签的主色
        /// </summary>
        private Color m_BaseColor = Color.FromArgb(65, 129, 201);

        /// <summary>
        /// 页签边框色
        /// </summary>
        private Color m_BorderColor = Color.FromArgb(65, 129, 201);

        /// <summary>
        /// 选中页签指示箭头的颜色
        /// </summary>
        private Color m_ArrowColor = Color.FromArgb(0, 79, 125);

        #endregion

        #region 构造函数

        /// <summary>
        /// 初始化一个新的 ElraTra.Common.UI.TabControlAdv2 类的实例。
        /// </summary>
        public TabControlAdv2()
        {
            // Without an owner-draw mode, TabControl paints its own headers and never raises
            // DrawItem, so OnDrawItem below would not run.
            DrawMode = TabDrawMode.OwnerDrawFixed;
        }

        #endregion

        #region 公有属性

        /// <summary>
        /// 选中页签的主色
        /// </summary>
        [Description("选中页签的主色"), DefaultValue(typeof(Color), "65, 129, 201")]
        public Color BaseColor
        {
            get { return m_BaseColor; }
            set
            {
                m_BaseColor = value;
                // Invalidate repaints the whole control, so every header is redrawn with the new
                // color.
                Invalidate();
            }
        }

        /// <summary>
        /// 页签边框色
        /// </summary>
        [Description("页签边框色"), DefaultValue(typeof(Color), "65, 129, 201")]
        public Color BorderColor
        {
            get { return m_BorderColor; }
            set
            {
                m_BorderColor = value;
                Invalidate();
            }
        }

        /// <summary>
        /// 选中页签指示箭头的颜色
        /// </summary>
        [Description("选中页签指示箭头的颜色"), DefaultValue(typeof(Color), "0, 79, 125")]
        public Color ArrowColor
        {
            get { return m_ArrowColor; }
            set
            {
                m_ArrowColor = value;
                Invalidate();
            }
        }

        #endregion

        #region 重写系统方法

        /// <summary>
        /// 绘制一个页签
        /// </summary>
        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            // The base call raises the DrawItem event first, so any attached handler draws beneath
            // what follows.
            base.OnDrawItem(e);
            // An index outside TabPages is dropped before GetTabRect and the TabPages indexer use
            // it.
            if (e.Index < 0 || e.Index >= TabPages.Count)
            {
                return;
            }
            Graphics g = e.Graphics;
            Rectangle rect = GetTabRect(e.Index);
            bool selected = e.Index == SelectedIndex;
            // An empty header rectangle has nothing to paint, and the gradient brush below needs a
            // non-empty rectangle.
            if (rect.Width <= 0 || rect.Height <= 0)
            {
                return;
            }

            // A selected tab runs from a light tint of BaseColor at the top down to BaseColor
            // itself; other tabs use a fixed pale grey gradient.
            Color begin = selected ? ControlPaint.Light(m_BaseColor, 0.6f) : Color.FromArgb(250, 250, 250);
            Color end = selected ? m_BaseColor : Color.FromArgb(230, 234, 240);
            using (LinearGradientBrush brush = new LinearGradientBrush(rect, begin, end, LinearGradientMode.Vertical))
            {
                g.FillRectangle(brush, rect);
            }
            using (Pen pen = new Pen(m_BorderColor))
            {
                // One pixel comes off the width and height so the right and bottom border lines
                // land inside rect.
                g.DrawRectangle(pen, rect.X, rect.Y, rect.Width - 1, rect.Height - 1);
            }

            TabPage page = TabPages[e.Index];
            Rectangle textRect = rect;
            // The icon is drawn only when the page's ImageIndex points into the ImageList;
            // otherwise the text keeps the full tab width.
            if (ImageList != null && page.ImageIndex >= 0 && page.ImageIndex < ImageList.Images.Count)
            {
                Image image = ImageList.Images[page.ImageIndex];
                g.DrawImage(image, rect.X + 4, rect.Y + (rect.Height - image.Height) / 2, image.Width, image.Height);
                // Text starts 2 pixels right of the icon and keeps a 2 pixel right margin. With a
                // 16 pixel image in a 100 pixel tab at x 0, the icon spans 4 to 20 and the text
                // rect starts at 22 and is 76 wide.
                textRect = new Rectangle(rect.X + image.Width + 6, rect.Y, rect.Width - image.Width - 8, rect.Height);
            }
            // Selected text is white against BaseColor; other tabs use the control's ForeColor.
            TextRenderer.DrawText(g, page.Text, Font, textRect, selected ? Color.White : ForeColor,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine | TextFormatFlags.EndEllipsis);

            if (selected)
            {
                // A small arrow on the bottom edge points at the page below.
                int cx = rect.X + rect.Width / 2;
                // The triangle's 8 pixel base lies on rect.Bottom, centered on the tab, and its
                // apex is 4 pixels higher.
                Point[] arrow = new Point[] { new Point(cx - 4, rect.Bottom), new Point(cx + 4, rect.Bottom), new Point(cx, rect.Bottom - 4) };
                using (SolidBrush brush = new SolidBrush(m_ArrowColor))
                {
                    g.FillPolygon(brush, arrow);
                }
            }
        }

        #endregion
    }
}
