/*
 * Static helpers that look up OutlookGrid columns by name or index and read a cell's text.
 */
using System;
using OutlookStyleControls;

namespace NSuite.Task
{
    public static class ListUtil
    {
        /// <summary>
        /// 根据列名查询列的索引
        /// </summary>
        /// <param name="strColumnName"></param>
        /// <returns>-1表示没有找到指定列名的列</returns>
        public static int GetIndexByColumnName(OutlookGrid grid, string strColumnName)
        {
            int iIndex = -1;
            for (int index = 0; index < grid.ColumnCount; index++)
            {
                // Case-insensitive through ToUpper; the first matching column wins, and -1 stays
                // when none matches.
                if (grid.Columns[index].Name.ToUpper() == strColumnName.ToUpper())
                {
                    iIndex = index;

                    break;
                }
            }

            return iIndex;
        }

        //根据索引获取列名
        //返回空表示没有找到指定列名的列
        public static string GetColunmNameByIndex(OutlookGrid grid, int index)
        {
            string columnName = string.Empty;
            // Out-of-range indexes, including negatives, return the empty string instead of
            // throwing.
            if (index >= 0 && index < grid.ColumnCount)
            {
                columnName = grid.Columns[index].Name;
            }

            return columnName;
        }

        /// <summary>
        /// 根据列名查询列的值
        /// </summary>
        /// <param name="columnName"></param>
        /// <param name="rowIndex"></param>
        /// <returns></returns>
        public static string GetValueByColumnName(
            OutlookGrid grid, 
            string columnName,
            int rowIndex)
        {
            int iIndex = ListUtil.GetIndexByColumnName(grid, columnName);
            // The column must exist and rowIndex must be a valid row, otherwise the indexers
            // throw; a null cell value yields the empty string rather than an exception.
            if (grid.Rows[rowIndex].Cells[iIndex].Value == null) return string.Empty;
            return grid.Rows[rowIndex].Cells[iIndex].Value.ToString();
        }
    }
}
