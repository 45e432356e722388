/*
 * Fills an OutlookGrid with member-level rows through the IGridExtend contract. SetupColumns
 * rebuilds the columns from the bound data source's column names, giving known columns a header, a
 * width and an entry in ShowColList. FillGrid then copies each source row, cell by cell, into a
 * clone of the grid's row template. BindGrid must be set first, and SetupColumns should run before
 * FillGrid so the columns exist. Both methods return early when there is no data source or it has
 * no rows.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using OutlookStyleControls;
using TemplateForm;

namespace NSuite.MemberManage
{
    /// <summary>
    /// 会员等级（GridExtend）
    /// </summary>
    public class GridExtend4MemberLevel : IGridExtend
    {
        /// <summary>
        /// Static, so it is shared by every instance. SetupColumns appends to it each time it
        /// creates one of the four known columns and never clears it, so names accumulate across
        /// calls.
        /// </summary>
        public static List<string> ShowColList = new List<String>();
        /// <summary>
        /// Source-cell indexes that FillGrid renders as image cells. It starts empty and nothing
        /// here adds to it, so every cell is a text cell.
        /// </summary>
        private List<int>          ImageColList = new List<int>();

        private OutlookGrid        m_OutlookGrid;

        #region IGridExtend 成员

        /// <summary>
        /// DataGridProperty
        /// </summary>
        public System.Windows.Forms.DataGridViewColumnCollection Columns
        {
            get { return m_OutlookGrid.Columns; }
        }

        /// <summary>
        /// 绑定的gridview
        /// </summary>
        public OutlookGrid BindGrid
        {
            set { m_OutlookGrid = value; }
            get { return m_OutlookGrid; }
        }

        public void SetupColumns()
        {
            // Cleared first, so after this the lookup on the next lines finds a column only if the
            // data source lists the same name twice. When that happens, the existing column is
            // reused.
            m_OutlookGrid.Columns.Clear();

            if (null == m_OutlookGrid.dataSource)
                return;

            ArrayList dataRows = m_OutlookGrid.dataSource.Rows;

            // A data source with zero rows leaves the grid with no columns at all, since the clear
            // above has already run.
            if (dataRows.Count <= 0)
                return;

            int iColIdx = -1;

            foreach (string colName in m_OutlookGrid.dataSource.Columns)
            {
                DataGridViewColumn col = m_OutlookGrid.Columns[colName];

                if (null == col)
                {
                    // Add returns the new index, and the name doubles as the header. Columns other
                    // than the four named ones keep that raw name and the default width.
                    iColIdx = this.Columns.Add(colName, colName);

                    if (colName.Equals("LevelName"))
                    {
                        this.Columns[iColIdx].HeaderText = "会员等级";
                        this.Columns[iColIdx].Width = 130;
                        ShowColList.Add(colName);
                    }
                    else if (colName.Equals("Amount"))
                    {
                        this.Columns[iColIdx].HeaderText = "每消费";
                        this.Columns[iColIdx].Width = 100;
                        ShowColList.Add(colName);
                    }
                    else if (colName.Equals("Point"))
                    {
                        this.Columns[iColIdx].HeaderText = "获得积分";
                        this.Columns[iColIdx].Width = 100;
                        ShowColList.Add(colName);
                    }
                    else if (colName.Equals("Description"))
                    {
                        this.Columns[iColIdx].HeaderText = "说明";
                        ShowColList.Add(colName);
                    }
                }
                else
                    iColIdx = col.Index;

                // Programmatic mode stops header clicks from sorting on their own, so any sorting
                // has to be done by code.
                this.Columns[iColIdx].SortMode = DataGridViewColumnSortMode.Programmatic;
            }
        }

        /// <summary>
        /// 填充数据行
        /// </summary>
        /// <param name="groupingStyle"></param>
        public void FillGrid(IOutlookGridGroup groupingStyle)
        {
            if (null == m_OutlookGrid.dataSource)
                return;

            ArrayList dataRows = m_OutlookGrid.dataSource.Rows;

            if (dataRows.Count <= 0)
                return;

            OutlookGridRow curOutlookGridRow = null;
            
            DataGridViewCell cell = null;

            // Clear的时候图片列的内容也会被清除
            m_OutlookGrid.Rows.Clear();

            // Holds the index returned by the last Cells.Add, so curCellIdx + 1 predicts the index
            // of the next cell. It starts at -1, so the first cell checks index 0.
            int curCellIdx = -1;
           
            foreach (DataSourceRow srcRow in dataRows)
            {
                // Each row is cloned from RowTemplate so it carries the template's settings. The
                // cast assumes the template is an OutlookGridRow.
                curOutlookGridRow = (OutlookGridRow)m_OutlookGrid.RowTemplate.Clone();

                foreach (object srcCell in srcRow)
                {
                    if (ImageColList.Contains(curCellIdx + 1))
                    {
                        cell = new DataGridViewImageCell();
                    }
                    else
                    {

                        cell = new DataGridViewTextBoxCell();
                    }

                    // Every value, including Amount and Point, is stored as its string form.
                    cell.Value = srcCell.ToString();

                    curCellIdx = curOutlookGridRow.Cells.Add(cell);
                }
                
                m_OutlookGrid.Rows.Add(curOutlookGridRow);
            }
        }

        #endregion
    }
}
