/*
 * Builds and fills the consumption-record grid, an OutlookGrid, from the grid's own dataSource,
 * and supplies the group types and the record comparer it uses. SetupColumns turns each
 * data-source column name into a grid column with a Chinese header. The FillGrid overloads then
 * turn each DataSourceRow into a grid row, either flat or under group header rows. A clone of the
 * caller's IOutlookGridGroup, such as the date, consume-type or pay-type group below, decides
 * where a new group starts. BindGrid must be set first, and SetupColumns should run before
 * FillGrid, because grouping reads a row value at the grouping column's grid index.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using OutlookStyleControls;
using System.Collections;
using NSuite.Task;
using System.ComponentModel;

namespace NSuite.ConsumeManage
{
    /// <summary>
    /// 类名:GridExtend4ConsumeManage
    /// 说明：消费记录窗口的列表类
    ///       消费记录列表的复杂性，通过事件处理不够灵活和统一，所以设么单独的列表控件
    /// </summary>
    public class GridExtend4ConsumeManage : IGridExtend
    {
        /// <summary>
        /// 列表
        /// </summary>
        private OutlookGrid m_OutlookGrid = null;

        /// <summary>
        /// 图片列的列表
        /// </summary>
        private List<int> ImageColList = new List<int>();

        /// <summary>
        /// 显示的列集合
        /// </summary>
        public static List<string> ShowColList = new List<string>();

        /// <summary>
        /// 绑定的列表
        /// </summary>
        public OutlookGrid BindGrid
        {
            // Every other member works through m_OutlookGrid and its dataSource without a null
            // check. Setting this is therefore required before SetupColumns or FillGrid, or they
            // throw NullReferenceException.
            get { return m_OutlookGrid; }
            set { m_OutlookGrid = value; }
        }

        /// <summary>
        /// 列表
        /// </summary>
        public DataGridViewColumnCollection Columns
        {
            get
            {
                // SetupColumns adds columns through this property, so the index returned by
                // Columns.Add refers to the same collection as m_OutlookGrid.Columns.
                return this.m_OutlookGrid.Columns;
            }
        }

        /// <summary>
        /// 设置列属性
        /// </summary>
        public void SetupColumns()
        {
            //首先清空节点
            m_OutlookGrid.Columns.Clear();
            //如果数据源为空，退出
            if (m_OutlookGrid.dataSource == null)
                return;
            //数据源包含的列表
            ArrayList rows = m_OutlookGrid.dataSource.Rows;
            //如果数据源的列表个数小于0，退出
            if (rows.Count <= 0)
                return;

            //取得数据源中的列头信息
            int colIndex = -1;
            // Columns are rebuilt only when the data source has at least one row. A null or empty
            // source leaves the grid with no columns at all, because Clear has already run.
            DataGridViewColumn col;
            //遍历数据源中的列头信息
            foreach (string colName in m_OutlookGrid.dataSource.Columns)
            {
                //查找列表中是否存在数据源中的列头
                col = m_OutlookGrid.Columns[colName];
                //如果列表中不存在数据源中的列头
                if (col == null)
                {
                    // Columns.Add(name, header) gives the column the data-source name as both its
                    // Name and its header and returns its index. Known names below replace the
                    // header, and unknown names keep the raw name. Only ConsumeTime, PayAmount,
                    // LinkmanName, Points, Products, TotalAmount, Count and Description are
                    // appended to the static ShowColList, which every instance shares and which is
                    // only ever appended to here.
                    colIndex = Columns.Add(colName, colName);
                    if (colName.Equals("ConsumeTime"))
                    {
                        Columns[colIndex].HeaderText = "时间";
                        Columns[colIndex].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                        ShowColList.Add(colName);
                    }
                    else if(colName.Equals("ConsumeType"))
                    {
                        Columns[colIndex].HeaderText = "类型";
                        Columns[colIndex].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                    }
                    else if (colName.Equals("ShouldPay"))
                    {
                        Columns[colIndex].HeaderText = "应付金额";
                        Columns[colIndex].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                    }
                    else if (colName.Equals("PayType"))
                    {
                        Columns[colIndex].HeaderText = "支付类型";
                        Columns[colIndex].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                    }
                    else if (colName.Equals("PayAmount"))
                    {
                        Columns[colIndex].HeaderText = "总金额（元）";
                        // PayAmount is sized to its header text rather than its cells, unlike most
                        // other columns, which size to all cells.
                        Columns[colIndex].AutoSizeMode = DataGridViewAutoSizeColumnMode.ColumnHeader;
                        ShowColList.Add(colName);
                    }
                    else if (colName.Equals("LinkmanName"))
                    {
                        Columns[colIndex].HeaderText = "姓名";
                        Columns[colIndex].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                        ShowColList.Add(colName);
                    }
                    else if (colName.Equals("Points"))
                    {
                        Columns[colIndex].HeaderText = "积分";
                        Columns[colIndex].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                        ShowColList.Add(colName);
                    }
                    else if (colName.Equals("Products"))
                    {
                        Columns[colIndex].HeaderText = "产品";
                        Columns[colIndex].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                        ShowColList.Add(colName);
                    }
                    else if (colName.Equals("TotalAmount"))
                    {
                        Columns[colIndex].HeaderText = "单价";
                        Columns[colIndex].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                        ShowColList.Add(colName);
                    }
                    else if (colName.Equals("Count"))
                    {
                        Columns[colIndex].HeaderText = "数量";
                        Columns[colIndex].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                        ShowColList.Add(colName);
                    }
                    else if (colName.Equals("Description"))
                    {
                        Columns[colIndex].HeaderText = "描述";
                        // Fill makes Description take whatever width the other columns leave.
                        Columns[colIndex].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                        ShowColList.Add(colName);
                    }
                    else if (colName.Equals("Discount"))
                    {
                        Columns[colIndex].HeaderText = "折扣";
                        Columns[colIndex].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                    }
                    else if (colName.Equals("CashPay"))
                    {
                        Columns[colIndex].HeaderText = "付款";
                        Columns[colIndex].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                    }
                    else if (colName.Equals("Change"))
                    {
                        Columns[colIndex].HeaderText = "找零";
                        Columns[colIndex].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                    }
                    else if (colName.Equals("ID"))
                    {
                        // ID and IsCanceld get a header but keep the grid's default AutoSizeMode.
                        Columns[colIndex].HeaderText = "ID";
                    }
                    else if(colName.Equals("IsCanceld"))
                    {
                        Columns[colIndex].HeaderText = "是否撤销";
                    }
                }
                else
                    colIndex = col.Index;

                // Programmatic means clicking a header does not sort the grid by itself, so
                // sorting has to be driven by code. This runs for every column, whether it was
                // just added or already present.
                Columns[colIndex].SortMode = DataGridViewColumnSortMode.Programmatic;
            }
        }

        /// <summary>
        /// 填充记录
        /// </summary>
        /// <param name="groupingStyle">设置的分组方式</param>
        /// <param name="isNeedSecondOrder">是否需要对组内进行二次排序（该参数暂时无用）</param>
        public void FillGrid(IOutlookGridGroup groupingStyle, bool isNeedSecondOrder)
        {
            //首先清空节点
            m_OutlookGrid.Rows.Clear();
            //如果数据源为空，退出
            if (m_OutlookGrid.dataSource == null)
                return;
            //数据源包含的列表
            ArrayList rows = m_OutlookGrid.dataSource.Rows;
            //如果列表个数小于0，退出
            if (rows.Count <= 0)
                return;

            // When groupingStyle is set, each group header row is the key to the list of data rows
            // read for it. Nothing is added to the grid until every row has been read, so each
            // group's records can be sorted before they are inserted under their header.
            Dictionary<OutlookGridRow, ArrayList> dicGroupRecords = new Dictionary<OutlookGridRow, ArrayList>();
            OutlookGridRow outlookGroupRow = null;
            OutlookGridRow outlookRow = null;
            DataGridViewCell cell = null;

            // colIndex holds the index returned by the last Cells.Add. Starting at -1 makes
            // colIndex + 1 equal 0, so the first cell is checked against column 0 of ImageColList.
            int colIndex = -1;
            //不分组
            if (groupingStyle == null)
            {
                foreach (DataSourceRow row in rows)
                {
                    // Each row is cloned from RowTemplate so it carries the grid's row settings.
                    // Cells are appended in data-source column order, which matches the column
                    // order SetupColumns built.
                    outlookRow = (OutlookGridRow)m_OutlookGrid.RowTemplate.Clone();
                    foreach (object rowCell in row)
                    {
                        //图片添加
                        if (ImageColList.Contains(colIndex + 1))
                        {
                            cell = new DataGridViewImageCell();
                        }
                        else
                        {
                            cell = new DataGridViewTextBoxCell();
                        }
                        // Every cell, image cells included, receives the ToString() text of its
                        // value. A null value in a row therefore throws NullReferenceException.
                        cell.Value = rowCell.ToString();
                        colIndex = outlookRow.Cells.Add(cell);
                    }
                    m_OutlookGrid.Rows.Add(outlookRow);
                }
            }
            //分组，组内按创建时间排序
            else
            {
                IOutlookGridGroup currentGroup = null;
                object currentGroupContent = null;
                //创建时间列的索引
                int createdTimeIndex = ListUtil.GetIndexByColumnName(m_OutlookGrid, "CreatedTime");
                foreach (DataSourceRow row in rows)
                {
                    // The group key is read from the data row at the grouping column's grid index.
                    // This only works because SetupColumns created the grid columns in the same
                    // order as dataSource.Columns.
                    currentGroupContent = row[groupingStyle.Column.Index];
                    //新的分组
                    if (currentGroup == null || ((IComparable)currentGroup).CompareTo(currentGroupContent) != 0)
                    {
                        // The clone gives each header row its own group object, with its own
                        // Value, Collapsed and ItemCount, while groupingStyle itself stays an
                        // unchanged template.
                        currentGroup = (IOutlookGridGroup)((ICloneable)groupingStyle).Clone();
                        currentGroup.Value = currentGroupContent;
                        outlookGroupRow = (OutlookGridRow)m_OutlookGrid.RowTemplate.Clone();
                        outlookGroupRow.Group = currentGroup;
                        outlookGroupRow.IsGroupRow = true;
                        outlookGroupRow.Height = currentGroup.Height;
                        outlookGroupRow.CreateCells(m_OutlookGrid, currentGroup.Value);
                        // Each header row is a new object, so a repeated group value becomes a
                        // second dictionary entry rather than a duplicate-key exception.
                        dicGroupRecords.Add(outlookGroupRow, new ArrayList());
                    }

                    outlookRow = (OutlookGridRow)m_OutlookGrid.RowTemplate.Clone();
                    outlookRow.Group = currentGroup;
                    // The data row is attached to its group and queued under its header row. It is
                    // added to the grid only in the loop below.
                    dicGroupRecords[outlookGroupRow].Add(outlookRow);
                    foreach (object rowCell in row)
                    {
                        //图片添加
                        if (ImageColList.Contains(colIndex + 1))
                        {
                            cell = new DataGridViewImageCell();
                        }
                        else
                        {
                            cell = new DataGridViewTextBoxCell();
                        }
                        cell.Value = rowCell.ToString();
                        colIndex = outlookRow.Cells.Add(cell);
                    }
                }

                //添加分组行及组内记录
                foreach (KeyValuePair<OutlookGridRow, ArrayList> groupRecords in dicGroupRecords)
                {
                    // The header row is inserted before its records so it sits directly above them
                    // in the grid.
                    m_OutlookGrid.Rows.Add(groupRecords.Key);
                    if (createdTimeIndex != -1)
                        groupRecords.Value.Sort(new OutlookGridRowSecondColumnComparer(createdTimeIndex, ListSortDirection.Descending));
                    foreach (object groupRecord in groupRecords.Value)
                    {
                        m_OutlookGrid.Rows.Add(groupRecord as OutlookGridRow);
                    }
                    // ItemCount becomes the number of data rows under this header, which the
                    // group's Text shows as its count.
                    groupRecords.Key.Group.ItemCount = groupRecords.Value.Count;
                }
            }
        }

        /// <summary>
        /// 填充记录
        /// </summary>
        /// <param name="groupingStyle">设置的分组方式</param>
        public void FillGrid(IOutlookGridGroup groupingStyle)
        {
            //如果进行除时间外的分组
            if (groupingStyle != null && !groupingStyle.Column.Name.Equals("CreatedTime"))
                //调用分组方法，分二次排序
                FillGrid(groupingStyle, true);
            //不进行分组或者进行按时间分组
            else
            {
                //首先清空节点
                m_OutlookGrid.Rows.Clear();

                //如果数据源为空，退出
                if (m_OutlookGrid.dataSource == null)
                    return;
                //数据源包含的列表
                ArrayList rows = m_OutlookGrid.dataSource.Rows;
                //如果列表个数小于0，退出
                if (rows.Count <= 0)
                    return;

                // This part is reached when there is no grouping or when grouping is by
                // CreatedTime. Any other column goes to the two-argument overload. Rows here are
                // added to the grid as soon as they are read, so display order is data-source
                // order and there is no sort within a group.
                OutlookGridRow Relation4Outlook = null;
                int colIndex = -1;
                DataSourceRow RelationRecords = null;
                DataGridViewCell cell = null;
                IOutlookGridGroup currentGroup = null;
                object currentGroupContent = null;
                // This counts the data rows in the group currently being filled. It is copied into
                // the group's ItemCount as rows are added.
                int currentGroupNumber = 0;
                //不分组
                if (groupingStyle == null)
                {
                    foreach (DataSourceRow item in rows)
                    {
                        // In the ungrouped case every data row becomes one grid row, in
                        // data-source order.
                        Relation4Outlook = (OutlookGridRow)m_OutlookGrid.RowTemplate.Clone();
                        foreach (object rowCell in item)
                        {
                            //图片添加
                            if (ImageColList.Contains(colIndex + 1))
                            {
                                cell = new DataGridViewImageCell();
                            }
                            else
                            {
                                cell = new DataGridViewTextBoxCell();
                            }
                            cell.Value = rowCell.ToString();
                            colIndex = Relation4Outlook.Cells.Add(cell);
                        }
                        m_OutlookGrid.Rows.Add((DataGridViewRow)Relation4Outlook);
                    }
                }
                else
                {
                    foreach (DataSourceRow item in rows)
                    {
                        Relation4Outlook = (OutlookGridRow)m_OutlookGrid.RowTemplate.Clone();
                        // The group key comes from the grouping column's grid index, which relies
                        // on the grid columns following dataSource.Columns order.
                        currentGroupContent = item[groupingStyle.Column.Index];

                        // The row joins the current group when CompareTo returns 0. For example,
                        // with OutlookGridDateGroup the stored Value is already a bucket such as
                        // LastWeek, and CompareTo buckets the incoming date. Any two dates in the
                        // same bucket therefore fall into one group even when they differ.
                        if (currentGroup != null && ((IComparable)currentGroup).CompareTo(currentGroupContent) == 0)
                        {
                            Relation4Outlook.Group = currentGroup;
                            currentGroupNumber++;
                        }
                        else
                        {
                            // The finished group's count is stored before a new group object
                            // replaces it.
                            if (currentGroup != null)
                                currentGroup.ItemCount = currentGroupNumber;

                            currentGroup = (IOutlookGridGroup)((ICloneable)groupingStyle).Clone();
                            currentGroup.Value = currentGroupContent;
                            Relation4Outlook.Group = currentGroup;

                            Relation4Outlook.IsGroupRow = true;
                            Relation4Outlook.Height = currentGroup.Height;
                            Relation4Outlook.CreateCells(m_OutlookGrid, currentGroup.Value);

                            // The header row is added at once, so it comes immediately before the
                            // first row of its group.
                            this.m_OutlookGrid.Rows.Add(Relation4Outlook);

                            // The row cloned above has just become the header. A fresh clone is
                            // needed to hold this record's cells.
                            Relation4Outlook = (OutlookGridRow)this.m_OutlookGrid.RowTemplate.Clone();
                            Relation4Outlook.Group = currentGroup;

                            // The count starts at 1 because the row that opened the group is its
                            // first member.
                            currentGroupNumber = 1;
                        }

                        // Resetting colIndex per row makes the first cell of every row check image
                        // column 0.
                        colIndex = -1;
                        RelationRecords = item;

                        foreach (object rowCell in RelationRecords)
                        {
                            //图片添加
                            if (ImageColList.Contains(colIndex + 1))
                            {
                                cell = new DataGridViewImageCell();
                            }
                            else
                            {
                                cell = new DataGridViewTextBoxCell();
                            }
                            cell.Value = rowCell.ToString();
                            colIndex = Relation4Outlook.Cells.Add(cell);
                        }
                        m_OutlookGrid.Rows.Add((DataGridViewRow)Relation4Outlook);

                        // Updating the count after every row leaves the last group with its
                        // correct total, without needing a pass after the loop.
                        currentGroup.ItemCount = currentGroupNumber;
                    }
                }
            }
        }

        /// <summary>
        /// 以时间分组
        /// </summary>
        public class OutlookGridDateGroup : IOutlookGridGroup, IComparable, System.ICloneable
        {
            /// <summary>
            /// These fields back the IOutlookGridGroup properties. val holds a DateGroupItem
            /// bucket, not the raw date.
            /// </summary>
            protected object val;
            protected string text;
            protected bool collapsed;
            protected DataGridViewColumn column;
            protected int itemCount;
            protected int height;

            public OutlookGridDateGroup()
            {
                this.val = null;
                this.column = null;
                // The default height of 40 is copied onto each group header row by FillGrid.
                this.height = 40;
            }

            public virtual object Value
            {
                get
                {
                    return this.val;
                }
                set
                {
                    // The assigned value is turned into text, parsed as a date and replaced by its
                    // bucket, so Value returns a DateGroupItem. A null value throws
                    // NullReferenceException, and text that is not a date throws FormatException.
                    this.val = GetEnumDataGroupItemFromDateTime(value.ToString());
                }
            }

            public virtual string Text
            {
                get
                {
                    // A group with no bound column shows its raw value and count. Otherwise Text
                    // shows a Chinese label for the bucket.
                    if (column == null)
                        return string.Format("未绑定组: {0}  数目: {1} ", Value.ToString(), itemCount);
                    else
                    {
                        string strText = string.Empty;
                        // Value.ToString() yields the enum member's name, and Enum.Parse turns
                        // that name back into the DateGroupItem.
                        switch ((NSuite.Task.DateGroupItem)Enum.Parse(typeof(NSuite.Task.DateGroupItem), Value.ToString()))
                        {
                            case NSuite.Task.DateGroupItem.LongAgo:
                                strText = "两周前";
                                break;
                            case NSuite.Task.DateGroupItem.LastWeek:
                                strText = "上周";
                                break;
                            // ThisWeekB, the earlier days of the current week, and ThisWeek, the
                            // later days, share one label.
                            case NSuite.Task.DateGroupItem.ThisWeekB:
                            case NSuite.Task.DateGroupItem.ThisWeek:
                                strText = "本周";
                                break;
                            case NSuite.Task.DateGroupItem.Yesterday:
                                strText = "昨天";
                                break;
                            case NSuite.Task.DateGroupItem.Today:
                                strText = "今天";
                                break;
                            case NSuite.Task.DateGroupItem.NextDay:
                                strText = "明天";
                                break;
                            case NSuite.Task.DateGroupItem.NextWeek:
                                strText = "下周";
                                break;
                            case NSuite.Task.DateGroupItem.LongAfter:
                                strText = "更远";
                                break;
                            case NSuite.Task.DateGroupItem.None:
                                strText = "无";
                                break;
                            default:
                                strText = "其他";
                                break;
                        }

                        // The column header is passed as argument {0}, but the format only uses
                        // {1} and {2}, so the text is the label followed by the count.
                        return string.Format("{1}  数目: {2} ", this.column.HeaderText, strText, itemCount);
                    }
                }
                set
                {
                    this.text = value;
                }
            }

            public virtual bool Collapsed
            {
                get
                {
                    return this.collapsed;
                }
                set
                {
                    this.collapsed = value;
                }
            }

            public virtual DataGridViewColumn Column
            {
                get
                {
                    return this.column;
                }
                set
                {
                    this.column = value;
                }
            }

            public virtual int ItemCount
            {
                get
                {
                    return this.itemCount;
                }
                set
                {
                    this.itemCount = value;
                }
            }

            public virtual int Height
            {
                get
                {
                    return this.height;
                }
                set
                {
                    this.height = value;
                }
            }

            public virtual object Clone()
            {
                // Clone copies column, val, collapsed, text and height but not itemCount, so a
                // clone starts with a count of 0 until FillGrid sets it. val is copied as-is and
                // is not re-bucketed.
                OutlookGridDateGroup withBlock = new OutlookGridDateGroup();
                withBlock.column = this.column;
                withBlock.val = this.val;
                withBlock.collapsed = this.collapsed;
                withBlock.text = this.text;
                withBlock.height = this.height;
                return withBlock;
            }

            public virtual int CompareTo(object obj)
            {
                     // obj is the raw cell value, so it is bucketed first, and the two bucket
                     // names are then compared as strings. The result is 0 exactly when both fall
                     // in the same bucket. A nonzero result orders buckets by name, not by time.
                     return  string.Compare(this.val.ToString(), GetEnumDataGroupItemFromDateTime(obj.ToString()).ToString());

            }
            public NSuite.Task.DateGroupItem GetEnumDataGroupItemFromDateTime(System.DateTime datetime)
            {
                // DateTime.MinValue, or anything not after it, is treated as having no date.
                if (datetime.CompareTo(System.DateTime.MinValue) <= 0)
                {
                    return NSuite.Task.DateGroupItem.None;
                }
                // biday is the number of whole days from today to the date, ignoring time of day.
                // It is negative for past dates.
                TimeSpan ts = datetime.Date.Subtract(System.DateTime.Today);
                int biday = ts.Days;
                // DayOfWeek runs from Sunday = 0 to Saturday = 6. 6 - n is the number of days
                // ahead to Saturday and -n is the offset back to Sunday, and adding or subtracting
                // 7 reaches the adjacent week. The week here therefore spans Sunday to Saturday.
                int nToday = (int)DateTime.Today.DayOfWeek;
                int nCountDaysToSunday = 6 - nToday;
                int nCountDaysToNextSunday = nCountDaysToSunday + 7;
                int nCountDaysToMonday = 0 - nToday;
                int nCountDaysToLastMonday = nCountDaysToMonday - 7;
                if (biday < 0)
                {
                    // Worked example for a Wednesday (n = 3), with offsets 3, 10, -3 and -10. A
                    // biday of -1 gives Yesterday, -2..-3 gives ThisWeekB, -4..-10 gives LastWeek
                    // and below -10 gives LongAgo. A biday of 0 gives Today, 1 gives NextDay, 2..3
                    // gives ThisWeek, 4..10 gives NextWeek and above 10 gives LongAfter. Yesterday
                    // and NextDay are tested before the week ranges, so they win even at a week
                    // boundary.
                    if (biday == -1)
                        return NSuite.Task.DateGroupItem.Yesterday;
                    else if (nCountDaysToMonday <= biday)
                        return NSuite.Task.DateGroupItem.ThisWeekB;
                    else if (nCountDaysToLastMonday <= biday)
                        return NSuite.Task.DateGroupItem.LastWeek;
                    else
                        return NSuite.Task.DateGroupItem.LongAgo;
                }
                else
                {
                    if (biday == 0)
                        return NSuite.Task.DateGroupItem.Today;
                    else if (biday == 1)
                        return NSuite.Task.DateGroupItem.NextDay;
                    else if (biday <= nCountDaysToSunday)
                        return NSuite.Task.DateGroupItem.ThisWeek;
                    else if (biday <= nCountDaysToNextSunday)
                        return NSuite.Task.DateGroupItem.NextWeek;
                    else if (biday > nCountDaysToNextSunday)
                        return NSuite.Task.DateGroupItem.LongAfter;
                    return NSuite.Task.DateGroupItem.Other;
                }
            }
            public NSuite.Task.DateGroupItem GetEnumDataGroupItemFromDateTime(string datetime)
            {
                // DateTime.Parse reads the text with the current culture and throws
                // FormatException when it is not a date.
                DateTime tmp =  DateTime.Parse( datetime);
                return GetEnumDataGroupItemFromDateTime(tmp);
            }
        }

        /// <summary>
        /// 以消费类型分组
        /// </summary>
        public class OutlookGridConsumeTypeGroup : IOutlookGridGroup, IComparable, System.ICloneable
        {
            protected object val;
            protected string text;
            protected bool collapsed;
            protected DataGridViewColumn column;
            protected int itemCount;
            protected int height;

            public OutlookGridConsumeTypeGroup()
            {
                this.val = null;
                this.column = null;
                this.height = 40;
            }

            public virtual object Value
            {
                get
                {
                    return this.val;
                }
                set
                {
                    // Unlike the date group, the raw cell value is stored unchanged.
                    this.val = value;
                }
            }

            public virtual string Text
            {
                get
                {
                    if (column == null)
                        return string.Format("未绑定组: {0}  数目: {1} ", Value.ToString(), itemCount);
                    else
                    {
                        string strText = string.Empty;
                        // Enum.Parse accepts either a ConsumeType name or a numeric string. A
                        // number that matches no listed case shows "未知", while any other text
                        // throws ArgumentException.
                        switch ((ConsumeType)Enum.Parse(typeof(ConsumeType), Value.ToString()))
                        {
                            case ConsumeType.Pay:
                                strText = "消费";
                                break;
                            case ConsumeType.Recharge:
                                strText = "充值";
                                break;
                            case ConsumeType.CancelPay:
                                strText = "撤销";
                                break;
                            default:
                                strText = "未知";
                                break;
                        }

                        return string.Format("{1}  数目: {2} ", this.column.HeaderText, strText, itemCount);
                    }
                }
                set
                {
                    this.text = value;
                }
            }

            public virtual bool Collapsed
            {
                get
                {
                    return this.collapsed;
                }
                set
                {
                    this.collapsed = value;
                }
            }

            public virtual DataGridViewColumn Column
            {
                get
                {
                    return this.column;
                }
                set
                {
                    this.column = value;
                }
            }

            public virtual int ItemCount
            {
                get
                {
                    return this.itemCount;
                }
                set
                {
                    this.itemCount = value;
                }
            }

            public virtual int Height
            {
                get
                {
                    return this.height;
                }
                set
                {
                    this.height = value;
                }
            }

            public virtual object Clone()
            {
                // As with the date group, itemCount is not copied, so FillGrid must set the count
                // on each clone.
                OutlookGridConsumeTypeGroup withBlock = new OutlookGridConsumeTypeGroup();
                withBlock.column = this.column;
                withBlock.val = this.val;
                withBlock.collapsed = this.collapsed;
                withBlock.text = this.text;
                withBlock.height = this.height;
                return withBlock;
            }

            public virtual int CompareTo(object obj)
            {
                // Two values belong to the same group when their ToString() texts compare equal. A
                // null stored value or a null obj throws NullReferenceException.
                return string.Compare(this.val.ToString(), obj.ToString());
            }
        }

        /// <summary>
        /// 以支付类型分组
        /// </summary>
        public class OutlookGridPayTypeGroup : IOutlookGridGroup, IComparable, System.ICloneable
        {
            protected object val;
            protected string text;
            protected bool collapsed;
            protected DataGridViewColumn column;
            protected int itemCount;
            protected int height;

            public OutlookGridPayTypeGroup()
            {
                this.val = null;
                this.column = null;
                this.height = 40;
            }

            public virtual object Value
            {
                get
                {
                    return this.val;
                }
                set
                {
                    // The raw cell value is stored unchanged, and it is parsed as PayType only
                    // when Text is read.
                    this.val = value;
                }
            }

            public virtual string Text
            {
                get
                {
                    if (column == null)
                        return string.Format("未绑定组: {0}  数目: {1} ", Value.ToString(), itemCount);
                    else
                    {
                        string strText = string.Empty;
                        // Either a PayType name or a numeric string parses. Undefined numbers show
                        // "未知", and other text throws ArgumentException.
                        switch ((PayType)Enum.Parse(typeof(PayType), Value.ToString()))
                        {
                            case PayType.Cash:
                                strText = "现金";
                                break;
                            case PayType.MemberCashBalance:
                                strText = "充值卡";
                                break;
                            case PayType.MemberCountBalance:
                                strText = "计次卡";
                                break;
                            case PayType.Mixed:
                                strText = "联合支付";
                                break;
                            default:
                                strText = "未知";
                                break;
                        }

                        return string.Format("{1}  数目: {2} ", this.column.HeaderText, strText, itemCount);
                    }
                }
                set
                {
                    this.text = value;
                }
            }

            public virtual bool Collapsed
            {
                get
                {
                    return this.collapsed;
                }
                set
                {
                    this.collapsed = value;
                }
            }

            public virtual DataGridViewColumn Column
            {
                get
                {
                    return this.column;
                }
                set
                {
                    this.column = value;
                }
            }

            public virtual int ItemCount
            {
                get
                {
                    return this.itemCount;
                }
                set
                {
                    this.itemCount = value;
                }
            }

            public virtual int Height
            {
                get
                {
                    return this.height;
                }
                set
                {
                    this.height = value;
                }
            }

            public virtual object Clone()
            {
                OutlookGridPayTypeGroup withBlock = new OutlookGridPayTypeGroup();
                withBlock.column = this.column;
                withBlock.val = this.val;
                withBlock.collapsed = this.collapsed;
                withBlock.text = this.text;
                withBlock.height = this.height;
                return withBlock;
            }

            public virtual int CompareTo(object obj)
            {
                // Grouping equality is equality of the two values' text, the same rule as the
                // consume-type group.
                return string.Compare(this.val.ToString(), obj.ToString());
            }
        }
    }

    /// <summary>
    /// ConsumeRecordComparer类
    /// 消费记录按照属性排序类
    /// </summary>
    public class ConsumeRecordComparer : IComparer
    {
        /// <summary>
        /// 类属性类型
        /// </summary>
        private string propertyName;

        /// <summary>
        /// 排序方向
        /// </summary>
        private ListSortDirection direction;

        /// <summary>
        /// 构造方法，提供排序规则
        /// </summary>
        /// <param name="propName">属性类型</param>
        /// <param name="pDirection">排序方向</param>
        public ConsumeRecordComparer(string propName, ListSortDirection pDirection)
        {
            // propName is matched case-sensitively against upper-case property names, so callers
            // must pass it upper-cased, such as "PAYAMOUNT". Any name that matches nothing,
            // including "ID" itself, falls through to comparing by ID.
            this.propertyName = propName;
            this.direction = pDirection;
        }

        /// <summary>
        /// 比较
        /// </summary>
        /// <param name="x">比较对象</param>
        /// <param name="y">被比较对象</param>
        /// <returns>0等于，小于０小于，大于０大于</returns>
        public int Compare(object x, object y)
        {
            //类型转换
            ConsumeRecord lx = (ConsumeRecord)x;
            // Both arguments must be ConsumeRecord instances, otherwise the casts throw
            // InvalidCastException.
            ConsumeRecord ly = (ConsumeRecord)y;

            //判断比较类型
            //如果按消费时间排序
            if (this.propertyName.Equals("ConsumeTime".ToUpper()))
                //按时间方式，然后按升序或降序方式比较大小
                return CompareDates(lx.ConsumeTime, ly.ConsumeTime);

            //如果按消费类型排序
            if (this.propertyName.Equals("ConsumeType".ToUpper()))
                //按数字方式，然后按升序或降序方式比较大小
                return CompareNumbers((int)lx.ConsumeType, (int)ly.ConsumeType);

            //如果按总金额排序
            if (this.propertyName.Equals("PayAmount".ToUpper()))
                //按数字方式，然后按升序或降序方式比较大小
                return CompareNumbers(lx.PayAmount, ly.PayAmount);

            //如果按积分排序
            if (this.propertyName.Equals("Points".ToUpper()))
                //按数字方式，然后按升序或降序方式比较大小
                return CompareNumbers((decimal)lx.Points, (decimal)ly.Points);

            //如果按应付金额排序
            if (this.propertyName.Equals("ShouldPay".ToUpper()))
                //按数字方式，然后按升序或降序方式比较大小
                return CompareNumbers(lx.ShouldPay, ly.ShouldPay);

            //如果按单价排序
            if (this.propertyName.Equals("TotalAmount".ToUpper()))
                //按数字方式，然后按升序或降序方式比较大小
                return CompareNumbers(lx.TotalAmount, ly.TotalAmount);

            //如果按关联记录标识进行排序
            if (this.propertyName.Equals("BoundLogID".ToUpper()))
                //按字符方式，然后按升序或降序方式比较大小
                return CompareStrings(lx.BoundLogID, ly.BoundLogID);

            //如果按描述进行排序
            if (this.propertyName.Equals("Description".ToUpper()))
                return CompareStrings(lx.Description, ly.Description);

            //如果按联系人标识进行排序
            if (this.propertyName.Equals("LinkmanID".ToUpper()))
                //按字符方式，然后按升序或降序方式比较大小
                return CompareStrings(lx.LinkmanID, ly.LinkmanID);

            //如果按联系人姓名进行排序
            if (this.propertyName.Equals("LinkmanName".ToUpper()))
                //按字符方式，然后按升序或降序方式比较大小
                return CompareStrings(lx.LinkmanName, ly.LinkmanName);

            //如果按数量进行排序
            if (this.propertyName.Equals("Count".ToUpper()))
                //按数字方式，然后按升序或降序方式比较大小
                return CompareNumbers(lx.Count, ly.Count);

            //如果按产品进行排序
            if (this.propertyName.Equals("Products".ToUpper()))
                //按字符方式，然后按升序或降序方式比较大小
                return CompareStrings(lx.Products, ly.Products);

            // This is the fallback for every property name not matched above.
            return CompareStrings(lx.ID, ly.ID);
        }

        /// <summary>
        /// 比较
        /// </summary>
        /// <param name="val1">比较对象</param>
        /// <param name="val2">被比较对象</param>
        /// <returns>0等于，小于０小于，大于０大于</returns>
        private int CompareStrings(string val1, string val2)
        {
            // string.Compare orders null before any string, and the sign flip reverses that order,
            // along with all others, for Descending.
            return string.Compare(val1, val2) * (direction == ListSortDirection.Ascending ? 1 : -1);
        }

        /// <summary>
        /// 比较
        /// </summary>
        /// <param name="val1">比较对象</param>
        /// <param name="val2">被比较对象</param>
        /// <returns>0等于，小于０小于，大于０大于</returns>
        private int CompareDates(DateTime val1, DateTime val2)
        {
            // For example, with Descending and a val1 later than val2 the result is -1, so the
            // later time sorts first.
            if (val1 > val2)
                return direction == ListSortDirection.Ascending ? 1 : -1;
            else if (val1 < val2)
                return direction == ListSortDirection.Ascending ? -1 : 1;
            return 0;
        }

        /// <summary>
        /// 比较
        /// </summary>
        /// <param name="val1">比较对象</param>
        /// <param name="val2">被比较对象</param>
        /// <returns>0等于，小于０小于，大于０大于</returns>
        private int CompareNumbers(decimal val1, decimal val2)
        {
            // Integer arguments widen to decimal implicitly. For example, with Descending, 10
            // against 20 takes the val1 < val2 branch and returns 1, so 20 sorts before 10.
            if (val1 > val2)
                return direction == ListSortDirection.Ascending ? 1 : -1;
            else if (val1 < val2)
                return direction == ListSortDirection.Ascending ? -1 : 1;
            return 0;
        }
    }
}
