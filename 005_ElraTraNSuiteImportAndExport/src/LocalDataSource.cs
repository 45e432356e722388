/*
 * Holds the local database connection string in one process-wide instance. Init replaces it and
 * ConnectionString reads it, so SqlServerCEManager connects to whatever was last set.
 */
using System;

namespace ElraTra.NSuite.ImportAndExport
{
    /// <summary>
    /// 本地数据库(SQL Server Compact)的连接信息; 登录后由主程序设置为当前用户的数据库.
    /// </summary>
    public sealed class LocalDataSource
    {
        #region 自身域
        private static readonly LocalDataSource m_Instance = new LocalDataSource();
        /// <summary>
        /// Starts empty, and nothing in this class checks that Init has run.
        /// </summary>
        private string m_ConnectionString = string.Empty;
        #endregion

        #region 构造函数
        private LocalDataSource()
        {
        }
        #endregion

        #region 属性
        public static LocalDataSource Instance
        {
            get { return m_Instance; }
        }

        /// <summary>
        /// 本地数据库的连接字符串(Data Source=...sdf;...).
        /// </summary>
        public string ConnectionString
        {
            get { return m_ConnectionString; }
        }
        #endregion

        #region 自身操作方法集
        /// <summary>
        /// 指定本地数据库.
        /// </summary>
        public void Init(string connectionString)
        {
            // Stored as given with no validation; a later call simply replaces the earlier value.
            m_ConnectionString = connectionString;
        }
        #endregion
    }
}
