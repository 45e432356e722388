/*
 * Reads worksheets of legacy .xls workbooks into DataTables and writes DataTables back as sheets,
 * all through the Jet OLE DB provider, which treats each sheet as a SQL table. Every public method
 * builds its own connection string from the file name and opens a short-lived connection.
 * Exceptions are logged to the console rather than thrown, and failure is reported through a false
 * or null result. Export runs in a fixed order: a CREATE TABLE step derives the sheet's columns
 * from the DataTable, then an INSERT step writes each row with positional parameters. The class
 * keeps no state, so calls are independent and each one reopens the file.
 */
using System;
using System.Text;
using System.Data;
using System.Data.Common;
using System.Data.OleDb;
using System.Collections.Generic;
using ElraTra.NSuite.Common.Global;


namespace ElraTra.NSuite.ImportAndExport.Excel
{
    /// <summary>
    /// Holds only static members and no fields, so nothing is shared between calls.
    /// </summary>
    public sealed class HelperForExcel
    {

        /// <summary>
        /// 获取转换内存表的数据结构
        /// </summary>
        /// <param name="fileName"></param>
        /// <param name="sheetName"></param>
        /// <param name="isIncludeHeader"></param>
        /// <returns></returns>
        public static DataTable GetSchemaFromExcel(string fileName, string sheetName,
            bool isIncludeHeader)
        {
            // The result is the provider's schema table, with one row per sheet column describing
            // its name and type rather than the cell data. Any failure logs the message and yields
            // null.
            try
            {
                string s;
                // HDR=YES makes the first sheet row supply the column names. HDR=NO keeps that row
                // as data, and the provider names the columns F1, F2 and so on. IMEX=1 makes
                // mixed-type columns read as text.
                if (isIncludeHeader)
                    s = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + fileName + ";Extended Properties='Excel 8.0;HDR=YES;IMEX=1'";
                else
                    s = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + fileName + ";Extended Properties='Excel 8.0;HDR=NO;IMEX=1'";
                using (OleDbConnection myConn = new OleDbConnection(s))
                {
                myConn.Open();
                // Jet exposes a worksheet as a table whose name ends in $, so sheet Data is
                // queried as [Data$].
                String strCom = "SELECT * FROM  [" + sheetName + "$]";
                DataTable dt = GetTableSchema(s, strCom);
                return dt;
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Opens its own connection from the given string and runs the query only far enough to
        /// describe its result set. The reader is closed before the schema table is returned, and
        /// the table stays usable because it is a detached DataTable.
        /// </summary>
        private static DataTable GetTableSchema(string connectString, string queryString)
        {

            using (OleDbConnection connection = new OleDbConnection(connectString))
            {
                connection.Open();
                OleDbCommand command = connection.CreateCommand();
                command.CommandText = queryString;

                // Execute the DataReader and return results in a DataTable.
                DataTable tbl = null;
                // KeyInfo asks the provider for key and base-column details, so the schema rows
                // carry them.
                using (IDataReader dr = command.ExecuteReader(CommandBehavior.KeyInfo))
                {
                    tbl = dr.GetSchemaTable();
                }
                return tbl;
            }
        }


        /// <summary>
        /// 将Excel的数据加载到内存中
        /// </summary>
        /// <param name="fileName">excel文件名</param>
        /// <param name="sheetName">表名</param>
        /// <param name="startRecord">数据偏移量</param>
        /// <param name="maxRecord">要提取的最大数据条数</param>
        /// <param name="isIncludeHeader">是否包含头</param>
        /// <returns></returns>
        public static bool LoadDataFromExcel(string fileName, string sheetName, bool isIncludeHeader, int startRecord, int maxRecord, out DataTable dataTable)
        {
            // Returns true with the filled table, or false with whatever rows were loaded before
            // the exception. The table is named after the sheet and is created before the try, so
            // the caller never receives null.
            bool isOK = false;
            dataTable = new DataTable(sheetName);
            try
            {
                string s;
                if (isIncludeHeader)
                    s = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + fileName + ";Extended Properties='Excel 8.0;HDR=YES;IMEX=1'";
                else
                    s = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + fileName + ";Extended Properties='Excel 8.0;HDR=NO;IMEX=1'";
                using (OleDbConnection conn = new OleDbConnection(s))
                {
                    conn.Open();
                    string strCom = "SELECT * FROM  [" + sheetName + "$]";
                    OleDbDataAdapter myCommand = new OleDbDataAdapter(strCom, conn);
                    // startRecord is zero-based and maxRecord caps the count, so 10 and 5 load the
                    // sheet's 11th through 15th data rows. With 0 as maxRecord, every row from
                    // startRecord on is loaded. With HDR=YES the header row is not counted as a
                    // record.
                    myCommand.Fill(startRecord, maxRecord, dataTable);
                }
                isOK = true;
                return isOK;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                return isOK;
            }
        }

        /// <summary>
        /// 将Excel的数据加载到内存中
        /// </summary>
        /// <param name="fileName">excel文件名</param>
        /// <param name="sheetName">表名</param>
        /// <param name="isIncludeHeader">是否包含头</param>
        /// <returns></returns>
        public static bool LoadDataFromExcel(string fileName, string sheetName, bool isIncludeHeader, out DataTable dataTable)
        {
            // Works like the paged overload but loads every row of the sheet. The table is created
            // before the try, so the out value is non-null even when false is returned.
            bool isOK = false;
            dataTable = new DataTable(sheetName);
            try
            {
                string s;
                if (isIncludeHeader)
                    s = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + fileName + ";Extended Properties='Excel 8.0;HDR=YES;IMEX=1'";
                else
                    s = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + fileName + ";Extended Properties='Excel 8.0;HDR=NO;IMEX=1'";
                using (OleDbConnection conn = new OleDbConnection(s))
                {
                    conn.Open();
                    string strCom = "SELECT * FROM  [" + sheetName + "$]";
                    OleDbDataAdapter myCommand = new OleDbDataAdapter(strCom, conn);
                    myCommand.Fill(dataTable);
                }
                isOK = true;
                return isOK;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                return isOK;
            }
        }


        /// <summary>
        /// 将Excel的表单名 加载到内存中
        /// </summary>
        /// <param name="fileName">excel文件名</param>
        /// <param name="worksheetList">工作表列表</param>
        /// <returns></returns>
        public static bool GetSheets(string fileName, out List<string> worksheetList)
        {
            // The list is created first, so the out value is non-null even on failure. A failure
            // part-way through keeps the names read so far and returns false.
            bool isOK = false;
            worksheetList = new List<string>();
            try
            {
                // HDR is fixed to NO because only the table list is read here, so the header
                // setting has no bearing on the result.
                string s = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + fileName + ";Extended Properties='Excel 8.0;HDR=NO;IMEX=1'";
                DataTable dt = null;
                using (OleDbConnection conn = new OleDbConnection(s))
                {
                    conn.Open();
                    // The Tables schema lists every sheet and every defined name in the workbook
                    // as a table row.
                    dt = conn.GetOleDbSchemaTable(OleDbSchemaGuid.Tables, null);
                    if (dt == null)
                    {
                        return isOK;
                    }
                    foreach (DataRow dr in dt.Rows)
                    {
                        // Names containing spaces come back quoted, as in 'My Sheet$'. Removing
                        // the quotes and then the $ yields My Sheet. Entries without a trailing $
                        // are defined names rather than sheets and are left out.
                        string sheetName = dr["TABLE_NAME"].ToString().Replace("'", "");
                        if (sheetName.EndsWith("$")) 
                            worksheetList.Add(sheetName.Replace("$", ""));
                    }

                }
                isOK = true;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            return isOK;
        }
  

        /// <summary>
        /// 内存表数据插入表中
        /// </summary>
        /// <param name="fileName">excel文件名</param>
        /// <param name="sheetName">表名</param>
        /// <param name="dataTable">内存表数据</param>
        /// <param name="isIncludeHeader">是否包含标题，只有当插入不包含标题的表格时，插入数据才会有相当不同的结果，比如应包含标题的表格，插入内存表数据却不包含标题，则内存表中的第一条数据就与相应列的标题一一对照。</param>
        /// <returns></returns>
        public static bool InsertTableToWorksheet(string fileName, string sheetName, DataTable dataTable,bool isIncludeHeader)
        {
            // The insert step runs only after the create step returns true. The three-argument
            // create treats any error as failure, so a sheet name already present in the file
            // makes this overload return false with no rows written.
            bool isOK = false;
            try
            {               
                //1、创建导出表
                if (CreateTableByDataTable(fileName, sheetName, dataTable) == true)
                {
                    //2、数据插入表中
                    if (IntoTableByDataTable(fileName, sheetName, dataTable) == true)
                    {
                        // Reached only when both steps succeed. An exception from either step is
                        // logged and leaves false.
                        isOK = true;
                    }
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            return isOK;
        }

        /// <summary>
        /// 内存表数据插入表中
        /// </summary>
        /// <param name="fileName">excel文件名</param>
        /// <param name="sheetName">表名</param>
        /// <param name="dataTable">内存表数据</param>
        /// <param name="isIncludeHeader">是否包含标题，只有当插入不包含标题的表格时，插入数据才会有相当不同的结果，比如应包含标题的表格，插入内存表数据却不包含标题，则内存表中的第一条数据就与相应列的标题一一对照。</param>
        /// <param name="isExport">是否导出，默认为否，当为是时，导出的工作表为自动生成的，无须创建，只有当插入不包含标题的表格时，插入数据才会有相当不同的结果，比如应包含标题的表格，插入内存表数据却不包含标题，则内存表中的第一条数据就与相应列的标题一一对照。</param>
        /// <returns></returns>
        public static bool InsertTableToWorksheet(string fileName, string sheetName, DataTable dataTable, bool isIncludeHeader,bool isExport)
        {
            // Uses the isExport overloads. Their create step counts an already-existing sheet as
            // success, so rows can be written into a sheet the workbook already has. Their insert
            // step also normalises birthday values.
            bool isOK = false;
            try
            {               
                //1、创建导出表
                if (CreateTableByDataTable(fileName, sheetName, dataTable, isExport) == true)
                {
                    //2、数据插入表中
                    if (IntoTableByDataTable(fileName, sheetName, dataTable, isExport) == true)
                    {
                        isOK = true;
                    }
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            return isOK;
        }

        /// <summary>
        /// 从内存表创建Excel表
        /// </summary>
        /// <param name="fileName">Excel文件名</param>
        /// <param name="sheetName">工作表名</param>
        /// <param name="dataTable">内存表</param>
        /// <returns></returns>
        public static bool CreateTableByDataTable(string fileName, string sheetName, DataTable dataTable)
        {
            // A null or empty table, or an empty sheet name, returns false without touching the
            // file.
            bool isOk = false;
            //检验参数
            if (dataTable == null || dataTable.Rows.Count == 0 || String.IsNullOrEmpty(sheetName))
                return isOk;
            try
            {
                string sqlCreate = String.Empty;
                // No HDR setting is given here, so the provider's default applies and the created
                // sheet's first row holds the column names.
                string connectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + fileName + ";Extended Properties='Excel 8.0';";
                OleDbConnection oleDbConnection = new OleDbConnection(connectionString);
                using (oleDbConnection)
                {
                    StringBuilder sbCreate = new StringBuilder();
                    // The sheet name goes into the SQL unbracketed, so it must be a plain
                    // identifier here. The isExport overload brackets it instead.
                    sbCreate.Append("CREATE TABLE ").Append(sheetName).Append(" (");
                    for (int i = 0; i < dataTable.Columns.Count; ++i)
                    {
                        sbCreate.Append("[").Append(dataTable.Columns[i].ColumnName).Append("]");
                        // DateTime columns become Datetime sheet columns. Every other type,
                        // numbers included, is declared as 64-character text.
                        if (dataTable.Columns[i].DataType == typeof(DateTime))
                        {
                            sbCreate.Append(" Datetime, ");
                        }
                        else
                        {
                            sbCreate.Append(" Varchar(64), ");
                        }

                    }
                    sbCreate.Append(")");
                    // Each column leaves a trailing separator, and this replace removes only the
                    // last one. For example, columns Name (string) and Born (DateTime) give CREATE
                    // TABLE S ([Name] Varchar(64), [Born] Datetime).
                    sqlCreate = sbCreate.ToString().Replace(", )", ")");
                    try
                    {
                        // The connection is opened inside this inner try, so an open failure is
                        // logged here and still yields false.
                        OleDbCommand oleDbCommand = new OleDbCommand(sqlCreate, oleDbConnection);
                        oleDbConnection.Open();
                        oleDbCommand.ExecuteNonQuery();
                        isOk = true;

                    }
                    catch (Exception ex)
                    {
                        Console.WriteLine(ex.Message);
                    }
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            // True only when the CREATE statement executed without error.
            return isOk;
        }


        /// <summary>
        /// 内存表数据插入到Excel表中
        /// </summary>
        /// <param name="fileName">Excel文件名</param>
        /// <param name="sheetName">工作表名</param>
        /// <param name="dataTable">内存表，行数等于或少于Excel表中的行数。</param>
        /// <returns></returns>
        public static bool IntoTableByDataTable(string fileName, string sheetName, DataTable dataTable)
        {
            // isAllWritten starts true and drops to false on any failed row. isOk stays false if
            // the input is empty or the connection cannot be opened.
            bool isOk = false;
            bool isAllWritten = true;
            if (dataTable == null || dataTable.Rows.Count == 0 || String.IsNullOrEmpty(sheetName))
                return isOk;
            try
            {
                string connectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + fileName + ";Extended Properties='Excel 8.0';";
                OleDbConnection oleDbConnection = new OleDbConnection(connectionString);
                using (oleDbConnection)
                {
                    oleDbConnection.Open();
                    // Like the three-argument create, this leaves the sheet name unbracketed, so
                    // both steps must use the same name form.
                    string sqlInsert = "INSERT INTO " + sheetName + "(";
                    string sqlValues = String.Empty;
                    StringBuilder sbInsert = new StringBuilder();

                    for (int i = 0; i < dataTable.Columns.Count; ++i)
                    {
                        sbInsert.Append("[").Append(dataTable.Columns[i].ColumnName).Append("], ");
                    }
                    sqlInsert += sbInsert.ToString() + ") Values(";
                    // Columns A and B give INSERT INTO S([A], [B]) Values( once the trailing
                    // separator is removed.
                    sqlInsert = sqlInsert.Replace(", )", ")");

                    // Runs one command per row, all on the one open connection. The SQL text is
                    // the same for every row; only the parameter values change.
                    for (int i = 0; i < dataTable.Rows.Count; ++i)
                    {
                        StringBuilder sbValues = new StringBuilder();
                        List<string> rowValues = new List<string>();
                        for (int j = 0; j < dataTable.Columns.Count; ++j)
                        {
                            sbValues.Append("?, ");
                            // Every cell goes in as a string, and DBNull becomes an empty string.
                            rowValues.Add(Convert.ToString(dataTable.Rows[i][j]));
                        }
                        sbValues.Append(")");
                        sqlValues = sbValues.ToString();
                        // For two columns, "?, ?, )" becomes "?, ?)".
                        sqlValues = sqlValues.Replace(", )", ")");
                        try
                        {
                            string sqlInsertAndValues = sqlInsert + sqlValues;
                            OleDbCommand oleDbCommand = new OleDbCommand(sqlInsertAndValues, oleDbConnection);
                            foreach (string value in rowValues)
                                oleDbCommand.Parameters.AddWithValue("?", value);
                            oleDbCommand.ExecuteNonQuery();
                        }
                        catch (Exception ex)
                        {
                            // A failing row is logged and the loop moves on to the next row; the
                            // result is then false.
                            Console.WriteLine(ex.Message);
                            isAllWritten = false;
                        }
                    }
                }
                // True only when the connection opened and every row insert succeeded.
                isOk = isAllWritten;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            return isOk;
        }


        /// <summary>
        /// 删除Excel中的工作表
        /// </summary>
        /// <param name="fileName">Excel文件名</param>
        /// <param name="sheetName">工作表名</param>
        /// <param name="isExport">是否导出，默认为否，当为是时，导出的工作表为自动生成的，无须创建。</param>
        /// <returns></returns>
        public static bool DropTable(string fileName, string sheetName, bool isExport)
        {
            // Returns true if either DROP form succeeds. Both forms run on the same connection, so
            // the second still runs after the first fails.
            bool isOk = false;
            try
            {
                string connectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + fileName + ";Extended Properties='Excel 8.0';";
                using (OleDbConnection oleDbConnection = new OleDbConnection(connectionString))
                {
                    StringBuilder sbDrop = new StringBuilder();

                    // The first form targets the sheet table with its $ suffix.
                    sbDrop.Append("DROP TABLE [").Append(sheetName).Append("$]");

                    string sqlDrop = sbDrop.ToString();
                    try
                    {
                        OleDbCommand oleDbCommand = new OleDbCommand(sqlDrop, oleDbConnection);
                        // This check lets the second attempt reuse a connection the first one
                        // opened, or open it if the first failed before opening.
                        if (oleDbConnection.State != ConnectionState.Open)
                            oleDbConnection.Open();
                        oleDbCommand.ExecuteNonQuery();
                        isOk = true;

                    }
                    catch (Exception ex)
                    {
                        Console.WriteLine(ex.Message);
                    }

                    sbDrop = new StringBuilder();
                    // The second form targets the bare name, as used by the CREATE TABLE
                    // statements in this class.
                    sbDrop.Append("DROP TABLE [").Append(sheetName).Append("]");

                    sqlDrop = sbDrop.ToString();
                    try
                    {
                        OleDbCommand oleDbCommand = new OleDbCommand(sqlDrop, oleDbConnection);
                        if (oleDbConnection.State != ConnectionState.Open)
                            oleDbConnection.Open();
                        oleDbCommand.ExecuteNonQuery();
                        isOk = true;

                    }
                    catch (Exception ex)
                    {
                        Console.WriteLine(ex.Message);
                    }
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            return isOk;
        }

        /// <summary>
        /// 从内存表创建Excel表
        /// </summary>
        /// <param name="fileName">Excel文件名</param>
        /// <param name="sheetName">工作表名</param>
        /// <param name="dataTable">内存表</param>
        /// <param name="isExport">是否导出，默认为否，当为是时，导出的工作表为自动生成的，无须创建。</param>
        /// <returns></returns>
        public static bool CreateTableByDataTable(string fileName, string sheetName, DataTable dataTable, bool isExport)
        {
            // Applies the same validation as the three-argument overload: null, empty or unnamed
            // input returns false before the file is opened.
            bool isOk = false;
            //检验参数
            if (dataTable == null || dataTable.Rows.Count == 0 || String.IsNullOrEmpty(sheetName))
                return isOk;
            try
            {
                string sqlCreate = String.Empty;
                string connectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + fileName + ";Extended Properties='Excel 8.0';";
                OleDbConnection oleDbConnection = new OleDbConnection(connectionString);
                using (oleDbConnection)
                {
                    StringBuilder sbCreate = new StringBuilder();
                    // Bracketing the sheet name lets names with spaces or symbols through. This
                    // overload declares every column as 64-character text, DateTime included.
                    sbCreate.Append("CREATE TABLE [").Append(sheetName).Append("] (");
                    for (int i = 0; i < dataTable.Columns.Count; ++i)
                    {
                        sbCreate.Append("[").Append(dataTable.Columns[i].ColumnName).Append("]");
                        sbCreate.Append(" Varchar(64), ");

                    }
                    sbCreate.Append(")");
                    sqlCreate = sbCreate.ToString().Replace(", )", ")");
                    // When execution fails, the catch checks the error text. Only a message
                    // containing both of its substrings is turned into success; any other error
                    // leaves false, and InsertTableToWorksheet then stops before inserting. The
                    // match is on message text alone.
                    try
                    {
                        OleDbCommand oleDbCommand = new OleDbCommand(sqlCreate, oleDbConnection);
                        oleDbConnection.Open();
                        oleDbCommand.ExecuteNonQuery();
                        isOk = true;

                    }
                    catch (Exception ex)
                    {
                        //使用Bind特定命名工作表，如果Excel模板中已存在同名工作表，则会报此异常
                        if (ex.Message.IndexOf("表") >= 0 && ex.Message.IndexOf("已存在") >= 0)
                            isOk = true;

                        Console.WriteLine(ex.Message);
                    }
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            return isOk;
        }


        /// <summary>
        /// 内存表数据插入到Excel表中
        /// </summary>
        /// <param name="fileName">Excel文件名</param>
        /// <param name="sheetName">工作表名</param>
        /// <param name="dataTable">内存表，行数等于或少于Excel表中的行数。</param>
        /// <param name="isExport">是否导出，默认为否，当为是时，导出的工作表为自动生成的，无须创建。</param>
        /// <returns></returns>
        public static bool IntoTableByDataTable(string fileName, string sheetName, DataTable dataTable, bool isExport)
        {
            // Returns false on null or empty input. As in the other overload, any failed row turns
            // the result false.
            bool isOk = false;
            bool isAllWritten = true;
            if (dataTable == null || dataTable.Rows.Count == 0 || String.IsNullOrEmpty(sheetName))
                return isOk;
            try
            {
                string connectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + fileName + ";Extended Properties='Excel 8.0';";
                OleDbConnection oleDbConnection = new OleDbConnection(connectionString);
                using (oleDbConnection)
                {
                    oleDbConnection.Open();
                    // The brackets match the bracketed CREATE TABLE of the isExport overload, so
                    // names with spaces resolve to the same sheet.
                    string sqlInsert = "INSERT INTO [" + sheetName + "] (";
                    string sqlValues = String.Empty;
                    StringBuilder sbInsert = new StringBuilder();

                    for (int i = 0; i < dataTable.Columns.Count; ++i)
                    {
                        sbInsert.Append("[").Append(dataTable.Columns[i].ColumnName).Append("], ");
                    }
                    sqlInsert += sbInsert.ToString() + ") Values(";
                    sqlInsert = sqlInsert.Replace(", )", ")");

                    for (int i = 0; i < dataTable.Rows.Count; ++i)
                    {
                        StringBuilder sbValues = new StringBuilder();
                        List<string> rowValues = new List<string>();
                        for (int j = 0; j < dataTable.Columns.Count; ++j)
                        {
                            //将生日转换为yyyy-mm-dd格式的字符串，这样格式才能让数据库可以识别，否则插入不成功
                            if (dataTable.Columns[j].ColumnName == DEFAULTFORIMPORTANDEXPORT.FIELD_BIRTHDAY)
                            {
                                // The column whose name equals the shared birthday field constant
                                // gets special handling. All other columns go in as strings
                                // unchanged.
                                string strBirhday = Convert.ToString(dataTable.Rows[i][j]);
                                if (!String.IsNullOrEmpty(strBirhday))
                                {
                                    try
                                    {
                                        //将字符串类型的生日，转换为yyyy-MM-dd格式的生日。数据表中的生日不一定为yyyy-MM-dd格式
                                        DateTime oDateTime = DateTime.Parse(strBirhday);
                                        // For example, 1990/3/5 becomes 1990-03-05. A value that
                                        // does not parse stays as read, and an empty one stays
                                        // empty. DateTime.Parse follows the current culture, so
                                        // ambiguous day and month orders are read that way.
                                        strBirhday = oDateTime.ToString("yyyy-MM-dd");
                                    }
                                    catch
                                    {
 
                                    }
                                }
                                sbValues.Append("?, ");
                                rowValues.Add(strBirhday);
                            }
                            else
                            {
                                sbValues.Append("?, ");
                                rowValues.Add(Convert.ToString(dataTable.Rows[i][j]));
                            }
                        }
                        sbValues.Append(")");
                        sqlValues = sbValues.ToString();
                        sqlValues = sqlValues.Replace(", )", ")");
                        try
                        {
                            // The column list and the marker list come from the same column loop,
                            // so their counts always match.
                            string sqlInsertAndValues = sqlInsert + sqlValues;
                            OleDbCommand oleDbCommand = new OleDbCommand(sqlInsertAndValues, oleDbConnection);
                            foreach (string value in rowValues)
                                oleDbCommand.Parameters.AddWithValue("?", value);
                            oleDbCommand.ExecuteNonQuery();
                        }
                        catch (Exception ex)
                        {
                            // A failed row is logged and skipped; the later rows are still
                            // attempted.
                            Console.WriteLine(ex.Message);
                            isAllWritten = false;
                        }
                    }
                }
                // True only if the connection opened and no row insert failed.
                isOk = isAllWritten;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            return isOk;
        }
     

    }

}
