/*
 * Sort setting for the call history list. It holds the column index, the direction and the bound
 * field, all set only in the constructors and exposed read-only, so changing the sort means
 * creating a new instance.
 */
using System.ComponentModel;

namespace NSuite
{
    /// <summary>
    /// 通话历史列表的排序: 列下标、方向和对应的字段
    /// </summary>
    public class SortInfo
    {
        private int m_SortColumnIndex;
        private ListSortDirection m_SortDirection;
        private EnumFieldForBoundDetail m_BoundDetail;

        /// <summary>
        /// The default sort is by the start-time column, so the field is BoundStartTime.
        /// </summary>
        public SortInfo(int sortColumnIndex, ListSortDirection sortDirection)
            : this(sortColumnIndex, sortDirection, EnumFieldForBoundDetail.BoundStartTime)
        {
        }

        /// <summary>
        /// The column index is stored as given, with no range check against the list's columns.
        /// </summary>
        public SortInfo(int sortColumnIndex, ListSortDirection sortDirection, EnumFieldForBoundDetail boundDetail)
        {
            m_SortColumnIndex = sortColumnIndex;
            m_SortDirection = sortDirection;
            m_BoundDetail = boundDetail;
        }

        public int SortColumnIndex
        {
            get { return m_SortColumnIndex; }
        }

        public ListSortDirection SortDirection
        {
            get { return m_SortDirection; }
        }

        public EnumFieldForBoundDetail BoundDetail
        {
            get { return m_BoundDetail; }
        }
    }
}
