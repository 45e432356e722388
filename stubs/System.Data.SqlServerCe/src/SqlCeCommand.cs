// Stand-in for System.Data.SqlServerCe.SqlCeCommand (Microsoft SQL Server Compact): rewrites the
// T-SQL text for SQLite (SqlCeTranslator) and runs it on the connection's SQLite connection.
using System;
using System.Data;
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe
{
    /// <summary>
    /// A SQL statement to run on a <see cref="SqlCeConnection"/>. Readers are read to the end at
    /// once, so that an open reader holds no lock and other commands may run beside it.
    /// </summary>
    public class SqlCeCommand : IDisposable
    {
        #region Fields
        private string m_CommandText = string.Empty;
        private SqlCeConnection m_Connection;
        private SqlCeTransaction m_Transaction;
        private CommandType m_CommandType = CommandType.Text;
        private int m_CommandTimeout;
        private SqlCeParameterCollection m_Parameters = new SqlCeParameterCollection();
        #endregion

        #region Constructors
        public SqlCeCommand()
        {
        }

        public SqlCeCommand(string commandText, SqlCeConnection connection)
        {
            m_CommandText = commandText;
            m_Connection = connection;
        }
        #endregion

        #region Properties
        public string CommandText
        {
            get { return m_CommandText; }
            set { m_CommandText = value; }
        }

        public SqlCeConnection Connection
        {
            get { return m_Connection; }
            set { m_Connection = value; }
        }

        public SqlCeTransaction Transaction
        {
            get { return m_Transaction; }
            set { m_Transaction = value; }
        }

        public CommandType CommandType
        {
            get { return m_CommandType; }
            set { m_CommandType = value; }
        }

        /// <summary>
        /// Kept for the callers; as in SQL CE, 0 (no limit) is the value in use.
        /// </summary>
        public int CommandTimeout
        {
            get { return m_CommandTimeout; }
            set { m_CommandTimeout = value; }
        }

        public SqlCeParameterCollection Parameters
        {
            get { return m_Parameters; }
        }
        #endregion

        #region Methods
        public int ExecuteNonQuery()
        {
            using (SqliteCommand inner = CreateInner())
            {
                return inner.ExecuteNonQuery();
            }
        }

        public SqlCeDataReader ExecuteReader()
        {
            return ExecuteReader(CommandBehavior.Default);
        }

        /// <summary>
        /// With CommandBehavior.CloseConnection, closing the reader closes the connection.
        /// </summary>
        public SqlCeDataReader ExecuteReader(CommandBehavior behavior)
        {
            using (SqliteCommand inner = CreateInner())
            using (SqliteDataReader reader = inner.ExecuteReader())
            {
                return SqlCeDataReader.Load(reader, (behavior & CommandBehavior.CloseConnection) != 0 ? m_Connection : null);
            }
        }

        /// <summary>
        /// The first column of the first row, or null when there is no row.
        /// </summary>
        public object ExecuteScalar()
        {
            using (SqlCeDataReader reader = ExecuteReader())
            {
                return reader.Read() ? reader.GetValue(0) : null;
            }
        }

        public void Dispose()
        {
        }

        /// <summary>
        /// Builds the SQLite command: the rewritten text and the parameter values.
        /// </summary>
        private SqliteCommand CreateInner()
        {
            if (m_CommandType == CommandType.StoredProcedure)
            {
                throw new ArgumentException("SQL Server Compact does not support calls to stored procedures.");
            }
            if (m_Connection == null || m_Connection.State != ConnectionState.Open)
            {
                throw new InvalidOperationException("The command needs an open connection.");
            }
            SqliteCommand inner = new SqliteCommand(SqlCeTranslator.Translate(m_CommandText), m_Connection.Inner);
            foreach (SqlCeParameter parameter in m_Parameters)
            {
                object value = parameter.Value ?? DBNull.Value;
                if (value is DateTime)
                {
                    value = ((DateTime)value).ToString(SqlCeFunctions.IsoFormat);
                }
                inner.Parameters.AddWithValue(parameter.ParameterName, value);
            }
            return inner;
        }
        #endregion
    }
}
