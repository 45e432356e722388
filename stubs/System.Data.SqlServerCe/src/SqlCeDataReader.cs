// Stand-in for System.Data.SqlServerCe.SqlCeDataReader (Microsoft SQL Server Compact): the rows of
// a SQLite result, read at once and typed by the columns' declared SQL CE types.
using System;
using System.Collections.Generic;
using System.Data;
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe
{
    /// <summary>
    /// A forward-only reader over a result. Values come in the types SQL CE gives: Int32 for
    /// int, DateTime for datetime, Decimal for money, byte[] for image; columns without a declared
    /// type (count, sum, case ...) take the type of their values. A name used by several columns
    /// finds the first of them.
    /// </summary>
    public class SqlCeDataReader : IDisposable
    {
        #region Fields
        private DataTable m_Table;
        private string[] m_TypeNames;
        private SqlCeConnection m_CloseConnection;
        private int m_Row = -1;
        private bool m_IsClosed;
        #endregion

        private SqlCeDataReader(DataTable table, string[] typeNames, SqlCeConnection closeConnection)
        {
            m_Table = table;
            m_TypeNames = typeNames;
            m_CloseConnection = closeConnection;
        }

        #region Properties
        public bool HasRows
        {
            get { return m_Table.Rows.Count > 0; }
        }

        public bool IsClosed
        {
            get { return m_IsClosed; }
        }

        public object this[string name]
        {
            get { return GetValue(GetOrdinal(name)); }
        }

        /// <summary>
        /// The rows read, with their typed columns (repeated names numbered ID, ID1, ...).
        /// </summary>
        internal DataTable Table
        {
            get { return m_Table; }
        }
        #endregion

        #region Methods
        public bool Read()
        {
            if (m_IsClosed)
            {
                throw new InvalidOperationException("The reader is closed.");
            }
            return ++m_Row < m_Table.Rows.Count;
        }

        /// <summary>
        /// The ordinal of the first column of that name (any letter case).
        /// </summary>
        public int GetOrdinal(string name)
        {
            int ordinal = m_Table.Columns.IndexOf(name);
            if (ordinal < 0)
            {
                throw new IndexOutOfRangeException(name);
            }
            return ordinal;
        }

        public object GetValue(int ordinal)
        {
            if (m_IsClosed || m_Row < 0 || m_Row >= m_Table.Rows.Count)
            {
                throw new InvalidOperationException("No data exists for the row/column.");
            }
            return m_Table.Rows[m_Row][ordinal];
        }

        public int GetValues(object[] values)
        {
            int count = Math.Min(values.Length, m_Table.Columns.Count);
            for (int i = 0; i < count; i++)
            {
                values[i] = GetValue(i);
            }
            return count;
        }

        public bool IsDBNull(int ordinal)
        {
            return GetValue(ordinal) == DBNull.Value;
        }

        public string GetString(int ordinal)
        {
            return (string)GetValue(ordinal);
        }

        public int GetInt32(int ordinal)
        {
            return (int)GetValue(ordinal);
        }

        /// <summary>
        /// Copies bytes of a binary value into the buffer; with no buffer, gives the length.
        /// </summary>
        public long GetBytes(int ordinal, long dataIndex, byte[] buffer, int bufferIndex, int length)
        {
            byte[] data = (byte[])GetValue(ordinal);
            if (buffer == null)
            {
                return data.Length;
            }
            int count = (int)Math.Max(0, Math.Min(length, data.Length - dataIndex));
            Array.Copy(data, dataIndex, buffer, bufferIndex, count);
            return count;
        }

        /// <summary>
        /// The SQL CE type name of a column ("int", "nvarchar", "datetime", "image", ...).
        /// </summary>
        public string GetDataTypeName(int ordinal)
        {
            return m_TypeNames[ordinal];
        }

        public void Close()
        {
            m_IsClosed = true;
            if (m_CloseConnection != null)
            {
                m_CloseConnection.Close();
            }
        }

        public void Dispose()
        {
            Close();
        }

        /// <summary>
        /// Reads a SQLite result to the end into a typed table.
        /// </summary>
        internal static SqlCeDataReader Load(SqliteDataReader inner, SqlCeConnection closeConnection)
        {
            int count = inner.FieldCount;
            string[] typeNames = new string[count];
            for (int i = 0; i < count; i++)
            {
                string declared = inner.GetDataTypeName(i) ?? string.Empty;
                typeNames[i] = declared.Trim().Split('(', ' ')[0].ToLowerInvariant();
            }
            List<object[]> rows = new List<object[]>();
            while (inner.Read())
            {
                object[] row = new object[count];
                for (int i = 0; i < count; i++)
                {
                    row[i] = RawValue(inner, i);
                }
                rows.Add(row);
            }
            DataTable table = new DataTable();
            for (int i = 0; i < count; i++)
            {
                Type type = typeNames[i].Length > 0 ? SqlCeFunctions.TypeOf(typeNames[i]) : InferType(rows, i);
                if (typeNames[i].Length == 0)
                {
                    typeNames[i] = SqlCeFunctions.NameOf(type);
                }
                // Repeated names are numbered as DataAdapter.Fill numbers them (ID, ID1, ...).
                string name = inner.GetName(i);
                for (int n = 1; table.Columns.Contains(name) && table.Columns[name].ColumnName == name; n++)
                {
                    name = inner.GetName(i) + n;
                }
                table.Columns.Add(name, type);
            }
            foreach (object[] row in rows)
            {
                for (int i = 0; i < count; i++)
                {
                    row[i] = SqlCeFunctions.ChangeType(row[i], table.Columns[i].DataType);
                }
                table.Rows.Add(row);
            }
            table.AcceptChanges();
            return new SqlCeDataReader(table, typeNames, closeConnection);
        }

        /// <summary>
        /// The stored value; text that the provider cannot read as its declared type stays text.
        /// </summary>
        private static object RawValue(SqliteDataReader inner, int i)
        {
            if (inner.IsDBNull(i))
            {
                return DBNull.Value;
            }
            try
            {
                return inner.GetValue(i);
            }
            catch (FormatException)
            {
                return inner.GetString(i);
            }
        }

        /// <summary>
        /// The type of an untyped column from its values: integers that fit are Int32, text of
        /// the form yyyy-MM-dd HH:mm:ss is DateTime, numbers of mixed kinds widen, else text.
        /// </summary>
        private static Type InferType(List<object[]> rows, int i)
        {
            Type[] numeric = { typeof(int), typeof(long), typeof(decimal), typeof(double) };
            Type result = null;
            foreach (object[] row in rows)
            {
                object value = row[i];
                if (value == DBNull.Value)
                {
                    continue;
                }
                Type type = value.GetType();
                if (value is long && (long)value >= int.MinValue && (long)value <= int.MaxValue)
                {
                    type = typeof(int);
                }
                else if (value is string && SqlCeFunctions.IsDateTimeText((string)value))
                {
                    type = typeof(DateTime);
                }
                if (result == null || result == type)
                {
                    result = type;
                }
                else if (Array.IndexOf(numeric, result) >= 0 && Array.IndexOf(numeric, type) >= 0)
                {
                    result = numeric[Math.Max(Array.IndexOf(numeric, result), Array.IndexOf(numeric, type))];
                }
                else
                {
                    result = typeof(string);
                }
            }
            return result ?? typeof(string);
        }
        #endregion
    }
}
