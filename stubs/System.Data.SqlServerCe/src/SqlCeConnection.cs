// Stand-in for System.Data.SqlServerCe.SqlCeConnection (Microsoft SQL Server Compact): opens the
// .sdf file named by "Data Source=" as a SQLite database through Mono.Data.Sqlite.
using System;
using System.Data;
using System.Data.Common;
using System.IO;
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe
{
    /// <summary>
    /// A connection to a local database file. The connection string keeps the SQL CE form
    /// (<c>Data Source=&lt;path&gt;.sdf;Password=...</c>); only the data source is used, since the
    /// SQLite file is not encrypted.
    /// </summary>
    public class SqlCeConnection : IDisposable
    {
        #region Fields
        private string m_ConnectionString;
        private SqliteConnection m_Inner;
        #endregion

        #region Constructors
        static SqlCeConnection()
        {
            SqlCeFunctions.Register();
        }

        public SqlCeConnection(string connectionString)
        {
            m_ConnectionString = connectionString;
            // SQL CE does not create a missing file on Open; neither does FailIfMissing.
            m_Inner = new SqliteConnection("Data Source=" + ResolvePath(GetDataSource(connectionString)) + ";FailIfMissing=True;Default Timeout=30");
        }
        #endregion

        #region Properties
        public string ConnectionString
        {
            get { return m_ConnectionString; }
        }

        public ConnectionState State
        {
            get { return m_Inner.State == ConnectionState.Open ? ConnectionState.Open : ConnectionState.Closed; }
        }

        /// <summary>
        /// The SQLite connection that the commands of this connection run on.
        /// </summary>
        internal SqliteConnection Inner
        {
            get { return m_Inner; }
        }
        #endregion

        #region Methods
        public void Open()
        {
            if (State == ConnectionState.Open)
            {
                throw new InvalidOperationException("The connection is already open.");
            }
            m_Inner.Open();
        }

        public void Close()
        {
            m_Inner.Close();
        }

        public SqlCeTransaction BeginTransaction()
        {
            return new SqlCeTransaction(this, m_Inner.BeginTransaction());
        }

        public SqlCeCommand CreateCommand()
        {
            return new SqlCeCommand(string.Empty, this);
        }

        public void Dispose()
        {
            m_Inner.Dispose();
        }
        #endregion

        #region Helpers
        /// <summary>
        /// Reads the "Data Source" (or "DataSource") key of a SQL CE connection string.
        /// </summary>
        internal static string GetDataSource(string connectionString)
        {
            DbConnectionStringBuilder builder = new DbConnectionStringBuilder();
            builder.ConnectionString = connectionString;
            object value;
            if (builder.TryGetValue("Data Source", out value) || builder.TryGetValue("DataSource", out value))
            {
                return value.ToString();
            }
            throw new ArgumentException("The connection string has no Data Source.");
        }

        /// <summary>
        /// Turns the Windows path that the program writes (backslashes, any letter case) into the
        /// path of the existing file, so that the native library can open it off Windows.
        /// </summary>
        internal static string ResolvePath(string path)
        {
            if (Path.DirectorySeparatorChar == '\\')
            {
                return path;
            }
            string[] parts = path.Replace('\\', '/').Split('/');
            string current = path.StartsWith("/") || path.StartsWith("\\") ? "/" : string.Empty;
            foreach (string part in parts)
            {
                if (part.Length == 0)
                {
                    continue;
                }
                string next = Path.Combine(current.Length == 0 ? "." : current, part);
                if (!File.Exists(next) && !Directory.Exists(next) && Directory.Exists(current.Length == 0 ? "." : current))
                {
                    foreach (string entry in Directory.GetFileSystemEntries(current.Length == 0 ? "." : current))
                    {
                        if (string.Equals(Path.GetFileName(entry), part, StringComparison.OrdinalIgnoreCase))
                        {
                            next = entry;
                            break;
                        }
                    }
                }
                current = next;
            }
            return current;
        }
        #endregion
    }
}
