/*
 * Orders contact objects for a sortable list by picking the sort key from a numeric property
 * index, and flips the sign of each result for descending order. Compare casts both arguments to
 * CLinkMan, so any other object type throws InvalidCastException.
 */
using System.Collections;
using System.ComponentModel;

namespace NSuite
{
        /**//// <summary>
    /// 排序类.
    /// </summary>
    public class ContactInfoComparer : IComparer
    {
        /// <summary>
        /// Index 1 sorts by Name and 2 by Gender; any other value falls back to ID.
        /// </summary>
        private int propertyIndex;
        private ListSortDirection direction;

        /**//// <summary>
        /// 构造方法.
        /// </summary>
        public ContactInfoComparer(int propertyIndex, ListSortDirection direction)
        {
            this.propertyIndex = propertyIndex;
            this.direction = direction;
        }

        /**//// <summary>
        /// 实现IComparer接口.
        /// </summary>
        public int Compare(object x, object y)
        {
            CLinkMan link1 = (CLinkMan)x;
            CLinkMan link2 = (CLinkMan)y;
            string propertyName;
            // GetProperties on link1's runtime type is indexed with propertyIndex, so an index at
            // or beyond its count of public properties throws IndexOutOfRangeException before any
            // comparison is made.
            propertyName = link1.GetType().GetProperties()[propertyIndex].Name;
           
            switch (propertyIndex)
            {
                case 1:
                    return CompareStrings(link1.Name, link2.Name);

                case 2:
                    return CompareStrings(link1.Gender, link2.Gender);

                default:
                    return CompareStrings(link1.ID, link2.ID);       
            }
        }

        /**//// <summary>
        /// 执行比较.
        /// </summary>
        private int CompareStrings(string val1, string val2)
        {
            // string.Compare puts null before any string. For "Li" against "Wang" it returns a
            // negative value, which is kept for Ascending and negated for Descending.
            return string.Compare(val1, val2) * (direction == ListSortDirection.Ascending ? 1 : -1);
        }

        /**//// <summary>
        /// 执行比较.
        /// </summary>
        private int CompareDates(System.DateTime val1, System.DateTime val2)
        {
            if (val1 > val2)
                return (direction == ListSortDirection.Ascending) ? 1 : -1;
            else if (val1 < val2)
                return (direction == ListSortDirection.Ascending) ? -1 : 1;
            else
                return 0;
        }

        /**//// <summary>
        /// 执行比较.
        /// </summary>
        private int CompareNumbers(double val1, double val2)
        {
            if (val1 > val2)
                return (direction == ListSortDirection.Ascending) ? 1 : -1;
            else if (val1 < val2)
                return (direction == ListSortDirection.Ascending) ? -1 : 1;
            else
                return 0;
        }
    }
}
