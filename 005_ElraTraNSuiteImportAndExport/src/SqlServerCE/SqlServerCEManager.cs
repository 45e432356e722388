/*
 * Runs the import's database work against the local SQL Server Compact file named by
 * LocalDataSource. Each method opens its own connection through OpenConnection and disposes it
 * before returning, so no connection or transaction survives between calls. Lookups return plain
 * values or an in-memory DataTable. Both ExecSQL overloads turn exceptions into a false or Failed
 * result and put the message in exceptionInfo; the dictionary overload also runs a whole contact
 * in one transaction.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlServerCe;
using ElraTra.NSuite.Common.Global;

namespace ElraTra.NSuite.ImportAndExport.SqlServerCE
{
    /// <summary>
    /// 导入使用的本地数据库(SQL Server Compact)访问; 每次调用在<see cref="LocalDataSource"/>
    /// 所指的数据库上打开一个连接.
    /// </summary>
    public sealed class SqlServerCEManager
    {
        #region 自身域
        /// <summary>
        /// Holds no state besides reading the connection string on each call, so one instance is
        /// shared.
        /// </summary>
        private static readonly SqlServerCEManager m_Instance = new SqlServerCEManager();
        #endregion

        #region 构造函数
        private SqlServerCEManager()
        {
        }
        #endregion

        #region 属性
        public static SqlServerCEManager Instance
        {
            get { return m_Instance; }
        }
        #endregion

        #region 自身操作方法集
        /// <summary>
        /// Reads the connection string at call time, so a later LocalDataSource.Init affects the
        /// next call. The caller must dispose the open connection this returns.
        /// </summary>
        private SqlCeConnection OpenConnection()
        {
            SqlCeConnection connection = new SqlCeConnection(LocalDataSource.Instance.ConnectionString);
            connection.Open();
            return connection;
        }

        /// <summary>
        /// 表中是否已有主键为 id 的记录(含已删除的记录, 其主键同样被占用).
        /// </summary>
        /// <param name="strTable">表名</param>
        /// <param name="strID">主键</param>
        public bool CheckDataExist(string strTable, string strID)
        {
            using (SqlCeConnection connection = OpenConnection())
            {
                SqlCeCommand command = new SqlCeCommand("SELECT COUNT(*) FROM " + strTable + " WHERE ID = @ID", connection);
                command.Parameters.AddWithValue("@ID", strID);
                // COUNT(*) comes back boxed. Converting it and comparing with 0 gives true for one
                // or more rows.
                return Convert.ToInt32(command.ExecuteScalar()) > 0;
            }
        }

        /// <summary>
        /// 按姓名和手机号码(Phone0)查找未删除的联系人; 号码为空时匹配没有手机号码的联系人.
        /// </summary>
        /// <returns>联系人ID, 未找到返回string.Empty</returns>
        public string GetContactIDByNameAndPhone(string strName, string strPhone)
        {
            using (SqlCeConnection connection = OpenConnection())
            {
                // The INNER JOIN keeps only contacts that have a T_Phone row with the same ID, so
                // a contact without one is never found. When no phone is given, the query matches
                // a NULL or empty Phone0 instead of binding an empty parameter.
                string sql = "SELECT T_Linkman.ID FROM T_Linkman INNER JOIN T_Phone ON T_Linkman.ID = T_Phone.ID"
                    + " WHERE T_Linkman.IsDeleted = 0 AND T_Linkman.LastName = @Name AND "
                    + (string.IsNullOrEmpty(strPhone) ? "(T_Phone.Phone0 IS NULL OR T_Phone.Phone0 = '')" : "T_Phone.Phone0 = @Phone");
                SqlCeCommand command = new SqlCeCommand(sql, connection);
                // A null name is bound as an empty string.
                command.Parameters.AddWithValue("@Name", strName ?? string.Empty);
                if (!string.IsNullOrEmpty(strPhone))
                    command.Parameters.AddWithValue("@Phone", strPhone);
                // ExecuteScalar returns the first column of the first row, so only one ID comes
                // back when several contacts match. With no rows it returns null.
                object value = command.ExecuteScalar();
                return value == null || value == DBNull.Value ? string.Empty : Convert.ToString(value);
            }
        }

        /// <summary>
        /// 查询, 结果放入内存表.
        /// </summary>
        public DataTable GetDataTable(string strQuery)
        {
            DataTable table = new DataTable();
            using (SqlCeConnection connection = OpenConnection())
            {
                // The adapter uses the connection that is already open. The filled table keeps its
                // rows in memory after the connection is disposed.
                new SqlCeDataAdapter(strQuery, connection).Fill(table);
            }
            return table;
        }

        /// <summary>
        /// 执行一条SQL语句.
        /// </summary>
        /// <param name="strExecQuery">SQL语句</param>
        /// <param name="iRes">出参, 影响的记录数</param>
        /// <param name="exceptionInfo">出错信息</param>
        /// <returns>执行成功返回true</returns>
        public bool ExecSQL(string strExecQuery, out int iRes, ref string exceptionInfo)
        {
            // Set before the try, so iRes is 0 whenever the statement fails.
            iRes = 0;
            try
            {
                using (SqlCeConnection connection = OpenConnection())
                {
                    iRes = new SqlCeCommand(strExecQuery, connection).ExecuteNonQuery();
                }
                return true;
            }
            catch (Exception exp)
            {
                // exceptionInfo is written only on failure, so on success it keeps whatever value
                // the caller passed in.
                exceptionInfo = exp.Message;
                Console.WriteLine("Exception = {0} ", exp.Message);
                return false;
            }
        }

        /// <summary>
        /// 在一个事务中执行一个联系人的SQL集合(键为表名). T_LABELLINKMANRELATION 的值可含多条以';'
        /// 分隔的语句, 逐条执行; 已存在的分组关系(主键冲突)略过.
        /// </summary>
        /// <returns>全部成功返回Sucess, 否则回滚并返回Failed</returns>
        public EnumResultImport ExecSQL(Dictionary<string, string> dicExecQuery, ref string exceptionInfo)
        {
            try
            {
                using (SqlCeConnection connection = OpenConnection())
                {
                    // All statements of one contact share this transaction, so a failure in any
                    // non-label table undoes the whole contact.
                    SqlCeTransaction transaction = connection.BeginTransaction();
                    try
                    {
                        foreach (KeyValuePair<string, string> item in dicExecQuery)
                        {
                            // The key comparison ignores case, so 't_LabelLinkmanRelation' is
                            // treated the same way.
                            bool isLabel = string.Compare(item.Key, "T_LABELLINKMANRELATION", true) == 0;
                            // Only the label entry is split on ';'. Under T_LABELLINKMANRELATION,
                            // 'A;B' runs A and B as separate commands; any other entry runs as one
                            // command.
                            foreach (string statement in isLabel ? item.Value.Split(';') : new string[] { item.Value })
                            {
                                SqlCeCommand command = new SqlCeCommand(statement, connection);
                                command.Transaction = transaction;
                                try
                                {
                                    command.ExecuteNonQuery();
                                }
                                catch (Exception)
                                {
                                    // Label statement errors are swallowed so that an existing
                                    // relation does not fail the contact. The catch does not
                                    // inspect the error, so any label error is ignored.
                                    if (!isLabel)
                                        throw;
                                }
                            }
                        }
                        // Reached only when every non-label statement succeeded. An empty
                        // dictionary commits nothing and still returns Sucess.
                        transaction.Commit();
                    }
                    catch
                    {
                        // Rolls back first, then rethrows so that the outer catch records the
                        // message and returns Failed.
                        transaction.Rollback();
                        throw;
                    }
                }
                return EnumResultImport.Sucess;
            }
            catch (Exception exp)
            {
                exceptionInfo = exp.Message;
                Console.WriteLine("Exception = {0} ", exp.Message);
                return EnumResultImport.Failed;
            }
        }
        #endregion
    }
}
