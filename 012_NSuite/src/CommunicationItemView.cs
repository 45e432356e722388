using System.Drawing;
using System.Windows.Forms;
using ElraTra.NSuite.Common.Global;

namespace NSuite
{
    /// <summary>
    /// 列表View类三：一次通讯的行。上行：通讯类型图标（IsShowBoundType时）、号码、开始时间；
    /// 下行：便笺、时长。未接通的通讯在IsShowNoAnswerEffect时用ColorNoAnswer显示号码。
    /// </summary>
    public class CommunicationItemView : ListRowView, IView
    {
        private Rectangle m_RectangleBoundType = Rectangle.Empty;
        private Rectangle m_RectangleName;
        private Rectangle m_RectangleTimeContent;
        private Rectangle m_RectangleDescription;
        private Rectangle m_RectangleTimeSpanContent;

        public CommunicationItemView(Graphics gr, INode node, Rectangle rct, bool isSelected)
            : base(node, rct, isSelected, false)
        {
            int top = rct.Top + ListModel.Default.TopMargin;
            // 叶子行不画符号，但留出符号宽度，与ListModel.Default.NoDescriptionWidth一致
            int left = rct.Left + ListModel.Default.LeftMarginCommunicationItem + ListModel.Default.SizeSign.Width + ListModel.Default.VDivideMargin;
            if (ListModel.Default.IsShowBoundType)
            {
                m_RectangleBoundType = new Rectangle(new Point(left, rct.Top + (rct.Height - ListModel.Default.SizeBoundType.Height) / 2), ListModel.Default.SizeBoundType);
                left = m_RectangleBoundType.Right;
            }
            int right = rct.Right - ListModel.Default.RightMargin;

            m_RectangleTimeContent = new Rectangle(right - ListModel.Default.SizeTimeContent.Width, top, ListModel.Default.SizeTimeContent.Width, ListModel.Default.SizeName.Height);
            m_RectangleName = new Rectangle(left, top, m_RectangleTimeContent.Left - left, ListModel.Default.SizeName.Height);
            int top2 = m_RectangleName.Bottom + ListModel.Default.HDivideMargin;
            int bottom = rct.Bottom - ListModel.Default.BottomMargin;
            m_RectangleTimeSpanContent = new Rectangle(right - ListModel.Default.SizeTimeSpanContent.Width, top2, ListModel.Default.SizeTimeSpanContent.Width, ListModel.Default.SizeTimeSpanContent.Height);
            m_RectangleDescription = new Rectangle(left, top2, m_RectangleTimeSpanContent.Left - left, System.Math.Max(bottom - top2, ListModel.Default.SizeDescription.Height));
        }

        private ViewType m_ViewType = ViewType.CommunicationItemView;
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
            get { return false; }
        }

        public bool MouseMoveDetece(MouseEventArgs e) { return DetectMove(e); }
        public ClickType MouseClickDetece(MouseEventArgs e) { return DetectClick(e); }
        public ClickType MouseDoubleClickDetece(MouseEventArgs e) { return DetectDoubleClick(e); }

        /// <summary>
        /// 通讯类型图标：已接来电、未接来电、呼出
        /// </summary>
        private static Image GetBoundTypeImage(EnumBoundType boundType)
        {
            switch (boundType)
            {
                case EnumBoundType.MissInbox:
                    return NSuite.Properties.Resources.missed_call;
                case EnumBoundType.OutBox:
                case EnumBoundType.OutBoxFail:
                    return NSuite.Properties.Resources.out_call;
                default:
                    return NSuite.Properties.Resources.received_call;
            }
        }

        protected override void DrawContent(Graphics gr, bool isEnabled)
        {
            CommunicationItem item = (CommunicationItem)m_Node;
            TextFormatFlags single = TextFormatFlags.SingleLine | TextFormatFlags.EndEllipsis;
            if (ListModel.Default.IsShowBoundType)
            {
                Image image = GetBoundTypeImage(item.BoundType);
                gr.DrawImage(image, m_RectangleBoundType.Left + (m_RectangleBoundType.Width - image.Width) / 2, m_RectangleBoundType.Top + (m_RectangleBoundType.Height - image.Height) / 2, image.Width, image.Height);
            }
            bool noAnswer = item.BoundType == EnumBoundType.MissInbox || item.BoundType == EnumBoundType.OutBoxFail;
            Color colorName = ListModel.Default.IsShowNoAnswerEffect && noAnswer ? ListModel.Default.ColorNoAnswer : ListModel.Default.ColorName;
            string name = !string.IsNullOrEmpty(item.Phone) ? item.Phone : (string.IsNullOrEmpty(item.Name) ? ListModel.Default.NONAME : item.Name);
            DrawText(gr, name, ListModel.Default.FontName, m_RectangleName, colorName, isEnabled, single);
            DrawText(gr, item.BoundStartTime.ToString("MM-dd HH:mm:ss"), ListModel.Default.FontTimeContent, m_RectangleTimeContent, ListModel.Default.ColorTimeContent, isEnabled, single | TextFormatFlags.Right);
            DrawText(gr, item.Description, ListModel.Default.FontDescription, m_RectangleDescription, ListModel.Default.ColorDescription, isEnabled, m_IsSelected ? TextFormatFlags.WordBreak : single);
            System.TimeSpan span = item.BoundTimespan;
            DrawText(gr, string.Format("{0:00}:{1:00}:{2:00}", (int)span.TotalHours, span.Minutes, span.Seconds), ListModel.Default.FontTimeSpanContent, m_RectangleTimeSpanContent, ListModel.Default.ColorTimeSpanContent, isEnabled, single | TextFormatFlags.Right);
        }
    }
}
