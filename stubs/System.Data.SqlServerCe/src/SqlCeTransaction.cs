// Stand-in for System.Data.SqlServerCe.SqlCeTransaction and CommitMode (Microsoft SQL Server
// Compact), handing on to a SQLite transaction.
using System;
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe
{
    /// <summary>
    /// When a committed transaction is flushed to the file. SQLite always writes at commit.
    /// </summary>
    public enum CommitMode
    {
        Deferred = 0,
        Immediate = 1
    }

    /// <summary>
    /// A transaction on a <see cref="SqlCeConnection"/>; every command of the connection runs in it
    /// until Commit or Rollback.
    /// </summary>
    public class SqlCeTransaction : IDisposable
    {
        #region Fields
        private SqlCeConnection m_Connection;
        private SqliteTransaction m_Inner;
        #endregion

        internal SqlCeTransaction(SqlCeConnection connection, SqliteTransaction inner)
        {
            m_Connection = connection;
            m_Inner = inner;
        }

        #region Methods
        public void Commit()
        {
            m_Inner.Commit();
        }

        public void Commit(CommitMode mode)
        {
            m_Inner.Commit();
        }

        public void Rollback()
        {
            m_Inner.Rollback();
        }

        public void Dispose()
        {
            m_Inner.Dispose();
        }
        #endregion
    }
}
