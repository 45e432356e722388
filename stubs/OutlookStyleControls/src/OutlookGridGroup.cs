// Stand-in for the outside OutlookStyleControls library (OutlookGrid). This file: the group a
// group row stands for, the default group, and the grid extender the program hands to BindData.
using System;
using System.Windows.Forms;

namespace OutlookStyleControls
{
    #region IOutlookGridGroup
    /// <summary>
    /// A group of rows that share one value of the grouping Column. The grid clones the template
    /// group for every new value, and compares a group with a row's value to see whether the row
    /// belongs to it (CompareTo returns 0).
    /// </summary>
    public interface IOutlookGridGroup : IComparable, ICloneable
    {
        object Value { get; set; }
        string Text { get; set; }
        bool Collapsed { get; set; }
        DataGridViewColumn Column { get; set; }
        int ItemCount { get; set; }
        int Height { get; set; }
    }
    #endregion

    #region OutlookgGridDefaultGroup
    /// <summary>
    /// Groups by the plain value of the column; its row reads "header: value  总数: count".
    /// </summary>
    public class OutlookgGridDefaultGroup : IOutlookGridGroup
    {
        private object m_Value;
        private string m_Text;
        private bool m_Collapsed;
        private DataGridViewColumn m_Column;
        private int m_ItemCount;
        private int m_Height = 40;

        public object Value
        {
            get { return m_Value; }
            set { m_Value = value; }
        }

        public string Text
        {
            get
            {
                if (m_Column == null)
                    return string.Format("未绑定组: {0}  总数: {1} ", m_Value, m_ItemCount);
                return string.Format("{0}: {1}  总数: {2} ", m_Column.HeaderText, m_Value, m_ItemCount);
            }
            set { m_Text = value; }
        }

        public bool Collapsed
        {
            get { return m_Collapsed; }
            set { m_Collapsed = value; }
        }

        public DataGridViewColumn Column
        {
            get { return m_Column; }
            set { m_Column = value; }
        }

        public int ItemCount
        {
            get { return m_ItemCount; }
            set { m_ItemCount = value; }
        }

        public int Height
        {
            get { return m_Height; }
            set { m_Height = value; }
        }

        public object Clone()
        {
            return MemberwiseClone();
        }

        /// <summary>
        /// Compares the values as strings; obj is a row value or another group.
        /// </summary>
        public int CompareTo(object obj)
        {
            IOutlookGridGroup group = obj as IOutlookGridGroup;
            object other = group != null ? group.Value : obj;
            return string.Compare(Convert.ToString(m_Value), Convert.ToString(other));
        }
    }
    #endregion

    #region IGridExtend
    /// <summary>
    /// Builds an OutlookGrid's columns and rows from its dataSource. BindData hands the grid to
    /// the extender, asks for the columns and fills the rows; Sort fills them again.
    /// </summary>
    public interface IGridExtend
    {
        OutlookGrid BindGrid { get; set; }
        void SetupColumns();
        void FillGrid(IOutlookGridGroup groupingStyle);
    }
    #endregion
}
