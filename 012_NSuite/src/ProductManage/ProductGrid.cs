/*
 * Builds an OutlookGrid's columns and rows from the grid's own dataSource for the product list,
 * and supplies a comparer that orders Product objects by one property. SetupColumns recreates one
 * column per dataSource column name. It gives the Name, Price, Credits and Description columns
 * readable headers and widths, and records their names in the static ShowColList. FillGrid clears
 * the rows and adds one row per dataSource row, adding cells by position so they line up with the
 * columns created in the same order. ProductComparer does not use the grid and picks its
 * comparison from the property name passed to its constructor.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using OutlookStyleControls;

namespace NSuite.ProductManage
{
    /// <summary>
    /// 产品列表扩展类
    /// <param name="ShowColList">需要显示的数据列</param>
    /// <param name="ImageColList">需要显示图片的数据列</param>
    /// </summary>
    public class GridExtend4ProductManager : IGridExtend
    {
        /// <summary>
        /// Column positions whose cells FillGrid creates as image cells instead of text cells.
        /// </summary>
        List<int> ImageColList = new List<int>();
        /// <summary>
        /// Static, so it is shared by all instances. Each SetupColumns call appends to it, and
        /// nothing in this class clears it.
        /// </summary>
        public static List<string> ShowColList = new List<string>();
        OutlookGrid m_OutlookGrid;
        #region IGridExtend 成员

        public System.Windows.Forms.DataGridViewColumnCollection Columns
        {
            // Delegates to the bound grid, so BindGrid must be set before Columns is used.
            get { return this.BindGrid.Columns; }
        }

        public OutlookStyleControls.OutlookGrid BindGrid
        {
            get
            {
                return m_OutlookGrid;
            }
            set
            {
                m_OutlookGrid = value;
            }
        }

        public void SetupColumns()
        {
            // Columns are cleared first. If the grid has no dataSource, the method stops and
            // leaves the grid with no columns.
            this.BindGrid.Columns.Clear();

            if (this.BindGrid.dataSource == null)
                return;

            ArrayList dsRows = this.BindGrid.dataSource.Rows;

            // With zero data rows, no columns are created either.
            if (dsRows.Count > 0)
            {
                int index = -1;
                DataGridViewColumn tempCol;
                foreach (string strCol in this.BindGrid.dataSource.Columns)
                {

                    // Looks the name up among the existing columns. A name already present keeps
                    // its column and index instead of being added again.
                    tempCol = ((DataGridView)BindGrid).Columns[strCol];
                    if (tempCol == null)
                    {
                        // Add returns the new column's index. Name and header text both start as
                        // the data column name; only the four known names get a readable header
                        // and a width.
                        index = Columns.Add(strCol, strCol);
                        if (strCol.Equals("Name"))
                        {
                            Columns[index].HeaderText = "产品名称";
                            Columns[index].Width = 130;
                            ShowColList.Add(strCol);
                        }
                        else if (strCol.Equals("Price"))
                        {
                            Columns[index].HeaderText = "单价(元)";
                            Columns[index].Width = 100;
                            ShowColList.Add(strCol);
                        }
                        else if (strCol.Equals("Credits"))
                        {
                            Columns[index].HeaderText = "积分";
                            Columns[index].Width = 100;
                            ShowColList.Add(strCol);
                        }
                        else if (strCol.Equals("Description"))
                        {
                            Columns[index].HeaderText = "说明";
                            Columns[index].Width = 100;
                            ShowColList.Add(strCol);
                        }
                    }
                    else
                        index = tempCol.Index;
                    //添加排序方式
                    Columns[index].SortMode = DataGridViewColumnSortMode.Programmatic;
                }

            }

        }

        /// <summary>
        /// 填充表格内容
        /// </summary>
        public void FillGrid(IOutlookGridGroup groupingStyle)
        {
            // Leaves the grid untouched when there is no dataSource or it has no rows. Otherwise
            // every existing row is removed before the new rows are added.
            if (this.BindGrid.dataSource == null)
                return;
            ArrayList dsRows = this.BindGrid.dataSource.Rows;

            if (dsRows.Count > 0)
            {
                Dictionary<OutlookGridRow, ArrayList> groupingGroups = new Dictionary<OutlookGridRow, ArrayList>();
                OutlookGridRow group = null, newRow = null;
                DataGridViewCell dataCell = null;
                ((DataGridView)BindGrid).Rows.Clear();//清空表格首先

                int index = -1;
                // Each DataSourceRow is enumerated as its cell values, in the same order as the
                // dataSource columns.
                foreach (DataSourceRow src in dsRows)
                {
                    // Cloning RowTemplate gives each new row the grid's template settings.
                    newRow = BindGrid.RowTemplate.Clone() as OutlookGridRow;

                    foreach (object cell in src)
                    {
                        //图片列
                        if (ImageColList.Contains(index + 1))
                        {
                            // index holds the position returned by the last Cells.Add and starts
                            // at -1, so the first cell is checked against position 0.
                            dataCell = new DataGridViewImageCell();
                        }
                        else
                        {
                            dataCell = new DataGridViewTextBoxCell();
                        }
                        // Every value is stored as its text; a null value would throw here.
                        dataCell.Value = cell.ToString();
                        index = newRow.Cells.Add(dataCell);
                    }
                    ((DataGridView)BindGrid).Rows.Add(newRow);
                }
            }
        }

        #endregion
    }

    #region ICompare 成员

    /// <summary>
    /// Compares two Product objects by the property chosen at construction. Both arguments are cast
    /// to Product, so any other type throws InvalidCastException.
    /// </summary>
    public class ProductComparer : System.Collections.IComparer
    {
        private string propertyName;
        private System.ComponentModel.ListSortDirection direction;

        // 构造函数 
        public ProductComparer(string propName, System.ComponentModel.ListSortDirection pDirection)
        {
            // propName is matched against upper-case names such as NAME and PRICE. Any other
            // spelling, including "Name", falls through to comparing by ID.
            propertyName = propName;
            direction = pDirection;
        }

        // Compare方法实现IComparer接口 
        public int Compare(object x, object y)
        {
            Product pro1 = (Product)x;
            Product pro2 = (Product)y;
            // Credits is compared as a number, like Price.
            if (propertyName.Equals("Name".ToUpper()))
            {
                return CompareStrings(pro1.Name, pro2.Name);
            }
            else if (propertyName.Equals("Price".ToUpper()))
            {
                return CompareNumbers(pro1.Price, pro2.Price);
            }
            else if (propertyName.Equals("Credits".ToUpper()))
            {
                return CompareNumbers(pro1.Credits, pro2.Credits);
            }
            else if(propertyName.Equals("description".ToUpper()))
            {
                return CompareStrings(pro1.Description, pro2.Description);
            }
            else
            {
                return CompareStrings(pro1.ID, pro2.ID);
            }
        }

        #region 公用函数
        //比较两个字符串的大小
        private int CompareStrings(string val1, string val2)
        {
            // ListSortDirection.Ascending is 0, so ascending keeps String.Compare's sign and
            // descending flips it. For example, "A" against "B" is negative ascending and positive
            // descending.
            return String.Compare(val1, val2) * (
                (int)direction == 0 ? 1 : -1);
        }

        //比较两个日期的大小
        private int CompareDates(DateTime val1, DateTime val2)
        {
            if (val1 > val2)
                return (int)direction == 0 ? 1 : -1;
            else if (val1 < val2)
                return (int)direction == 0 ? -1 : 1;
            else
                return 0;

        }

        //比较两个数字的大小

        private int CompareNumbers(Decimal val1, Decimal val2)
        {
            // Credits arrive here widened from int to decimal. Equal values give 0 in either
            // direction; otherwise 5 against 3 gives 1 ascending and -1 descending.
            if (val1 > val2)
                return (int)direction == 0 ? 1 : -1;
            else if (val1 < val2)
                return (int)direction == 0 ? -1 : 1;
            else
                return 0;

        }
        #endregion
    }

    #endregion
}
