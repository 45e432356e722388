/*
 * Grid rows that are either a group's title row or one of its member rows. Assigning HostedGroup
 * moves a member row's registration from its old DataGridViewRowDefaultGroup to the new one and
 * matches Visible to the group's Collapsed flag. The group's Collapsed setter reassigns itself to
 * every member, so the two setters together fold and unfold a group. Set IsGroupRow before
 * HostedGroup, because the setter reads it to decide both registration and visibility. Title rows
 * paint their whole band themselves, and IsIconHit tests clicks against the icon drawn there.
 */
using System.Drawing;
using System.Windows.Forms;

namespace ElraTra.Common.UI
{
    /// <summary>
    /// DataGridViewExtend 的行：可为大纲组标题行，或属于某组的成员行。
    /// 成员行在所属组折叠时隐藏；组标题行整行画出折叠图标和组标题。
    /// </summary>
    public class DataGridViewRowExtend : DataGridViewRow
    {
        #region 常量

        /// <summary>
        /// 折叠图标的边长
        /// </summary>
        private const int ICONSIZE = 9;

        /// <summary>
        /// 折叠图标左侧留白
        /// </summary>
        private const int ICONLEFT = 4;

        #endregion

        #region 成员变量

        private IDataGridViewRowGroup m_HostedGroup;
        private bool m_IsGroupRow;

        #endregion

        #region 公有属性

        /// <summary>
        /// 所属的组（组标题行为它自己的组）。设置时成员行按组的折叠状态显示或隐藏。
        /// </summary>
        public IDataGridViewRowGroup HostedGroup
        {
            get { return m_HostedGroup; }
            set
            {
                // When the same group is assigned again, as the Collapsed setter does, nothing is
                // removed here, and the SetMember call below re-registers the row.
                if (m_HostedGroup != value && m_HostedGroup is DataGridViewRowDefaultGroup)
                {
                    ((DataGridViewRowDefaultGroup)m_HostedGroup).SetMember(this, false);
                }
                m_HostedGroup = value;
                if (!m_IsGroupRow && value is DataGridViewRowDefaultGroup)
                {
                    ((DataGridViewRowDefaultGroup)value).SetMember(this, true);
                }
                // Rows not yet in a grid, or still shared with Index -1, skip the visibility
                // change. Title rows are never hidden by this setter.
                if (!m_IsGroupRow && DataGridView != null && Index >= 0)
                {
                    // A null group counts as expanded, so the row becomes visible.
                    bool visible = value == null || !value.Collapsed;
                    // Visible is written only when it differs, so rows already in the right state
                    // are left untouched.
                    if (Visible != visible)
                    {
                        Visible = visible;
                    }
                }
            }
        }

        /// <summary>
        /// 是否为组标题行
        /// </summary>
        public bool IsGroupRow
        {
            get { return m_IsGroupRow; }
            set { m_IsGroupRow = value; }
        }

        #endregion

        #region 公有方法

        /// <summary>
        /// 鼠标是否点在组标题行第一列的折叠图标上
        /// </summary>
        public bool IsIconHit(DataGridViewCellMouseEventArgs e)
        {
            // A negative column index means the click was on the row header, where no icon is
            // drawn.
            if (!m_IsGroupRow || DataGridView == null || e.ColumnIndex < 0)
            {
                return false;
            }
            // The icon sits at the left of the first visible column in display order.
            DataGridViewColumn first = null;
            foreach (DataGridViewColumn column in DataGridView.Columns)
            {
                if (column.Visible && (first == null || column.DisplayIndex < first.DisplayIndex))
                {
                    first = column;
                }
            }
            // e.X is relative to the cell. With ICONLEFT 4 and ICONSIZE 9 the hit zone runs from X
            // 2 to 15, two pixels wider than the icon on each side.
            return first != null && e.ColumnIndex == first.Index
                && e.X >= ICONLEFT - 2 && e.X <= ICONLEFT + ICONSIZE + 2;
        }

        /// <summary>
        /// 复制行时保留组信息
        /// </summary>
        public override object Clone()
        {
            DataGridViewRowExtend row = (DataGridViewRowExtend)base.Clone();
            // The fields are copied directly rather than through HostedGroup, so the clone is not
            // registered with the group and its visibility is not changed.
            row.m_IsGroupRow = m_IsGroupRow;
            row.m_HostedGroup = m_HostedGroup;
            return row;
        }

        #endregion

        #region 绘制

        /// <summary>
        /// 组标题行整行绘制：底色、折叠图标（或网格的展开/合并图片）与组标题；其他行照常绘制
        /// </summary>
        protected override void PaintCells(Graphics graphics, Rectangle clipBounds, Rectangle rowBounds, int rowIndex,
            DataGridViewElementStates rowState, bool isFirstDisplayedRow, bool isLastVisibleRow, DataGridViewPaintParts paintParts)
        {
            if (!m_IsGroupRow || m_HostedGroup == null || DataGridView == null)
            {
                base.PaintCells(graphics, clipBounds, rowBounds, rowIndex, rowState, isFirstDisplayedRow, isLastVisibleRow, paintParts);
                return;
            }

            // The band starts where the cells start. With row headers 41 pixels wide, rowBounds.X
            // 0 and a scroll offset of 10, left is 31.
            int left = rowBounds.X + (DataGridView.RowHeadersVisible ? DataGridView.RowHeadersWidth : 0) - DataGridView.HorizontalScrollingOffset;
            Rectangle band = new Rectangle(left, rowBounds.Y, rowBounds.Right - left, rowBounds.Height);
            // Selected title rows use the grid's selection colours for both the fill and the text.
            bool selected = (rowState & DataGridViewElementStates.Selected) != 0;
            using (SolidBrush brush = new SolidBrush(selected ? DataGridView.DefaultCellStyle.SelectionBackColor : Color.FromArgb(230, 238, 248)))
            {
                graphics.FillRectangle(brush, band);
            }
            using (Pen pen = new Pen(Color.FromArgb(150, 175, 210)))
            {
                graphics.DrawLine(pen, band.Left, band.Bottom - 1, band.Right, band.Bottom - 1);
            }

            // The icon is centred vertically: in a 22-pixel row its top sits (22 - 9) / 2 = 6
            // pixels down.
            Rectangle icon = new Rectangle(left + ICONLEFT, band.Y + (band.Height - ICONSIZE) / 2, ICONSIZE, ICONSIZE);
            DataGridViewExtend grid = DataGridView as DataGridViewExtend;
            // Images set on a DataGridViewExtend are drawn when present; other grids, or a missing
            // image, fall back to the drawn box.
            Image image = grid == null ? null : (m_HostedGroup.Collapsed ? grid.ImageForCollapse : grid.ImageForExpand);
            if (image != null)
            {
                graphics.DrawImage(image, icon);
            }
            else
            {
                // A box with a minus when expanded, a plus when collapsed.
                graphics.FillRectangle(Brushes.White, icon);
                graphics.DrawRectangle(Pens.Gray, icon);
                // The horizontal stroke is always drawn. The vertical stroke is added only when
                // the group is collapsed, which turns the minus into a plus.
                int cy = icon.Y + ICONSIZE / 2;
                graphics.DrawLine(Pens.Black, icon.X + 2, cy, icon.Right - 2, cy);
                if (m_HostedGroup.Collapsed)
                {
                    int cx = icon.X + ICONSIZE / 2;
                    graphics.DrawLine(Pens.Black, cx, icon.Y + 2, cx, icon.Bottom - 2);
                }
            }

            // The title starts 6 pixels right of the icon and is cut with an ellipsis at the
            // band's right edge.
            Rectangle textRect = new Rectangle(icon.Right + 6, band.Y, band.Right - icon.Right - 6, band.Height);
            using (Font font = new Font(DataGridView.Font, FontStyle.Bold))
            {
                TextRenderer.DrawText(graphics, m_HostedGroup.Text, font, textRect,
                    selected ? DataGridView.DefaultCellStyle.SelectionForeColor : DataGridView.ForeColor,
                    TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine | TextFormatFlags.EndEllipsis);
            }
        }

        #endregion
    }
}
