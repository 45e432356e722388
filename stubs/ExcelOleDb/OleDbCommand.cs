// Stand-in for System.Data.OleDb.OleDbCommand and OleDbParameterCollection over the Jet OLE DB
// provider for Excel 8.0 (Windows only). Runs the statements HelperForExcel sends
// (SELECT * FROM [Sheet$], CREATE TABLE, INSERT INTO ... Values(?, ...)) on the NPOI workbook of
// its OleDbConnection.
using System;
using System.Collections.Generic;
using System.Data;
using System.Text.RegularExpressions;

namespace ElraTra.NSuite.ImportAndExport.Excel
{
    /// <summary>
    /// One Jet SQL statement on an Excel workbook.
    /// </summary>
    internal sealed class OleDbCommand : IDisposable
    {
        #region 自身域
        private const string TABLE = @"(\[[^\]]+\]|[^\s(\[]+)";
        private static readonly Regex m_Select = new Regex(@"^\s*SELECT\s+\*\s+FROM\s+" + TABLE + @"\s*;?\s*$", RegexOptions.IgnoreCase | RegexOptions.Singleline);
        private static readonly Regex m_Create = new Regex(@"^\s*CREATE\s+TABLE\s+" + TABLE + @"\s*\((.*)\)\s*;?\s*$", RegexOptions.IgnoreCase | RegexOptions.Singleline);
        private static readonly Regex m_Insert = new Regex(@"^\s*INSERT\s+INTO\s+" + TABLE + @"\s*\((.*?)\)\s*VALUES\s*\((.*)\)\s*;?\s*$", RegexOptions.IgnoreCase | RegexOptions.Singleline);
        private static readonly Regex m_Column = new Regex(@"\[([^\]]+)\]|([^\s,\[\]]+)");

        private string m_CommandText;
        private OleDbConnection m_Connection;
        private OleDbParameterCollection m_Parameters = new OleDbParameterCollection();
        #endregion

        #region 构造函数
        public OleDbCommand(string commandText, OleDbConnection connection)
        {
            m_CommandText = commandText;
            m_Connection = connection;
        }
        #endregion

        #region 属性
        public string CommandText
        {
            get { return m_CommandText; }
            set { m_CommandText = value; }
        }

        public OleDbConnection Connection
        {
            get { return m_Connection; }
            set { m_Connection = value; }
        }

        public OleDbParameterCollection Parameters
        {
            get { return m_Parameters; }
        }
        #endregion

        #region 自身操作方法集
        /// <summary>
        /// Runs CREATE TABLE or INSERT INTO; returns the rows affected (0 for CREATE, 1 for INSERT).
        /// </summary>
        public int ExecuteNonQuery()
        {
            ExcelWorkbookStore store = m_Connection.Store;
            Match match = m_Create.Match(m_CommandText ?? string.Empty);
            if (match.Success)
            {
                // Each column is "[Name] Type" or "Name Type(64)": the name is the first token.
                List<string> columns = new List<string>();
                foreach (string definition in SplitTopLevel(match.Groups[2].Value))
                {
                    Match column = m_Column.Match(definition);
                    if (column.Success)
                        columns.Add(ColumnName(column));
                }
                store.CreateSheet(TableName(match.Groups[1].Value), columns);
                return 0;
            }

            match = m_Insert.Match(m_CommandText ?? string.Empty);
            if (match.Success)
            {
                List<string> columns = new List<string>();
                foreach (Match column in m_Column.Matches(match.Groups[2].Value))
                    columns.Add(ColumnName(column));
                List<object> values = new List<object>();
                foreach (string value in SplitTopLevel(match.Groups[3].Value))
                {
                    if (value.Trim() != "?")
                        throw new NotSupportedException("Only '?' placeholders are supported in VALUES: " + value);
                    if (values.Count >= m_Parameters.Count)
                        throw new InvalidOperationException("No value given for one or more required parameters.");
                    values.Add(m_Parameters[values.Count]);
                }
                if (values.Count != columns.Count)
                    throw new InvalidOperationException("Number of query values and destination fields are not the same.");
                store.AppendRow(TableName(match.Groups[1].Value), columns, values);
                return 1;
            }
            throw new NotSupportedException("Statement not supported by the Excel stand-in: " + m_CommandText);
        }

        /// <summary>
        /// Runs SELECT * FROM [Sheet$]; the reader's GetSchemaTable describes the sheet's columns.
        /// </summary>
        public IDataReader ExecuteReader(CommandBehavior behavior)
        {
            return new DataTableReader(ExecuteSelect());
        }

        public IDataReader ExecuteReader()
        {
            return ExecuteReader(CommandBehavior.Default);
        }

        /// <summary>
        /// The whole sheet that the SELECT names, as a table.
        /// </summary>
        internal DataTable ExecuteSelect()
        {
            Match match = m_Select.Match(m_CommandText ?? string.Empty);
            if (!match.Success)
                throw new NotSupportedException("Statement not supported by the Excel stand-in: " + m_CommandText);
            return m_Connection.Store.ReadSheet(TableName(match.Groups[1].Value));
        }

        public void Dispose()
        {
        }

        /// <summary>
        /// "[Sheet$]", "Sheet$", "[Name]" or "Name" gives the sheet name without brackets and "$".
        /// </summary>
        private static string TableName(string text)
        {
            string name = text.Trim();
            if (name.StartsWith("[") && name.EndsWith("]"))
                name = name.Substring(1, name.Length - 2);
            if (name.EndsWith("$"))
                name = name.Substring(0, name.Length - 1);
            return name;
        }

        private static string ColumnName(Match column)
        {
            return column.Groups[1].Success ? column.Groups[1].Value : column.Groups[2].Value;
        }

        /// <summary>
        /// Splits on commas outside brackets and parentheses.
        /// </summary>
        private static List<string> SplitTopLevel(string text)
        {
            List<string> parts = new List<string>();
            int depth = 0;
            int start = 0;
            for (int i = 0; i < text.Length; i++)
            {
                char c = text[i];
                if (c == '[' || c == '(')
                    depth++;
                else if (c == ']' || c == ')')
                    depth--;
                else if (c == ',' && depth == 0)
                {
                    parts.Add(text.Substring(start, i - start));
                    start = i + 1;
                }
            }
            if (text.Trim().Length > 0)
                parts.Add(text.Substring(start));
            return parts;
        }
        #endregion
    }

    /// <summary>
    /// Positional parameters of an <see cref="OleDbCommand"/>: Jet binds '?' placeholders in the
    /// order the values were added, whatever their names.
    /// </summary>
    internal sealed class OleDbParameterCollection : List<object>
    {
        public object AddWithValue(string parameterName, object value)
        {
            Add(value);
            return value;
        }
    }
}
