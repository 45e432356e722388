/*
 * Base for one row of a custom-drawn list. Subclasses supply CanExpand and DrawContent, and this
 * class places the expand sign, answers mouse tests and paints the row. A caller picks one of the
 * five Draw methods by state. Each passes a background color and flags to DrawRow, which paints
 * the background, then the selection or bottom line, then the sign, then the content. The note
 * flag chooses ListModelNote instead of ListModel for every color and shape value. Clicks toggle
 * the node's IsExpand directly, so the next draw shows the other sign image.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using ValriVel;

namespace NSuite
{
    /// <summary>
    /// 列表行视图的公共部分（DayGroupView、PersonGroupView、CommunicationItemView、NoteItemView）：
    /// 行区域、节点、展开符号、各状态的背景与选择外观、鼠标探测。各视图只描绘自己的内容。
    /// </summary>
    public abstract class ListRowView
    {
        #region 成员变量

        /// <summary>
        /// 行对应的节点
        /// </summary>
        protected INode m_Node = null;
        /// <summary>
        /// 行区域
        /// </summary>
        protected Rectangle m_RectangleBound;
        /// <summary>
        /// 展开/折叠符号区，叶子行为空
        /// </summary>
        protected Rectangle m_RectangleSign = Rectangle.Empty;
        /// <summary>
        /// 是否为选中行（选中行按内容高度显示全部文字）
        /// </summary>
        protected bool m_IsSelected = false;
        /// <summary>
        /// 便笺列表取ListModelNote的外观，通讯记录列表取ListModel的外观
        /// </summary>
        private bool m_IsNote = false;
        /// <summary>
        /// 底部分隔线颜色
        /// </summary>
        protected Color m_ColorBottomBorder = ListModel.Default.ColorBottomBorder;

        #endregion

        /// <summary>
        /// Subclasses pass the node, the row rectangle and the state. The sign area stays empty
        /// until PlaceSign is called.
        /// </summary>
        protected ListRowView(INode node, Rectangle rct, bool isSelected, bool isNote)
        {
            m_Node = node;
            m_RectangleBound = rct;
            m_IsSelected = isSelected;
            m_IsNote = isNote;
        }

        #region 属性

        public Rectangle RectangleBound
        {
            get { return m_RectangleBound; }
        }

        public INode Node
        {
            get { return m_Node; }
        }

        /// <summary>
        /// 节点有可展开的子项时才画符号、才响应展开折叠
        /// </summary>
        protected abstract bool CanExpand { get; }

        /// <summary>
        /// 展开的节点显示折叠图，折叠的节点显示展开图
        /// </summary>
        protected Image ImageState
        {
            get { return m_Node.IsExpand ? NSuite.Properties.Resources.TreeOrList_Collapse : NSuite.Properties.Resources.TreeOrList_Expand; }
        }

        #endregion

        #region 区域

        /// <summary>
        /// 在行内left处、垂直居中放置展开符号区
        /// </summary>
        protected void PlaceSign(int left, Size sizeSign)
        {
            // Left is an offset from the row's left edge, and the top centers the sign vertically.
            // For example, row top 100 and height 30 with a 16-high sign gives 100 + (30 - 16) / 2
            // = 107.
            m_RectangleSign = new Rectangle(new Point(m_RectangleBound.Left + left, m_RectangleBound.Top + (m_RectangleBound.Height - sizeSign.Height) / 2), sizeSign);
        }

        #endregion

        #region 鼠标探测

        protected bool DetectMove(MouseEventArgs e)
        {
            // Only reports whether the pointer is inside the row; it changes no state.
            return m_RectangleBound.Contains(e.Location);
        }

        /// <summary>
        /// 单击符号区展开或折叠；单击行内其他位置只报告BoundClick
        /// </summary>
        protected ClickType DetectClick(MouseEventArgs e)
        {
            if (!m_RectangleBound.Contains(e.Location)) return ClickType.NoneClick;
            // A click on the sign of a row that cannot expand counts as a plain BoundClick.
            if (CanExpand && m_RectangleSign.Contains(e.Location))
            {
                m_Node.IsExpand = !m_Node.IsExpand;
                return ClickType.SignClick;
            }
            return ClickType.BoundClick;
        }

        /// <summary>
        /// 双击行内任意位置展开或折叠
        /// </summary>
        protected ClickType DetectDoubleClick(MouseEventArgs e)
        {
            if (!m_RectangleBound.Contains(e.Location)) return ClickType.NoneClick;
            // The toggle happens wherever the double-click lands inside the row; the return value
            // only tells whether it landed on the sign.
            if (CanExpand) m_Node.IsExpand = !m_Node.IsExpand;
            return CanExpand && m_RectangleSign.Contains(e.Location) ? ClickType.SignDoubleClick : ClickType.BoundDoubleClick;
        }

        #endregion

        #region 视图描绘

        public void DrawNormal(Graphics gr)
        {
            DrawRow(gr, m_IsNote ? ListModelNote.Default.ColorNormal : ListModel.Default.ColorNormal, false, false, true);
        }

        public void DrawHover(Graphics gr)
        {
            DrawRow(gr, m_IsNote ? ListModelNote.Default.ColorHover : ListModel.Default.ColorHover, false, false, true);
        }

        public void DrawSelected(Graphics gr)
        {
            DrawRow(gr, m_IsNote ? ListModelNote.Default.ColorNormal : ListModel.Default.ColorNormal, true, false, true);
        }

        /// <summary>
        /// 与DrawSelected相比渐变方向相反
        /// </summary>
        public void DrawSelectedAndHover(Graphics gr)
        {
            DrawRow(gr, m_IsNote ? ListModelNote.Default.ColorNormal : ListModel.Default.ColorNormal, true, true, true);
        }

        public void DrawDisabled(Graphics gr)
        {
            // Disabled rows keep the normal background; passing isEnabled as false makes DrawText
            // use ColorDisable for the content.
            DrawRow(gr, m_IsNote ? ListModelNote.Default.ColorNormal : ListModel.Default.ColorNormal, false, false, false);
        }

        /// <summary>
        /// 背景、选择外观（选中时）或底部分隔线（未选中时），再画内容；描绘错误只输出到控制台，
        /// 以免一行出错使整个列表无法描绘
        /// </summary>
        private void DrawRow(Graphics gr, Color back, bool selected, bool reverse, bool isEnabled)
        {
            try
            {
                using (SolidBrush brush = new SolidBrush(back))
                    gr.FillRectangle(brush, m_RectangleBound);
                if (selected)
                {
                    Color begin = m_IsNote ? ListModelNote.Default.ColorSelectedBegin : ListModel.Default.ColorSelectedBegin;
                    Color end = m_IsNote ? ListModelNote.Default.ColorSelectedEnd : ListModel.Default.ColorSelectedEnd;
                    DrawSelectBound(gr, reverse ? end : begin, reverse ? begin : end);
                }
                else
                {
                    // The separator sits on Bottom - 1 because Bottom is one pixel past the row;
                    // selected rows draw none.
                    using (Pen pen = new Pen(m_ColorBottomBorder))
                        gr.DrawLine(pen, m_RectangleBound.Left, m_RectangleBound.Bottom - 1, m_RectangleBound.Right, m_RectangleBound.Bottom - 1);
                }
                // The sign image is drawn after the background so it stays visible, and only for
                // rows that can expand.
                if (CanExpand)
                    gr.DrawImage(ImageState, m_RectangleSign);
                DrawContent(gr, isEnabled);
            }
            catch (Exception ex)
            {
                // Catching the exception here lets the remaining rows still paint, though this row
                // may be left half drawn.
                Console.WriteLine("{0} Draw Exception {1}", GetType().Name, ex.Message);
            }
        }

        /// <summary>
        /// 圆角渐变的选择外观，外边框与内边框嵌套
        /// </summary>
        private void DrawSelectBound(Graphics gr, Color colorBegin, Color colorEnd)
        {
            Rectangle rct = m_RectangleBound;
            int arcdia = m_IsNote ? ListModelNote.Default.ArcDia : ListModel.Default.ArcDia;
            float angle = m_IsNote ? ListModelNote.Default.Angle : ListModel.Default.Angle;
            // Nested insets: for a row at (0, 0) sized 200 x 30 they give whole (0, 1, 199, 28),
            // outer (1, 2, 197, 26) and inner (2, 2, 196, 27), so every outline stays within the
            // row.
            Rectangle rWhole = new Rectangle(rct.X, rct.Y + 1, rct.Width - 1, rct.Height - 2);
            Rectangle rOut = new Rectangle(rct.X + 1, rct.Y + 2, rct.Width - 3, rct.Height - 4);
            Rectangle rIn = new Rectangle(rct.X + 2, rct.Y + 2, rct.Width - 4, rct.Height - 3);
            // The inner paths use smaller diameters so their corners sit tighter; GetRoundPath
            // raises any diameter that falls below 1.
            using (GraphicsPath gpIn = GetRoundPath(rIn, arcdia - 8))
            using (GraphicsPath gpWhole = GetRoundPath(rWhole, arcdia))
            using (GraphicsPath gpOut = GetRoundPath(rOut, arcdia - 3))
            using (LinearGradientBrush brush = new LinearGradientBrush(rIn, colorBegin, colorEnd, angle, true))
            using (Pen penOut = new Pen(m_IsNote ? ListModelNote.Default.ColorOutsideBorder : ListModel.Default.ColorOutsideBorder))
            using (Pen penIn = new Pen(m_IsNote ? ListModelNote.Default.ColorInsideBorder : ListModel.Default.ColorInsideBorder))
            {
                // Fill first, then both outlines, so the borders are painted over the gradient.
                gr.FillPath(brush, gpIn);
                gr.DrawPath(penOut, gpWhole);
                gr.DrawPath(penIn, gpOut);
            }
        }

        /// <summary>
        /// 四角为直径arcdia圆弧的矩形路径
        /// </summary>
        private static GraphicsPath GetRoundPath(Rectangle rct, int arcdia)
        {
            GraphicsPath gp = new GraphicsPath();
            // Clamps the diameter to between 1 and the shorter side. On a 196 x 27 rectangle, 20
            // stays 20 and 40 becomes 27; when ArcDia is 6, ArcDia - 8 becomes 1.
            arcdia = Math.Max(1, Math.Min(arcdia, Math.Min(rct.Width, rct.Height)));
            // Arcs run clockwise from the top-left corner; the path joins them with straight
            // edges, and CloseFigure closes the last side.
            gp.AddArc(rct.X, rct.Y, arcdia, arcdia, 180, 90);
            gp.AddArc(rct.Right - arcdia, rct.Y, arcdia, arcdia, 270, 90);
            gp.AddArc(rct.Right - arcdia, rct.Bottom - arcdia, arcdia, arcdia, 0, 90);
            gp.AddArc(rct.X, rct.Bottom - arcdia, arcdia, arcdia, 90, 90);
            gp.CloseFigure();
            return gp;
        }

        /// <summary>
        /// 画行内容
        /// </summary>
        protected abstract void DrawContent(Graphics gr, bool isEnabled);

        /// <summary>
        /// 在区域内画文字；不可用时用禁止色
        /// </summary>
        protected static void DrawText(Graphics gr, string text, Font font, Rectangle rct, Color color, bool isEnabled, TextFormatFlags flags)
        {
            // A null text draws as empty. PreserveGraphicsTranslateTransform honors any
            // translation set on gr, and NoPadding drops the default side padding so the text
            // starts at the edge of rct.
            TextRenderer.DrawText(gr, text ?? string.Empty, font, rct, isEnabled ? color : ListModel.Default.ColorDisable,
                flags | TextFormatFlags.PreserveGraphicsTranslateTransform | TextFormatFlags.NoPadding);
        }

        #endregion
    }
}
