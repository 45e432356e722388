/*
 * Wraps one SQL Server Compact connection and one reusable command to run inserts, updates,
 * deletes, queries and stored procedures that are built as SQL strings. Most methods close any
 * open connection, set the command text and the shared timeout, open, execute and close again, so
 * calls never overlap on the shared command. Reader-based finds leave myReader open on its first
 * row; my_odbc_nextrows and the my_odbc_result overloads then read that row until the next find or
 * my_odbc_disconnect. The my_odbc_set overloads add columns to insert_fld, insert_value and
 * update_value after my_odbc_set_new clears them, and my_odbc_addnew, my_odbc_update and the
 * Generate*Sql methods turn those strings into statements.
 */
using System;
using System.Data;
using System.Collections;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Data.SqlServerCe;
using System.Drawing;
using System.IO;
using CommonLogger;

 

namespace NSuite
{
        
        /// <summary>
        /// 连接数据库的动态链接库模版
        /// </summary>
    public class my_odbc
    {
        /// <summary>
        /// Signature for error notifications: the sender, the name of the method that failed, a
        /// message and the exception.
        /// </summary>
        public delegate void myOdbcErrOccuredEventHandler(object sender,string fun_name,string err_msg,Exception ex);
        public event myOdbcErrOccuredEventHandler myOdbcErrOccured;
        #region 变量定义
        /// <summary>
        /// Set by the parameterless constructor and by my_odbc_connect; the constructor that takes
        /// a connection string passes it straight to dbConn without storing it here.
        /// </summary>
        private string connString;
        private SqlCeConnection dbConn;

        /// <summary>
        /// Shared by every method; its CommandText, CommandType, Transaction and Parameters are
        /// rewritten on each call, so callers must not interleave calls on one instance.
        /// </summary>
        private SqlCeCommand sqlCmd;
        /// <summary>
        /// Holds the reader from the last reader-based find and stays open between calls so that
        /// my_odbc_nextrows and my_odbc_result can read it; because it is opened with
        /// CloseConnection, closing it also closes dbConn.
        /// </summary>
        private SqlCeDataReader myReader;

        /// <summary>
        /// Set by my_odbc_find(table, filter) when the filter asks for an empty result; while it is
        /// true, my_odbc_nextrows and my_odbc_result return 1 without touching the reader, and the
        /// result outputs keep their defaults.
        /// </summary>
        private bool      bEmpty=false; 
        /// <summary>
        /// All three start as null, so my_odbc_set_new must run before the first my_odbc_set;
        /// otherwise reading insert_fld.Length throws NullReferenceException.
        /// </summary>
        private string    insert_fld, insert_value, update_value;
        /// <summary>
        /// Copied into CommandTimeout before each execution; it is read and written through
        /// SqlCommand_TimeOut.
        /// </summary>
        private int SqlCommand_timeout = 0;
        

        #endregion
        #region  构造函数

        public my_odbc()
        {
            // Takes the connection string from pmLastConn.data_conn and keeps it in connString.
            connString = pmLastConn.data_conn;
            dbConn = new SqlCeConnection(connString);
            // The command starts with empty text and stays bound to dbConn; each method sets its
            // own text before executing.
            sqlCmd = new SqlCeCommand("", dbConn);
        }
        /// <summary>
        /// 初始化sql连接
        /// </summary>
        /// <param name="connString">数据库连接字符串</param>
        public my_odbc(string connString)
        {
            dbConn = new SqlCeConnection(connString);

            sqlCmd = new SqlCeCommand("", dbConn);
            
        }
        /// <summary>
        /// 通过地址加数据库，帐号，密码
        /// </summary>
        /// <param name="strDataBase"></param>
        /// <param name="strUid"></param>
        /// <param name="strPwd"></param>
        public my_odbc(string strDataBase, string strUid, string strPwd)
        {
            // Passes an empty server name, so only the database, user and password reach pmConn.
            my_odbc_connect("", strDataBase, strUid, strPwd);
        }

        /// <summary>
        /// 通过地址加数据库，帐号，密码
        /// </summary>
        /// <param name="strDataServer"></param>
        /// <param name="strDataBase"></param>
        /// <param name="strUid"></param>
        /// <param name="strPwd"></param>
        public my_odbc(string strDataServer, string strDataBase, string strUid, string strPwd)
        {
            my_odbc_connect(strDataServer, strDataBase, strUid, strPwd);

        }
        /// <summary>
        /// 帐号和密码以加密的方式存放
        /// </summary>
        /// <param name="ch"></param>
        /// <returns></returns>
        private int DecodeChar(char ch)
        {
            // Maps letters without regard to case onto 10..35 ('A' and 'a' both give 10, 'Z' gives
            // 35), digits onto 0..9, '+' onto 62, '/' onto 63, and any other character onto its
            // own code value, so '*' gives 42.
            if (ch >= 'A' && ch <= 'Z')
                return (int)(ch - 'A') + 10;
            if (ch >= 'a' && ch <= 'z')
                return (int)(ch - 'a') + 10;
            if (ch >= '0' && ch <= '9')
                return (int)(ch - '0');
            if (ch == '+')
                return 62;
            if (ch == '/')
                return 63;
            return (int)ch;
        }
        #endregion

        #region 析构函数

        /// <summary>
        /// 释放所有资源
        /// </summary>
        ~my_odbc()
        {
            // Runs my_odbc_disconnect when the object is collected; that method logs its errors
            // instead of throwing them, so the finalizer does not throw.
            my_odbc_disconnect();
        }
        #endregion

        #region 增加行
        /// <summary>
        /// 增加一行数据
        /// </summary>
        /// <param name="strTables">库表名称</param>
        /// <returns>0或1</returns>
        public int my_odbc_addnew(string strTables)
        {
            int retValue = -1;
            string strSql = "";
            try
            {
                // Closes any connection left open, for example by a reader-based find, because
                // opening a connection that is already open throws InvalidOperationException.
                if (dbConn != null && dbConn.State != ConnectionState.Closed)
                {
                    dbConn.Close();
                }
                // Builds the statement from the accumulated strings: after set("code","A1") and
                // set("qty",3), the text is "INSERT INTO t(code,qty) values ( 'A1',3)".
                strSql = "INSERT INTO " + strTables;
                strSql = strSql + "(" + insert_fld + ") values ( " + insert_value + ")";
                sqlCmd.CommandText = strSql;
                sqlCmd.CommandTimeout  = SqlCommand_timeout;
                dbConn.Open();
                // Returns the number of affected rows; an exception propagates after the finally
                // block has closed the connection, so -1 is never actually returned.
                retValue = sqlCmd.ExecuteNonQuery();
               
            }
            finally
            {
                dbConn.Close();
            }
            return retValue;
        }

        /// <summary>
        /// 增加一行数据
        /// </summary>
        /// <param name="strTables">库表名称</param>
        /// <param name="ht">数据行</param>
        /// <returns>0或1</returns>
        public int my_odbc_addnew(string strTables, Hashtable newHt)
        {
            // An empty hashtable returns 0 without touching the database.
            if (newHt.Count < 1) return 0;
            DataTable newDt = new DataTable();
            // Runs a query that matches no rows, so only the schema is fetched and the column
            // types can be checked below.
            my_odbc_find("SELECT * FROM " + strTables + " WHERE 1<>1", out newDt);

            // Clears the accumulators, so any values set earlier are discarded before the
            // hashtable is applied.
            my_odbc_set_new();
            foreach (DictionaryEntry de in newHt)
            {
                string h_fld = de.Key.ToString();
                // Every key and value goes through ToString, so a null value throws before any SQL
                // is built.
                string h_value = de.Value.ToString();

                // Keys that name no column of the table are skipped and never reach the INSERT.
                if (newDt.Columns.Contains(h_fld))
                {
                    // An empty string becomes 0 for the six numeric types listed below and '' for
                    // every other column type, so a numeric column is not given quoted empty text.
                    if (h_value == "")
                    {
                        if (newDt.Columns[h_fld].DataType.FullName == "System.Decimal" ||
                            newDt.Columns[h_fld].DataType.FullName == "System.Int16" ||
                            newDt.Columns[h_fld].DataType.FullName == "System.Single" ||
                            newDt.Columns[h_fld].DataType.FullName == "System.Int32" ||
                            newDt.Columns[h_fld].DataType.FullName == "System.Double" ||
                            newDt.Columns[h_fld].DataType.FullName == "System.Int64")
                        {
                            // Non-empty values go through the string overload and are therefore
                            // quoted, so qty "5" is sent as '5' and the database converts it.
                            my_odbc_set(h_fld, 0);
                        }
                        else
                        {
                            my_odbc_set(h_fld, "");
                        }
                    }
                    else
                        my_odbc_set(h_fld, h_value);
                }
            }
            return this.my_odbc_addnew(strTables);
        }

        /// <summary>
        /// 增加一行或多行数据
        /// </summary>
        /// <param name="strTables">库表名称</param>
        /// <param name="ds">数据行</param>
        /// <returns>0或1</returns>
        public int my_odbc_addnew(string strTables, DataSet newDs)
        {
            // Only the first table of the DataSet is used; any others are ignored.
            return  my_odbc_addnew(strTables, newDs.Tables[0]);
        }

        /// <summary>
        /// 增加一行或多行数据
        /// </summary>
        /// <param name="strTables">库表名称</param>
        /// <param name="dt">数据行</param>
        /// <returns>0或1</returns>
        public int my_odbc_addnew(string strTables, DataTable newDt)
        {
            // Counts every row, whatever its state, before the update runs, and this count is
            // returned as it is.
            int num = newDt.Rows.Count;
            SqlCeDataAdapter dbAdapter = null;
            try
            {
                // The query matches no rows and only supplies the schema to the command builder;
                // the adapter uses its own connection built from dbConn's connection string.
                dbAdapter = new SqlCeDataAdapter("SELECT * FROM " + strTables + " WHERE 1>1", dbConn.ConnectionString);
                using (new SqlCeCommandBuilder(dbAdapter).GetInsertCommand ()) 
                {
                    // Only changed rows are sent; AcceptChanges then marks the table's rows
                    // unchanged, so a repeat call does not insert them again.
                    dbAdapter.Update(newDt.GetChanges());
                    newDt.AcceptChanges();
                }
            }
            finally
            {
                if (dbAdapter != null) dbAdapter.Dispose();
            }

            return num;
        }

        /// <summary>
        /// 增加一行数据
        /// </summary>
        /// <param name="strTables">库表名称</param>
        /// <param name="column_value">字段名:字段值</param>
        /// <returns>0或1</returns>
        public int my_odbc_addnew(string strTables, string column_value)
        {
            string strSql = "";


            // An empty column_value falls back to the accumulated insert_fld and insert_value.
            if (column_value == "")
            {
                return (my_odbc_addnew(strTables));
            }

            int retValue = -1;

            try
            {
                if (dbConn != null && dbConn.State != ConnectionState.Closed)
                {
                    dbConn.Close();
                }
                // column_value is appended as it is after the table name, so it must hold the
                // whole column and values part, for example "(code,qty) values ('A1',3)".
                strSql = "INSERT INTO " + strTables + " " + column_value;
                sqlCmd.CommandText = strSql;
                sqlCmd.CommandTimeout = SqlCommand_timeout;
                dbConn.Open();
                retValue = sqlCmd.ExecuteNonQuery();
            }
            finally
            {
                dbConn.Close();
            }
            return retValue;
        }

        #endregion

        /// <summary>
        /// Runs each item's ToString() in order inside one transaction; it returns 1 only after
        /// Commit, and if any statement throws, Commit is skipped and the exception propagates
        /// after the connection is closed.
        /// </summary>
        public int my_odbc_commit(ArrayList alSql)
        {
            int retValue = -1;
 
            if (dbConn != null && dbConn.State != ConnectionState.Closed)
            {
                dbConn.Close();
            }

            // The open happens outside the try block, so a failure here propagates without the
            // finally block running.
            dbConn.Open();

            SqlCeTransaction tnRcd = dbConn.BeginTransaction();
            sqlCmd.Connection = dbConn;
            // The transaction is attached to the shared command so that every statement in the
            // loop runs inside it.
            sqlCmd.Transaction = tnRcd;

            try
            {
                for (int i = 0; i < alSql.Count; i++)
                {
                    sqlCmd.CommandText = alSql[i].ToString();
                    sqlCmd.CommandTimeout = SqlCommand_timeout;
                    sqlCmd.ExecuteNonQuery();
                }
                tnRcd.Commit();
                retValue = 1;
            }
            finally
            {
                // Detaches the finished transaction so that later methods using the shared command
                // do not carry it.
                sqlCmd.Transaction = null;
                dbConn.Close();
            }
            
            return retValue;
        }
         #region 打开数据库

        /// <summary>
        /// 通过连接字符串连接数据库
        /// </summary>
        /// <param name="strDataServer"></param>
        /// <param name="strDataBase"></param>
        /// <param name="strUid"></param>
        /// <param name="strPwd"></param>
        private void my_odbc_connect(string strDataServer, string strDataBase, string strUid, string strPwd)
        {

            // pmConn builds the connection string from the four parts, and a new connection and
            // command replace the current ones.
            pmConn pc = new pmConn(strDataServer, strDataBase, strUid, strPwd);
            this.connString = pc.connString;
            dbConn = new SqlCeConnection(this.connString);
             

            sqlCmd = new SqlCeCommand("", dbConn);
        }
        #endregion
        
        #region 删除数据
        /// <summary>
        /// 删除数据
        /// </summary>
        /// <param name="strTables">库表名称</param>
        /// <param name="dr">删除行</param>
        /// <returns>0或1</returns>
        public int my_odbc_delete(string strTables, DataTable delDt)
        {
            // Update handles each row according to its RowState, so rows marked Deleted become
            // DELETE statements; the command builder needs key information in the table's schema
            // to build them.
            int num = delDt.Rows.Count;
            SqlCeDataAdapter dbAdapter = null;
            try
            {
                dbAdapter = new SqlCeDataAdapter("SELECT * FROM " + strTables + " WHERE 1>1", dbConn.ConnectionString);
                using (new SqlCeCommandBuilder(dbAdapter).GetDeleteCommand()) 
                {
                    dbAdapter.Update(delDt);
                    delDt.AcceptChanges();
                }
            }
            finally
            {
                if (dbAdapter != null) dbAdapter.Dispose();

            }
            // The count is taken before the update, so a table of 5 rows with 2 marked Deleted
            // returns 5.
            return num;
        }


        /// <summary>
        /// 按过滤条件删除数据
        /// </summary>
        /// <param name="strTables">库表名称</param>
        /// <param name="strFilter">过滤条件</param>
        /// <returns>0或1</returns>
        public int my_odbc_delete(string strTables, string strFilter)
        {
            int retValue = -1;

            string strSql = "";

          

            try
            {
                if (dbConn != null && dbConn.State != ConnectionState.Closed)
                {
                    dbConn.Close();
                }
                // An empty filter leaves no WHERE clause, so every row of the table is deleted; a
                // null filter throws at Length.
                strSql = "DELETE FROM " + strTables;
                if (strFilter.Length > 0)
                {
                    strSql = strSql + " WHERE " + strFilter;
                }
                sqlCmd.CommandText = strSql;
                sqlCmd.CommandTimeout = SqlCommand_timeout;
                dbConn.Open();
                
                retValue = sqlCmd.ExecuteNonQuery();


            }
            finally
            {
                dbConn.Close();
            }

            return retValue;
        }
        #endregion

        #region 关闭数据库
        /// <summary>
        /// 断开连接
        /// </summary>
        public void my_odbc_disconnect()
        {
            try
            {
                // The reader is closed first; because it was opened with CloseConnection, this
                // also closes dbConn, and the state check below then skips a second close.
                if (myReader != null && !myReader.IsClosed)
                {
                    myReader.Close();
                }
                if (dbConn != null && dbConn.State != ConnectionState.Closed)
                {
                    dbConn.Close();
                  
                }
            }
            catch (Exception ex)
            {
                // Any exception is logged through Logger.ERROR and swallowed, so this method does
                // not throw.
                Logger.ERROR(this.GetType().ToString(), "my_odbc_disconnect", ex.ToString(), "");
            }
            
        }
        #endregion
        #region 直接执行SQL
        /// <summary>
        /// 直接执行SQL
        /// </summary>
        /// <param name="strSql"></param>
        /// <returns>受影响的行数，-1为错误</returns>
        public int my_odbc_do(string strSql)
        {
            int retValue = -1;

            try
            {
                if (dbConn != null && dbConn.State != ConnectionState.Closed)
                {
                    dbConn.Close();
                }
                sqlCmd.CommandText = strSql;
                sqlCmd.CommandTimeout = SqlCommand_timeout; ;
                dbConn.Open();
                // Runs any non-query statement and returns the count reported by ExecuteNonQuery;
                // exceptions propagate after the finally block has closed the connection.
                retValue = sqlCmd.ExecuteNonQuery();
            }
            finally
            {
                dbConn.Close();
            }
            return retValue;
        }
        #endregion

        #region 查询
        /// <summary>
        /// 按照查询条件查询数据
        /// </summary>
        /// <param name="strSql">SQL语句</param>
        /// <returns></returns>
        public int my_odbc_find(string strSql)
        {
            if (myReader != null && !myReader.IsClosed)
            {
                myReader.Close();
            }
            if (dbConn != null && dbConn.State != ConnectionState.Closed)
            {
                dbConn.Close();
            }

            sqlCmd.CommandText = strSql;
            sqlCmd.CommandTimeout = SqlCommand_timeout;
          

            dbConn.Open();
            // The connection stays open for as long as myReader is open; read the row with
            // my_odbc_result, move on with my_odbc_nextrows, and finish with another find or with
            // my_odbc_disconnect.
            myReader = sqlCmd.ExecuteReader(CommandBehavior.CloseConnection);

            // Returns 1 and leaves the reader on the first row, or returns 0 when the query yields
            // no rows.
            if (myReader.Read())
            {
                return 1;
            }
            else
            {
                return 0;
            }
        }

        public int my_odbc_Scalar(string strSql)
        {
            int s_value = -1;
            try
            {
                if (dbConn != null && dbConn.State != ConnectionState.Closed)
                {
                    dbConn.Close();
                }
                sqlCmd.CommandText = strSql;
                sqlCmd.CommandTimeout = SqlCommand_timeout;
              

                dbConn.Open();

                object scalar = sqlCmd.ExecuteScalar();
                // A null result, DBNull (whose ToString is "") or text that is not an integer,
                // such as "3.5", gives 0; a count of 12 gives 12.
                if (scalar == null || !int.TryParse(scalar.ToString(), out s_value))
                {
                    s_value = 0;
                }
            }
            finally
            {
                if (dbConn != null && dbConn.State != ConnectionState.Closed)
                {
                    dbConn.Close();
                }
            }

            return s_value;
        }

        /// <summary>
        /// 按照查询条件查询结果集表到数据集
        /// </summary>
        /// <param name="strSql">SQL语句</param>
        /// <param name="ds">返回数据集</param>
        /// <returns></returns>
        public int my_odbc_find(string strSql, out DataSet dsRet)
        {
            int retValue = -1;

            DataSet ds = new DataSet();
            dsRet = ds;

            // Takes the word after the first "FROM" in the upper-cased SQL as the table name, so
            // "select a from Orders where x=1" gives "ORDERS"; when FROM is missing or at index 0,
            // the whole upper-cased SQL is kept.
            string strTables = strSql.ToUpper();
            retValue = strTables.IndexOf("FROM");
            if (retValue > 0)
            {
                strTables = strTables.Substring(retValue + 4).TrimStart();
                // When no space follows the table name, as in "SELECT * FROM ORDERS", the rest of
                // the text is kept as the name.
                retValue = strTables.IndexOf(" ");
                if (retValue > 0)
                {
                    strTables = strTables.Substring(0, retValue);
                }
                strTables = strTables.Trim();
            }

            if (dbConn != null && dbConn.State != ConnectionState.Closed)
            {
                dbConn.Close();

            }
          
            // Fill leaves a connection that is already open still open, so it is closed explicitly
            // once the fill is done.
            dbConn.Open();

            SqlCeDataAdapter adp = new SqlCeDataAdapter(strSql, dbConn);
            adp.SelectCommand.CommandTimeout = SqlCommand_timeout; 
            adp.Fill(ds, strTables);


            dbConn.Close();
            retValue = 1;
            // Tables[0] is the table just filled; with no rows the result is 0.
            if (ds.Tables[0].Rows.Count == 0)
            {
                retValue = 0;

            }
            dsRet = ds;
            return retValue;
        }

        /// <summary>
        /// 按照查询条件查询结果集表到数据集
        /// </summary>
        /// <param name="strSql">SQL语句</param>
        /// <param name="dt">返回数据集</param>
        /// <returns></returns>
        public int my_odbc_find(string strSql, out DataTable dtRet)
        {
            int retValue = -1;

            DataTable dt = new DataTable();
            dtRet = dt;

            string strTables = strSql.ToUpper();
            retValue = strTables.IndexOf("FROM");
            if (retValue > 0)
            {
                strTables = strTables.Substring(retValue + 4).TrimStart();
                retValue = strTables.IndexOf(" ");
                if (retValue > 0)
                {
                    strTables = strTables.Substring(0, retValue);
                }
                strTables = strTables.Trim();
            }
            if (dbConn != null && dbConn.State != ConnectionState.Closed)
            {
                dbConn.Close();
            }
            dbConn.Open();
            SqlCeDataAdapter adp = new SqlCeDataAdapter(strSql, dbConn);
            adp.SelectCommand.CommandTimeout = SqlCommand_timeout;
            adp.Fill(dt);
            // The name comes from the text after FROM, upper-cased, and is set after the fill.
            dt.TableName = strTables;
            dbConn.Close();
            retValue = 1;
            if (dt.Rows.Count == 0)
            {
                retValue = 0;
            }
            dtRet = dt;
            return retValue;
        }
       

        /// <summary>
        /// 按照查询条件查询数据
        /// </summary>
        /// <param name="strTables">表名</param>
        /// <param name="strFilter">查询条件</param>
        /// <returns></returns>
        public int my_odbc_find(string strTables, string strFilter)
        {
            string strSql = "";

            // Upper-casing applies to the whole filter, literals included, so name='abc' becomes
            // NAME='ABC'.
            strFilter = strFilter.ToUpper();
            bEmpty = false;
            // Matches "EMPTY" only after index 0, so "x EMPTY" sets bEmpty and returns 2 without
            // any query, while a filter that starts with EMPTY is used as a normal condition.
            if (strFilter.IndexOf("EMPTY") > 0)
            {
                bEmpty = true;
                return (2);
            }

            if (myReader != null && !myReader.IsClosed)
            {
                myReader.Close();
            }
            if (dbConn != null && dbConn.State != ConnectionState.Closed)
            {
                dbConn.Close();
            }
            strSql = "SELECT * FROM " + strTables;
            // When strTables contains "SELECT " in upper case, it is used as the whole query
            // instead of as a table name.
            if (strTables.IndexOf("SELECT ") >= 0)
            {
                strSql = strTables;
            }
            // A filter with "ORDER" in its first four characters, such as "ORDER BY ID", is
            // appended as it stands; any other non-empty filter gets WHERE, so "id>3 order by id"
            // becomes "WHERE ID>3 ORDER BY ID".
            int retValue = strFilter.IndexOf("ORDER");
            if (retValue >= 0 && retValue < 4)
            {
                strSql = strSql + " " + strFilter;
            }
            else if (strFilter.Length > 0)
            {
                strSql = strSql + " WHERE " + strFilter;
            }

            sqlCmd.CommandText = strSql;
            sqlCmd.CommandTimeout = SqlCommand_timeout;
            dbConn.Open();
            myReader = sqlCmd.ExecuteReader(CommandBehavior.CloseConnection);
            if (myReader.Read())
            {
                return (1);
            }
            else return (0);
        }

        /// <summary>
        /// 按照查询条件查询结果集表到数据集
        /// </summary>
        /// <param name="strTables">表名</param>
        /// <param name="strFilter">查询条件</param>
        /// <param name="ds">返回结果数据集</param>
        /// <returns></returns>
        public int my_odbc_find(string strTables, string strFilter, out DataSet dsRet)
        {
            int retValue = -1;
            string strSql = "";

            DataSet ds = new DataSet();
            dsRet = ds;
            strFilter = strFilter.ToUpper();
            // Unlike the reader-based find, which returns 2, "EMPTY" here runs a query that
            // matches no rows, giving a table with columns and no rows.
            if (strFilter.IndexOf("EMPTY") > 0)
            {

                strSql = "SELECT * FROM " + strTables + " WHERE 1>1";
            }
            else
            {
                strSql = "SELECT * FROM " + strTables;
                if (strTables.IndexOf("SELECT ") >= 0)
                {
                    strSql = strTables;
                }
                retValue = strFilter.IndexOf("ORDER");
                if (retValue >= 0 && retValue < 4)
                {
                    strSql = strSql + " " + strFilter;
                }
                else if (strFilter.Length > 0)
                {
                    strSql = strSql + " WHERE " + strFilter;
                }
            }

            if (dbConn != null && dbConn.State != ConnectionState.Closed)
            {
                dbConn.Close();
            }
            dbConn.Open();
            SqlCeDataAdapter adp = new SqlCeDataAdapter(strSql, dbConn);
            adp.SelectCommand.CommandTimeout = SqlCommand_timeout;
            // The DataSet table is named with the raw strTables argument, which may be a whole
            // SELECT.
            adp.Fill(ds, strTables);
            dbConn.Close();

            retValue = 1;
            if (ds.Tables[0].Rows.Count == 0)
            {
                retValue = 0;
            }
            dsRet = ds;
            return retValue;
        }

        /// <summary>
        /// 按照查询条件查询结果集表到数据集
        /// </summary>
        /// <param name="strTables">表名</param>
        /// <param name="strFilter">查询条件</param>
        /// <param name="dt">返回结果数据集</param>
        /// <returns></returns>
        public int my_odbc_find(string strTables, string strFilter, out DataTable dtRet)
        {
            int retValue = -1;
            string strSql = "";

            // The table is named after strTables before filling; EMPTY and ORDER are handled the
            // same way as in the DataSet overload.
            DataTable dt = new DataTable(strTables);
            dtRet = dt;
            strFilter = strFilter.ToUpper();
            if (strFilter.IndexOf("EMPTY") > 0)
            {

                strSql = "SELECT * FROM " + strTables + " WHERE 1>1";
            }
            else
            {
                strSql = "SELECT * FROM " + strTables;
                if (strTables.IndexOf("SELECT ") >= 0)
                {
                    strSql = strTables;
                }
                retValue = strFilter.IndexOf("ORDER");
                if (retValue >= 0 && retValue < 4)
                {
                    strSql = strSql + " " + strFilter;
                }
                else if (strFilter.Length > 0)
                {
                    strSql = strSql + " WHERE " + strFilter;
                }
            }

            if (dbConn != null && dbConn.State != ConnectionState.Closed)
            {
                dbConn.Close();
            }
            dbConn.Open();
            SqlCeDataAdapter adp = new SqlCeDataAdapter(strSql, dbConn);
            adp.SelectCommand.CommandTimeout = SqlCommand_timeout;
            adp.Fill(dt);
            dbConn.Close();

            retValue = 1;
            if (dt.Rows.Count == 0)
            {
                retValue = 0;
            }
            dtRet = dt;
            return retValue;
        }

        /// <summary>
        ///按照查询条件查询数据
        /// </summary>
        /// <param name="strProcName">参数化SQL的名称</param>
        /// <param name="SqlPrams">参数</param>
        /// <returns></returns>
        public int my_odbc_find_byProc(string strProcName, SqlParameter[] SqlPrams)
        {
            

            if (myReader != null && !myReader.IsClosed)
            {
                myReader.Close();
            }
            if (dbConn != null && dbConn.State != ConnectionState.Closed)
            {
                dbConn.Close();
            }

            sqlCmd.CommandType = CommandType.StoredProcedure;
            sqlCmd.CommandText = strProcName;
            sqlCmd.CommandTimeout = SqlCommand_timeout;
            if (SqlPrams != null)
            {
                // Each SqlParameter is copied with its name and value only; its type, direction
                // and size are not carried over to the SqlCeParameter.
                foreach (SqlParameter para in SqlPrams)
                    sqlCmd.Parameters.Add(new SqlCeParameter(para.ParameterName, para.Value));
            }
    
            try
            {
                dbConn.Open();
                myReader = sqlCmd.ExecuteReader(CommandBehavior.CloseConnection);
            }
            finally
            {
                // Restores the command to text with no parameters, even on failure, so later calls
                // on the shared command start clean.
                sqlCmd.CommandType = CommandType.Text;
                sqlCmd.Parameters.Clear();
            }
            // Returns 1 with the reader on the first row, or 0 when there are no rows.
            if (myReader.Read())
            {
                return (1);
            }
            else return (0);
        }

        /// <summary>
        /// 按照查询条件查询数据
        /// </summary>
        /// <param name="strProcName">参数化SQL的名称</param>
        /// <param name="SqlPrams">参数</param>
        /// <param name="dt">返回结果表</param>
        /// <returns></returns>
        public int my_odbc_find_byProc(string strProcName, SqlParameter[] SqlPrams, DataTable dtRet)
        {
            int retValue = -1;


            // Rows reach the caller only through a table passed in; when null is passed, the new
            // table is filled but assigning it to dtRet does not reach the caller.
            DataTable dt = dtRet ?? new DataTable();
            dtRet = dt;

            try
            {
                if (dbConn != null && dbConn.State != ConnectionState.Closed)
                {
                    dbConn.Close();
                }
              
                dbConn.Open();
              
                SqlCeDataAdapter adp = new SqlCeDataAdapter(strProcName, dbConn);
                adp.SelectCommand.CommandType = CommandType.StoredProcedure;

                // SqlPrams is not used here; the parameters come from insert_fld and insert_value,
                // so after set("id",5) and set("name","ab") the names are id and name and the
                // values are 5 and ab.
                string[] dt_fld = insert_fld.Split(',');

                string[] dt_value = insert_value.Split(',');

                for (int i = 0; i < dt_fld.Length; i++)
                {
                    // Quotes added by the string setter are removed; each value must contain no
                    // comma, because the split must give exactly one value per name.
                    dt_value[i] = dt_value[i].Replace("'", "");
                    adp.SelectCommand.Parameters.Add(dt_fld[i], (object)dt_value[i]);

                }


                 adp.Fill(dt);
                 

                retValue = 1;

                dbConn.Close();
                if (dt.Rows.Count == 0)
                {
                    retValue = 0;
                }
                dtRet = dt;
            }
            finally
            {
                dbConn.Close();
            }
            return retValue;
        }
      
        /// <summary>
        /// 查找数据库中是否有对应的数据表
        /// </summary>
        /// <param name="strTables">表名</param>
        /// <returns>true和false</returns>
        public bool my_odbc_findTable(string strTables)
        {
            if (dbConn != null && dbConn.State != ConnectionState.Closed)
            {
                dbConn.Close();
            }

            // Doubles any quote in the name, counts rows of type TABLE with that name, and returns
            // true only when the count is exactly 1.
            sqlCmd.CommandText = "SELECT count(*) FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_TYPE = 'TABLE' AND TABLE_NAME = '" + (strTables == null ? "" : strTables.Replace("'", "''")) + "'";
            sqlCmd.CommandTimeout = SqlCommand_timeout;
            dbConn.Open();
            int nt = (int)sqlCmd.ExecuteScalar();
            dbConn.Close();
            return nt == 1;
        }

        /// <summary>
        /// 移动记录指到指定行
        /// </summary>
        /// <param name="pos">0:重复 小于0:到下一行 大于0:到第pos行</param>
        /// <returns></returns>
        public int my_odbc_nextrows(int pos)
        {
            // Needs a reader from an earlier find; when bEmpty is set, it returns 1 without
            // reading anything.
            if (!bEmpty)
            {
                if (myReader.IsClosed)
                {

                    return -1;
                }

                // Values below 1 become 1, so 0 and negative values move one row; pos=3 calls Read
                // three times and returns 0 as soon as the rows run out.
                if (pos < 1) pos = 1;
                for (int i = 0; i < pos; i++)
                {
                    if (!myReader.Read())
                    {
                        return (0);
                    }
                }
            }
            return 1;
        }
        #endregion

       
        
        public int my_odbc_proc(string strProcName)
        {
            try
            {
                if (dbConn != null && dbConn.State != ConnectionState.Closed)
                {
                    dbConn.Close();
                }
                sqlCmd.CommandType = CommandType.StoredProcedure;
                sqlCmd.CommandText = strProcName;
                sqlCmd.CommandTimeout = SqlCommand_timeout;
                
                dbConn.Open();

                sqlCmd.ExecuteNonQuery();
            }
            finally
            {
                // Puts the shared command back to text mode whether or not the procedure
                // succeeded.
                sqlCmd.CommandType = CommandType.Text;
                dbConn.Close();
            }
            return (int)sqlCmd.Parameters["ReturnValue"].Value;
        }

        /// <summary>
        /// 读取字段项
        /// </summary>
        /// <param name="fld_name">字段名</param>
        /// <param name="dValue">返回整型值</param>
        /// <returns>1为正常，-1为错误</returns>
        public int my_odbc_result(string fld_name, out decimal dValue)
        {
            int retValue = 1;
            dValue = 0.0M;

            try
            {

                // With bEmpty set, the result is 1 and the value stays 0; a closed reader gives
                // -1, and a DBNull field leaves 0.
                if (bEmpty)
                    return 1;

                if (myReader.IsClosed)
                {
                    return -1;
                }

                // GetOrdinal throws for an unknown field name; the outer catch disconnects and
                // rethrows.
                int pos = myReader.GetOrdinal(fld_name);
                if (!myReader.IsDBNull(pos))
                {
                    // Conversion failures are swallowed only in this decimal overload, so text
                    // that is not numeric leaves the value at 0 and the result at 1.
                    try
                    {
                        dValue = Convert.ToDecimal(myReader[fld_name]);
                    }
                    catch { }
                }
            }
            catch
            {
                my_odbc_disconnect();
                throw;
            }
            return retValue;
        }

        /// <summary>
        /// 读取字段项
        /// </summary>
        /// <param name="fld_name">字段名</param>
        /// <param name="dValue">返回整型值</param>
        /// <returns>1为正常，-1为错误</returns>
        public int my_odbc_result(string fld_name, out double dValue)
        {
            int retValue = 1;
            dValue = 0.0;

            try
            {


                if (bEmpty)
                    return 1;

                if (myReader.IsClosed)
                {
                    return -1;
                }

                int pos = myReader.GetOrdinal(fld_name);
                if (!myReader.IsDBNull(pos))
                {
                    dValue = Convert.ToDouble(myReader[fld_name]);
                }
            }
            catch
            {
                my_odbc_disconnect();

                throw;
            }


            return retValue;
        }

        /// <summary>
        /// 读取字段项
        /// </summary>
        /// <param name="fld_name">字段名</param>
        /// <param name="dValue">返回日期值</param>
        /// <returns>1为正常，-1为错误</returns>
        public int my_odbc_result(string fld_name, out DateTime dValue)
        {
            int retValue = 1;
            // Converting a null string gives DateTime.MinValue, which stays as the value when
            // bEmpty is set or the field is DBNull.
            dValue = Convert.ToDateTime((string)null);

            try
            {

                if (bEmpty)
                    return 1;

                if (myReader.IsClosed)
                {
                    return -1;
                }
                int pos = myReader.GetOrdinal(fld_name);
                if (!myReader.IsDBNull(pos))
                {
                    dValue = Convert.ToDateTime(myReader[fld_name]);
                }
            }
            catch
            {
                my_odbc_disconnect();

                throw;

            }
            return retValue;
        }

        /// <summary>
        /// 读取字段项
        /// </summary>
        /// <param name="fld_name">字段名</param>
        /// <param name="dValue">返回图像值</param>
        /// <returns>1为正常，-1为错误</returns>
        public int my_odbc_result(string fld_name, out Image dValue)
        {
            int retValue = 1;
            dValue = null;

            byte[] b = null;

            try
            {
                if (bEmpty)
                    return 1;

                if (myReader.IsClosed)
                {
                    return -1;
                }

                int pos = myReader.GetOrdinal(fld_name);
                if (!myReader.IsDBNull(pos))
                {
                    b = (byte[])myReader[fld_name];

                    // The stream is kept open because GDI+ needs the source stream of an image for
                    // as long as the image is used.
                    Stream so = new MemoryStream(b);
                    dValue = Image.FromStream(so);
                }
            }
            catch
            {
                my_odbc_disconnect();
                throw;
            }
            return retValue;
        }

        /// <summary>
        /// 读取字段项
        /// </summary>
        /// <param name="fld_name">字段名</param>
        /// <param name="dValue">返回整型值</param>
        /// <returns>1为正常，-1为错误</returns>
        public int my_odbc_result(string fld_name, out int nValue)
        {
            int retValue = 1;
            nValue = 0;

            try
            {
                if (bEmpty)
                    return 1;

                if (myReader.IsClosed)
                {
                    return -1;
                }

                int pos = myReader.GetOrdinal(fld_name);
                if (!myReader.IsDBNull(pos))
                {
                    // Convert.ToInt32 rounds fractional values to even, so 2.5 gives 2 and 3.5
                    // gives 4.
                    nValue = Convert.ToInt32(myReader[fld_name]);
                }
            }
            catch
            {
                my_odbc_disconnect();
                throw;
            }


            return retValue;
        }

        /// <summary>
        /// 读取字段项
        /// </summary>
        /// <param name="fld_name">字段名</param>
        /// <param name="dValue">返回整型值</param>
        /// <returns>1为正常，-1为错误</returns>
        public int my_odbc_result(string fld_name, out long nValue)
        {
            int retValue = 1;
            nValue = 0;

            try
            {
                if (bEmpty)
                    return 1;

                if (myReader.IsClosed)
                {
                    return -1;
                }

                int pos = myReader.GetOrdinal(fld_name);
                if (!myReader.IsDBNull(pos))
                {
                    nValue = Convert.ToInt64(myReader[fld_name]);
                }
            }
            catch
            {
                my_odbc_disconnect();
                throw;

            }


            return retValue;
        }

        /// <summary>
        /// 读取字段项
        /// </summary>
        /// <param name="fld_name">字段名</param>
        /// <param name="strValue">返回字符串</param>
        /// <returns>1为正常，-1为错误</returns>
        public int my_odbc_result(string fld_name, out string strValue)
        {
            int retValue = 1;
            strValue = string.Empty;

            // Unlike the other overloads, this one has no try/catch, so its exceptions propagate
            // without disconnecting.
            if (bEmpty)
                return 1;

            if (myReader.IsClosed)
            {
                return -1;
            }

            int pos = myReader.GetOrdinal(fld_name);
            if (myReader.IsDBNull(pos))
            {
                return retValue;
            }
            else if (myReader.GetDataTypeName(pos) == "image")
            {
                // Sizes the buffer from a GetBytes call with a null buffer, reads the bytes into
                // it and decodes them as GB2312 text.
                byte[] b = new byte[Convert.ToInt32(myReader.GetBytes(pos, pos, null, 0, Int32.MaxValue))];
                long index = myReader.GetBytes(pos, 0, b, 0, b.Length);
                strValue = System.Text.Encoding.GetEncoding("GB2312").GetString(b, 0, Convert.ToInt32(index));

                return retValue;
            }
            else
            {
                // Other types are turned into text and trimmed at both ends, so "  ab " gives
                // "ab".
                strValue = myReader[fld_name].ToString().Trim();
                return retValue;
            }


        }

        #region 设置指定记录
        /// <summary>
        /// 设置指定记录
        /// </summary>
        /// <param name="fld_name">字段名</param>
        /// <param name="dValue">给定整型值</param>
        public void my_odbc_set(string fld_name, decimal dValue)
        {
            // Appends the field and its value unquoted to the insert lists, adding a comma from
            // the second field on, and appends "fld=value" to update_value.
            if (insert_fld.Length > 0)
            {
                insert_fld += ",";
                insert_value += ",";
            }
            insert_fld += fld_name;
            insert_value += dValue.ToString();

            if (update_value.Length > 0)
            {
                update_value += ",";
            }
            update_value += (fld_name + "=" + dValue.ToString());
        }

        /// <summary>
        /// 设置指定记录
        /// </summary>
        /// <param name="fld_name">字段名</param>
        /// <param name="nValue">给定整型值</param>
        public void my_odbc_set(string fld_name, double nValue)
        {
            if (insert_fld.Length > 0)
            {
                insert_fld += ",";
                insert_value += ",";
            }
            insert_fld += fld_name;
            insert_value += nValue.ToString();

            if (update_value.Length > 0)
            {
                update_value += ",";
            }
            update_value += (fld_name + "=" + nValue.ToString());
        }

        /// <summary>
        /// 设置指定记录
        /// </summary>
        /// <param name="fld_name">字段名</param>
        /// <param name="nValue">给定整型值</param>
        public void my_odbc_set(string fld_name, int nValue)
        {
            if (insert_fld.Length > 0)
            {
                insert_fld += ",";
                insert_value += ",";
            }
            insert_fld += fld_name;
            insert_value += nValue.ToString();

            if (update_value.Length > 0)
            {
                update_value += ",";
            }
            update_value += (fld_name + "=" + nValue.ToString());
        }

        /// <summary>
        /// 设置指定记录
        /// </summary>
        /// <param name="fld_name">字段名</param>
        /// <param name="strValue">给定字符值</param>
        public void my_odbc_set(string fld_name, string strValue)
        {
            if (strValue == null)
                strValue = "";

            // Null becomes empty and single quotes are doubled, so it's becomes 'it''s' inside the
            // quoted literal; after set("code","A1") and set("qty",3), update_value is
            // "code='A1',qty=3".
            strValue = strValue.Replace("'", "''");
            if (insert_fld.Length > 0)
            {
                insert_fld += ",";
                insert_value += ",";
            }

            insert_fld += fld_name;
            insert_value += "'" + strValue + "'";

            if (update_value.Length > 0)
            {
                update_value += ",";
            }

            update_value += (fld_name + "='" + strValue + "'");

        }

        /// <summary>
        /// 变量初始化
        /// </summary>
        public void my_odbc_set_new()
        {
            // Must run before each new record, because the setters only ever append.
            insert_fld = "";
            insert_value = "";
            update_value = "";
        }
        #endregion

        #region 修改记录
        /// <summary>
        /// 按条件修改表数据
        /// </summary>
        /// <param name="strTables">表名</param>
        /// <param name="strFilter">SQL的过滤条件</param>
        /// <returns>修改数量</returns>
        public int my_odbc_update(string strTables, string strFilter)
        {
            int retValue = -1;
            string strSql = "";


            try
            {
                // A blank filter shows a prompt through Functions.MsgBox and returns -1 without
                // running, so no UPDATE without a WHERE clause is issued; a null filter throws at
                // Trim.
                if (strFilter.Trim() == "")
                {
                    Functions.MsgBox("请输入条件", "Prompt:my_odbc_update()");
                    return retValue;
                }

                if (dbConn != null && dbConn.State != ConnectionState.Closed)
                {
                    dbConn.Close();
                }
                // Produces text such as "UPDATE t SET qty=3 WHERE id=7" from the accumulated
                // update_value.
                strSql = "UPDATE " + strTables + " SET " + update_value;
                strSql = strSql + " WHERE " + strFilter;
                sqlCmd.CommandText = strSql;
                sqlCmd.CommandTimeout = SqlCommand_timeout;

                dbConn.Open();

                retValue = sqlCmd.ExecuteNonQuery();
            }
            finally
            {
                dbConn.Close();
            }
            return retValue;
        }

        /// <summary>
        /// 按条件修改表数据
        /// </summary>
        /// <param name="strTables">表名</param>
        /// <param name="ht">修改数据行内容</param>
        /// <param name="strFilter">SQL的过滤条件</param>
        /// <returns>修改数量</returns>
        public int my_odbc_update(string strTables, Hashtable newHt, string strFilter)
        {
            // An empty hashtable returns 0; every value goes through the string setter, so qty 3
            // becomes qty='3', and unlike addnew, keys are not checked against the table's
            // columns.
            if (newHt.Count < 1) return 0;

            my_odbc_set_new();
            foreach (DictionaryEntry de in newHt)
            {
                string h_fld = de.Key.ToString();
                string h_value = de.Value.ToString();

                my_odbc_set(h_fld, h_value);
            }

            return this.my_odbc_update(strTables, strFilter);
        }

        /// <summary>
        /// 按条件修改表数据
        /// </summary>
        /// <param name="strTables">表名</param>
        /// <param name="ds">修改数据内容</param>
        /// <param name="strFilter">SQL的过滤条件</param>
        /// <returns>修改数量</returns>
        public int my_odbc_update(string strTables, DataSet newDs, string strFilter)
        {
            // Only the first table of the DataSet is used.
            return  my_odbc_update(strTables, newDs.Tables[0], strFilter);
        }

        /// <summary>
        /// 按条件修改表数据
        /// </summary>
        /// <param name="strTables">表名</param>
        /// <param name="dr">修改数据内容</param>
        /// <param name="strFilter">SQL的过滤条件</param>
        /// <returns>修改数量</returns>
        public int my_odbc_update(string strTables, DataTable newDt, string strFilter)
        {
            // A table with no changes returns 0 without touching the database.
            if (newDt.GetChanges() == null)
                return 0;

            string strSql = "SELECT * FROM " + strTables;
            if (strFilter.Length > 0)
            {
                strSql = strSql + " WHERE " + strFilter;
            }

            // The filtered query gives the command builder the schema from which it derives the
            // UPDATE; the adapter uses its own connection built from the connection string.
            SqlCeDataAdapter dbAdapter = new SqlCeDataAdapter(strSql, dbConn.ConnectionString);

            try
            {

                SqlCeCommandBuilder myCommandBuilder = new SqlCeCommandBuilder(dbAdapter);
                using (myCommandBuilder.GetUpdateCommand()) 
                {
                    dbAdapter.Update(newDt);
                }
            }
            finally
            {
                if (dbAdapter != null) dbAdapter.Dispose();
            }

            // Returns the table's total row count, not the number of rows updated, so 10 rows with
            // 1 modified gives 10; AcceptChanges is not called here, so the rows keep their
            // states.
            return newDt.Rows.Count;
        }
        #endregion


        public int my_odbc_find_withoutclose(string strSql)
        {
            // Neither closes nor opens the connection and leaves CommandType and the timeout as
            // they are, so dbConn must already be open.
            sqlCmd.CommandText = strSql;
            myReader = sqlCmd.ExecuteReader(CommandBehavior.CloseConnection);
            if (myReader.Read())
                return 1;
            else return 0;

        }


        public int SqlCommand_TimeOut
        {
            get { return SqlCommand_timeout; }
            set {SqlCommand_timeout =value; }
        }


        /// <summary>
        /// Follows the same blank-filter rule as my_odbc_update but returns "" instead of -1, and
        /// it never executes anything.
        /// </summary>
        public string GenerateUpdateSql(string strTables, string strFilter)
        {
            string strSql = "";

            if (strFilter.Trim() == "")
            {
                Functions.MsgBox("请输入条件", "Prompt:my_odbc_update()");
                return "";
            }
            strSql = "UPDATE " + strTables + " SET " + update_value;
            strSql = strSql + " WHERE " + strFilter; 
            return strSql;

        }
        public string GenerateInsertSql(string strTables)
        {
            string strSql = "";
          
            strSql = "INSERT INTO " + strTables;
            // Gives the same text that my_odbc_addnew(strTables) would run, without executing it.
            strSql = strSql + "(" + insert_fld + ") values ( " + insert_value + ")";
            return strSql;
        }
    }
}
