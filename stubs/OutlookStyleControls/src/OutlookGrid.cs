// Stand-in for the outside OutlookStyleControls library: OutlookGrid, a DataGridView whose rows can
// stand under collapsible group rows (Outlook style). The grid keeps a copy of the bound list
// (dataSource); a grid extender (IGridExtend) builds the columns and rows from it.
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace OutlookStyleControls
{
    /// <summary>
    /// DataGridView with group rows. A left click on a group row collapses or expands the rows of
    /// its group.
    /// </summary>
    public class OutlookGrid : DataGridView
    {
        #region 字段
        private DataSourceManager m_DataSource;
        private IOutlookGridGroup m_GroupTemplate;
        private IGridExtend m_GridExtend;
        private Image m_CollapseIcon;
        private Image m_ExpandIcon;
        #endregion

        public OutlookGrid()
        {
            RowTemplate = new OutlookGridRow();
        }

        #region 属性
        /// <summary>
        /// The list last bound with BindData, or null.
        /// </summary>
        [Browsable(false)]
        public DataSourceManager dataSource
        {
            get { return m_DataSource; }
        }

        /// <summary>
        /// Group that rows are grouped by (its Column), or null for no grouping.
        /// </summary>
        [Browsable(false)]
        public IOutlookGridGroup GroupTemplate
        {
            get { return m_GroupTemplate; }
            set { m_GroupTemplate = value; }
        }

        /// <summary>
        /// Builds the columns and rows; set by BindData.
        /// </summary>
        [DefaultValue(null)]
        public IGridExtend GridExtend
        {
            get { return m_GridExtend; }
            set { m_GridExtend = value; }
        }

        /// <summary>
        /// Shown on an expanded group row; without it a minus box is drawn.
        /// </summary>
        public Image CollapseIcon
        {
            get { return m_CollapseIcon; }
            set { m_CollapseIcon = value; Invalidate(); }
        }

        /// <summary>
        /// Shown on a collapsed group row; without it a plus box is drawn.
        /// </summary>
        public Image ExpandIcon
        {
            get { return m_ExpandIcon; }
            set { m_ExpandIcon = value; Invalidate(); }
        }
        #endregion

        #region 方法
        /// <summary>
        /// Takes a copy of the list, then lets the extender set up the columns and fill the rows,
        /// grouped by GroupTemplate when its column is still one of the grid's.
        /// </summary>
        public void BindData(object dataSource, string dataMember, IGridExtend gridExtend)
        {
            if (DataSource != null)
                DataSource = null;
            m_GridExtend = gridExtend;
            m_DataSource = dataSource == null ? null : new DataSourceManager(dataSource, dataMember);
            if (m_GridExtend == null)
                return;
            m_GridExtend.BindGrid = this;
            m_GridExtend.SetupColumns();
            m_GridExtend.FillGrid(GetBoundGroupTemplate());
        }

        /// <summary>
        /// Sorts the bound items with a comparer of the items (not of grid rows) and fills the
        /// rows again, grouped by GroupTemplate.
        /// </summary>
        public new void Sort(IComparer comparer)
        {
            if (m_DataSource == null || m_GridExtend == null)
                return;
            m_DataSource.Sort(comparer);
            m_GridExtend.FillGrid(GetBoundGroupTemplate());
        }

        /// <summary>
        /// GroupTemplate when it can group this grid: its column, or the grid's column of the same
        /// name after the columns were set up again; otherwise null.
        /// </summary>
        private IOutlookGridGroup GetBoundGroupTemplate()
        {
            if (m_GroupTemplate == null || m_GroupTemplate.Column == null)
                return null;
            // Mono keeps DataGridView set on a column the grid cleared, so membership is checked too.
            if (m_GroupTemplate.Column.DataGridView != this || !Columns.Contains(m_GroupTemplate.Column))
                m_GroupTemplate.Column = Columns[m_GroupTemplate.Column.Name];
            return m_GroupTemplate.Column == null ? null : m_GroupTemplate;
        }

        /// <summary>
        /// Hides or shows the rows of a group.
        /// </summary>
        private void SetGroupCollapsed(OutlookGridRow groupRow, bool collapsed)
        {
            IOutlookGridGroup group = groupRow.Group;
            group.Collapsed = collapsed;
            if (collapsed && CurrentCell != null)
            {
                OutlookGridRow current = Rows[CurrentCell.RowIndex] as OutlookGridRow;
                if (current != null && current.Group == group && !current.IsGroupRow)
                    CurrentCell = null;
            }
            foreach (DataGridViewRow row in Rows)
            {
                OutlookGridRow outlookRow = row as OutlookGridRow;
                if (outlookRow != null && !outlookRow.IsGroupRow && outlookRow.Group == group)
                    outlookRow.Visible = !collapsed;
            }
            InvalidateRow(groupRow.Index);
        }

        protected override void OnCellMouseDown(DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex >= 0 && e.Button == MouseButtons.Left)
            {
                OutlookGridRow row = Rows[e.RowIndex] as OutlookGridRow;
                if (row != null && row.IsGroupRow && row.Group != null)
                    SetGroupCollapsed(row, !row.Group.Collapsed);
            }
            base.OnCellMouseDown(e);
        }
        #endregion
    }
}
