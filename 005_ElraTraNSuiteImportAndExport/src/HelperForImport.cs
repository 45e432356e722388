/*
 * Turns a tabular import source into rows for the contact tables, which are written through
 * SqlServerCEManager. ConvertDataTableToList builds the ItemSource list used for column mapping,
 * taking sample values from the row that the shared CURRENTROW cursor points to. For each data
 * row, ImportContact picks a contact key from a mapped ID column or from a name-and-phone lookup.
 * MakeupDicExecQuery then decides per table whether to insert, update or skip, and MakeupSQL
 * builds each statement from the MapManager mappings, escaping values with ToSqlText. The mappings
 * in MapManager and the settings in ControllerForImportExcel must be filled in before
 * ImportContact is called, and the static fields keep the last row's key, name and phone after
 * each call.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Collections;
using ElraTra.NSuite.ImportAndExport.SqlServerCE;
using ElraTra.NSuite.ImportAndExport.Excel;
using ElraTra.NSuite.ImportAndExport.RelationMap;
using ElraTra.Common.PINYIN;
using ElraTra.NSuite.Common.Global;

namespace ElraTra.NSuite.ImportAndExport
{
    /// <summary>
    /// Has only static members, so CURRENTROW and the ID, NAME, PHONE and RESERVE fields are one
    /// shared copy seen by every caller in the process.
    /// </summary>
    public sealed class HelperForImport
    {
        #region 自身域
        /// <summary>
        /// ImportContact overwrites ID, NAME and PHONE for each row it handles, so after a call
        /// they hold the key, the joined name and the Phone0 text used for that row; RESERVE is
        /// only ever cleared, and only on the name-and-phone path.
        /// </summary>
        public static string ID = string.Empty;
        public static string NAME = string.Empty;
        public static string PHONE = string.Empty;
        public static string RESERVE = string.Empty;

        /// <summary>
        /// 用于记录实际的导入时，数据源的当前行的序号。
        /// </summary>
        public static int CURRENTROW = 0;
        #endregion

        #region 自身操作方法集

        /// <summary>
        /// 将Excel数据源之Excel列含义选择页面相关信息转换为<see cref="ItemSource"/>类型的列表
        /// </summary>
        /// <param name="dtSchema">包含有关数据源的架构信息</param>
        /// <param name="itemSourceList">出参，当方法调用成功后，得到包含了相关数据源的集合。若方法调用失败则集合可能不完整</param>
        /// <returns>若转换成功返回true,否则返回false</returns>
        /// <remarks>
        /// 方法只能在Excel数据源的Excel列含义选择页面调用。
        /// </remarks>
        public static bool ConvertDataTableToList(DataTable dtSchema, out List<ItemSource> itemSourceList)
        {
            // bRes becomes true only after the loop completes; an exception outside the per-cell
            // try leaves it false, and itemSourceList then holds only the items added before the
            // failure.
            bool bRes = false;
            itemSourceList = new List<ItemSource>();

            try
            {
                #region 检查参数
                // A null table or one with no columns is not treated as an error: the method
                // returns true with an empty list.
                if (dtSchema == null || dtSchema.Columns.Count <= 0)
                    return true;
                #endregion
                
                
                // Resets the shared sample-row cursor to the first row; the three-argument
                // overload later advances from this position when asked to refresh.
                CURRENTROW = 0;//因为在ExcelColumnRelationSettingPage页面，只允许打开一个Excel文件，则数据源中只有一条记录，并且当前行为第一行。


                // Every item is created unselected; nothing in this method changes that.
                bool bSelected = false;
                // Declared outside the loop, so the value carries over: if reading a cell throws,
                // that column's item gets the previous column's sample, and with no rows every
                // sample stays empty.
                string strSampleData = string.Empty;
                int i = 0;

                #region 创建ItemSource实例
                for(i = 0; i < dtSchema.Columns.Count; i ++)
                {
                    string strName = dtSchema.Columns[i].ColumnName;
                    // The column's ordinal is passed to the item as its position in the table,
                    // which is the index later used to read cells of each data row.
                    int index = dtSchema.Columns[i].Ordinal;

                    // The row-count guard keeps Rows[CURRENTROW] from being read on an empty
                    // table, and the inner catch stops one unreadable cell from aborting the whole
                    // list.
                    if (dtSchema.Rows.Count > 0)
                    {
                        try
                        {
                            // DBNull becomes an empty string; any other value goes through
                            // Convert.ToString, so a numeric cell 42 gives the sample "42".
                            strSampleData = dtSchema.Rows[CURRENTROW][i] == DBNull.Value ? string.Empty : Convert.ToString(dtSchema.Rows[CURRENTROW][i]);
                        }
                        catch (Exception exp1)
                        {
                            Console.WriteLine("Exception = {0} ", exp1.Message);
                        }
                    }

                    itemSourceList.Add(new ItemSource(bSelected, strName, strSampleData, index));
                }
                #endregion
                
                bRes = true;
            }
            catch (Exception exp)
            {
                Console.WriteLine("Exception = {0} ", exp.Message);
            }

            return bRes;
        }

        
        /// <summary>
        /// 将数据源之底层数据连接源对象中有关数据架构信息转换为<see cref="ItemSource"/>类型的列表
        /// </summary>
        /// <param name="dtSchema">包含有关数据源的架构信息</param>
        /// <param name="itemSourceList">出参，当方法调用成功后，得到包含了相关数据源的集合。若方法调用失败则集合可能不完整</param>
        /// <param name="isRefresh">
        /// 表示是否需要更新样本数据。<br>
        /// 1 不跟新样本数据。剥离和接触关系后采用次方法调用。<br>
        /// 2 要更新样本数据。初始化时绑定数据源采用此次方法。<br>
        /// </param><br>
        /// <returns>若转换成功返回true,否则返回false</returns>
        public static bool ConvertDataTableToList(DataTable dtSchema, out List<ItemSource> itemSourceList, bool isRefresh)
        {
            bool bRes = false;
            itemSourceList = new List<ItemSource>();

            try
            {
                #region 检查参数
                if (dtSchema == null || dtSchema.Columns.Count <= 0)
                    return true;
                #endregion

                // Moves the shared cursor cyclically. With 3 rows and CURRENTROW at 0 or 1 it
                // moves to 1 or 2; at 2 it wraps to 0. With 0 rows the test 0 < -1 fails and the
                // cursor stays 0. When isRefresh is false the cursor is kept, so the samples come
                // from the same row as before.
                if (isRefresh)//指示需要刷新样本数据。
                {
                    if (CURRENTROW < dtSchema.Rows.Count - 1)
                    {
                        CURRENTROW++;//未到最后一行。
                    }
                    else
                    {
                        CURRENTROW = 0;//到了最后一行，再从第一行开始。
                    }
                }
                

                bool bSelected = false;
                string strSampleData = string.Empty;
                int i = 0;

                #region 创建ItemSource实例
                for (i = 0; i < dtSchema.Columns.Count; i++)
                {
                    string strName = dtSchema.Columns[i].ColumnName;
                    int index = dtSchema.Columns[i].Ordinal;

                    // If CURRENTROW is past this table's last row, every cell read throws inside
                    // the inner try and the samples stay empty.
                    if (dtSchema.Rows.Count > 0)
                    {
                        try
                        {
                            strSampleData = dtSchema.Rows[CURRENTROW][i] == DBNull.Value ? string.Empty : Convert.ToString(dtSchema.Rows[CURRENTROW][i]);
                        }
                        catch (Exception exp1)
                        {
                            Console.WriteLine("Exception = {0} ", exp1.Message);
                        }
                    }

                    itemSourceList.Add(new ItemSource(bSelected, strName, strSampleData, index));
                }
                #endregion

                bRes = true;
            }
            catch (Exception exp)
            {
                Console.WriteLine("Exception = {0} ", exp.Message);
            }

            return bRes;
        }
        
        #region ExecSQL
        /// <summary>
        /// 表示执行给定SQL语句
        /// </summary>
        /// <param name="strExecQuery">要执行的SQL语句</param>
        /// <param name="exceptionInfo">出参，存放异常信息</param>
        /// <returns>如果执行成功且恰好影响了一条记录则返回true，否则返回false</returns>
        public static bool ExecSQL(string strExecQuery, ref string exceptionInfo)
        {
            int iRes = 0;
            // The out count must be exactly 1. A statement that succeeds but touches zero rows or
            // several rows still yields false, and exceptionInfo is passed through for the manager
            // to fill.
            return SqlServerCEManager.Instance.ExecSQL(strExecQuery, out iRes, ref exceptionInfo) && iRes == 1;
        }
        #endregion

        #region ToSqlText
        /// <summary>
        /// 表示将文本转换为可放入SQL字符串常量中的形式（单引号加倍）
        /// </summary>
        private static string ToSqlText(string value)
        {
            // Doubling each single quote lets the text sit inside a '...' literal, so it's becomes
            // it''s. Null maps to an empty string, so the callers' concatenations produce ''.
            return value == null ? string.Empty : value.Replace("'", "''");
        }
        #endregion

        #region MakeupSQL
        /// <summary>
        /// 表示根据目标模型列与数据源(Excel列)的映射关系集合进行组装SQL语句或它的辅助信息. 根据是否存在目标考虑组装Insert和Update SQL.
        /// 另：当存在多个数据源映射到一个目标时，以最后一次映射为准。
        /// </summary>
        /// <param name="dicItemRelation">表示所有目标模型列与数据源的映射关系集合</param>
        /// <param name="dataRow">表示Excel数据源的一行数据</param>
        /// <param name="strTable">表示目标模型所属的表</param>
        /// <param name="strID">表示注册的ID</param>
        /// <param name="bExist">表示是否已存在</param>
        /// <param name="strExecQuery">出参，如果存在（指数据源的当前行列的信息在目标模型中的表集合）返回Update SQL，若不存在返回Insert SQL。若失败返回string.Empty</param>
        /// <returns>若组装成功返回true，否则返回false</returns>
        /// <remarks>
        /// 方法不应该返回任何错误的SQL语句。
        /// </remarks>
        public static bool MakeupSQL(Dictionary<string, ItemRelation> dicItemRelation, DataRow dataRow, string strTable, string strID, bool bExist, out string strExecQuery)
        {
            // Stays false until the whole statement is assembled; each early return on invalid
            // data returns it unchanged.
            bool bRes = false;
            int iSourceFieldIndex = 0;
            string strTargetFieldName = string.Empty;
            string strDataItem = string.Empty;
            string strColumn = string.Empty;
            string strValue = string.Empty;
            // Collects "Column = 'value', " pairs for an UPDATE. strColumn and strValue collect
            // parallel lists for an INSERT, with each entry ending in a comma and a space.
            string strUpdateColumnAndValue = string.Empty;

            // Stays empty on every failure path, and MakeupDicExecQuery checks for that as well as
            // for the bool result.
            strExecQuery = string.Empty;


            // Set for the current mapping when a phone cell holds more than one ';'-separated
            // number; the finally block uses it to choose between spreading the numbers and
            // writing a single column.
            bool bMutilPhoneFlag = false;
            bool bIsNameNotEmptyFlag = false;

            try
            {
                // The order of dictionary enumeration decides the order of the columns in the
                // generated SQL.
                IDictionaryEnumerator myEnumerator = (IDictionaryEnumerator)dicItemRelation.GetEnumerator();
                while (myEnumerator.MoveNext())
                {
                    //每次都必须初始化必须初始化的信息
                    strTargetFieldName = dicItemRelation[(string)myEnumerator.Key].ItemTarget.TargetFieldName;
                    // The source index selects which dataRow cell feeds this target column.
                    iSourceFieldIndex = dicItemRelation[(string)myEnumerator.Key].ItemSource.SourceFieldIndex;
                    strDataItem = string.Empty;
              

                    bMutilPhoneFlag = false;
                    // A failing conversion, such as a date cell that Convert.ToDateTime cannot
                    // parse, is caught below and leaves strDataItem empty. The finally block then
                    // still appends the column, except for an empty date field, which is skipped.
                    try
                    {
                        // Table and field names are compared case-insensitively, and each table
                        // branch applies its own normalisation and validation to each target
                        // column.
                        if (string.Compare(strTable, "T_LINKMAN", true) == 0)
                        {
                            if (string.Compare(strTargetFieldName, "CreateTime", true) == 0 || string.Compare(strTargetFieldName, "LastModifyTime", true) == 0 || string.Compare(strTargetFieldName, "Birthday", true) == 0)//若是datetime 类型则必须特殊处理.
                            {
                                // Dates are stored as yyyy-MM-dd text with the time part dropped;
                                // a blank cell gives an empty string, so the column is left out
                                // when the SQL is assembled.
                                strDataItem = (dataRow[iSourceFieldIndex] == DBNull.Value) ? "" : Convert.ToDateTime(dataRow[iSourceFieldIndex]).ToString("yyyy-MM-dd");
                            }
                            else if (string.Compare(strTargetFieldName, "Gender", true) == 0)
                            {
                                // Concatenating with "" turns DBNull into an empty string, so a
                                // blank cell takes the Unstated branch.
                                strDataItem = "" + dataRow[iSourceFieldIndex];
                                if (string.IsNullOrEmpty(strDataItem))//无性别字段
                                {
                                    strDataItem = ((int)EnumGender.Unstated).ToString();
                                }
                                else if ("MALE;男;先生;SIR;公;雄性;雄;2".IndexOf(strDataItem) >= 0)//要统一格式
                                {
                                    strDataItem = ((int)EnumGender.Male).ToString();
                                }
                                else if ("FAMALE;女;女士;LADY;母;雌性;雌;1".IndexOf(strDataItem) >= 0)//要统一格式
                                {
                                    strDataItem = ((int)EnumGender.Female).ToString();
                                }
                                else//未知性别
                                {
                                    strDataItem = ((int)EnumGender.Unstated).ToString();
                                }
                            }
                            else if (string.Compare(strTargetFieldName, "LastName", true) == 0)
                            {
                                // With several source columns mapped to LastName, their cell texts
                                // are joined with no separator in MutileSelectSourceList order, so
                                // "A" and "B" give "AB". The same joining is repeated for the
                                // pinyin fields below and in ImportContact.
                                if (ControllerForImportExcel.Instance.IsMutileTargetRelationForLastName)
                                {
                                    if (!bIsNameNotEmptyFlag)//若名字为空就不再执行循环.
                                    {
                                        foreach (ItemSource item in ControllerForImportExcel.Instance.MutileSelectSourceList)
                                        {
                                            strDataItem += Convert.ToString(dataRow[item.SourceFieldIndex]);
                                        }
                                    }
                                }
                                else
                                {
                                    strDataItem = "" + dataRow[iSourceFieldIndex];
                                }
                            }
                            else if (string.Compare(strTargetFieldName, "Reserve", true) == 0)
                            {
                                // An empty value skips the check. A non-empty value that fails
                                // HelperForID.IsValidID makes the method return false, which
                                // MakeupDicExecQuery reports as ContactInfoInvalid.
                                strDataItem = "" + dataRow[iSourceFieldIndex];
                                if(!string.IsNullOrEmpty(strDataItem))
                                {
                                    DateTime dtValue = DateTime.Now;
                                    if (!HelperForID.IsValidID(strDataItem, out dtValue))
                                    {
                                        return bRes;
                                    }
                                }                                
                            }
                            else if (string.Compare(strTargetFieldName, "ID", true) == 0)
                            {
                                // The mapped ID column takes the row's key, so a blank cell gets
                                // the generated key that the other tables use.
                                strDataItem = strID;
                            }
                            else
                            {
                                // Any other contact column is copied as text, with DBNull becoming
                                // an empty string.
                                strDataItem = "" + dataRow[iSourceFieldIndex];
                            }
                        }
                        else if (string.Compare(strTable, "T_PHONE", true) == 0)
                        {
                            // Only Phone0 to Phone4 are validated; other columns of the phone
                            // table are copied as text.
                            if (string.Compare(strTargetFieldName, "Phone0", true) == 0 || string.Compare(strTargetFieldName, "Phone1", true) == 0 ||
                                string.Compare(strTargetFieldName, "Phone2", true) == 0 || string.Compare(strTargetFieldName, "Phone3", true) == 0 ||
                                 string.Compare(strTargetFieldName, "Phone4", true) == 0)
                            {
                                strDataItem = "" + dataRow[iSourceFieldIndex];
                                if (!string.IsNullOrEmpty(strDataItem))
                                {
                                    #region 多号码处理检查并统一格式
                                    // The trimmed cell is split on ';', so "111;222" gives two
                                    // pieces and sets the multi-number flag. Every piece must pass
                                    // IsNumberic or the row fails as PhoneInfoInvalid. Pieces are
                                    // not trimmed one by one, so a space after a ';' stays in the
                                    // piece that is checked.
                                    string[] arrayNumbers = strDataItem.Trim().Split(';');
                                    if(arrayNumbers.GetLength(0) > 1)
                                        bMutilPhoneFlag = true;

                                    foreach(string strNumber in arrayNumbers)
                                    {
                                        if(!HelerForRegex.IsNumberic(strNumber))
                                        {
                                            return bRes;
                                        }
                                    }
                                    #endregion
                                }
                            }
                            else
                            {
                                strDataItem = "" + dataRow[iSourceFieldIndex];
                            }

                        }
                        else if (string.Compare(strTable, "T_INTERNET", true) == 0)
                        {
                            // A non-empty EMAIL1 or EMAIL2 must pass HelerForRegex.IsEmail;
                            // otherwise the method returns false, which MakeupDicExecQuery reports
                            // as EmailInfoInvalid.
                            if (string.Compare(strTargetFieldName, "EMAIL1", true) == 0 || string.Compare(strTargetFieldName, "EMAIL2", true) == 0)
                            {
                                strDataItem = "" + dataRow[iSourceFieldIndex];
                                if (!string.IsNullOrEmpty(strDataItem))
                                {
                                    if (!HelerForRegex.IsEmail(strDataItem))
                                    {
                                        return bRes;
                                    }
                                }
                            }
                            else
                            {
                                strDataItem = "" + dataRow[iSourceFieldIndex];
                            }

                        }
                        else if (string.Compare(strTable, "T_NOTES", true) == 0)
                        {
                            // Note columns are copied as text without validation.
                            strDataItem = "" + dataRow[iSourceFieldIndex];
                        }
                        else //各扩展信息表
                        {
                            // Tables not named above take every mapped cell as text.
                            strDataItem = "" + dataRow[iSourceFieldIndex];
                        }
                    }
                    catch (Exception exp)
                    {
                        // Because the exception is swallowed here, the row carries on with an
                        // empty value for this column instead of failing.
                        Console.WriteLine("While inner Exception {0}", exp.Message);
                    }
                    finally
                    {
                        // The finally block runs after every branch above, including the early
                        // returns. On those paths the collected text is thrown away, because the
                        // method returns false before any statement is built.
                        if (bExist)
                        {
                            #region 组装Update SQL Set语句
                            // A multi-number cell is spread over a fixed trio of columns: Phone0
                            // to Phone0, Phone4 and Phone5; Phone1 to Phone1, Phone6 and Phone7;
                            // Phone3 to Phone3, Phone8 and Phone9. For example, "111;222" on
                            // Phone1 sets Phone1 = '111' and Phone6 = '222'. Numbers past the
                            // third are dropped, and a multi-number Phone2 or Phone4 adds nothing
                            // because its target list is empty.
                            if (bMutilPhoneFlag)
                            {
                                List<string> listTarget = new List<string>();
                                if (string.Compare(strTargetFieldName, "Phone0", true) == 0)
                                {
                                    listTarget.Add("Phone0");
                                    listTarget.Add("Phone4");
                                    listTarget.Add("Phone5");
                                }
                                else if (string.Compare(strTargetFieldName, "Phone1", true) == 0)
                                {
                                    listTarget.Add("Phone1");
                                    listTarget.Add("Phone6");
                                    listTarget.Add("Phone7");
                                }
                                else if (string.Compare(strTargetFieldName, "Phone3", true) == 0)
                                {
                                    listTarget.Add("Phone3");
                                    listTarget.Add("Phone8");
                                    listTarget.Add("Phone9");
                                }

                                string[] arrayPhone = strDataItem.Trim().Split(';');
                                for (int i = 0; i < listTarget.Count && i < arrayPhone.GetLength(0); i++)
                                {
                                    strUpdateColumnAndValue += listTarget[i] + " = '" + ToSqlText(arrayPhone[i]) + "', ";
                                }
                            }
                            else
                            {
                                // An empty date is left out of SET, so a date already stored in
                                // the row stays unchanged; every other column is written even when
                                // its value is empty.
                                if (string.Compare(strTargetFieldName, "CreateTime", true) == 0 || string.Compare(strTargetFieldName, "LastModifyTime", true) == 0 || string.Compare(strTargetFieldName, "Birthday", true) == 0)
                                {
                                    if(!string.IsNullOrEmpty(strDataItem))
                                    {
                                        strUpdateColumnAndValue += strTargetFieldName + " = '" + ToSqlText(strDataItem) + "', ";
                                    }
                                }
                                else
                                {
                                    strUpdateColumnAndValue += strTargetFieldName + " = '" + ToSqlText(strDataItem) + "', ";
                                }
                            }
                            
                            #endregion
                        }
                        else//Insert SQL 语句
                        {
                            #region  组装 Insert SQL的Set子语句
                            // Uses the same spreading as the UPDATE case, but columns and values
                            // go to two parallel lists whose positions must stay aligned.
                            if (bMutilPhoneFlag)
                            {
                                List<string> listTarget = new List<string>();
                                if (string.Compare(strTargetFieldName, "Phone0", true) == 0)
                                {
                                    listTarget.Add("Phone0");
                                    listTarget.Add("Phone4");
                                    listTarget.Add("Phone5");
                                }
                                else if (string.Compare(strTargetFieldName, "Phone1", true) == 0)
                                {
                                    listTarget.Add("Phone1");
                                    listTarget.Add("Phone6");
                                    listTarget.Add("Phone7");
                                }
                                else if (string.Compare(strTargetFieldName, "Phone3", true) == 0)
                                {
                                    listTarget.Add("Phone3");
                                    listTarget.Add("Phone8");
                                    listTarget.Add("Phone9");
                                }

                                string[] arrayPhone = strDataItem.Trim().Split(';');
                                for (int i = 0; i < listTarget.Count && i < arrayPhone.GetLength(0); i++)
                                {
                                    strColumn += listTarget[i] + ", ";
                                    strValue += "'" + ToSqlText(arrayPhone[i]) + "', ";
                                }
                            }
                            else
                            {
                                // An empty date is left out of the column list entirely, so its
                                // value is whatever the table assigns on insert; other columns are
                                // inserted even when empty.
                                if (string.Compare(strTargetFieldName, "CreateTime", true) == 0 || string.Compare(strTargetFieldName, "LastModifyTime", true) == 0 || string.Compare(strTargetFieldName, "Birthday", true) == 0)
                                {
                                    if (!string.IsNullOrEmpty(strDataItem))
                                    {
                                        strColumn += strTargetFieldName + ", ";
                                        strValue += "'" + ToSqlText(strDataItem) + "', ";
                                    }
                                }
                                else
                                {
                                    strColumn += strTargetFieldName + ", ";
                                    strValue += "'" + ToSqlText(strDataItem) + "', ";
                                }
                            }
                            #endregion
                        }
                    }
                }

                if (bExist)
                {//1.创建Update SQL语句。
                    // After the loop, the collected fragments are combined into a single UPDATE
                    // statement.
                    if (string.Compare(strTable, "T_LINKMAN", true) == 0)
                    {
                        #region 检查是否有待更新的LASTNAME字段信息
                        // Pinyin is computed from the contact-level LastName mapping in
                        // MapManager, not from dicItemRelation, so it is written for T_LINKMAN
                        // whenever that mapping exists.
                        if (MapManager.Instance.DicItemContactConfirm.ContainsKey("LastName"))//要存储汉语拼音信息
                        {
                            string strTempLastName = string.Empty;
                            string strTempPYM = string.Empty;
                            string strTempFULLPYM = string.Empty;
                            if (ControllerForImportExcel.Instance.IsMutileTargetRelationForLastName)
                            {
                                foreach (ItemSource item in ControllerForImportExcel.Instance.MutileSelectSourceList)
                                {
                                    strTempLastName += Convert.ToString(dataRow[item.SourceFieldIndex]);
                                }
                            }
                            else
                            {
                                // The direct cast requires a string cell; a DBNull or numeric cell
                                // throws, and the outer catch makes the method return false.
                                strTempLastName = (string)dataRow[MapManager.Instance.DicItemContactConfirm["LastName"].ItemSource.SourceFieldIndex];
                            }

                            strTempPYM = ConvertEngineForPinYin.Instance.ConvertToFirstPinYinCap(strTempLastName);//汉语拼音首字母缩写.
                            strTempFULLPYM = ConvertEngineForPinYin.Instance.ConvertToFullPinYin(strTempLastName);//汉语拼音全拼                            

                            // These pairs end with ',' so that the SyncStat assignment appended
                            // next completes the SET list.
                            strUpdateColumnAndValue += " PYM = '" + ToSqlText(strTempPYM) + "',";//写入 INSERT或UPDATE SQL
                            strUpdateColumnAndValue += " FULLPYM = '" + ToSqlText(strTempFULLPYM) + "',";//写入 INSERT或UPDATE SQL

                        }
                        #endregion
                    }
                    // Every UPDATE also sets SyncStat to the Waitform flag and IsDeleted to
                    // Normal, and it selects the row by the quoted ID, giving UPDATE table SET ...
                    // SyncStat = ..., IsDeleted = ... WHERE ID = 'key'.
                    strExecQuery = "UPDATE " + strTable + " SET "
                        + strUpdateColumnAndValue
                            + " SyncStat = '" + ((Int32)SyncFlag.Waitform).ToString() + "', "
                                + "IsDeleted = '" + ((Int32)DeletedFlag.Normal).ToString() + "'"
                                    + " WHERE ID = '" + ToSqlText(strID) + "'";
                }
                else
                {//2.创建Insert SQL
                    // ID is prepended for every table except T_LINKMAN when an ID column is
                    // mapped; in that case the ID mapping in the loop above already writes the ID
                    // column.
                    if ((string.Compare(strTable, "T_LINKMAN", true) != 0) || (string.Compare(strTable, "T_LINKMAN", true) == 0 && !MapManager.Instance.HadID))
                    {
                        strColumn = "ID, " + strColumn;
                        strValue = "'" + ToSqlText(strID) + "', " + strValue;
                    }

                    if (string.Compare(strTable, "T_NOTES", true) == 0)
                    {
                        // Note rows get RELATEDID set to the same key, NOTETYPE '1', and
                        // CREATEDTIME from DateTime.Now.ToString(), whose text format follows the
                        // current culture.
                        strColumn += "RELATEDID, NOTETYPE, CREATEDTIME, ";
                        strValue = strValue + "'" + ToSqlText(strID) + "', '1', '" + DateTime.Now.ToString() + "', ";
                        
                    }

                    #region 检查是否有待插入的LASTNAME的信息
                    // Adds PYM and FULLPYM for new contacts on the same terms as the UPDATE path,
                    // taking the name from the same cells.
                    if (string.Compare(strTable, "T_LINKMAN", true) == 0 && MapManager.Instance.DicItemContactConfirm.ContainsKey("LastName"))//要存储汉语拼音信息
                    {
                        string strTempLastName=string.Empty;
                        string strTempPYM = string.Empty;
                        string strTempFULLPYM = string.Empty;
                        if (ControllerForImportExcel.Instance.IsMutileTargetRelationForLastName )
                        {
                            foreach(ItemSource item in ControllerForImportExcel.Instance.MutileSelectSourceList)
                            {
                                strTempLastName += Convert.ToString(dataRow[item.SourceFieldIndex]); 
                            }
                        }else
                        {
                            strTempLastName = (string)dataRow[MapManager.Instance.DicItemContactConfirm["LastName"].ItemSource.SourceFieldIndex];
                        }

                        strTempPYM = ConvertEngineForPinYin.Instance.ConvertToFirstPinYinCap(strTempLastName);
                        strTempFULLPYM = ConvertEngineForPinYin.Instance.ConvertToFullPinYin(strTempLastName);
                        strColumn += "PYM, FULLPYM, ";//写入 INSERT或UPDATE SQL
                        strValue = strValue + "'" + ToSqlText(strTempPYM) + "', '" + ToSqlText(strTempFULLPYM) + "', ";//写入 INSERT或UPDATE SQL
                    }
                    #endregion

                    // Substring(0, Length - 2) removes the trailing ", " from each list, so "ID,
                    // Phone0, " becomes "ID, Phone0". An empty column list would make Substring
                    // throw, and the outer catch then returns false.
                    strExecQuery = "INSERT INTO " + strTable + "(" + strColumn.Substring(0, strColumn.Length - 2) + ") VALUES(" + strValue.Substring(0, strValue.Length - 2) + ")";
                    
                }

                // Reaching this line means a statement was assembled; MakeupDicExecQuery still
                // checks that the text is not empty.
                bRes = true;               
            }
            catch (Exception exp)
            {
                // Any failure here, such as a bad cast or Substring on an empty list, leaves bRes
                // false and strExecQuery empty.
                Console.WriteLine("Exception outer is {0} ", exp.Message);
            }
            return bRes;
        }
        #endregion

        #region MakeupDicExecQuery
        /// <summary>
        /// 表示 FOR Contact 联系人信息批量而非实时写入时组装需要被批量写入的SQL语句集合
        /// </summary>
        /// <param name="strID">联系人标识</param>
        /// <param name="dataRow">一条有效数据</param>
        /// <param name="dicExecQuery">出参，如果方法执行成功且该条记录有效则返回该条记录等待执行的SQL集合;否则集合可能不完整</param>
        /// <returns>方法执行结果</returns>
        public static EnumResultImport MakeupDicExecQuery(string strID, DataRow dataRow, out Dictionary<string, string> dicExecQuery)
        {
            // Invalid is only the starting value; each exit below sets a specific code.
            EnumResultImport iRes = EnumResultImport.Invalid;
            
            dicExecQuery = new Dictionary<string, string>();

            #region 检查参数
            // An empty key is rejected before any database lookup is made.
            if (string.IsNullOrEmpty(strID))
            {
                iRes = EnumResultImport.NullKey;
                return iRes;
            }
            #endregion

            bool bExistContact = false;
            bool bExistAddress = false;
            bool bExistPhone = false;
            bool bExistInternet = false;
            bool bExistNote = false;
            string strExecQuery = string.Empty;//临时变量.
            bool bExistSelectLabel = false;

            #region 组装SQL语句集合

            // Each of the five tables follows the same pattern. The code checks whether a row with
            // this ID exists, then builds an INSERT when it does not, or an UPDATE when it does
            // and the conflict policy is Override. Under any other policy an existing row is left
            // out of the batch. The tables are handled in a fixed order, and the first failure
            // returns its own code, leaving dicExecQuery with only the statements built before it.
            bExistContact = SqlServerCEManager.Instance.CheckDataExist("T_LINKMAN", strID);
            if (bExistContact == false || (bExistContact == true && ControllerForImportExcel.Instance.ConflictProcessPolicy == EnumConflictProcessPolicy.Override))
            {
                // A false result and an empty statement both count as invalid contact data.
                if (MakeupSQL(MapManager.Instance.DicItemContactConfirm, dataRow, "T_LINKMAN", strID, bExistContact, out strExecQuery) && !string.IsNullOrEmpty(strExecQuery))
                    dicExecQuery.Add("T_LINKMAN", strExecQuery);
                else
                {
                    iRes = EnumResultImport.ContactInfoInvalid;
                    return iRes;
                }
            }


            bExistAddress = SqlServerCEManager.Instance.CheckDataExist("T_ADDRESS", strID);
            if (bExistAddress == false || (bExistAddress == true && ControllerForImportExcel.Instance.ConflictProcessPolicy == EnumConflictProcessPolicy.Override))
            {
                // Address failures return AddressInfoInvalid.
                if (MakeupSQL(MapManager.Instance.DicItemAddressConfirm, dataRow, "T_ADDRESS", strID, bExistAddress, out strExecQuery) && !string.IsNullOrEmpty(strExecQuery))
                    dicExecQuery.Add("T_ADDRESS", strExecQuery);
                else
                {
                    iRes = EnumResultImport.AddressInfoInvalid;
                    return iRes;
                }
            }


            bExistPhone = SqlServerCEManager.Instance.CheckDataExist("T_PHONE", strID);
            if (bExistPhone == false || (bExistPhone == true && ControllerForImportExcel.Instance.ConflictProcessPolicy == EnumConflictProcessPolicy.Override))
            {
                // Phone failures, such as a non-numeric piece of a phone cell, return
                // PhoneInfoInvalid.
                if (MakeupSQL(MapManager.Instance.DicItemPhoneConfirm, dataRow, "T_PHONE", strID, bExistPhone, out strExecQuery) && !string.IsNullOrEmpty(strExecQuery))
                    dicExecQuery.Add("T_PHONE", strExecQuery);
                else
                {
                    iRes = EnumResultImport.PhoneInfoInvalid;
                    return iRes;
                }
            }


            bExistInternet = SqlServerCEManager.Instance.CheckDataExist("T_INTERNET", strID);
            if (bExistInternet == false || (bExistInternet == true && ControllerForImportExcel.Instance.ConflictProcessPolicy == EnumConflictProcessPolicy.Override))
            {
                // Failures in T_INTERNET, such as an address rejected by IsEmail, return
                // EmailInfoInvalid.
                if (MakeupSQL(MapManager.Instance.DicItemInternetConfirm, dataRow, "T_INTERNET", strID, bExistInternet, out strExecQuery) && !string.IsNullOrEmpty(strExecQuery))
                    dicExecQuery.Add("T_INTERNET", strExecQuery);
                else
                {
                    iRes = EnumResultImport.EmailInfoInvalid;
                    return iRes;
                }
            }


            bExistNote = SqlServerCEManager.Instance.CheckDataExist("T_NOTES", strID);
            if (bExistNote == false || (bExistNote == true && ControllerForImportExcel.Instance.ConflictProcessPolicy == EnumConflictProcessPolicy.Override))
            {
                // Note failures return NoteInfoInvalid.
                if (MakeupSQL(MapManager.Instance.DicItemNotesConfirm, dataRow, "T_NOTES", strID, bExistNote, out strExecQuery) && !string.IsNullOrEmpty(strExecQuery))
                    dicExecQuery.Add("T_NOTES", strExecQuery);
                else
                {
                    iRes = EnumResultImport.NoteInfoInvalid;
                    return iRes;
                }
                    
            }

            // Reused here to collect the label inserts.
            strExecQuery = string.Empty;


            //写入选择的关系分组信息
            for (int i = 0; i < ControllerForImportExcel.Instance.LabelListForChecked.Count; i++)
            {
                // Label statements are joined with ';' into one dictionary entry, so two checked
                // labels give two INSERTs separated by ';'. With no checked labels, no entry is
                // added.
                if (!string.IsNullOrEmpty(strExecQuery))
                    strExecQuery += ";";
                strExecQuery += "INSERT INTO T_LABELLINKMANRELATION(LABELID, RELATEDID) VALUES('" + ToSqlText(Convert.ToString(ControllerForImportExcel.Instance.LabelListForChecked[i])) + "','" + ToSqlText(strID) + "')";
            }
            if (!string.IsNullOrEmpty(strExecQuery))
                dicExecQuery.Add("T_LABELLINKMANRELATION", strExecQuery);

            #endregion

            // Success only means the statements were assembled. dicExecQuery can still be empty
            // when every table already exists, the policy is not Override and no labels are
            // checked; ImportContact turns that case into Failed.
            iRes = EnumResultImport.Sucess;
            return iRes;
        }

        #endregion

        #region ImportContact
        /// <summary>
        /// 表示根据模型映射信息实时导入一条待考虑映射的Excel行记录、待导入的DataRow行行数据记录
        /// </summary>
        /// <param name="dataRow">一条有效数据</param>
        /// <param name="exceptionInfo">存储出错信息的变量</param>
        /// <returns>方法执行结果</returns>
        /// <remarks>
        /// 该方法只实时导入联系人信息 对于后续的会话历史等信息在导入完成统一执行的“UPDATE T_NOTES SET RELATEDID=[ID]”
        /// </remarks>
        public static EnumResultImport ImportContact(DataRow dataRow, ref string exceptionInfo)
        {
            // Stays Invalid, and is returned unchanged, when MapManager reports neither an ID
            // mapping nor a name-and-phone mapping.
            EnumResultImport iRes = EnumResultImport.Invalid;
            Dictionary<string, string> dicExecQuery = new Dictionary<string, string>();

            // With an ID column mapped, the row's key comes from that cell, so importing the same
            // ID again finds the existing rows in MakeupDicExecQuery.
            if (MapManager.Instance.HadID)//存在ID则无条件导入处理
            {
                PHONE = NAME = ID = string.Empty;
                try
                {
                    // The cast throws for DBNull or a non-string cell, which is reported as
                    // InvalidUniqKey; an empty string instead gets a fresh key from
                    // HelperForID.CreateUniqKey.
                    ID = (string)dataRow[MapManager.Instance.DicItemContactConfirm["ID"].ItemSource.SourceFieldIndex];
                    if (string.IsNullOrEmpty(ID))
                        ID = HelperForID.CreateUniqKey();
                }
                catch (Exception exp)
                {
                    exceptionInfo = "请检查要导入的ID信息是否合法.";
                    iRes = EnumResultImport.InvalidUniqKey;
                    Console.WriteLine("Exception  = {0}", exp.Message);
                    return iRes;
                }

                iRes = MakeupDicExecQuery(ID, dataRow,out dicExecQuery);//根据ID号码进行创建SQL语句.
            }
            else if (MapManager.Instance.HadNameAndPhone)//未指定ID列 指定了姓名和手机号码的对应源数据 则按照新姓名和电话的不重复(或导出数据不能同时没有这两个字段的情况下)方式导入系统
            {
                // This path also clears RESERVE, which the ID path leaves as it was.
                NAME = PHONE = RESERVE = ID = string.Empty;

               
                try
                {
                    // NAME is built the same way MakeupSQL builds LastName, so the lookup uses the
                    // same text that gets stored.
                    if (ControllerForImportExcel.Instance.IsMutileTargetRelationForLastName)
                    {
                        foreach (ItemSource item in ControllerForImportExcel.Instance.MutileSelectSourceList)
                        {
                            NAME += Convert.ToString(dataRow[item.SourceFieldIndex]);
                        }
                    }
                    else
                    {
                        NAME = "" + dataRow[MapManager.Instance.DicItemContactConfirm["LastName"].ItemSource.SourceFieldIndex];
                    }
                }
                catch (Exception exp)
                {
                    exceptionInfo = "请检查要导入的名字信息是否合法.";
                    iRes = EnumResultImport.InvalidLastName;
                    Console.WriteLine("Exception  = {0}", exp.Message);
                    return iRes;
                }

                try
                {
                    // PHONE is the whole Phone0 cell text, so a multi-number cell such as
                    // "111;222" is used as it is for the lookup.
                    PHONE = "" + dataRow[MapManager.Instance.DicItemPhoneConfirm["Phone0"].ItemSource.SourceFieldIndex];// 基本移动电话  采用Phone0进行了替换 "Mobile"                

                }
                catch (Exception exp)
                {
                    exceptionInfo = "请检查要导入的号码信息是否合法.";
                    iRes = EnumResultImport.InvalidPhone;
                    Console.WriteLine("Exception  = {0}", exp.Message);
                    return iRes;
                }


                // A row needs at least one of name or phone to be identified; an empty string in
                // both is rejected before any lookup.
                if (string.IsNullOrEmpty(NAME) && string.IsNullOrEmpty(PHONE))
                {
                    exceptionInfo = "请检查要导入的姓名和号码信息是否合法——无法导入这两项全未填写的数据.";
                    iRes = EnumResultImport.InvalidDataForNameAndPhoneAreBothNull;
                    return iRes;

                }

                // An existing contact with the same name and phone keeps its ID, so its tables are
                // found as existing in MakeupDicExecQuery and are updated only under the Override
                // policy; otherwise a new key is generated.
                ID = SqlServerCEManager.Instance.GetContactIDByNameAndPhone(NAME, PHONE);//获取系统中现有联系人的预定义id值.

                if (string.IsNullOrEmpty(ID))//未存在的联系人.                
                {
                    ID = HelperForID.CreateUniqKey();
                }
                iRes = MakeupDicExecQuery(ID, dataRow,out dicExecQuery);    //根据ID号码进行创建SQL语句.                
            }


            #region 处理出错情况
            // Only phone, email and contact failures get a message. Other codes such as
            // AddressInfoInvalid, NoteInfoInvalid or NullKey are returned without touching
            // exceptionInfo.
            if (iRes == EnumResultImport.PhoneInfoInvalid)
            {
                exceptionInfo = "请检查要导入的号码信息是否合法.";
                return iRes;
            }
            else if (iRes == EnumResultImport.EmailInfoInvalid)
            {
                exceptionInfo = "请检查要导入的EMAIL信息是否合法.";
                return iRes;
            }
            else if (iRes == EnumResultImport.ContactInfoInvalid)
            {
                exceptionInfo = "请检查要导入的联系人的身份证等信息是否合法.";
                return iRes;
            }
            #endregion
            else if (iRes == EnumResultImport.Sucess)//如果exceptionInfo内容已经成功生成则执行SQL批处理指令
            {
                // The batch is passed to SqlServerCEManager.ExecSQL keyed by table name, and its
                // result becomes the return value; an empty batch means nothing was written and is
                // reported as Failed.
                if (dicExecQuery.Count > 0)
                {
                    iRes = SqlServerCEManager.Instance.ExecSQL(dicExecQuery, ref exceptionInfo);
                }
                else
                {
                    iRes = EnumResultImport.Failed;
                }
            }
            return iRes;
        }
        #endregion

        #endregion
    }
}
