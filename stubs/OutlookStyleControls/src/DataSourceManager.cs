// Stand-in for the outside OutlookStyleControls library (OutlookGrid). This file: the grid's copy
// of the list handed to BindData, read column by column for the grid extenders.
using System;
using System.Collections;
using System.Reflection;

namespace OutlookStyleControls
{
    #region DataSourceManager
    /// <summary>
    /// The bound list as rows of values. Columns holds the public property names of the items in
    /// the order of Type.GetProperties(), the order the program's comparers index by; each row
    /// holds the values of one item in that order.
    /// </summary>
    public class DataSourceManager
    {
        private ArrayList m_Columns = new ArrayList();
        private ArrayList m_Rows = new ArrayList();

        /// <summary>
        /// Reads every item of the list. dataMember is not used: the program binds plain lists.
        /// </summary>
        public DataSourceManager(object dataSource, string dataMember)
        {
            IEnumerable items = dataSource as IEnumerable;
            if (items == null)
                throw new ArgumentException("OutlookGrid binds to a list of items.", "dataSource");
            foreach (object item in items)
            {
                if (item == null)
                    continue;
                PropertyInfo[] properties = item.GetType().GetProperties();
                if (m_Columns.Count == 0)
                {
                    foreach (PropertyInfo property in properties)
                        m_Columns.Add(property.Name);
                }
                m_Rows.Add(new DataSourceRow(item, properties));
            }
        }

        /// <summary>
        /// Column names (strings).
        /// </summary>
        public ArrayList Columns
        {
            get { return m_Columns; }
        }

        /// <summary>
        /// The rows (DataSourceRow), in the list's order or as last sorted.
        /// </summary>
        public ArrayList Rows
        {
            get { return m_Rows; }
        }

        /// <summary>
        /// Sorts the rows with a comparer of the bound items.
        /// </summary>
        public void Sort(IComparer comparer)
        {
            m_Rows.Sort(new BoundItemComparer(comparer));
        }

        private class BoundItemComparer : IComparer
        {
            private IComparer m_Comparer;

            public BoundItemComparer(IComparer comparer)
            {
                m_Comparer = comparer;
            }

            public int Compare(object x, object y)
            {
                return m_Comparer.Compare(((DataSourceRow)x).BoundItem, ((DataSourceRow)y).BoundItem);
            }
        }
    }
    #endregion

    #region DataSourceRow
    /// <summary>
    /// The values of one bound item; a null value is held as DBNull.Value, whose string is empty.
    /// </summary>
    public class DataSourceRow : CollectionBase
    {
        private object m_BoundItem;

        internal DataSourceRow(object boundItem, PropertyInfo[] properties)
        {
            m_BoundItem = boundItem;
            foreach (PropertyInfo property in properties)
            {
                object value = property.GetIndexParameters().Length == 0 ? property.GetValue(boundItem, null) : null;
                List.Add(value ?? DBNull.Value);
            }
        }

        /// <summary>
        /// The item the values were read from.
        /// </summary>
        public object BoundItem
        {
            get { return m_BoundItem; }
        }

        public object this[int index]
        {
            get { return List[index]; }
        }
    }
    #endregion
}
