/*
 * Lays out and paints a contact-group row on two lines. The constructor places the expand sign, a
 * name area with the latest time to its right, and below them a note area beside the
 * total-duration column, all sized from ListModel.Default. It also measures the display name once.
 * DrawContent draws the group's texts into those rectangles and adds the record count after the
 * name when it fits. CanExpand uses the child count and IsNewRule to decide whether the row can
 * open.
 */
using System.Drawing;
using System.Windows.Forms;

namespace NSuite
{
    /// <summary>
    /// 列表View类二：联系人分组行。上行：展开符号、姓名与通讯次数、最近通讯时间；
    /// 下行：最近一次的便笺、总时长。选中行的便笺按行高折行显示全文。
    /// </summary>
    public class PersonGroupView : ListRowView, IView
    {
        private Rectangle m_RectangleName;
        private Rectangle m_RectangleTimeContent;
        private Rectangle m_RectangleDescription;
        private Rectangle m_RectangleTimeSpanContent;
        /// <summary>
        /// 姓名宽度，用于在姓名后放通讯次数
        /// </summary>
        private int m_NameWidth = 0;

        public PersonGroupView(Graphics gr, INode node, Rectangle rct, bool isSelected)
            : base(node, rct, isSelected, false)
        {
            int top = rct.Top + ListModel.Default.TopMargin;
            m_RectangleSign = new Rectangle(new Point(rct.Left + ListModel.Default.LeftMarginPersonGroup, top + 1), ListModel.Default.SizeSign);
            int left = m_RectangleSign.Right + ListModel.Default.VDivideMargin;
            int right = rct.Right - ListModel.Default.RightMargin;

            m_RectangleTimeContent = new Rectangle(right - ListModel.Default.SizeTimeContent.Width, top, ListModel.Default.SizeTimeContent.Width, ListModel.Default.SizeName.Height);
            m_RectangleName = new Rectangle(left, top, m_RectangleTimeContent.Left - left, ListModel.Default.SizeName.Height);
            // The name is measured once, with the constructor's Graphics. Size.Ceiling rounds up,
            // so a measured 37.2 becomes 38.
            m_NameWidth = Size.Ceiling(gr.MeasureString(DisplayName, ListModel.Default.FontName)).Width;

            int top2 = m_RectangleName.Bottom + ListModel.Default.HDivideMargin;
            int bottom = rct.Bottom - ListModel.Default.BottomMargin;
            m_RectangleTimeSpanContent = new Rectangle(right - ListModel.Default.SizeTimeSpanContent.Width, top2, ListModel.Default.SizeTimeSpanContent.Width, ListModel.Default.SizeTimeSpanContent.Height);
            // The height is whatever remains down to the bottom margin, but at least
            // SizeDescription.Height, so on a short row the note area extends past the margin.
            m_RectangleDescription = new Rectangle(left, top2, m_RectangleTimeSpanContent.Left - left, System.Math.Max(bottom - top2, ListModel.Default.SizeDescription.Height));
        }

        private ViewType m_ViewType = ViewType.PersonGroupView;
        /// <summary>
        /// 视图类型，以供鉴别类型
        /// </summary>
        public ViewType ViewType
        {
            get { return m_ViewType; }
            set { m_ViewType = value; }
        }

        /// <summary>
        /// 新规则下只有一次通讯的联系人不列出子项，不能展开
        /// </summary>
        protected override bool CanExpand
        {
            get
            {
                int count = ((PersonGroup)m_Node).ChildsCount;
                // Under IsNewRule a contact with one record cannot expand, since 1 > 1 is false.
                // Otherwise any contact with at least one record can expand, and one with zero
                // records never can.
                return ListModel.Default.IsNewRule ? count > 1 : count > 0;
            }
        }

        private string DisplayName
        {
            // A null or empty name is both shown and measured as ListModel.Default.NONAME.
            get { return string.IsNullOrEmpty(m_Node.Name) ? ListModel.Default.NONAME : m_Node.Name; }
        }

        public bool MouseMoveDetece(MouseEventArgs e) { return DetectMove(e); }
        public ClickType MouseClickDetece(MouseEventArgs e) { return DetectClick(e); }
        public ClickType MouseDoubleClickDetece(MouseEventArgs e) { return DetectDoubleClick(e); }

        protected override void DrawContent(Graphics gr, bool isEnabled)
        {
            // The node must be a PersonGroup, or the cast throws InvalidCastException.
            PersonGroup group = (PersonGroup)m_Node;
            TextFormatFlags single = TextFormatFlags.SingleLine | TextFormatFlags.EndEllipsis;
            DrawText(gr, DisplayName, ListModel.Default.FontName, m_RectangleName, ListModel.Default.ColorName, isEnabled, single);
            // The count goes after the name only if room is left. With m_NameWidth 80,
            // VDivideMargin 4 and a 200-wide name area, it gets a 116-wide box starting 84 pixels
            // in. With a name 196 or wider, 200 is not less than 200 and the count is skipped.
            if (m_NameWidth + ListModel.Default.VDivideMargin < m_RectangleName.Width)
            {
                Rectangle rctCount = new Rectangle(m_RectangleName.Left + m_NameWidth + ListModel.Default.VDivideMargin, m_RectangleName.Top, m_RectangleName.Width - m_NameWidth - ListModel.Default.VDivideMargin, m_RectangleName.Height);
                DrawText(gr, "(" + group.ChildsCount + ")", ListModel.Default.FontChildsCount, rctCount, ListModel.Default.ColorChildsCount, isEnabled, single);
            }
            DrawText(gr, group.TimeContent, ListModel.Default.FontTimeContent, m_RectangleTimeContent, ListModel.Default.ColorTimeContent, isEnabled, single | TextFormatFlags.Right);
            // A selected row wraps the note over the area's full height; other rows show one line
            // ending in an ellipsis.
            DrawText(gr, group.LastDescription, ListModel.Default.FontDescription, m_RectangleDescription, ListModel.Default.ColorDescription, isEnabled, m_IsSelected ? TextFormatFlags.WordBreak : single);
            DrawText(gr, group.TimeSpanContent, ListModel.Default.FontTimeSpanContent, m_RectangleTimeSpanContent, ListModel.Default.ColorTimeSpanContent, isEnabled, single | TextFormatFlags.Right);
        }
    }
}
