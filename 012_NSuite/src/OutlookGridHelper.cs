/*
 * Looks up columns and cells of an OutlookGrid by column name, by enum field or by position, and
 * returns column names, column or row positions, or cell text. Name and content matches compare
 * upper-cased strings, so they ignore case; the first match wins, and -1 means nothing matched.
 * The content and value lookups first resolve their column through GetIndexByColumnName.
 */
using System;
using System.Windows.Forms;
using OutlookStyleControls;

namespace NSuite
{
    public static class OutlookGridHelper
    {
        #region Get Value
        /// <summary>
        /// Despite its name, rowIndex is used as a column position. Anything outside 0 to
        /// ColumnCount - 1, such as -1 or ColumnCount, returns an empty string.
        /// </summary>
        public static string GetColunmNameByIndex(OutlookGrid outlookGrid, int rowIndex)
        {
            string columnName = string.Empty;
            if (rowIndex >= 0 && rowIndex < outlookGrid.ColumnCount)
            {
                columnName = outlookGrid.Columns[rowIndex].Name;
            }
            return columnName;
        }

        public static int GetIndexByColumnName(OutlookGrid outlookGrid, string strColumnName)
        {
            int index = -1;

            for (int i = 0; i < outlookGrid.ColumnCount; i++)
            {
                // Both sides are upper-cased, so "name" finds a column called "Name". The break
                // keeps the lowest position if two columns share a name.
                if (outlookGrid.Columns[i].Name.ToUpper() == strColumnName.ToUpper())
                {
                    index = i;
                    break;
                }
            }

            return index;
        }

        public static int GetIndexByColumnName(OutlookGrid outlookGrid, EnumFieldForBoundDetail enumFieldForBoundDetail)
        {
            int index = -1;

            for (int i = 0; i < outlookGrid.ColumnCount; i++)
            {
                // The enum member's name, taken from ToString, is treated as the column name, so a
                // column matches only if it is named like the member, ignoring case.
                if (outlookGrid.Columns[i].Name.ToUpper() == enumFieldForBoundDetail.ToString().ToUpper())
                {
                    index = i;
                    break;
                }
            }

            return index;
        }

        public static int GetIndexByContent(OutlookGrid outlookGrid, string strColumnName, string strFilter)
        {
            int rowIndex = -1;
            int columnIndex = GetIndexByColumnName(outlookGrid, strColumnName);

            // When the column is not found, no rows are scanned and -1 is returned.
            if (columnIndex != -1)
            {
                for(int i=0; i<outlookGrid.Rows.Count; i++)
                {
                    object value = outlookGrid.Rows[i].Cells[columnIndex].Value;
                    // Null cells are skipped. Other values are compared by their ToString text, so
                    // a cell holding the integer 5 matches the filter "5".
                    if (value != null && value.ToString().ToUpper() == strFilter.ToUpper())
                    {
                        rowIndex = i;
                        break;
                    }
                }
            }

            return rowIndex;
        }

        public static int GetIndexByContent(OutlookGrid outlookGrid, EnumFieldForBoundDetail enumFieldForBoundDetail, string strFilter)
        {
            int rowIndex = -1;
            // Apart from how the column is resolved, this overload matches rows exactly as the
            // string overload does.
            int columnIndex = GetIndexByColumnName(outlookGrid, enumFieldForBoundDetail);

            if (columnIndex != -1)
            {
                for (int i = 0; i < outlookGrid.Rows.Count; i++)
                {
                    object value = outlookGrid.Rows[i].Cells[columnIndex].Value;
                    if (value != null && value.ToString().ToUpper() == strFilter.ToUpper())
                    {
                        rowIndex = i;
                        break;
                    }
                }
            }

            return rowIndex;
        }

        public static string GetValueByColumnName(OutlookGrid outlookGrid, string columnName, int rowIndex)
        {
            int index = GetIndexByColumnName(outlookGrid, columnName); 

            // A null cell comes back as an empty string, so callers cannot tell it apart from a
            // cell holding empty text.
            if (outlookGrid.Rows[rowIndex].Cells[index].Value == null)
                return string.Empty;

            return outlookGrid.Rows[rowIndex].Cells[index].Value.ToString();
        }

        public static string GetValueByColumnName(OutlookGrid outlookGrid, EnumFieldForBoundDetail enumFieldForBoundDetail, int rowIndex)
        {
            int index = GetIndexByColumnName(outlookGrid, enumFieldForBoundDetail);

            if (outlookGrid.Rows[rowIndex].Cells[index].Value == null)
                return string.Empty;

            return outlookGrid.Rows[rowIndex].Cells[index].Value.ToString();
        }

        /// <summary>
        /// Both positions are used as given, with no range check before indexing.
        /// </summary>
        public static string GetValueByIndex(OutlookGrid outlookGrid, int columnIndex, int rowIndex)
        {
            if (outlookGrid.Rows[rowIndex].Cells[columnIndex].Value == null)
                return string.Empty;

            return outlookGrid.Rows[rowIndex].Cells[columnIndex].Value.ToString();
        }
        #endregion
    }
}
