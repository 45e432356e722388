// Stand-in for the outside OutlookStyleControls library (OutlookGrid). This file: the grid row,
// which is either a plain row of a group or the group row drawn across the whole width.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace OutlookStyleControls
{
    /// <summary>
    /// Row of an OutlookGrid. Group is the group the row belongs to; a group row (IsGroupRow) shows
    /// the group's icon and Text instead of its cells.
    /// </summary>
    public class OutlookGridRow : DataGridViewRow
    {
        private const int IconSize = 11;

        private IOutlookGridGroup m_Group;
        private bool m_IsGroupRow;

        public IOutlookGridGroup Group
        {
            get { return m_Group; }
            set { m_Group = value; }
        }

        public bool IsGroupRow
        {
            get { return m_IsGroupRow; }
            set { m_IsGroupRow = value; }
        }

        public override object Clone()
        {
            OutlookGridRow row = (OutlookGridRow)base.Clone();
            row.m_Group = m_Group;
            row.m_IsGroupRow = m_IsGroupRow;
            return row;
        }

        protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle rowBounds, int rowIndex,
            DataGridViewElementStates rowState, bool isFirstDisplayedRow, bool isLastVisibleRow)
        {
            OutlookGrid grid = DataGridView as OutlookGrid;
            if (!m_IsGroupRow || m_Group == null || grid == null)
            {
                base.Paint(graphics, clipBounds, rowBounds, rowIndex, rowState, isFirstDisplayedRow, isLastVisibleRow);
                return;
            }

            DataGridViewCellStyle style = grid.DefaultCellStyle;
            bool selected = (rowState & DataGridViewElementStates.Selected) != 0;
            using (Brush back = new SolidBrush(selected ? style.SelectionBackColor : grid.BackgroundColor))
                graphics.FillRectangle(back, rowBounds);

            // Icon and text sit in the lower part of the row, above a line, like a heading.
            int lineHeight = Math.Min(rowBounds.Height, 24);
            Rectangle band = new Rectangle(rowBounds.X + 4 - grid.HorizontalScrollingOffset, rowBounds.Bottom - lineHeight,
                rowBounds.Width, lineHeight - 2);
            Image icon = m_Group.Collapsed ? grid.ExpandIcon : grid.CollapseIcon;
            Rectangle iconBounds = new Rectangle(band.X, band.Y + (band.Height - IconSize) / 2, IconSize, IconSize);
            if (icon != null)
            {
                iconBounds.Size = icon.Size;
                iconBounds.Y = band.Y + (band.Height - icon.Height) / 2;
                graphics.DrawImage(icon, iconBounds);
            }
            else
            {
                graphics.FillRectangle(SystemBrushes.Window, iconBounds);
                graphics.DrawRectangle(SystemPens.ControlDark, iconBounds);
                int middle = iconBounds.Y + IconSize / 2;
                graphics.DrawLine(SystemPens.ControlText, iconBounds.X + 2, middle, iconBounds.Right - 2, middle);
                if (m_Group.Collapsed)
                    graphics.DrawLine(SystemPens.ControlText, iconBounds.X + IconSize / 2, iconBounds.Y + 2, iconBounds.X + IconSize / 2, iconBounds.Bottom - 2);
            }

            Font font = style.Font ?? grid.Font;
            using (Font bold = new Font(font, FontStyle.Bold))
            {
                Rectangle textBounds = new Rectangle(iconBounds.Right + 6, band.Y, Math.Max(0, rowBounds.Right - iconBounds.Right - 6), band.Height);
                TextRenderer.DrawText(graphics, m_Group.Text, bold, textBounds, selected ? style.SelectionForeColor : SystemColors.WindowText,
                    TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine | TextFormatFlags.NoPrefix | TextFormatFlags.EndEllipsis);
            }
            using (Pen line = new Pen(SystemColors.Highlight, 2))
                graphics.DrawLine(line, rowBounds.X, rowBounds.Bottom - 2, rowBounds.Right, rowBounds.Bottom - 2);
        }
    }
}
