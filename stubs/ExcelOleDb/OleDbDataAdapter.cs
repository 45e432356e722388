// Stand-in for System.Data.OleDb.OleDbDataAdapter over the Jet OLE DB provider for Excel 8.0
// (Windows only): fills a DataTable from SELECT * FROM [Sheet$] read through NPOI.
using System;
using System.Data;

namespace ElraTra.NSuite.ImportAndExport.Excel
{
    /// <summary>
    /// Fills a table from a worksheet.
    /// </summary>
    internal sealed class OleDbDataAdapter : IDisposable
    {
        #region 自身域
        private OleDbCommand m_SelectCommand;
        #endregion

        #region 构造函数
        public OleDbDataAdapter(string selectCommandText, OleDbConnection selectConnection)
        {
            m_SelectCommand = new OleDbCommand(selectCommandText, selectConnection);
        }
        #endregion

        #region 自身操作方法集
        /// <summary>
        /// Adds the sheet's columns (those the table lacks) and all its rows; returns the row count.
        /// </summary>
        public int Fill(DataTable dataTable)
        {
            return Fill(0, int.MaxValue, dataTable);
        }

        /// <summary>
        /// As <see cref="Fill(DataTable)"/>, skipping the first startRecord rows and keeping at most
        /// maxRecords (0 keeps all, as in DbDataAdapter).
        /// </summary>
        public int Fill(int startRecord, int maxRecords, params DataTable[] dataTables)
        {
            if (startRecord < 0)
                throw new ArgumentException("startRecord must not be negative.");
            if (maxRecords < 0)
                throw new ArgumentException("maxRecords must not be negative.");
            if (maxRecords == 0)
                maxRecords = int.MaxValue;

            DataTable sheet = m_SelectCommand.ExecuteSelect();
            DataTable target = dataTables[0];
            foreach (DataColumn column in sheet.Columns)
            {
                if (!target.Columns.Contains(column.ColumnName))
                    target.Columns.Add(column.ColumnName, column.DataType);
            }

            int count = 0;
            for (int i = startRecord; i < sheet.Rows.Count && count < maxRecords; i++, count++)
            {
                DataRow row = target.NewRow();
                foreach (DataColumn column in sheet.Columns)
                    row[column.ColumnName] = sheet.Rows[i][column];
                target.Rows.Add(row);
            }
            return count;
        }

        public void Dispose()
        {
        }
        #endregion
    }
}
