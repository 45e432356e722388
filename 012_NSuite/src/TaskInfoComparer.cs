/*
 * Sorts CAssignment objects by one property chosen by a numeric index, in the direction given at
 * construction. Strings go through String.Compare and dates through CompareDates, and both reverse
 * their result for Descending, so one comparer serves both directions. Both arguments are cast to
 * CAssignment, so any other element type throws InvalidCastException.
 */
using OutlookStyleControls;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace NSuite
{
    /// <summary>
    /// 可以根据不同的属性类进行定制
    /// </summary>
    public class TaskInfoComparer : System.Collections.IComparer
    {
       
        private int propertyIndex;
        private System.ComponentModel.ListSortDirection direction;

        /// <summary>
        /// 初始化Comparer
        /// </summary>
        /// <param name="propertyIndex"></param>
        /// <param name="direction"></param>
        public TaskInfoComparer(int propertyIndex, System.ComponentModel.ListSortDirection direction)
        {
            this.propertyIndex = propertyIndex;
            this.direction = direction;
        }

        #region IComparer 成员

        public int Compare(object x, object y)
        {

            CAssignment taskInfo1 = (CAssignment)x;
            CAssignment taskInfo2 = (CAssignment)y;

            // The property name is read by reflection on every call; an index outside the property
            // array throws IndexOutOfRangeException before any comparison.
            String debugname = taskInfo1.GetType().GetProperties()[propertyIndex].Name;
            // Indices 1 to 12 pick a property, with 9 and 11 both comparing AccomplishedTime; 0,
            // 10 and any other index compare by ID.
            switch (propertyIndex)
            {
                case 1:
                    return CompareStrings(taskInfo1.Status, taskInfo2.Status);
                case 2:
                    return CompareStrings(taskInfo1.Type, taskInfo2.Type);
                case 3:
                    return CompareStrings(taskInfo1.Title, taskInfo2.Title);
                case 4:
                    return CompareStrings(taskInfo1.Content, taskInfo2.Content);
                case 5:
                    return CompareDates(taskInfo1.StartDate, taskInfo2.StartDate);
                case 6:
                    return CompareDates(taskInfo1.EndDate, taskInfo2.EndDate);
                case 7:
                    return CompareStrings(taskInfo1.Flag, taskInfo2.Flag);
                case 8:
                    return CompareDates(taskInfo1.RemindTime, taskInfo2.RemindTime);
                case 9:
                    return CompareDates(taskInfo1.AccomplishedTime, taskInfo2.AccomplishedTime);
                case 11:
                    return CompareDates(taskInfo1.AccomplishedTime, taskInfo2.AccomplishedTime);
                case 12:
                    return CompareDates(taskInfo1.CreatedTime, taskInfo2.CreatedTime);
                default:
                    return CompareStrings(taskInfo1.ID, taskInfo2.ID);
            }
        }

        #endregion

        private int CompareStrings(string val1, string val2)
        {
            // String.Compare puts null before any string; for Descending the sign is flipped, so
            // larger strings come first.
            return String.Compare(val1, val2) * (direction == 0 ? 1 : -1);
        }

        private int CompareDates(DateTime val1, DateTime val2)
        {
            // Example: an earlier time against a later one gives -1 ascending and 1 descending;
            // equal times give 0.
            if (val1 > val2)
                return (direction == 0 ? 1 : -1);
            else if (val1 < val2)
                return (direction == 0 ? -1 : 1);
            else
                return 0;
        }
        private int CompareNumbers(Double val1, Double val2)
        {
            // NaN is neither greater nor less than any value, so it ties with every number.
            if (val1 > val2)
                return (direction == 0 ? 1 : -1);
            else if (val1 < val2)
                return (direction == 0 ? -1 : 1);
            else
                return 0;
        }
    }
}
