/*
 * Orders two OutlookGridRow objects by the date text in one cell, for sorting the rows inside a
 * group. Both cells are parsed with DateTime.Parse, so text that isn't a date throws
 * FormatException.
 */
using System;
using System.Collections.Generic;
using OutlookStyleControls;
using System.Collections;
using System.ComponentModel;
namespace NSuite
{
    public class OutlookGridRowSecondColumnComparer : IComparer
    {
        private System.ComponentModel.ListSortDirection direction;
        private int columnIndex;

        /// <summary>
        /// 初始化Comparer
        /// </summary>
        /// <param name="columnIndex"></param>
        /// <param name="direction"></param>
        public OutlookGridRowSecondColumnComparer(int columnIndex, System.ComponentModel.ListSortDirection direction)
        {
            this.columnIndex = columnIndex;
            this.direction = direction;
        }
        #region IComparer 成员

        public int Compare(object x, object y)
        {

            OutlookGridRow row1 = (OutlookGridRow)x;
            OutlookGridRow row2 = (OutlookGridRow)y;

            // ListSortDirection.Ascending is 0, so it keeps date order (factor 1) and Descending
            // reverses it (factor -1).
            return DateTime.Compare(DateTime.Parse(row1.Cells[columnIndex].Value.ToString()), DateTime.Parse(row2.Cells[columnIndex].Value.ToString())) * ((int)direction == 0 ? 1 : -1);
        }

        #endregion
    }

}
