// Part of the stand-in for the Jet OLE DB provider for Excel 8.0 (Windows only): the .xls
// workbook behind an OleDbConnection, read and written through NPOI's HSSF (BIFF8) classes.
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;

namespace ElraTra.NSuite.ImportAndExport.Excel
{
    /// <summary>
    /// A workbook seen as Jet sees it: each worksheet is a table whose first row holds the column
    /// names (HDR=YES) or whose columns are F1, F2, ... (HDR=NO).
    /// </summary>
    internal sealed class ExcelWorkbookStore
    {
        #region 自身域
        private string m_FileName;
        private bool m_IsHeaderRow;
        private IWorkbook m_Workbook;
        private bool m_IsChanged;
        #endregion

        #region 构造函数
        private ExcelWorkbookStore(string fileName, bool isHeaderRow, IWorkbook workbook)
        {
            m_FileName = fileName;
            m_IsHeaderRow = isHeaderRow;
            m_Workbook = workbook;
        }

        /// <summary>
        /// Reads the file; a missing file gives an empty workbook that is written on its first change.
        /// </summary>
        public static ExcelWorkbookStore Load(string fileName, bool isHeaderRow)
        {
            IWorkbook workbook;
            if (File.Exists(fileName))
            {
                using (FileStream stream = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                {
                    workbook = new HSSFWorkbook(stream);
                }
            }
            else
            {
                workbook = new HSSFWorkbook();
            }
            return new ExcelWorkbookStore(fileName, isHeaderRow, workbook);
        }
        #endregion

        #region 自身操作方法集
        public List<string> GetSheetNames()
        {
            List<string> names = new List<string>();
            for (int i = 0; i < m_Workbook.NumberOfSheets; i++)
                names.Add(m_Workbook.GetSheetName(i));
            return names;
        }

        /// <summary>
        /// The sheet as a table. As with IMEX=1, a column whose cells are all numbers is a Double
        /// column, all dates a DateTime column, anything else (mixed or text) a String column;
        /// empty cells are DBNull.
        /// </summary>
        public DataTable ReadSheet(string sheetName)
        {
            ISheet sheet = GetSheet(sheetName);
            int firstDataRow = m_IsHeaderRow ? 1 : 0;
            int width = 0;
            for (int r = 0; r <= sheet.LastRowNum; r++)
            {
                IRow row = sheet.GetRow(r);
                if (row != null && row.LastCellNum > width)
                    width = row.LastCellNum;
            }

            DataTable table = new DataTable(sheetName);
            IRow header = m_IsHeaderRow ? sheet.GetRow(0) : null;
            List<object[]> rows = new List<object[]>();
            for (int r = firstDataRow; r <= sheet.LastRowNum && sheet.PhysicalNumberOfRows > 0; r++)
            {
                object[] values = new object[width];
                IRow row = sheet.GetRow(r);
                for (int c = 0; c < width; c++)
                    values[c] = row == null ? null : GetCellValue(row.GetCell(c));
                rows.Add(values);
            }

            for (int c = 0; c < width; c++)
            {
                string name = null;
                if (header != null)
                    name = Convert.ToString(GetCellValue(header.GetCell(c)), CultureInfo.InvariantCulture);
                if (string.IsNullOrEmpty(name))
                    name = "F" + (c + 1);
                // A repeated name gets a number, as Jet does ("Name", "Name1", ...).
                string unique = name;
                for (int n = 1; table.Columns.Contains(unique); n++)
                    unique = name + n;
                table.Columns.Add(unique, GuessType(rows, c));
            }

            foreach (object[] values in rows)
            {
                DataRow row = table.NewRow();
                for (int c = 0; c < width; c++)
                {
                    object value = values[c];
                    if (value == null)
                        row[c] = DBNull.Value;
                    else if (table.Columns[c].DataType == typeof(string))
                        row[c] = ToText(value);
                    else
                        row[c] = value;
                }
                table.Rows.Add(row);
            }
            return table;
        }

        /// <summary>
        /// CREATE TABLE: a new sheet whose first row holds the column names. An existing sheet of
        /// that name fails with Jet's message (表 'X' 已存在。), which HelperForExcel looks for.
        /// </summary>
        public void CreateSheet(string sheetName, List<string> columns)
        {
            if (m_Workbook.GetSheet(sheetName) != null)
                throw new InvalidOperationException("表 '" + sheetName + "' 已存在。");
            ISheet sheet = m_Workbook.CreateSheet(sheetName);
            IRow header = sheet.CreateRow(0);
            for (int c = 0; c < columns.Count; c++)
                header.CreateCell(c).SetCellValue(columns[c]);
            m_IsChanged = true;
        }

        /// <summary>
        /// INSERT INTO: a row under the last used one, each value in the column whose header names it.
        /// </summary>
        public void AppendRow(string sheetName, List<string> columns, List<object> values)
        {
            ISheet sheet = GetSheet(sheetName);
            IRow header = sheet.GetRow(0);
            if (header == null)
                throw new InvalidOperationException("The sheet '" + sheetName + "' has no header row.");

            int[] indexes = new int[columns.Count];
            for (int i = 0; i < columns.Count; i++)
            {
                indexes[i] = -1;
                for (int c = 0; c < header.LastCellNum; c++)
                {
                    if (string.Equals(Convert.ToString(GetCellValue(header.GetCell(c)), CultureInfo.InvariantCulture), columns[i], StringComparison.OrdinalIgnoreCase))
                    {
                        indexes[i] = c;
                        break;
                    }
                }
                if (indexes[i] < 0)
                    throw new InvalidOperationException("The field '" + columns[i] + "' does not exist in '" + sheetName + "'.");
            }

            IRow row = sheet.CreateRow(sheet.LastRowNum + 1);
            for (int i = 0; i < columns.Count; i++)
            {
                object value = values[i];
                if (value == null || value == DBNull.Value)
                    continue;
                ICell cell = row.CreateCell(indexes[i]);
                if (value is DateTime)
                    cell.SetCellValue(((DateTime)value).ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture));
                else if (value is double || value is int || value is long || value is decimal || value is float)
                    cell.SetCellValue(Convert.ToDouble(value, CultureInfo.InvariantCulture));
                else
                    cell.SetCellValue(Convert.ToString(value, CultureInfo.InvariantCulture));
            }
            m_IsChanged = true;
        }

        /// <summary>
        /// Writes the workbook back to its file when a command changed it.
        /// </summary>
        public void SaveIfChanged()
        {
            if (!m_IsChanged)
                return;
            string directory = Path.GetDirectoryName(Path.GetFullPath(m_FileName));
            if (!Directory.Exists(directory))
                Directory.CreateDirectory(directory);
            using (FileStream stream = new FileStream(m_FileName, FileMode.Create, FileAccess.Write))
            {
                m_Workbook.Write(stream);
            }
            m_IsChanged = false;
        }

        private ISheet GetSheet(string sheetName)
        {
            ISheet sheet = m_Workbook.GetSheet(sheetName);
            if (sheet == null)
                throw new InvalidOperationException("The Microsoft Jet database engine could not find the object '" + sheetName + "$'.");
            return sheet;
        }

        /// <summary>
        /// A cell's value: string, double, DateTime, bool, or null for a missing or blank cell.
        /// Formula cells give their cached result.
        /// </summary>
        private static object GetCellValue(ICell cell)
        {
            if (cell == null)
                return null;
            CellType type = cell.CellType == CellType.Formula ? cell.CachedFormulaResultType : cell.CellType;
            switch (type)
            {
                case CellType.String:
                    string text = cell.StringCellValue;
                    return string.IsNullOrEmpty(text) ? null : text;
                case CellType.Numeric:
                    if (DateUtil.IsCellDateFormatted(cell))
                        return cell.DateCellValue;
                    return cell.NumericCellValue;
                case CellType.Boolean:
                    return cell.BooleanCellValue;
                default:
                    return null;
            }
        }

        private static Type GuessType(List<object[]> rows, int column)
        {
            Type type = null;
            foreach (object[] values in rows)
            {
                object value = values[column];
                if (value == null)
                    continue;
                if (type == null)
                    type = value.GetType();
                else if (type != value.GetType())
                    return typeof(string);
            }
            return type ?? typeof(string);
        }

        private static string ToText(object value)
        {
            if (value is double)
                return ((double)value).ToString("R", CultureInfo.InvariantCulture);
            if (value is DateTime)
                return ((DateTime)value).ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
            return Convert.ToString(value, CultureInfo.InvariantCulture);
        }
        #endregion
    }
}
