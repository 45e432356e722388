/*
 * Draws one day-group row of a list: an expand sign, the group name, and after it the number of
 * the group's children in brackets. The constructor places the sign and works out the name area
 * once from ListModel.Default. DrawContent paints into those areas, and the three IView detection
 * methods pass mouse events straight to the ListRowView detection methods.
 */
using System.Drawing;
using System.Windows.Forms;

namespace NSuite
{
    /// <summary>
    /// 列表View类一：日期分组行（今天、昨天、前天、更早），显示展开符号、分组名与人数
    /// </summary>
    public class DayGroupView : ListRowView, IView
    {
        /// <summary>
        /// 分组名区
        /// </summary>
        private Rectangle m_RectangleName;

        public DayGroupView(INode node, Rectangle rct)
            : base(node, rct, false, false)
        {
            PlaceSign(ListModel.Default.LeftMarginDayGroup, ListModel.Default.SizeSign);
            int left = m_RectangleSign.Right + ListModel.Default.VDivideMargin;
            // The name area runs from one divider margin right of the sign to the right margin;
            // e.g. sign right 30, VDivideMargin 4, rct.Right 200, RightMargin 10 gives left 34 and
            // width 156.
            m_RectangleName = new Rectangle(left, rct.Top, rct.Right - ListModel.Default.RightMargin - left, rct.Height);
        }

        private ViewType m_ViewType = ViewType.DayGroupView;
        /// <summary>
        /// 视图类型，以供鉴别类型
        /// </summary>
        public ViewType ViewType
        {
            get { return m_ViewType; }
            set { m_ViewType = value; }
        }

        protected override bool CanExpand
        {
            // A group can expand only while it holds at least one child; the cast relies on the
            // node being a DayGroup.
            get { return ((DayGroup)m_Node).ChildsCount > 0; }
        }

        public bool MouseMoveDetece(MouseEventArgs e) { return DetectMove(e); }
        public ClickType MouseClickDetece(MouseEventArgs e) { return DetectClick(e); }
        public ClickType MouseDoubleClickDetece(MouseEventArgs e) { return DetectDoubleClick(e); }

        /// <summary>
        /// 分组名后接人数，如“今天 (3)”
        /// </summary>
        protected override void DrawContent(Graphics gr, bool isEnabled)
        {
            TextFormatFlags flags = TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine;
            string name = m_Node.Name ?? string.Empty;
            DrawText(gr, name, ListModel.Default.FontName, m_RectangleName, ListModel.Default.ColorName, isEnabled, flags);
            // Measuring the name without padding lets the count start just after the drawn text,
            // one divider margin on, instead of at the end of the name area.
            int width = TextRenderer.MeasureText(gr, name, ListModel.Default.FontName, m_RectangleName.Size, TextFormatFlags.NoPadding).Width;
            Rectangle rctCount = new Rectangle(m_RectangleName.Left + width + ListModel.Default.VDivideMargin, m_RectangleName.Top, ListModel.Default.SizeChildsCount.Width, m_RectangleName.Height);
            DrawText(gr, "(" + ((DayGroup)m_Node).ChildsCount + ")", ListModel.Default.FontChildsCount, rctCount, ListModel.Default.ColorChildsCount, isEnabled, flags);
        }
    }
}
