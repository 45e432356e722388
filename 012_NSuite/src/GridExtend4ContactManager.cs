/*
 * Builds the columns and rows of an OutlookGrid from that grid's own data source. BindGrid must be
 * set first, because every member reads it without a null check. SetupColumns creates one column
 * per data-source column name and gives known names a Chinese header and sometimes a width.
 * FillGrid turns each data-source row into a grid row, adding cells in column order. With a
 * grouping style it also inserts a group header row each time the grouping value changes, and it
 * keeps a running item count on each group.
 */
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using OutlookStyleControls;
using System;

namespace NSuite
{
    /**//// <summary>
    /// 扩展类.
    /// </summary>
    public class GridExtend4ContactManager : IGridExtend
    {
        /// <summary>
        /// The grid whose Columns, Rows, RowTemplate and dataSource every method here reads and
        /// rebuilds.
        /// </summary>
        private OutlookGrid m_OutlookGrid = null;
        

        



        /// <summary>
        /// Cell positions to create as DataGridViewImageCell instead of text cells; FillGrid checks
        /// each new cell's position against this list.
        /// </summary>
        private List<int> ImageColList = new System.Collections.Generic.List<int>();

        public OutlookGrid BindGrid
        {
            get { return m_OutlookGrid; }
            set { m_OutlookGrid = (OutlookGrid)value; }
        }

        /**//// <summary>
        /// 列.
        /// </summary>
        public DataGridViewColumnCollection Columns
        {
            get { return m_OutlookGrid.Columns; }
        }

        /**//// <summary>
        /// 初始化列.
        /// </summary>
        public void SetupColumns()
        {
            //清理列
            m_OutlookGrid.Columns.Clear();
            // The columns are cleared before this check, so a grid with no data source ends up
            // with no columns.
            if (m_OutlookGrid.dataSource == null)
            {
                return;
            }

            //从数据源中获取,进行增加
            ArrayList arrRows = m_OutlookGrid.dataSource.Rows;
            // When the data source has no rows, no columns are created, even if the source lists
            // column names.
            if (arrRows.Count > 0)
            {
                int iColIndex = -1;
                foreach (string strTitle in m_OutlookGrid.dataSource.Columns)
                {
                    // Columns are looked up by name, so a name listed twice in the data source
                    // gets only one column. Columns.Add returns the index of the new column.
                    DataGridViewColumn _col = m_OutlookGrid.Columns[strTitle];
                    if (_col == null)
                    {
                        iColIndex = Columns.Add(strTitle, strTitle);

                        // Known field names get a Chinese header, and some get a fixed or minimum
                        // width; any other name keeps its own name as header text.
                        if (strTitle.Equals("ID"))
                        {
                            Columns[iColIndex].HeaderText = "编号";
                        }
                        else if (strTitle.Equals("Name"))
                        {
                            Columns[iColIndex].HeaderText = "姓名";
                            Columns[iColIndex].MinimumWidth = 70;
                        }
                        else if (strTitle.Equals("Company"))
                        {
                            Columns[iColIndex].HeaderText = "单位";
                        }
                        else if (strTitle.Equals("Gender"))
                        {
                            Columns[iColIndex].HeaderText = "性别";
                            Columns[iColIndex].Width = 30;
                        }
                        else if (strTitle.Equals("Phone1"))
                        {
                            Columns[iColIndex].HeaderText = "手机号码";
                            Columns[iColIndex].Width = 100;
                        }
                        else if (strTitle.Equals("Phone2"))
                        {
                            Columns[iColIndex].HeaderText = "固定电话";
                            Columns[iColIndex].Width = 100;
                        }
                        else if (strTitle.Equals("Address"))
                        {
                            Columns[iColIndex].HeaderText = "地址";
                        }
                        else if (strTitle.Equals("ContactLabel"))
                        {
                            Columns[iColIndex].HeaderText = "标签";
                        }
                        else if (strTitle.Equals("LinkmanName"))
                        {

                            Columns[iColIndex].HeaderText = "联系人";
                            Columns[iColIndex].Width = 100;
                        }
                        else if (strTitle.Equals("MobilePhone"))
                        {

                            Columns[iColIndex].HeaderText = "手机号";
                            Columns[iColIndex].Width = 100;
                        }
                        else if (strTitle.Equals("TelePhone"))
                        {

                            Columns[iColIndex].HeaderText = "固定电话";
                            Columns[iColIndex].Width = 100;
                        }
                        else if (strTitle.Equals("OtherPhone"))
                        {

                            Columns[iColIndex].HeaderText = "助理电话";
                        }
                        else if (strTitle.Equals("MemberID"))
                        {

                            Columns[iColIndex].HeaderText = "会员号";
                        }
                        else if (strTitle.Equals("MemberLevel"))
                        {

                            Columns[iColIndex].HeaderText = "会员等级";
                        }
                        else if (strTitle.Equals("CompanyAddress"))
                        {

                            Columns[iColIndex].HeaderText = "公司地址";
                        }
                        else if (strTitle.Equals("Birthday"))
                        {

                            Columns[iColIndex].HeaderText = "生日";
                        }
                        else if (strTitle.Equals("Note"))
                        {

                            Columns[iColIndex].HeaderText = "便笺";
                        }
                        else if (strTitle.Equals("Points"))
                        {

                            Columns[iColIndex].HeaderText = "积分";
                        }
                    }

                    // In Programmatic mode a header click does not sort the grid by itself; any
                    // sorting has to be started from code.
                    Columns[iColIndex].SortMode = DataGridViewColumnSortMode.Programmatic;
                }
            }
           
           
        }

        /**//// <summary>
        /// 填充表格.
        /// </summary>
        public void FillGrid(IOutlookGridGroup groupingStyle)
        {
            //清理表格
            m_OutlookGrid.Rows.Clear();
            if (m_OutlookGrid.dataSource == null)
            {
                return;
            }

            //从数据源中获取,进行增加
            ArrayList arrRows = m_OutlookGrid.dataSource.Rows;
            if (arrRows.Count > 0)
            {
                //增加行
                OutlookGridRow _row;
                int iColIndex = -1;
                
                // Without a grouping style, each data-source row becomes one plain row, in source
                // order.
                if (groupingStyle == null)
                {
                    foreach (DataSourceRow _oDataRow in arrRows)
                    {
                        // Each row is cloned from RowTemplate so it takes the template's settings,
                        // and then gets one new cell per value in the data-source row.
                        _row = (OutlookGridRow)m_OutlookGrid.RowTemplate.Clone();
                        foreach (object o in _oDataRow)
                        {
                           
                            //增加列
                            //如果图标在第几列需要显示，就将该列设置为ImageCell;否则为TextCell;
                            DataGridViewCell cell;
                            // iColIndex holds the index returned for the previous cell, so
                            // iColIndex + 1 is the position being tested for the new cell. It
                            // starts at -1, which makes the first test position 0.
                            if (ImageColList.Contains(iColIndex + 1))
                            {
                                cell = new DataGridViewImageCell();



                            }//end if
                            else
                            {
                                // Each value is stored as its ToString text, image cells included,
                                // so a null value in the row throws NullReferenceException.
                                cell = new DataGridViewTextBoxCell();
                            }//end else

                            //设置文本值
                            cell.Value = o.ToString();
                            iColIndex = _row.Cells.Add(cell);

                        }
                        m_OutlookGrid.Rows.Add(_row);
                        
                    }
                }
                else
                {
                    // groupTemp is the group currently open, oldValue is this row's value in the
                    // grouping column, and itemCount counts the data rows in the open group so
                    // far.
                    IOutlookGridGroup groupTemp = null;
                    Object oldValue = null;
                    int itemCount = 0;
                    foreach (DataSourceRow _oDataRow in arrRows)
                    {
                        _row = (OutlookGridRow)m_OutlookGrid.RowTemplate.Clone();
                        // The value is read at the grid column index of the grouping column, so
                        // the data source and the grid must use the same column order.
                        oldValue = _oDataRow[groupingStyle.Column.Index];
                        //分组
                        if (groupTemp != null && groupTemp.CompareTo(oldValue) == 0)
                        {
                            // A row joins the open group when the group's CompareTo matches its
                            // value. Only the group just before is checked, so equal values that
                            // are not next to each other start separate groups.
                            _row.Group = groupTemp;
                            itemCount++;
                        }
                        else
                        {
                            // Before a new group opens, the finished group gets its final count; a
                            // fresh clone of groupingStyle then holds the new value.
                            if (groupTemp != null) groupTemp.ItemCount = itemCount;
                            groupTemp = (IOutlookGridGroup)groupingStyle.Clone();
                            groupTemp.Value = oldValue;
                            _row.Group = groupTemp;
                            // The first row of a new group becomes its header row: it is marked as
                            // a group row, sized to the group's height, filled with the group
                            // value, and added before the data row.
                            _row.IsGroupRow = true;
                            _row.Height = groupTemp.Height;
                            _row.CreateCells(this.m_OutlookGrid, groupTemp.Value);

                            m_OutlookGrid.Rows.Add(_row);
                            //添加联系人行到此行

                            _row = (OutlookGridRow)m_OutlookGrid.RowTemplate.Clone();
                            // A new template clone takes over as the data row for this same source
                            // row, and the count starts at 1.
                            _row.Group = groupTemp;
                            itemCount = 1;
                        }
                       
                        // iColIndex is reset for each row here, so each grouped row tests image
                        // positions starting from 0.
                        iColIndex = -1;
                        foreach (object o in _oDataRow)
                        {
                            //增加列
                            //如果图标在第几列需要显示，就将该列设置为ImageCell;否则为TextCell;
                            DataGridViewCell cell;
                            if (ImageColList.Contains(iColIndex + 1))
                            {
                                cell = new DataGridViewImageCell();
                            }//end if
                            else
                            {
                                 cell = new DataGridViewTextBoxCell();
                            }//end else
                            cell.Value = o.ToString();
                            iColIndex = _row.Cells.Add(cell); 
                        }
                        m_OutlookGrid.Rows.Add(_row);
                        // The count is written after every row, so the last group also ends with
                        // its total. For example, values A, A, B give group A a count of 2 and
                        // group B a count of 1.
                        groupTemp.ItemCount = itemCount;
                    }
                }

            }
        }
    }

}
