/*
 * Orders consume records for a sortable list. The constructor fixes a column name and a direction.
 * Compare picks the record field that matches that name, compares x with y, and flips the sign
 * when the direction is descending.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;

namespace NSuite.ConsumeHistoryControl
{
    /// <summary>
    /// 用于排序
    /// </summary>
    public class CompareForSort : IComparer<ConsumeManage.ConsumeRecord>
    {
        private ListSortDirection listDirection;
        private string colName;
        /// <summary>
        /// colName must equal one of the case labels in Compare, such as "CAmount" or "CProduct";
        /// any other name makes every pair compare equal.
        /// </summary>
        public CompareForSort(ListSortDirection direction, string colName)
        {
            listDirection = direction;
            this.colName = colName;
        }

        public int Compare(ConsumeManage.ConsumeRecord x, ConsumeManage.ConsumeRecord y)
        {
            //升序或降序
            int iCompareWith = listDirection == ListSortDirection.Ascending ? 1 : -1;
            // Example: descending, x.Count 3, y.Count 5 gives iResult -1, and -1 times -1 returns
            // 1, so x sorts after y.
            int iResult = 0;
            switch (colName)
            {
                case "CAmount": //消费金额
                    // The nested ternary reduces any numeric difference to exactly 1, -1 or 0.
                    iResult = x.PayAmount > y.PayAmount ? 1 : (x.PayAmount < y.PayAmount ? -1 : 0);
                    break;
                case "ColumnPrice":
                    iResult = x.TotalAmount > y.TotalAmount ? 1 : (x.TotalAmount < y.TotalAmount ? -1 : 0);
                    break;
                case "CCount": //数量
                    iResult = x.Count > y.Count ? 1 : (x.Count < y.Count ? -1 : 0);
                    break;
                case "CConsumeTime":
                    iResult = x.ConsumeTime > y.ConsumeTime ? 1 : (x.ConsumeTime < y.ConsumeTime ? -1 : 0);
                    break;
                case "CDesc":
                    iResult = x.Description.CompareTo(y.Description);
                    break;
                case "CProduct":
                    iResult = x.Products.CompareTo(y.Products);
                    break;
                // An unknown column leaves iResult at 0, so the order of the records is left to
                // the sorting algorithm.
                default:
                    break;
            }
            //调整升序或降序
            return iResult * iCompareWith;
        }

    }
}
