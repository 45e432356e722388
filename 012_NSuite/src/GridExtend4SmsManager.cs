using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using OutlookStyleControls;
using SMSApplication.SmsManager;

namespace NSuite
{
    /// <summary>
    /// Adapts an OutlookGrid to the SMS folders (CSmsInbox, CSmsOutbox, CSmsDraft, CSmsDeleted).
    /// One column per property of the bound items, in property order (the SMS view's comparers
    /// index by that order); the SmsBtn properties (Reply, Delete, Transmit, Revert) become image
    /// columns that the view draws as buttons. Rows next to each other that fall in the same
    /// group of the grouping column stand under one group row. BindGrid must be set first.
    /// </summary>
    public class GridExtend4SmsManager : IGridExtend
    {
        #region 属性

        private OutlookGrid m_OutlookGrid = null;

        /// <summary>
        /// The grid this class builds.
        /// </summary>
        public OutlookGrid BindGrid
        {
            get { return m_OutlookGrid; }
            set { m_OutlookGrid = value; }
        }

        /// <summary>
        /// The bound grid's columns.
        /// </summary>
        public DataGridViewColumnCollection Columns
        {
            get { return m_OutlookGrid.Columns; }
        }

        #endregion

        #region 设置列

        /// <summary>
        /// Rebuilds the columns from the property names of the bound items.
        /// </summary>
        public void SetupColumns()
        {
            m_OutlookGrid.Columns.Clear();
            if (m_OutlookGrid.dataSource == null || m_OutlookGrid.dataSource.Rows.Count <= 0)
                return;
            foreach (string name in m_OutlookGrid.dataSource.Columns)
            {
                DataGridViewColumn column;
                if (IsButtonColumn(name))
                {
                    column = new DataGridViewImageColumn();
                    column.Width = 40;
                }
                else
                {
                    column = new DataGridViewTextBoxColumn();
                    column.Width = name == "Content" ? 260 : 110;
                }
                column.Name = name;
                column.HeaderText = GetHeaderText(name);
                column.SortMode = DataGridViewColumnSortMode.Programmatic;
                Columns.Add(column);
            }
        }

        private static bool IsButtonColumn(string name)
        {
            return name == SmsBtn.Reply.ToString() || name == SmsBtn.Delete.ToString()
                || name == SmsBtn.Transmit.ToString() || name == SmsBtn.Revert.ToString();
        }

        private static string GetHeaderText(string name)
        {
            switch (name)
            {
                case "ID": return "编号";
                case "IsRead": return "已读";
                case "OrderID": return "批次";
                case "BoundNumber": return "号码";
                case "PhoneNumber": return "号码";
                case "LinkmanID": return "联系人";
                case "LinkmanName": return "联系人";
                case "Sender": return "发件人";
                case "Receiver": return "收件人";
                case "Content": return "内容";
                case "ReceivedTime": return "接收时间";
                case "SendTime": return "发送时间";
                case "CreateTime": return "创建时间";
                case "BoundTime": return "时间";
                case "Count": return "条数";
                case "Status": return "状态";
                case "SmsClass": return "类型";
                case "Type": return "来源";
                case "OwnerID": return "所有者";
                case "Reply": return "回复";
                case "Delete": return "删除";
                case "Transmit": return "转发";
                case "Revert": return "还原";
                default: return name;
            }
        }

        #endregion

        #region 填充数据

        /// <summary>
        /// Fills the rows in the order of the bound list; with a group style, a group row is put
        /// before each run of rows whose grouping values fall in the same group.
        /// </summary>
        public void FillGrid(IOutlookGridGroup groupingStyle)
        {
            m_OutlookGrid.Rows.Clear();
            if (m_OutlookGrid.dataSource == null || m_OutlookGrid.dataSource.Rows.Count <= 0)
                return;
            int linkmanNameIndex = OutlookGridHelper.GetIndexByColumnName(m_OutlookGrid, "LinkmanName");
            IOutlookGridGroup group = null;
            foreach (DataSourceRow dataRow in m_OutlookGrid.dataSource.Rows)
            {
                if (groupingStyle != null)
                {
                    object value = dataRow[groupingStyle.Column.Index];
                    if (group == null || group.CompareTo(value) != 0)
                    {
                        group = (IOutlookGridGroup)groupingStyle.Clone();
                        group.Value = value;
                        group.ItemCount = 0;
                        OutlookGridLinkmanGroup linkmanGroup = group as OutlookGridLinkmanGroup;
                        if (linkmanGroup != null && linkmanNameIndex >= 0)
                            linkmanGroup.LinkmanName = Convert.ToString(dataRow[linkmanNameIndex]);
                        OutlookGridRow groupRow = (OutlookGridRow)m_OutlookGrid.RowTemplate.Clone();
                        groupRow.Group = group;
                        groupRow.IsGroupRow = true;
                        groupRow.Height = group.Height;
                        groupRow.CreateCells(m_OutlookGrid, group.Value);
                        m_OutlookGrid.Rows.Add(groupRow);
                    }
                    group.ItemCount++;
                }

                OutlookGridRow row = (OutlookGridRow)m_OutlookGrid.RowTemplate.Clone();
                row.Group = group;
                int index = 0;
                foreach (object field in dataRow)
                {
                    DataGridViewCell cell;
                    if (IsButtonColumn(Columns[index].Name))
                        cell = new DataGridViewImageCell();
                    else
                        cell = new DataGridViewTextBoxCell();
                    cell.Value = field.ToString();
                    row.Cells.Add(cell);
                    index++;
                }
                m_OutlookGrid.Rows.Add(row);
            }
        }

        #endregion

        #region 分组类

        /// <summary>
        /// Groups by send, receive or creation date: today, yesterday, this week, last week and
        /// older (the call history's date groups).
        /// </summary>
        public class OutlookGridDateGroup : GridExtend4BoundHistory.OutlookGridDateGroup
        {
        }

        /// <summary>
        /// Groups by the plain text of the column: "header: value  总数: n".
        /// </summary>
        public class GridSmsDefaultGroup : OutlookgGridDefaultGroup, IOutlookGridGroup
        {
            public new string Text
            {
                get
                {
                    string header = Column == null ? "未绑定组" : Column.HeaderText;
                    return string.Format("{0}: {1}  总数: {2} ", header, GetValueText(), ItemCount);
                }
                set { }
            }

            /// <summary>
            /// The value as shown in the group row.
            /// </summary>
            protected virtual string GetValueText()
            {
                return Convert.ToString(Value);
            }
        }

        /// <summary>
        /// Groups by SMS class, named as the grid shows it (普通短信, 消费短信, ...).
        /// </summary>
        public class GridSmsClassGroup : GridSmsDefaultGroup
        {
            protected override string GetValueText()
            {
                switch (Convert.ToString(Value))
                {
                    case "Normal": return "普通短信";
                    case "Consume": return "消费短信";
                    case "Abandon": return "漏话短信";
                    case "HangUp": return "挂机短信";
                    case "Manager": return "管理短信";
                    case "Statistics": return "经营短信";
                    default: return "未知类型";
                }
            }
        }

        /// <summary>
        /// Groups by send status, named as the grid shows it (已发送, 发送成功, ...).
        /// </summary>
        public class OutlookGridStatusGroup : GridSmsDefaultGroup
        {
            protected override string GetValueText()
            {
                switch (Convert.ToString(Value))
                {
                    case "Draft": return "草稿";
                    case "Sent": return "已发送";
                    case "Failed": return "发送失败";
                    case "Succeed": return "发送成功";
                    case "Scheduler": return "定时待发";
                    case "SchedulerCanceled": return "定时已取消";
                    default: return "未知";
                }
            }
        }

        /// <summary>
        /// Groups messages of the same text; long texts are cut to 30 characters in the group row.
        /// </summary>
        public class OutlookGridContentGroup : GridSmsDefaultGroup
        {
            protected override string GetValueText()
            {
                string content = Convert.ToString(Value);
                return content.Length > 30 ? content.Substring(0, 30) + "..." : content;
            }
        }

        /// <summary>
        /// Groups the messages of one sending (one order sent to several numbers).
        /// </summary>
        public class OutlookGridOrderGroup : GridSmsDefaultGroup
        {
        }

        /// <summary>
        /// Groups by contact ID and shows the contact's name; messages to numbers of no contact
        /// form one group of strangers.
        /// </summary>
        public class OutlookGridLinkmanGroup : GridSmsDefaultGroup
        {
            private string m_LinkmanName = string.Empty;

            /// <summary>
            /// The name shown for the group, taken from the group's first row.
            /// </summary>
            public string LinkmanName
            {
                get { return m_LinkmanName; }
                set { m_LinkmanName = value ?? string.Empty; }
            }

            protected override string GetValueText()
            {
                if (string.IsNullOrEmpty(Convert.ToString(Value)))
                    return "陌生人";
                return string.IsNullOrEmpty(m_LinkmanName) ? Convert.ToString(Value) : m_LinkmanName;
            }
        }

        #endregion
    }
}
