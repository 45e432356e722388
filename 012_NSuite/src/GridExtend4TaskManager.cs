/*
 * Builds the columns and rows of an Outlook-style task grid from the grid's data source, and
 * supplies the group objects that fold rows under header rows. SetupColumns must run first: it
 * recreates the columns in data-source order and records which indices hold image cells. FillGrid
 * relies on that list to choose an image or a text cell for each value. FillGrid either lists rows
 * flat or, given a group prototype, clones it for each new value and puts a header row before that
 * group's data rows. The nested group classes map a cell value to a display label, decide whether
 * a later value belongs to the same group, and keep the row count the header shows.
 */
using OutlookStyleControls;
using ElraTra.NSuite.Common.Global;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using NSuite.Task;

namespace NSuite
{
    public class GridExtend4TaskManager :IGridExtend
    {
        /// <summary>
        /// The grid every member works on; BindGrid must be set before Columns, SetupColumns or
        /// FillGrid are used, since all of them dereference it.
        /// </summary>
        private OutlookStyleControls.OutlookGrid m_OutlookGrid = null;
        
        /// <summary>
        /// Indices of the grid columns created as image columns. SetupColumns rebuilds it and
        /// FillGrid reads it, which assumes data-source columns and grid columns line up one to one
        /// in the same order.
        /// </summary>
        private List<int> ImageColList = new List<int>();

        /// <summary>
        /// 绑定一个Grid控件
        /// </summary>
        public OutlookStyleControls.OutlookGrid BindGrid
        {
            set
            {
                m_OutlookGrid = value;

            }
            get
            {
                return m_OutlookGrid;
            }
        }

        /// <summary>
        /// 获取绑定网格的列集合
        /// </summary>
        public System.Windows.Forms.DataGridViewColumnCollection Columns
        {
            get
            {
                return m_OutlookGrid.Columns;
            }

        }
      
        /// <summary>
        /// 设置Grid的列格式
        /// </summary>
        public void SetupColumns()
        {
            // Both the columns and the image-index list are cleared first, so a missing or empty
            // data source leaves a grid with no columns and no image columns.
            m_OutlookGrid.Columns.Clear();
            ImageColList.Clear();
            if (m_OutlookGrid.dataSource == null)
                return;
            //装载集合加入判断，如果数据为空，则不运行
            ArrayList dsRows = m_OutlookGrid.dataSource.Rows;
            if (dsRows.Count <= 0)
                return;
            int index = -1;
            // Columns are added in data-source column order, so the index returned by Add equals
            // the position of that value in each data-source row.
            foreach (string colName in m_OutlookGrid.dataSource.Columns)
            {
                DataGridViewColumn column = m_OutlookGrid.Columns[colName];
                // The columns were just cleared, so a match by name only happens when the data
                // source lists the same name twice; that column then keeps the setup it got the
                // first time and is not recorded again as an image column.
                if (column == null)
                {
                    // Status, Type, NeedRemind and Flag become image columns sized to their
                    // content; their indices go into ImageColList so FillGrid creates image cells
                    // for them.
                    if (colName.Equals("Status"))
                    {
                        //设置图片列单元格
                        index = Columns.Add(new System.Windows.Forms.DataGridViewImageColumn());
                        //设置属性
                        Columns[index].Name = colName;
                        Columns[index].HeaderText = "完成";
                        Columns[index].AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
                        //记录图片列的下标，以便后面判断是否图片列
                        ImageColList.Add(index);
                    }
                    else if (colName.Equals("Type"))
                    {
                        //设置图片列单元格
                        index = Columns.Add(new System.Windows.Forms.DataGridViewImageColumn());
                        //设置属性
                        Columns[index].Name = colName;
                        Columns[index].HeaderText = "任务类型";
                        Columns[index].AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
                        //记录图片列的下标，以便后面判断是否图片列
                        ImageColList.Add(index);
                    }
                    else if (colName.Equals("NeedRemind"))
                    {
                        //设置图片列单元格
                        index = Columns.Add(new System.Windows.Forms.DataGridViewImageColumn());
                        //设置属性
                        Columns[index].Name = colName;
                        Columns[index].HeaderText = "提醒";
                        Columns[index].AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
                        //记录图片列的下标，以便后面判断是否图片列
                        ImageColList.Add(index);
                    }
                    else if (colName.Equals("Flag"))
                    {
                        //设置图片列单元格
                        index = Columns.Add(new System.Windows.Forms.DataGridViewImageColumn());
                        //设置属性
                        Columns[index].Name = colName;
                        Columns[index].AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
                        Columns[index].HeaderText = "任务标记";
                        //记录图片列的下标，以便后面判断是否图片列
                        ImageColList.Add(index);
                    }
                    else
                    {
                        // Any other name becomes a text column whose name and caption are the
                        // column name. EndDate, Title, RemindTime and AccomplishedTime then get
                        // their own caption and a fixed width, and the rest keep the defaults.
                        index = Columns.Add(colName, colName);
                        if (colName.Equals("EndDate"))
                        {
                            Columns[index].HeaderText = "截止日期";
                            Columns[index].Width = 100;
                        }
                        else if (colName.Equals("Title"))
                        {
                            Columns[index].HeaderText = "主题";
                            // The title column is given most of the width, 450 against 100 for
                            // each date column.
                            Columns[index].Width =450;
                        }
                        else if (colName.Equals("RemindTime"))
                        {
                            Columns[index].HeaderText = "提醒时间";
                            Columns[index].Width = 100;
                        }
                        else if (colName.Equals("AccomplishedTime"))
                        {
                            Columns[index].HeaderText = "完成时间";
                            Columns[index].Width = 100;
                        }
                    }
                }
                else
                    index = column.Index;
               //8.1	所有列的排序，修改完成任务
                Columns[index].SortMode = DataGridViewColumnSortMode.Programmatic;

            }



        }

       

        /// <summary>
        /// 装载Grid数据
        /// </summary>
        public void FillGrid(OutlookStyleControls.IOutlookGridGroup groupingStyle, bool isNeedSecondOrder)
        {
            // Rows are cleared before the data checks, so a null or empty source leaves an empty
            // grid.
            m_OutlookGrid.Rows.Clear();
            if (m_OutlookGrid.dataSource == null)
                return;
            //装载集合加入判断，如果数据为空，则不运行
            ArrayList dsRows = m_OutlookGrid.dataSource.Rows;
            if (dsRows.Count <= 0)
                return;

            // Maps each group header row to the data rows under it. Headers and rows are held here
            // and only added to the grid after every source row is read, so each group's rows can
            // be sorted first.
            Dictionary<OutlookStyleControls.OutlookGridRow, ArrayList> groupRows = new Dictionary<OutlookStyleControls.OutlookGridRow, ArrayList>();

            //分组列
            OutlookStyleControls.OutlookGridRow outlookGridRowForGroup = null;
            //数据列
            OutlookStyleControls.OutlookGridRow outlookGridRow = null;


            DataGridViewCell cell = null;

            //OutlookGridRow实例的单元格索引
            int indexInRow = -1;
            //组实例
            OutlookStyleControls.DataSourceRow dsRow;

            object dsRowObjItem;
            OutlookStyleControls.IOutlookGridGroup newGroup;
            
            //当前组
            object currentDsRowObjItem;
            
            int outlookGridRowIndex;
            // With no grouping, every source row becomes one data row, in source order, and the
            // method returns without building headers.
            if (groupingStyle == null)
            {
                foreach (OutlookStyleControls.DataSourceRow dsRow1 in dsRows)
                {
                    //此行存储数据行
                    outlookGridRow = (OutlookStyleControls.OutlookGridRow)this.m_OutlookGrid.RowTemplate.Clone();
                    // indexInRow holds the index of the last cell added, so indexInRow + 1 is the
                    // index the next cell will get; starting at -1 makes the first check look at
                    // column 0.
                    indexInRow = -1;
                    foreach (object dsRow1CollectionItem in dsRow1)
                    {
                        dsRowObjItem = dsRow1CollectionItem;

                        // Example: if SetupColumns placed Status at column 0, the first value of
                        // each row gets an image cell and the following values get text cells
                        // unless their indices are listed too.
                        if (ImageColList.Contains(indexInRow + 1))
                        {
                            //图片列
                            cell = new System.Windows.Forms.DataGridViewImageCell();
                        }
                        else
                        {
                            cell = new System.Windows.Forms.DataGridViewTextBoxCell();
                        }
                        //给单元格赋值（值类型是dsRowObjItem）
                        cell.Value = dsRowObjItem.ToString();

                        //给GIRD加一个单元格
                        indexInRow = outlookGridRow.Cells.Add(cell);
                    }
                    //加完添加到GRID
                    this.m_OutlookGrid.Rows.Add(outlookGridRow);
                }
                return;//直接退出了
            }
          
            //当前组
            newGroup = null;
           
            currentDsRowObjItem = null;

             // Position of the CreatedTime column, used to sort rows inside each group; -1 from
             // the lookup means no such column, and the sort is then skipped.
             outlookGridRowIndex = 
                 NSuite.Task.ListUtil.GetIndexByColumnName(m_OutlookGrid, "CreatedTime");

             // Each row is only compared with the group opened last, so rows must arrive ordered
             // by the grouping column. A value that comes back after a different one opens a
             // second header with the same label.
             foreach (OutlookStyleControls.DataSourceRow dsRow1 in dsRows)
             {
                 outlookGridRow = (OutlookStyleControls.OutlookGridRow)this.m_OutlookGrid.RowTemplate.Clone();
                 //获取组CURRENT对象
                 currentDsRowObjItem = dsRow1[groupingStyle.Column.Index];

                 //判断是否是一个组
                 if ((newGroup != null) && (((System.IComparable)newGroup).CompareTo(currentDsRowObjItem) == 0))
                 {
                     #region 归类同一组

                     //是同一个组，此行数据行的组赋值为上次newGroup
                     outlookGridRow.Group = newGroup;

                     #endregion
                 }
                 else
                 {
                     #region 建立分组列

                     // The prototype passed in is cloned so that each group has its own Value,
                     // count and collapsed state; setting Value on a date group converts the raw
                     // date to its bucket.
                     newGroup = (OutlookStyleControls.IOutlookGridGroup)((System.ICloneable)groupingStyle).Clone();
                     newGroup.Value = currentDsRowObjItem;
                     //分组列
                     outlookGridRowForGroup = (OutlookStyleControls.OutlookGridRow)this.m_OutlookGrid.RowTemplate.Clone();

                     // Header and data rows refer to one group object, so its ItemCount and
                     // Collapsed state are shared between them.
                     outlookGridRowForGroup.Group = newGroup;
                     //分组列独有属性
                     outlookGridRowForGroup.IsGroupRow = true;
                     // The header row takes the group's height, 40 unless changed, and one cell
                     // holding the group value.
                     outlookGridRowForGroup.Height = newGroup.Height;
                     //CREATE CELLS用value赋值了分组列的组字段
                     outlookGridRowForGroup.CreateCells(this.m_OutlookGrid,new object[] {newGroup.Value });

                     // Every header is a fresh clone, so each new group adds a distinct key; the
                     // header variable keeps pointing at it for the rows that follow.
                     groupRows.Add(outlookGridRowForGroup,new ArrayList());

                     //还要建立这个组的数据行
                     outlookGridRow = (OutlookStyleControls.OutlookGridRow)this.m_OutlookGrid.RowTemplate.Clone();
                     outlookGridRow.Group = newGroup;
                     #endregion
                 }
                 // Each data row, whether it opened a group or joined one, is filed under the most
                 // recent header.
                 groupRows[outlookGridRowForGroup].Add(outlookGridRow);
                 indexInRow = -1;
                
                 foreach (object dsRow1CollectionItem in dsRow1)
                 {
                     dsRowObjItem = dsRow1CollectionItem;

                     if (ImageColList.Contains(indexInRow + 1))
                     {
                         //图片列
                         cell = new System.Windows.Forms.DataGridViewImageCell();
                     }
                     else
                     {
                         cell = new System.Windows.Forms.DataGridViewTextBoxCell();
                     }
                     //给单元格赋值（值类型是dsRowObjItem）
                     cell.Value = dsRowObjItem.ToString();

                     //给GIRD加一个单元格
                     indexInRow = outlookGridRow.Cells.Add(cell);
                 }
             }

            // Each header is added to the grid followed directly by its own data rows.
            foreach (KeyValuePair<OutlookStyleControls.OutlookGridRow, ArrayList> pair in groupRows)
            {
                m_OutlookGrid.Rows.Add(pair.Key);
                if (outlookGridRowIndex != -1)
                        pair.Value.Sort(new OutlookGridRowSecondColumnComparer(outlookGridRowIndex, ListSortDirection.Descending));
                foreach (object obj in pair.Value)
                {
                    m_OutlookGrid.Rows.Add(obj as OutlookGridRow);
                }

                // The count is set from the list size once all rows are known, and the header text
                // shows it.
                pair.Key.Group.ItemCount = pair.Value.Count;
            }
        }
        /// <summary>
        /// Grouping on any column other than CreatedTime goes to the two-argument overload, which
        /// sorts rows within each group. With no grouping, or with grouping on CreatedTime, rows
        /// are added straight to the grid in source order with no sort.
        /// </summary>
        public void FillGrid(OutlookStyleControls.IOutlookGridGroup groupingStyle)
        {
            //如果分组的不是通话时间，则有自己的排序算法
            if (groupingStyle != null && !groupingStyle.Column.Name.Equals("CreatedTime"))
            {
                FillGrid(groupingStyle,true);
            }
            else
            {
                // As in the two-argument overload, rows are cleared before the data checks, so an
                // empty source leaves an empty grid.
                m_OutlookGrid.Rows.Clear();
                if (m_OutlookGrid.dataSource == null)
                    return;
                //装载集合加入判断，如果数据为空，则不运行
                ArrayList dsRows = m_OutlookGrid.dataSource.Rows;
                if (dsRows.Count <= 0)
                    return;
                OutlookStyleControls.OutlookGridRow outlookGridRow = null;

                //这里做了扩展
                DataGridViewCell cell = null;

                //单元格索引
                int indexInRow = -1;
                //组实例
                OutlookStyleControls.DataSourceRow dsRow;

                //组字段
                OutlookStyleControls.IOutlookGridGroup newGroup;
             
              
                //当前组
                object currentDsRowObjItem;
              
                int i;
                // No grouping: one flat data row per source row, built with the same cell rules as
                // the other overload.
                if (groupingStyle == null)
                {
                    foreach (OutlookStyleControls.DataSourceRow dsRow1 in dsRows)
                    {
                        outlookGridRow = (OutlookStyleControls.OutlookGridRow)this.m_OutlookGrid.RowTemplate.Clone();
                        indexInRow = -1;
                        foreach (object dsRow1CollectionItem in dsRow1)
                        {

                            if (ImageColList.Contains(indexInRow + 1))
                            {
                                //图片列
                                cell = new System.Windows.Forms.DataGridViewImageCell();
                            }
                            else
                            {
                                cell = new System.Windows.Forms.DataGridViewTextBoxCell();
                            }
                            //给单元格赋值（值类型是dsRowObjItem）
                            cell.Value = dsRow1CollectionItem.ToString();

                            //给GIRD加一个单元格
                            indexInRow = outlookGridRow.Cells.Add(cell);
                        }
                        this.m_OutlookGrid.Rows.Add(outlookGridRow);
                    }
                    return;//直接退出了
                }
       
                //当前组
                newGroup = null;
                currentDsRowObjItem = null;
                i = 0;
                // Headers and rows are added to the grid as they are met, so the same ordering
                // precondition holds: a value that reappears after a different one yields another
                // header.
                foreach (OutlookStyleControls.DataSourceRow dsRow1  in dsRows)
                {
                    outlookGridRow = (OutlookStyleControls.OutlookGridRow)this.m_OutlookGrid.RowTemplate.Clone();
                    //获取组current对象
                    currentDsRowObjItem = dsRow1[groupingStyle.Column.Index];
                    if ((newGroup != null) && (((System.IComparable)newGroup).CompareTo(currentDsRowObjItem) == 0))
                    {
                        //是同一个组，此行数据行的组赋值为上次newGroup
                        outlookGridRow.Group = newGroup;
                        // i counts the data rows in the current group; it restarts at 1 when a new
                        // group opens.
                        i++;
                    }
                    else
                    {
                        // Stores the finished group's count before switching to the next one.
                        if (newGroup != null)
                            newGroup.ItemCount = i;

                        //建立分组列
                        newGroup = (OutlookStyleControls.IOutlookGridGroup)((System.ICloneable)groupingStyle).Clone();
                        // On a date group this setter converts the date to its bucket here as
                        // well.
                        newGroup.Value = currentDsRowObjItem;
                        //把组属性kv对加入此行
                        outlookGridRow.Group = newGroup;
                        //分组列独有属性
                        outlookGridRow.IsGroupRow = true;
                        outlookGridRow.Height = newGroup.Height;
                        //CREATE CELLS用value赋值了分组列的组字段
                        outlookGridRow.CreateCells(this.m_OutlookGrid, new object[] { newGroup.Value});
                        //加入分组列
                        this.m_OutlookGrid.Rows.Add(outlookGridRow);

                        //还要建立这个组的数据行
                        outlookGridRow = (OutlookStyleControls.OutlookGridRow)this.m_OutlookGrid.RowTemplate.Clone();
                        // The header used the clone from the top of the loop, so a fresh clone
                        // becomes the group's first data row.
                        outlookGridRow.Group = newGroup;
                        i = 1;
                    }
                    //去数据行一行的row数据集合，装配进此数据行属性
                    indexInRow = -1;
                    foreach (object dsRow1CollectionItem in dsRow1)
                    {
                        if (ImageColList.Contains(indexInRow + 1))
                        {
                            //图片列
                            cell = new System.Windows.Forms.DataGridViewImageCell();
                        }
                        else
                        {
                            cell = new System.Windows.Forms.DataGridViewTextBoxCell();
                        }
                        //给单元格赋值（值类型是dsRowObjItem）
                        cell.Value = dsRow1CollectionItem.ToString();
                        
                        //给GIRD加一个单元格
                        indexInRow = outlookGridRow.Cells.Add(cell);
                    }
                    this.m_OutlookGrid.Rows.Add(outlookGridRow);
                    // Updating the count after every row keeps ItemCount right for the group in
                    // progress, the last group included. Example: values A, A, B give A a count of
                    // 1, then 2; B then starts at 1 while A keeps 2.
                    newGroup.ItemCount = i;
                }
            }
        }

        /// <summary>
        /// Groups rows by the relative date range a date falls into, such as yesterday, this week
        /// or next week, rather than by exact value.
        /// </summary>
        public class OutlookGridDateGroup : OutlookStyleControls.IOutlookGridGroup
        {
            /// <summary>
            /// Holds a DateGroupItem once set, not the raw date.
            /// </summary>
            protected Object val;
            protected String text;
            protected bool collapsed;
            protected DataGridViewColumn column;
            protected int itemCount;
            protected int height;

            public OutlookGridDateGroup()
            {
                val = null;
                column = null;
                // Every group class here starts with a header height of 40 and no value or column.
                height = 40;
            }
            #region IOutlookGid 成员

            public virtual object Value
            {
                set
                {
                    // The incoming value is read as date text and turned into a DateGroupItem;
                    // text DateTime.Parse can't read throws FormatException, and a null value
                    // throws NullReferenceException.
                    val = GetEnumDataGroupItemFromDateTime(value.ToString());
                }
                get
                {
                    return val;
                }
            }

            public virtual string Text
            {
                set
                {
                    text = value;
                }
                get
                {
                    // With no bound column, the text falls back to the raw value and the count.
                    if (column == null)
                        return String.Format("未绑定组: {0}  数目: {1} ", Value.ToString(), itemCount);
                    else
                    {
                        string t = string.Empty;
                        //判断显示组的文本
                        switch ((DateGroupItem)Enum.Parse(typeof(DateGroupItem), Value.ToString()))
                        {

                            case DateGroupItem.LongAgo:
                                t = "两周前";
                                break;
                            case DateGroupItem.LastWeek:
                                t = "上周";
                                break;
                            case DateGroupItem.ThisWeekB:
                                t = "本周";
                                break;

                            case DateGroupItem.Yesterday:
                                t = "昨天";
                                break;
                            case DateGroupItem.Today:
                                t = "今天";
                                break;
                            case DateGroupItem.NextDay:
                                t = "明天";
                                break;
                            case DateGroupItem.ThisWeek:
                                t = "本周";
                                break;
                            case DateGroupItem.NextWeek:
                                t = "下周";
                                break;
                            case DateGroupItem.LongAfter:
                                t = "两周后";
                                break;
                            case DateGroupItem.None:
                                t = "无";
                                break;
                            case DateGroupItem.Other:
                            default:
                                t = "其他";
                                break;
                        }
                        //增加的列
                        return String.Format("{1}  数目: {2} ", column.HeaderText, t, itemCount);
                    }
                }
            }

            public virtual bool Collapsed
            {
                set
                {
                    collapsed = value;
                }
                get
                {
                    return collapsed;
                }
            }

            public virtual DataGridViewColumn Column
            {
                set
                {
                    column = value;
                }
                get
                {
                    return column;
                }
            }

            public virtual int ItemCount
            {
                set
                {
                    itemCount = value;
                }
                get
                {
                    return itemCount;
                }
            }

            public virtual int Height
            {
                set
                {
                    height = value;
                }
                get
                {
                    return height;
                }
            }

            #endregion

            #region ICloneable 成员

            /// <summary>
            /// A clone copies column, value, collapsed state, text and height but not itemCount, so
            /// each new group starts at 0 until FillGrid sets it.
            /// </summary>
            public virtual object Clone()
            {
                return new OutlookGridDateGroup()
                {
                    column = column,
                    val = val,
                    collapsed = collapsed,
                    text = text,
                    height = height
                };

            }

            #endregion

            #region IComparable 成员

            /// <summary>
            /// The other value is bucketed the same way as Value and the bucket names are compared
            /// as strings, so any two dates in the same bucket count as one group.
            /// </summary>
            public virtual int CompareTo(object obj)
            {
                return string.Compare(val.ToString(), GetEnumDataGroupItemFromDateTime(obj.ToString()).ToString());
            }
            /// <summary>
            /// 根据时间 返回 DateGroupItem 枚举值
            /// </summary>
            /// <param name="datetime"></param>
            /// <returns></returns>
            public DateGroupItem GetEnumDataGroupItemFromDateTime(DateTime datetime)
            {
                // DateTime.MinValue means no date and maps to None.
                if (datetime <= DateTime.MinValue)
                {
                    return DateGroupItem.None;
                }

                TimeSpan ts = datetime.Date.Subtract(DateTime.Today);
                // 相差多少天
                int dates = ts.Days;
                // 当前日期是星期几
                int weekday = DateTime.Today.DayOfWeek.GetHashCode();

                //本周最后一天，相差多少天（表示正数）
                int thisWeekSubtractionIndex = 6 - weekday;
                // 下周最后一天，相差多少天（表示正数）
                int nextWeekSubtractionIndex = thisWeekSubtractionIndex + 7;
                // 本周第一天，相差多少天（表示负数）
                int thisWeekBSubtractionIndex = 0 - weekday;
                // 上周第一天，相差多少天（表示负数）
                int lastWeekSubtractionIndex = thisWeekBSubtractionIndex - 7;

                // Worked case for a Wednesday, weekday 3: this week ends at +3, next week at +10,
                // this week began at -3 and last week at -10. So -1 is Yesterday, -2 and -3
                // ThisWeekB, -4 to -10 LastWeek and below -10 LongAgo. Then 0 is Today, 1 NextDay,
                // 2 and 3 ThisWeek, 4 to 10 NextWeek and above 10 LongAfter.
                if (dates < 0)
                {
                    // Yesterday is tested before the week ranges, so on a Sunday the previous day
                    // is Yesterday, not LastWeek.
                    if (dates == -1)
                    {
                        return DateGroupItem.Yesterday;
                    }
                    else if (thisWeekBSubtractionIndex <= dates)
                    {
                        return DateGroupItem.ThisWeekB;
                    }
                    else if (lastWeekSubtractionIndex <= dates)
                    {
                        return DateGroupItem.LastWeek;

                    }
                    else
                    {
                        return DateGroupItem.LongAgo;
                    }

                }
                else if (dates == 0)
                {
                    return DateGroupItem.Today;
                }
                else if (dates == 1)
                {
                    // Tomorrow is checked before ThisWeek, so on a Saturday, when this week ends
                    // at 0, the next day is still NextDay rather than NextWeek.
                    return DateGroupItem.NextDay;
                }
                else if (dates <= thisWeekSubtractionIndex)
                {
                    return DateGroupItem.ThisWeek;

                }
                else if (dates <= nextWeekSubtractionIndex)
                {
                    return DateGroupItem.NextWeek;
                }
                else if (dates > nextWeekSubtractionIndex)
                {
                    return DateGroupItem.LongAfter;
                }
                else
                {
                    return DateGroupItem.Other;
                }
            }

            public DateGroupItem GetEnumDataGroupItemFromDateTime(string datetime)
            {
                // Parses using the current culture's date formats before bucketing.
                DateTime dt = DateTime.Parse(datetime);
                return GetEnumDataGroupItemFromDateTime(dt);
            }

            #endregion
        }

        /// <summary>
        /// Groups rows by the text of their status code; the header shows a done or not-done label.
        /// </summary>
        public class OutlookGridTaskStatusGroup : OutlookStyleControls.IOutlookGridGroup
        {
            protected Object val;
            protected String text;
            protected bool collapsed;
            protected DataGridViewColumn column;
            protected int itemCount;
            protected int height;

            public OutlookGridTaskStatusGroup()
            {
                val = null;
                column = null;
                height = 40;
            }
            #region IOutlookGid 成员

            public virtual object Value
            {
                set
                {
                    // Unlike the date group, the value is stored unchanged, so membership is
                    // decided by the text itself.
                    val = value;
                }
                get
                {
                    return val;
                }
            }

            public virtual string Text
            {
                set
                {
                    text = value;
                }
                get
                {
                    if (column == null)
                        return String.Format("未绑定组: {0}  数目: {1} ", Value.ToString(), itemCount);
                    else
                    {
                        //判断显示组的文本
                        string t = string.Empty;
                        // Value must be a member name or a number; a number with no named member
                        // gets the not-done label, while other text makes Enum.Parse throw
                        // ArgumentException.
                        switch ((TaskStatus)Enum.Parse(typeof(TaskStatus), Value.ToString()))
                        {
                            case TaskStatus.Done:
                                t = "已完成";
                                break;
                            case TaskStatus.Undone:
                                t = "未完成";
                                break;
                            default:
                                t = "未完成";
                                break;

                        }

                        //增加的列
                        return String.Format("{1}  数目: {2} ", column.HeaderText, t, itemCount);
                    }
                }
            }

            public virtual bool Collapsed
            {
                set
                {
                    collapsed = value;
                }
                get
                {
                    return collapsed;
                }
            }

            public virtual DataGridViewColumn Column
            {
                set
                {
                    column = value;
                }
                get
                {
                    return column;
                }
            }

            public virtual int ItemCount
            {
                set
                {
                    itemCount = value;
                }
                get
                {
                    return itemCount;
                }
            }

            public virtual int Height
            {
                set
                {
                    height = value;
                }
                get
                {
                    return height;
                }
            }

            #endregion

            #region ICloneable 成员

            public virtual object Clone()
            {
                return new OutlookGridTaskStatusGroup()
                {
                    column = column,
                    val = val,
                    collapsed = collapsed,
                    text = text,
                    height = height
                };

            }

            #endregion

            #region IComparable 成员

            public virtual int CompareTo(object obj)
            {
                // string.Compare returns 0 for equal text, so each distinct status text forms its
                // own group.
                return string.Compare(val.ToString(), obj.ToString());
            }

            #endregion
        }

        /// <summary>
        /// Groups rows by task-type code; call-record tasks get their own label, and every other
        /// type, Linkman included, shares the standard-task label.
        /// </summary>
        public class OutlookGridTaskTypeGroup : OutlookStyleControls.IOutlookGridGroup
        {
            protected Object val;
            protected String text;
            protected bool collapsed;
            protected DataGridViewColumn column;
            protected int itemCount;
            protected int height;

            public OutlookGridTaskTypeGroup()
            {
                val = null;
                column = null;
                height = 40;
            }
            #region IOutlookGid 成员

            public virtual object Value
            {
                set
                {
                    val = value;
                }
                get
                {
                    return val;
                }
            }

            public virtual string Text
            {
                set
                {
                    text = value;
                }
                get
                {
                    if (column == null)
                        return String.Format("未绑定组: {0}  数目: {1} ", Value.ToString(), itemCount);
                    else
                    {
                        //判断显示组的文本
                        string t = string.Empty;
                        // Same parsing rule as the status group: names or numbers are accepted,
                        // and other text throws ArgumentException.
                        switch ((TaskType)Enum.Parse(typeof(TaskType), Value.ToString()))
                        {
                            case TaskType.BoundHistory:
                                t = "通话记录任务";
                                break;
                            case TaskType.Common:
                                t = "标准任务";
                                break;
                            case TaskType.Linkman:
                            default:
                                t = "标准任务";
                                break;
                        }

                        //增加的列
                        return String.Format("{1}  数目: {2} ", column.HeaderText, t, itemCount);
                    }
                }
            }

            public virtual bool Collapsed
            {
                set
                {
                    collapsed = value;
                }
                get
                {
                    return collapsed;
                }
            }

            public virtual DataGridViewColumn Column
            {
                set
                {
                    column = value;
                }
                get
                {
                    return column;
                }
            }

            public virtual int ItemCount
            {
                set
                {
                    itemCount = value;
                }
                get
                {
                    return itemCount;
                }
            }

            public virtual int Height
            {
                set
                {
                    height = value;
                }
                get
                {
                    return height;
                }
            }

            #endregion

            #region ICloneable 成员

            public virtual object Clone()
            {
                return new OutlookGridTaskTypeGroup()
                {
                    column = column,
                    val = val,
                    collapsed = collapsed,
                    text = text,
                    height = height
                };

            }

            #endregion

            #region IComparable 成员

            public virtual int CompareTo(object obj)
            {
                // Codes are compared as text, so "0" and "00" would form separate groups.
                return string.Compare(val.ToString(), obj.ToString());
            }

            #endregion
        }

        /// <summary>
        /// Groups rows by reminder code; when the column comes from CAssignment.NeedRemind, which
        /// returns only the Remind or NoRemind code, two groups at most appear.
        /// </summary>
        public class OutlookGridNeedRemindGroup : OutlookStyleControls.IOutlookGridGroup
        {
            protected Object val;
            protected String text;
            protected bool collapsed;
            protected DataGridViewColumn column;
            protected int itemCount;
            protected int height;

            public OutlookGridNeedRemindGroup()
            {
                val = null;
                column = null;
                height = 40;
            }
            #region IOutlookGid 成员

            public virtual object Value
            {
                set
                {
                    val = value;
                }
                get
                {
                    return val;
                }
            }

            public virtual string Text
            {
                set
                {
                    text = value;
                }
                get
                {
                    if (column == null)
                        return String.Format("未绑定组: {0}  数目: {1} ", Value.ToString(), itemCount);
                    else
                    {
                        //判断显示组的文本
                        string t = string.Empty;
                        // An undefined numeric code shows the no-reminder label.
                        switch ((TaskNeedRemind)Enum.Parse(typeof(TaskNeedRemind), Value.ToString()))
                        {
                            case TaskNeedRemind.Remind:
                                t = "提醒";
                                break;
                            case TaskNeedRemind.NoRemind:
                                t = "不提醒";
                                break;
                            default:
                                t = "不提醒";
                                break;
                        }

                        //增加的列
                        return String.Format("{1}  数目: {2} ", column.HeaderText, t, itemCount);
                    }
                }
            }

            public virtual bool Collapsed
            {
                set
                {
                    collapsed = value;
                }
                get
                {
                    return collapsed;
                }
            }

            public virtual DataGridViewColumn Column
            {
                set
                {
                    column = value;
                }
                get
                {
                    return column;
                }
            }

            public virtual int ItemCount
            {
                set
                {
                    itemCount = value;
                }
                get
                {
                    return itemCount;
                }
            }

            public virtual int Height
            {
                set
                {
                    height = value;
                }
                get
                {
                    return height;
                }
            }

            #endregion

            #region ICloneable 成员

            public virtual object Clone()
            {
                return new OutlookGridNeedRemindGroup()
                {
                    column = column,
                    val = val,
                    collapsed = collapsed,
                    text = text,
                    height = height
                };

            }

            #endregion

            #region IComparable 成员

            public virtual int CompareTo(object obj)
            {
                // Exact text comparison of reminder codes decides group membership.
                return string.Compare(val.ToString(), obj.ToString());
            }

            #endregion
        }

        /// <summary>
        /// Groups rows by TaskFlag code, with labels for expired, today, tomorrow, this week, next
        /// week, done and other.
        /// </summary>
        public class OutlookGridFlagGroup : OutlookStyleControls.IOutlookGridGroup
        {
            protected Object val;
            protected String text;
            protected bool collapsed;
            protected DataGridViewColumn column;
            protected int itemCount;
            protected int height;

            public OutlookGridFlagGroup()
            {
                val = null;
                column = null;
                height = 40;
            }
            #region IOutlookGid 成员

            public virtual object Value
            {
                set
                {
                    val = value;
                }
                get
                {
                    return val;
                }
            }

            public virtual string Text
            {
                set
                {
                    text = value;
                }
                get
                {
                    if (column == null)
                        return String.Format("未绑定组: {0}  数目: {1} ", Value.ToString(), itemCount);
                    else
                    {
                        string t = string.Empty;                            
                        // An undefined numeric code shows a not-specified label instead of one of
                        // the named ones.
                        switch ((TaskFlag) Enum.Parse(typeof(TaskFlag), Value.ToString()))
                        {
                            case TaskFlag.Expire:
                                t = "已过期";
                                break;
                            case TaskFlag.NextWeek:                                 
                                t = "下周";
                                break;
                            case TaskFlag.Other:                                 
                                t = "其他";
                                break;
                            case TaskFlag.TaskDone:                                 
                                t = "已完成";
                                break;
                            case TaskFlag.ThisWeek:                                  
                                t = "本周";
                                break;
                            case TaskFlag.Today:                                  
                                t = "今天";
                                break;
                            case TaskFlag.Tomorrow:                                  
                                t = "明天";
                                break;
                            default:                                  
                                t = "未指定";
                                break;
                               
                        }

                        //增加的列
                        return String.Format("{1}  数目: {2} ", column.HeaderText, t, itemCount);
                    }
                }
            }

            public virtual bool Collapsed
            {
                set
                {
                    collapsed = value;
                }
                get
                {
                    return collapsed;
                }
            }

            public virtual DataGridViewColumn Column
            {
                set
                {
                    column = value;
                }
                get
                {
                    return column;
                }
            }

            public virtual int ItemCount
            {
                set
                {
                    itemCount = value;
                }
                get
                {
                    return itemCount;
                }
            }

            public virtual int Height
            {
                set
                {
                    height = value;
                }
                get
                {
                    return height;
                }
            }

            #endregion

            #region ICloneable 成员

            public virtual object Clone()
            {
                return new OutlookGridFlagGroup()
                {
                    column = column,
                    val = val,
                    collapsed = collapsed,
                    text = text,
                    height = height
                };

            }

            #endregion

            #region IComparable 成员

            public virtual int CompareTo(object obj)
            {
                // Flag codes are compared as text, so each distinct code forms its own group.
                return string.Compare(val.ToString(), obj.ToString());
            }

            #endregion
        }
    }
}
