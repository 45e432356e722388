/*
 * Turns a data source into grid rows. Rebuild reads the records (GetRecords), sorts and groups
 * them (BuildObjectList), stores the result as ObjectList, updates the header sort glyphs, then
 * clears the grid and adds one row per ObjectList entry. Each cell value comes from
 * ControllerForExtend.OnCellValueNeeded, which reads ObjectList by row index, so row i and
 * ObjectList[i] must stay in step. Init must bind the grid before any rows can be built. The
 * DataSource setter and Sort rebuild at once; the sort properties are only stored and take effect
 * at the next Rebuild.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace ElraTra.Common.UI
{
    /// <summary>
    /// DataGridViewExtend 的控制器。扩展数据源模式下，它把数据源的记录按当前排序列排序，
    /// 按网格的分组模板分成大纲组，得到 ObjectList（组对象在前，其成员紧随其后），
    /// 再为 ObjectList 的每一项建一行，第 i 行对应 ObjectList[i]。
    /// </summary>
    public class ControllerForDataGridViewExtend
    {
        #region 成员变量

        /// <summary>
        /// 所控制的网格
        /// </summary>
        private DataGridViewExtend m_Grid;

        /// <summary>
        /// 数据源
        /// </summary>
        private object m_DataSource;

        /// <summary>
        /// 行对应的对象：组对象与数据记录
        /// </summary>
        private List<object> m_ObjectList = new List<object>();

        /// <summary>
        /// 是否启用扩展数据源
        /// </summary>
        private bool m_IsUseDataSourceExtend;

        /// <summary>
        /// 当前排序列索引
        /// </summary>
        private int m_CurrentSortColumnIndex = -1;

        /// <summary>
        /// 当前排序列名
        /// </summary>
        private string m_CurrentSortColumnName;

        /// <summary>
        /// 当前排序方向
        /// </summary>
        private SortOrder m_CurrentSortOrder = SortOrder.None;

        /// <summary>
        /// 单元格取值与格式化的提供者
        /// </summary>
        private IControllerForExtend m_ControllerForExtend;

        #endregion

        #region 初始化

        /// <summary>
        /// 绑定网格
        /// </summary>
        /// <param name="grid">网格</param>
        public void Init(DataGridViewExtend grid)
        {
            // Only stores the grid and does not rebuild; a data source set before this has an
            // ObjectList but no rows until the next Rebuild.
            m_Grid = grid;
        }

        #endregion

        #region 公有属性

        /// <summary>
        /// 是否启用扩展数据源
        /// </summary>
        public bool IsUseDataSourceExtend
        {
            get { return m_IsUseDataSourceExtend; }
            set { m_IsUseDataSourceExtend = value; }
        }

        /// <summary>
        /// 数据源：DataTable、DataView 或任意对象集合。设置后立即排序、分组并重建行。
        /// </summary>
        public object DataSource
        {
            get { return m_DataSource; }
            set
            {
                m_DataSource = value;
                // Rebuilds even when the same source is assigned again.
                Rebuild();
            }
        }

        /// <summary>
        /// 行对应的对象
        /// </summary>
        public List<object> ObjectList
        {
            get { return m_ObjectList; }
        }

        /// <summary>
        /// 当前排序列索引（排序列名为空时按它找列）
        /// </summary>
        public int CurrentSortColumnIndex
        {
            get { return m_CurrentSortColumnIndex; }
            // Setting this or the other sort properties does not rebuild; call Sort or Rebuild
            // afterwards.
            set { m_CurrentSortColumnIndex = value; }
        }

        /// <summary>
        /// 当前排序列名
        /// </summary>
        public string CurrentSortColumnName
        {
            get { return m_CurrentSortColumnName; }
            set { m_CurrentSortColumnName = value; }
        }

        /// <summary>
        /// 当前排序方向，None 表示不排序也不分组
        /// </summary>
        public SortOrder CurrentSortOrder
        {
            get { return m_CurrentSortOrder; }
            set { m_CurrentSortOrder = value; }
        }

        /// <summary>
        /// 单元格取值与格式化的提供者；未设置时为按列名取记录属性的缺省实现
        /// </summary>
        public IControllerForExtend ControllerForExtend
        {
            get
            {
                // The default provider is created once, on first read; assigning null makes the
                // next read create a fresh default.
                if (m_ControllerForExtend == null)
                {
                    m_ControllerForExtend = new DefaultControllerForExtend(this);
                }
                return m_ControllerForExtend;
            }
            set { m_ControllerForExtend = value; }
        }

        #endregion

        #region 排序与分组

        /// <summary>
        /// 按列排序并重建行
        /// </summary>
        /// <param name="column">排序列</param>
        /// <param name="direction">方向</param>
        public void Sort(DataGridViewColumn column, ListSortDirection direction)
        {
            // A null column keeps the previous sort column but still applies the new direction and
            // rebuilds.
            if (column != null)
            {
                m_CurrentSortColumnName = column.Name;
                m_CurrentSortColumnIndex = column.Index;
            }
            // This path only yields Ascending or Descending, never None.
            m_CurrentSortOrder = direction == ListSortDirection.Ascending ? SortOrder.Ascending : SortOrder.Descending;
            Rebuild();
        }

        /// <summary>
        /// 当前排序列：按名找，找不到时按索引找
        /// </summary>
        public DataGridViewColumn GetSortColumn()
        {
            if (m_Grid == null)
            {
                return null;
            }
            // The name is tried first because a column's Index changes when columns are inserted
            // or removed.
            if (!string.IsNullOrEmpty(m_CurrentSortColumnName) && m_Grid.Columns.Contains(m_CurrentSortColumnName))
            {
                return m_Grid.Columns[m_CurrentSortColumnName];
            }
            if (m_CurrentSortColumnIndex >= 0 && m_CurrentSortColumnIndex < m_Grid.Columns.Count)
            {
                return m_Grid.Columns[m_CurrentSortColumnIndex];
            }
            return null;
        }

        /// <summary>
        /// 由数据源重建 ObjectList 与网格的行
        /// </summary>
        public void Rebuild()
        {
            // ObjectList is built before the grid check, so it is filled even when no grid is
            // bound.
            m_ObjectList = BuildObjectList(GetRecords(m_DataSource));
            if (m_Grid == null)
            {
                return;
            }

            DataGridViewColumn sortColumn = GetSortColumn();
            foreach (DataGridViewColumn column in m_Grid.Columns)
            {
                // Only the resolved sort column shows a glyph; with order None it shows none
                // either.
                column.HeaderCell.SortGlyphDirection = column == sortColumn ? m_CurrentSortOrder : SortOrder.None;
            }

            m_Grid.Rows.Clear();
            // With no columns no rows are added, though ObjectList is still filled.
            if (m_Grid.Columns.Count == 0)
            {
                return;
            }
            // Holds the most recent group row so that the record rows after it can point back to
            // it.
            IDataGridViewRowGroup group = null;
            for (int i = 0; i < m_ObjectList.Count; i++)
            {
                object obj = m_ObjectList[i];
                // RowTemplate must be a DataGridViewRowExtend or this cast throws. Cloning gives
                // each row its own copy, and CreateCells builds one cell per grid column.
                DataGridViewRowExtend row = (DataGridViewRowExtend)m_Grid.RowTemplate.Clone();
                row.CreateCells(m_Grid);
                row.IsGroupRow = obj is IDataGridViewRowGroup;
                if (row.IsGroupRow)
                {
                    group = (IDataGridViewRowGroup)obj;
                }
                for (int c = 0; c < m_Grid.Columns.Count; c++)
                {
                    // Row index i works as an ObjectList index because the rows were cleared and
                    // are added in ObjectList order.
                    DataGridViewCellValueEventArgs e = new DataGridViewCellValueEventArgs(c, i);
                    ControllerForExtend.OnCellValueNeeded(e);
                    row.Cells[c].Value = e.Value;
                }
                m_Grid.Rows.Add(row);
                // Group rows point to themselves and record rows to the nearest group row above.
                // Without a group template no group object exists, so every row gets null.
                row.HostedGroup = group;
            }
        }

        /// <summary>
        /// 排序并分组：有排序列且方向不为 None 时按该列的值排序；网格有分组模板时，
        /// 分组键相同的相邻记录归入一个组，组对象放在其成员之前
        /// </summary>
        private List<object> BuildObjectList(List<object> records)
        {
            DataGridViewColumn column = GetSortColumn();
            // A sort column that resolves neither by name nor by index also leaves the records in
            // source order, with no groups.
            if (column == null || m_CurrentSortOrder == SortOrder.None)
            {
                return records;
            }
            string name = GetPropertyName(column);
            // Each record's sort value is read once here, so the comparer does not repeat the
            // per-record lookup.
            object[] values = new object[records.Count];
            int[] order = new int[records.Count];
            for (int i = 0; i < records.Count; i++)
            {
                values[i] = GetValue(records[i], name);
                order[i] = i;
            }
            // Example: values [3, null, 1] ascending give order [1, 2, 0] because null is
            // smallest; descending gives [0, 2, 1], with null last.
            int sign = m_CurrentSortOrder == SortOrder.Descending ? -1 : 1;
            // Ties fall back to the source order, so the sort is stable.
            Array.Sort(order, (a, b) =>
            {
                int result = sign * CompareValues(values[a], values[b]);
                // The tie-break is not multiplied by sign, so equal values keep source order in
                // both directions.
                return result != 0 ? result : a.CompareTo(b);
            });

            IDataGridViewRowGroup template = m_Grid != null ? m_Grid.GroupTemplate : null;
            List<object> list = new List<object>();
            IDataGridViewRowGroup group = null;
            foreach (int index in order)
            {
                if (template != null)
                {
                    // Only adjacent records are merged, relying on the sort to bring equal keys
                    // together. object.Equals also matches two null keys. Example: sorted keys A,
                    // A, B give group A (count 2), record, record, group B (count 1), record.
                    object key = template.GetGroupValue(values[index]);
                    if (group == null || !Equals(group.Value, key))
                    {
                        // Each group is a clone of the template with Value, ItemCount and
                        // Collapsed reset, so it inherits none of the template's state.
                        group = (IDataGridViewRowGroup)template.Clone();
                        group.Value = key;
                        group.ItemCount = 0;
                        group.Collapsed = false;
                        list.Add(group);
                    }
                    group.ItemCount++;
                }
                list.Add(records[index]);
            }
            return list;
        }

        /// <summary>
        /// 比较两个值：空值最小，同类可比较的值直接比较，其他按文字比较
        /// </summary>
        internal static int CompareValues(object a, object b)
        {
            bool aNull = a == null || a == DBNull.Value;
            bool bNull = b == null || b == DBNull.Value;
            if (aNull || bNull)
            {
                // Null and DBNull count as equal to each other and below any value.
                return aNull == bNull ? 0 : (aNull ? -1 : 1);
            }
            // Direct comparison needs both values to be of the same type. An int 5 and a long 3
            // are compared as the text "5" and "3", and as text "10" sorts before "9".
            if (a.GetType() == b.GetType() && a is IComparable)
            {
                return ((IComparable)a).CompareTo(b);
            }
            return string.Compare(Convert.ToString(a), Convert.ToString(b), StringComparison.CurrentCulture);
        }

        #endregion

        #region 取值

        /// <summary>
        /// 数据源中的记录：DataTable/DataView 为各 DataRowView，集合为各元素
        /// </summary>
        private static List<object> GetRecords(object dataSource)
        {
            List<object> records = new List<object>();
            if (dataSource is DataTable)
            {
                // Records then become the DataRowView items of the default view, following that
                // view's filter and sort.
                dataSource = ((DataTable)dataSource).DefaultView;
            }
            else if (dataSource is DataSet && ((DataSet)dataSource).Tables.Count > 0)
            {
                // Only the first table of a DataSet is used.
                dataSource = ((DataSet)dataSource).Tables[0].DefaultView;
            }
            IEnumerable enumerable = dataSource as IEnumerable;
            // A string is IEnumerable of its characters, so it is excluded; null and other
            // non-enumerable sources give an empty list.
            if (enumerable != null && !(dataSource is string))
            {
                foreach (object record in enumerable)
                {
                    records.Add(record);
                }
            }
            return records;
        }

        /// <summary>
        /// 列对应的记录字段名：DataPropertyName，没有时为列名
        /// </summary>
        internal static string GetPropertyName(DataGridViewColumn column)
        {
            return string.IsNullOrEmpty(column.DataPropertyName) ? column.Name : column.DataPropertyName;
        }

        /// <summary>
        /// 记录上某字段的值：DataRowView 取同名列，其他对象取同名属性；没有时为 null
        /// </summary>
        internal static object GetValue(object record, string name)
        {
            if (record == null || string.IsNullOrEmpty(name))
            {
                return null;
            }
            DataRowView view = record as DataRowView;
            if (view != null)
            {
                // A column missing from the table gives null rather than an exception.
                return view.Row.Table.Columns.Contains(name) ? view[name] : null;
            }
            // Find is called with ignoreCase true, so the property name matches regardless of
            // case.
            PropertyDescriptor property = TypeDescriptor.GetProperties(record).Find(name, true);
            return property != null ? property.GetValue(record) : null;
        }

        #endregion

        #region 缺省取值提供者

        /// <summary>
        /// 缺省的取值与格式化：记录行取列对应字段的值；组标题行在第一列给出组标题并以粗体显示。
        /// </summary>
        private class DefaultControllerForExtend : IControllerForExtend
        {
            /// <summary>
            /// As a nested class, this provider reads the owner's private list and grid directly.
            /// </summary>
            private readonly ControllerForDataGridViewExtend m_Owner;

            public DefaultControllerForExtend(ControllerForDataGridViewExtend owner)
            {
                m_Owner = owner;
            }

            public void OnCellValueNeeded(DataGridViewCellValueEventArgs e)
            {
                // Out-of-range rows or an unbound grid leave e.Value unchanged.
                if (e.RowIndex < 0 || e.RowIndex >= m_Owner.m_ObjectList.Count || m_Owner.m_Grid == null)
                {
                    return;
                }
                object obj = m_Owner.m_ObjectList[e.RowIndex];
                IDataGridViewRowGroup group = obj as IDataGridViewRowGroup;
                if (group != null)
                {
                    // Only the first column shows the group title; the other cells of a group row
                    // stay empty.
                    e.Value = e.ColumnIndex == 0 ? group.Text : null;
                    return;
                }
                e.Value = GetValue(obj, GetPropertyName(m_Owner.m_Grid.Columns[e.ColumnIndex]));
            }

            public void OnCellFormatting(DataGridViewCellFormattingEventArgs e)
            {
                if (e.RowIndex < 0 || e.RowIndex >= m_Owner.m_ObjectList.Count || m_Owner.m_Grid == null)
                {
                    return;
                }
                if (m_Owner.m_ObjectList[e.RowIndex] is IDataGridViewRowGroup)
                {
                    // A new bold Font is created on every formatting call for a group row.
                    e.CellStyle.Font = new Font(m_Owner.m_Grid.Font, FontStyle.Bold);
                }
            }
        }

        #endregion
    }
}
