/*
 * Lays out and paints one note row. The constructor splits the row rectangle into a content area
 * and a right-aligned creation-time area, using the margins and sizes in ListModelNote.Default.
 * DrawContent then fills those two areas from the node. The mouse methods only forward to the base
 * class detectors, and the row can never expand. The rectangles are fixed at construction, so a
 * changed row size needs a new view.
 */
using System.Drawing;
using System.Windows.Forms;
using ValriVel;

namespace NSuite
{
    /// <summary>
    /// 列表View类二：便笺行。便笺内容与创建时间；选中行按行高折行显示全部内容。
    /// 列宽与ListModelNote.GetDefaultSelectedINodeHeight的测量一致。
    /// </summary>
    public class NoteItemView : ListRowView, IViewNote
    {
        /// <summary>
        /// 便笺内容区
        /// </summary>
        private Rectangle m_RectangleContent;
        /// <summary>
        /// 创建时间区
        /// </summary>
        private Rectangle m_RectangleTimeCreate;

        public NoteItemView(Graphics gr, INode node, Rectangle rct, bool isSelected)
            : base(node, rct, isSelected, true)
        {
            m_ColorBottomBorder = ListModelNote.Default.ColorBottomBorderItem;
            int top = rct.Top + ListModelNote.Default.TopMargin;
            // The height never drops below SizeContent.Height. For example, a 30-pixel row with
            // 5-pixel top and bottom margins leaves 20; with a content height of 24, the area is
            // still 24 tall and overruns the bottom margin.
            int height = System.Math.Max(rct.Height - ListModelNote.Default.TopMargin - ListModelNote.Default.BottomMargin, ListModelNote.Default.SizeContent.Height);
            int left = rct.Left + ListModelNote.Default.LeftMarginItemTitle + ListModelNote.Default.SizeImageNote.Width + ListModelNote.Default.HDivideMargin;
            int right = rct.Right - ListModelNote.Default.RightMargin - ListModelNote.Default.SizeTypeSelect.Width;
            m_RectangleTimeCreate = new Rectangle(right - ListModelNote.Default.SizeTimeCreate.Width, top, ListModelNote.Default.SizeTimeCreate.Width, ListModelNote.Default.SizeTimeCreate.Height);
            m_RectangleContent = new Rectangle(left, top, m_RectangleTimeCreate.Left - left, height);
        }

        private ViewTypeNote m_ViewType = ViewTypeNote.NoteItemView;
        /// <summary>
        /// 视图类型，以供鉴别类型
        /// </summary>
        public ViewTypeNote ViewType
        {
            get { return m_ViewType; }
            set { m_ViewType = value; }
        }

        protected override bool CanExpand
        {
            get { return false; }
        }

        public bool MouseMoveDetect(MouseEventArgs e) { return DetectMove(e); }
        public ClickType MouseClickDetect(MouseEventArgs e) { return DetectClick(e); }
        public ClickType MouseDoubleClickDetect(MouseEventArgs e) { return DetectDoubleClick(e); }

        protected override void DrawContent(Graphics gr, bool isEnabled)
        {
            // The node must be a NoteItemJ, or the cast throws InvalidCastException.
            NoteItemJ item = (NoteItemJ)m_Node;
            TextFormatFlags single = TextFormatFlags.SingleLine | TextFormatFlags.EndEllipsis;
            DrawText(gr, item.Content, ListModelNote.Default.FontContent, m_RectangleContent, ListModelNote.Default.ColorContent, isEnabled, m_IsSelected ? TextFormatFlags.WordBreak : single);
            // The time is written in 24-hour form, so 2:05 pm shows as "14:05" after the date,
            // right-aligned on one line.
            DrawText(gr, item.CreatedTime.ToString("yyyy-MM-dd HH:mm"), ListModelNote.Default.FontTimeCreate, m_RectangleTimeCreate, ListModelNote.Default.ColorTimeCreate, isEnabled, single | TextFormatFlags.Right);
        }
    }
}
