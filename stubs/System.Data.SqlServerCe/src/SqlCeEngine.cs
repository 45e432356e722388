// Stand-in for System.Data.SqlServerCe.SqlCeEngine (Microsoft SQL Server Compact): creates the
// empty database file, as the template database builder needs.
using System;
using System.IO;
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe
{
    /// <summary>
    /// Database-file operations on the file named by a connection string.
    /// </summary>
    public class SqlCeEngine : IDisposable
    {
        private string m_LocalConnectionString;

        public SqlCeEngine(string connectionString)
        {
            m_LocalConnectionString = connectionString;
        }

        /// <summary>
        /// Creates a new, empty database file; like SQL CE it refuses to overwrite one.
        /// </summary>
        public void CreateDatabase()
        {
            string path = SqlCeConnection.ResolvePath(SqlCeConnection.GetDataSource(m_LocalConnectionString));
            if (File.Exists(path))
            {
                throw new IOException("The database file already exists: " + path);
            }
            SqliteConnection.CreateFile(path);
        }

        public void Dispose()
        {
        }
    }
}
