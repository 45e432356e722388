// Stand-in for System.Data.SqlServerCe.SqlCeDataAdapter and SqlCeCommandBuilder (Microsoft SQL
// Server Compact): fills DataTables from a select command and writes changed rows back.
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Text.RegularExpressions;

namespace System.Data.SqlServerCe
{
    /// <summary>
    /// Fills a DataTable (typed as the reader types its columns) from SelectCommand; Update
    /// writes the added, changed and deleted rows through the insert, update and delete commands.
    /// A closed connection is opened for the call and closed again.
    /// </summary>
    public class SqlCeDataAdapter : IDisposable
    {
        #region Fields
        private SqlCeCommand m_SelectCommand;
        private SqlCeCommand m_InsertCommand;
        private SqlCeCommand m_UpdateCommand;
        private SqlCeCommand m_DeleteCommand;
        #endregion

        #region Constructors
        public SqlCeDataAdapter(SqlCeCommand selectCommand)
        {
            m_SelectCommand = selectCommand;
        }

        public SqlCeDataAdapter(string selectCommandText, SqlCeConnection selectConnection)
            : this(new SqlCeCommand(selectCommandText, selectConnection))
        {
        }

        public SqlCeDataAdapter(string selectCommandText, string selectConnectionString)
            : this(selectCommandText, new SqlCeConnection(selectConnectionString))
        {
        }
        #endregion

        #region Properties
        public SqlCeCommand SelectCommand
        {
            get { return m_SelectCommand; }
            set { m_SelectCommand = value; }
        }

        public SqlCeCommand InsertCommand
        {
            get { return m_InsertCommand; }
            set { m_InsertCommand = value; }
        }

        public SqlCeCommand UpdateCommand
        {
            get { return m_UpdateCommand; }
            set { m_UpdateCommand = value; }
        }

        public SqlCeCommand DeleteCommand
        {
            get { return m_DeleteCommand; }
            set { m_DeleteCommand = value; }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Adds the selected rows to the table (and its columns, when missing); returns the row count.
        /// </summary>
        public int Fill(DataTable dataTable)
        {
            SqlCeConnection connection = m_SelectCommand.Connection;
            bool opened = connection.State != ConnectionState.Open;
            if (opened)
            {
                connection.Open();
            }
            try
            {
                using (SqlCeDataReader reader = m_SelectCommand.ExecuteReader())
                {
                    int before = dataTable.Rows.Count;
                    dataTable.Load(reader.Table.CreateDataReader());
                    return dataTable.Rows.Count - before;
                }
            }
            finally
            {
                if (opened)
                {
                    connection.Close();
                }
            }
        }

        public int Fill(DataSet dataSet, string srcTable)
        {
            DataTable table = dataSet.Tables.Contains(srcTable) ? dataSet.Tables[srcTable] : dataSet.Tables.Add(srcTable);
            return Fill(table);
        }

        /// <summary>
        /// Writes the table's changes; returns the number of rows written.
        /// </summary>
        public int Update(DataTable dataTable)
        {
            SqlCeConnection connection = m_SelectCommand.Connection;
            bool opened = connection.State != ConnectionState.Open;
            if (opened)
            {
                connection.Open();
            }
            int count = 0;
            try
            {
                foreach (DataRow row in dataTable.Rows)
                {
                    SqlCeCommand command = row.RowState == DataRowState.Added ? m_InsertCommand
                        : row.RowState == DataRowState.Modified ? m_UpdateCommand
                        : row.RowState == DataRowState.Deleted ? m_DeleteCommand : null;
                    // In this stub a row whose command is null is skipped without a word; the
                    // public DbDataAdapter.Update throws InvalidOperationException for an added,
                    // changed or deleted row that has no command to write it.
                    if (command == null)
                    {
                        continue;
                    }
                    command.Connection = connection;
                    foreach (SqlCeParameter parameter in command.Parameters)
                    {
                        DataRowVersion version = row.RowState == DataRowState.Deleted ? DataRowVersion.Original : parameter.SourceVersion;
                        parameter.Value = row.Table.Columns.Contains(parameter.SourceColumn) ? row[parameter.SourceColumn, version] : DBNull.Value;
                    }
                    // The counts are only summed here. The public adapter throws
                    // DBConcurrencyException when an update or delete touches no row, but in this
                    // stub a zero result just passes.
                    count += command.ExecuteNonQuery();
                }
                dataTable.AcceptChanges();
            }
            finally
            {
                if (opened)
                {
                    connection.Close();
                }
            }
            return count;
        }

        public void Dispose()
        {
        }
        #endregion
    }

    /// <summary>
    /// Makes the insert, update and delete commands of an adapter whose select command reads one
    /// table, keyed on the table's primary key.
    /// </summary>
    public class SqlCeCommandBuilder
    {
        #region Fields
        private SqlCeDataAdapter m_Adapter;
        private string m_TableName;
        private List<string> m_Columns = new List<string>();
        private List<string> m_Keys = new List<string>();
        #endregion

        public SqlCeCommandBuilder(SqlCeDataAdapter adapter)
        {
            m_Adapter = adapter;
        }

        #region Methods
        public SqlCeCommand GetInsertCommand()
        {
            ReadTable();
            SqlCeCommand command = NewCommand("INSERT INTO [" + m_TableName + "] ([" + string.Join("], [", m_Columns.ToArray()) + "]) VALUES ("
                + string.Join(", ", m_Columns.ConvertAll(c => "@p_" + c).ToArray()) + ")", m_Columns, DataRowVersion.Current);
            // In this stub, asking for a command also stores it on the adapter. The public builder
            // leaves the adapter's commands unset and supplies its own while Update runs. Here,
            // therefore, Update writes a kind of change only after its Get...Command method has
            // been called.
            return m_Adapter.InsertCommand = command;
        }

        public SqlCeCommand GetUpdateCommand()
        {
            ReadTable();
            SqlCeCommand command = NewCommand("UPDATE [" + m_TableName + "] SET " + string.Join(", ", m_Columns.ConvertAll(c => "[" + c + "] = @p_" + c).ToArray())
                + KeyCondition(), m_Columns, DataRowVersion.Current);
            AddKeyParameters(command);
            return m_Adapter.UpdateCommand = command;
        }

        public SqlCeCommand GetDeleteCommand()
        {
            ReadTable();
            SqlCeCommand command = NewCommand("DELETE FROM [" + m_TableName + "]" + KeyCondition(), new List<string>(), DataRowVersion.Original);
            AddKeyParameters(command);
            return m_Adapter.DeleteCommand = command;
        }

        /// <summary>
        /// Reads the table name from the select text and its columns and key from the catalog.
        /// </summary>
        private void ReadTable()
        {
            if (m_TableName != null)
            {
                return;
            }
            Match from = Regex.Match(m_Adapter.SelectCommand.CommandText, @"\bfrom\s+\[?(\w+)\]?", RegexOptions.IgnoreCase);
            m_TableName = from.Groups[1].Value;
            SqlCeConnection connection = m_Adapter.SelectCommand.Connection;
            bool opened = connection.State != ConnectionState.Open;
            if (opened)
            {
                connection.Open();
            }
            try
            {
                using (Mono.Data.Sqlite.SqliteCommand info = new Mono.Data.Sqlite.SqliteCommand("PRAGMA table_info([" + m_TableName + "])", connection.Inner))
                using (Mono.Data.Sqlite.SqliteDataReader reader = info.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        m_Columns.Add(reader.GetString(1));
                        if (Convert.ToInt32(reader.GetValue(5)) > 0)
                        {
                            m_Keys.Add(reader.GetString(1));
                        }
                    }
                }
            }
            finally
            {
                if (opened)
                {
                    connection.Close();
                }
            }
            if (m_Keys.Count == 0)
            {
                throw new InvalidOperationException("The table " + m_TableName + " has no primary key to write rows back by.");
            }
        }

        private string KeyCondition()
        {
            return " WHERE " + string.Join(" AND ", m_Keys.ConvertAll(k => "[" + k + "] = @o_" + k).ToArray());
        }

        private void AddKeyParameters(SqlCeCommand command)
        {
            foreach (string key in m_Keys)
            {
                SqlCeParameter parameter = command.Parameters.AddWithValue("@o_" + key, null);
                parameter.SourceColumn = key;
                parameter.SourceVersion = DataRowVersion.Original;
            }
        }

        private SqlCeCommand NewCommand(string text, List<string> columns, DataRowVersion version)
        {
            SqlCeCommand command = new SqlCeCommand(text, m_Adapter.SelectCommand.Connection);
            foreach (string column in columns)
            {
                SqlCeParameter parameter = command.Parameters.AddWithValue("@p_" + column, null);
                parameter.SourceColumn = column;
                parameter.SourceVersion = version;
            }
            return command;
        }
        #endregion
    }
}
