/*
 * Orders MemberLevel objects for a sort, using a property name and direction fixed at
 * construction. Compare picks a string or numeric comparison from the name and falls back to ID
 * for any unknown name. Names are matched against upper-case constants, so callers must pass them
 * in upper case. Descending order is produced by flipping the sign of the ascending result.
 */
using System;
using System.Collections;
using System.ComponentModel;

namespace NSuite.MemberManage
{
    /// <summary>
    /// 会员等级比较器
    /// </summary>
    public class MemberLevelComparer : IComparer
    {
        private string propertyName;
        private ListSortDirection direction;

        /// <summary>
        /// 构造函数
        /// </summary>
        public MemberLevelComparer(string propName, ListSortDirection pDirection)
        {
            propertyName = propName;
            direction = pDirection;
        }

        public int Compare(object x, object y)
        {
            MemberLevel row1 = (MemberLevel)x;
            MemberLevel row2 = (MemberLevel)y;

            // "LevelName".ToUpper() is "LEVELNAME" and Equals is case-sensitive, so passing
            // "LevelName" misses this branch and sorts by ID.
            if (propertyName.Equals("LevelName".ToUpper()))
            {
                return CompareStrings(row1.LevelName, row2.LevelName);
            }
            else if (propertyName.Equals("Amount".ToUpper()))
            {
                return CompareNumbers(row1.Amount, row2.Amount);
            }
            else if (propertyName.Equals("Point".ToUpper()) || propertyName.Equals("Points".ToUpper()))
            {
                // The grid column is named Point; POINTS is accepted as well.
                return CompareNumbers(row1.Point, row2.Point);
            }
            else if (propertyName.Equals("description".ToUpper()))
            {
                return CompareStrings(row1.Description, row2.Description);
            }
            else
            {
                return CompareStrings(row1.ID, row2.ID);
            }
        }

        /// <summary>
        /// 字符串比较
        /// </summary>
        /// <param name="val1"></param>
        /// <param name="val2"></param>
        /// <returns></returns>
        private int CompareStrings(string val1, string val2)
        {
            // String.Compare is culture-sensitive and places null before any string. Ascending "A"
            // vs "B" gives a negative result; descending multiplies it by -1, giving a positive
            // one.
            return String.Compare(val1, val2) * (direction == ListSortDirection.Ascending ? 1 : -1);
        }

       /// <summary>
       /// 数字比较
       /// </summary>
       /// <param name="val1"></param>
       /// <param name="val2"></param>
       /// <returns></returns>
        private int CompareNumbers(double val1, double val2)
        {
            // Returns exactly 1, -1 or 0. For example, 5 vs 3 gives 1 ascending and -1 descending,
            // and equal values give 0 in both directions.
            if (val1 > val2)
                return direction == ListSortDirection.Ascending ? 1 : -1;

            else if (val1 < val2)
                return direction == ListSortDirection.Ascending ? -1 : 1;

            else
                return 0;
        }
    }
}
