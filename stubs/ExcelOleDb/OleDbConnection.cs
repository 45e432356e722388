// Stand-in for System.Data.OleDb.OleDbConnection over the Jet OLE DB provider
// (Provider=Microsoft.Jet.OLEDB.4.0; Extended Properties='Excel 8.0'), which exists only on
// 32-bit Windows. Compiled into 006 in HelperForExcel's own namespace, so that it is found before
// System.Data.OleDb's; the workbook is read and written through NPOI (ExcelWorkbookStore).
using System;
using System.Data;
using System.Data.Common;
using System.Text.RegularExpressions;

namespace ElraTra.NSuite.ImportAndExport.Excel
{
    /// <summary>
    /// A connection to one .xls file. Open loads the workbook (a missing file gives an empty one,
    /// as Jet creates the file on its first CREATE TABLE); a workbook changed by a command is
    /// written back when the connection is closed or disposed.
    /// </summary>
    internal sealed class OleDbConnection : IDisposable
    {
        #region 自身域
        private string m_ConnectionString;
        private string m_FileName;
        private bool m_IsHeaderRow = true;
        private ExcelWorkbookStore m_Store;
        #endregion

        #region 构造函数
        public OleDbConnection(string connectionString)
        {
            m_ConnectionString = connectionString;
            DbConnectionStringBuilder builder = new DbConnectionStringBuilder();
            builder.ConnectionString = connectionString;
            object value;
            if (builder.TryGetValue("Data Source", out value))
                m_FileName = Convert.ToString(value);
            // HDR=YES is Jet's default: the first row of a sheet holds the column names.
            if (builder.TryGetValue("Extended Properties", out value))
                m_IsHeaderRow = !Regex.IsMatch(Convert.ToString(value), @"HDR\s*=\s*NO", RegexOptions.IgnoreCase);
        }
        #endregion

        #region 属性
        public string ConnectionString
        {
            get { return m_ConnectionString; }
        }

        public ConnectionState State
        {
            get { return m_Store == null ? ConnectionState.Closed : ConnectionState.Open; }
        }

        /// <summary>
        /// The opened workbook; commands run on it.
        /// </summary>
        internal ExcelWorkbookStore Store
        {
            get
            {
                if (m_Store == null)
                    throw new InvalidOperationException("The connection is not open.");
                return m_Store;
            }
        }
        #endregion

        #region 自身操作方法集
        public void Open()
        {
            if (m_Store != null)
                throw new InvalidOperationException("The connection is already open.");
            if (string.IsNullOrEmpty(m_FileName))
                throw new ArgumentException("The connection string names no Data Source.");
            m_Store = ExcelWorkbookStore.Load(m_FileName, m_IsHeaderRow);
        }

        public void Close()
        {
            if (m_Store != null)
            {
                ExcelWorkbookStore store = m_Store;
                m_Store = null;
                store.SaveIfChanged();
            }
        }

        public void Dispose()
        {
            Close();
        }

        public OleDbCommand CreateCommand()
        {
            return new OleDbCommand(null, this);
        }

        /// <summary>
        /// Only the table list is served: one row per worksheet, TABLE_NAME "Name$" (quoted as
        /// 'Name$' when the name holds other than letters, digits and '_', as Jet does) and
        /// TABLE_TYPE "TABLE".
        /// </summary>
        public DataTable GetOleDbSchemaTable(Guid schema, object[] restrictions)
        {
            DataTable table = new DataTable("Tables");
            table.Columns.Add("TABLE_CATALOG", typeof(string));
            table.Columns.Add("TABLE_SCHEMA", typeof(string));
            table.Columns.Add("TABLE_NAME", typeof(string));
            table.Columns.Add("TABLE_TYPE", typeof(string));
            foreach (string sheetName in Store.GetSheetNames())
            {
                string name = sheetName + "$";
                if (!Regex.IsMatch(sheetName, @"^\w+$"))
                    name = "'" + name + "'";
                table.Rows.Add(null, null, name, "TABLE");
            }
            return table;
        }
        #endregion
    }
}
