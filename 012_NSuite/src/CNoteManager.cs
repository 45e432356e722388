/*
 * Reads and writes rows of the T_Notes table through my_odbc. Each call that opens a connection
 * disconnects it in a finally block. Writes build a column set with my_odbc_set_new and
 * my_odbc_set, then commit it with my_odbc_update or my_odbc_addnew. Deletion only flags a row,
 * and every update, delete and lookup also appends the DataPortST.NoDeleted condition. Most
 * methods log exceptions through Logger and report failure as false, null or an empty value, while
 * the FilterType query lets exceptions reach the caller. ID values are quote-doubled by
 * EscapeSqlValue before being spliced into SQL text.
 */
using System;
using System.Collections.Generic;
using System.Data;
using CommonLogger;
namespace NSuite
{
    /// <summary>
    /// 备注管理器
    /// </summary>
    internal class CNoteManager
    {

        /// <summary>
        /// 删除附注
        /// </summary>
        /// <param name="noteItem"></param>
        public static bool DeleteNote(NoteItemJ noteItem)
        {
            // Reads noteItem.ID before any try block, so a null item throws here instead of
            // returning false.
            return DeleteNote(noteItem.ID);
        }

        /// <summary>
        /// 删除指定ID的附注
        /// </summary>
        /// <param name="noteid">附注ID</param>
        public static bool DeleteNote(string noteid)
        {
            // The row is not removed: IsDeleted is set and SyncStat is marked Modified, so it
            // stays in T_Notes with both columns changed.
            bool bSucceed = false;
            my_odbc odb = null;
            try
            {
                odb = new my_odbc(pmSys.Connectstring);
                odb.my_odbc_set_new();
                odb.my_odbc_set("SyncStat", (int)DataSyncStat.Modified);
                odb.my_odbc_set("IsDeleted", (int)DataDeleteState.Deleted);
                odb.my_odbc_update("T_Notes", @"ID='" + EscapeSqlValue(noteid) + @"' And " + DataPortST.NoDeleted);
                // True only means my_odbc_update returned without an exception; it does not check
                // how many rows matched the ID.
                bSucceed = true;
            }
            catch (Exception ex)
            {
                Logger.ERROR(ex.ToString());
            }
            finally
            {
                // odb stays null when the my_odbc constructor throws, and this check keeps finally
                // from throwing a second exception.
                if (odb != null)
                    odb.my_odbc_disconnect();
            }
            return bSucceed;
        }/// <summary>
         /// 更新便签
         /// </summary>
         /// <param name="strNoteID"></param>
         /// <param name="strContent"></param>
         /// <returns></returns>
        public static bool UpdateNote(string strNoteID, string strContent)
        {
            // Overwrites only Content, LastModifiedTime and SyncStat, leaving CreatedTime, type
            // and creator untouched. Content is stored as given, without the CRLF-to-LF conversion
            // that the NoteType overload applies.
            bool bSucceed = false;
            my_odbc odb = null;
            try
            {
                odb = new my_odbc(pmSys.Connectstring);
                odb.my_odbc_set_new();
                odb.my_odbc_set("Content", strContent);
                // DateTime's default ToString follows the current culture, not the fixed
                // yyyy-MM-dd HH:mm:ss pattern the insert methods write.
                odb.my_odbc_set("LastModifiedTime", DateTime.Now.ToString());
                odb.my_odbc_set("SyncStat", (int)DataSyncStat.Modified);
                odb.my_odbc_update("T_Notes", "ID='" + EscapeSqlValue(strNoteID) + "' And " + DataPortST.NoDeleted);
                bSucceed = true;
            }
            catch (Exception ex)
            {
                Logger.ERROR(ex.ToString());
            }
            finally
            {
                if (odb != null)
                    odb.my_odbc_disconnect();
            }
            return bSucceed;
        }
        /// <summary>
        /// 更新附加信息
        /// </summary>
        /// <param name="noteitem"></param>
        /// <returns></returns>
        public static bool UpdateNote(NoteItemJ noteitem)
        {
            // Rewrites every editable column from the item, including CreatedTime and CreatorID,
            // and forces Status to 1 whatever the item holds. RelatedID is not written. A null
            // noteitem throws inside the try, is logged, and the method returns false.
            bool bSucceed = false;
            my_odbc odb = null;
            try
            {
                odb = new my_odbc(pmSys.Connectstring);
                odb.my_odbc_set_new();
                odb.my_odbc_set("Content", noteitem.Content);
                odb.my_odbc_set("CreatedTime", noteitem.CreatedTime.ToString());
                odb.my_odbc_set("LastModifiedTime", DateTime.Now.ToString());
                odb.my_odbc_set("CreatorID", noteitem.CreatorID);
                odb.my_odbc_set("Status", 1);
                odb.my_odbc_set("NoteType", noteitem.NoteType);
                odb.my_odbc_set("SyncStat", (int)DataSyncStat.Modified);
                odb.my_odbc_update("T_Notes", "ID='" + EscapeSqlValue(noteitem.ID) + "' And " + DataPortST.NoDeleted);
                bSucceed = true;
            }
            catch (Exception ex)
            {
                Logger.ERROR(ex.ToString());
            }
            finally
            {
                if (odb != null)
                    odb.my_odbc_disconnect();
            }
            return bSucceed;
        }/// <summary>
         /// 更新一个附注
         /// </summary>
         /// <param name="strContent">内容</param>
         /// <param name="NoteType">附注类型</param>
         /// <param name="NoteID">附注ID</param>
        public static bool UpdateNote(string strContent, NoteType NoteType, string NoteID)
        {
            // Content has Windows line breaks normalized, so "a\r\nb" is stored as "a\nb". A null
            // strContent throws at that call, and the method returns false after logging.
            bool bSucceed = false;
            my_odbc odb = null;
            try
            {
                odb = new my_odbc(pmSys.Connectstring);
                odb.my_odbc_set_new();
                odb.my_odbc_set("Content", strContent.Replace("\r\n", "\n"));
                // NoteType is written as the enum's integer value in string form, the same form
                // the query methods compare against.
                odb.my_odbc_set("NoteType", ((int)NoteType).ToString());
                odb.my_odbc_set("SyncStat", (int)DataSyncStat.Modified);
                odb.my_odbc_update("T_Notes", "ID='" + EscapeSqlValue(NoteID) + "' And " + DataPortST.NoDeleted);
                bSucceed = true;
            }
            catch (Exception ex)
            {
                Logger.ERROR(ex.ToString());
            }
            finally
            {
                if (odb != null)
                    odb.my_odbc_disconnect();
            }
            return bSucceed;
        }

        /// <summary>
        /// 添加便签
        /// </summary>
        /// <param name="strContent"></param>
        /// <returns></returns>
        public static bool AddNote(string strContent, NoteType NoteType, string relatedID)
        {
            // Inserts a new row with a key from Functions.GetUniqueKey, CreatorID 0 and Status
            // "1". The generated ID is not returned, so callers that need it use AddNoteReturnID.
            bool bSucceed = false;
            my_odbc odb = null;
            try
            {
                odb = new my_odbc(pmSys.Connectstring);
                odb.my_odbc_set_new();
                odb.my_odbc_set("ID", Functions.GetUniqueKey());
                odb.my_odbc_set("Content", strContent.Replace("\r\n", "\n"));
                // One captured timestamp keeps CreatedTime and LastModifiedTime identical on
                // insert.
                string date = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                odb.my_odbc_set("CreatedTime", date);
                odb.my_odbc_set("LastModifiedTime", date);

                odb.my_odbc_set("CreatorID", 0);
                odb.my_odbc_set("Status", "1");
                odb.my_odbc_set("relatedID", relatedID);
                odb.my_odbc_set("NoteType", ((int)NoteType).ToString());
                odb.my_odbc_addnew("T_Notes");
                bSucceed = true;

            }
            catch (Exception ex)
            {
                Logger.ERROR(ex.ToString());
            }
            finally
            {
                if (odb != null)
                    odb.my_odbc_disconnect();
            }
            return bSucceed;
        }

        //查看便签的内容
        public static string GetNoteContentByID(string id)
        {
            // Stays "" when my_odbc_find reports zero or less, or when an exception is logged.
            string str = "";
            my_odbc odb = null;
            try
            {
                odb = new my_odbc(pmSys.Connectstring);
                // The ID is quote-doubled before being placed inside the quoted literal of the
                // WHERE clause.
                int sqlsuc = odb.my_odbc_find("select * from T_Notes where id='" + EscapeSqlValue(id) + "' and " + DataPortST.NoDeleted);
                if (sqlsuc > 0)
                {
                    odb.my_odbc_result("Content", out str);
                }
            }
            catch (Exception ex)
            {
                Logger.ERROR(ex.ToString());
            }
            finally
            {
                if (odb != null)
                    odb.my_odbc_disconnect();
            }
            return str;
        }

        /// <summary>
        /// 添加常用便签，返回NoteID号
        /// </summary>
        /// <param name="strContent"></param>
        /// <returns></returns>
        public static string AddNoteReturnID(string strContent, NoteType NoteType, string relatedID)
        {
            string strNoteID = null;
            my_odbc odb = null;
            try
            {
                // The key is produced before the connection opens, so the catch resets it to null.
                // A key is returned only when the insert finished without an exception, and null
                // otherwise.
                strNoteID = Functions.GetUniqueKey();
                odb = new my_odbc(pmSys.Connectstring);
                odb.my_odbc_set_new();
                odb.my_odbc_set("ID", strNoteID);
                odb.my_odbc_set("Content", strContent.Replace("\r\n", "\n"));
                string date = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                odb.my_odbc_set("CreatedTime", date);
                odb.my_odbc_set("LastModifiedTime", date);
                odb.my_odbc_set("CreatorID", 0);
                odb.my_odbc_set("Status", "1");
                odb.my_odbc_set("relatedID", relatedID);
                odb.my_odbc_set("NoteType", ((int)NoteType).ToString());
                odb.my_odbc_addnew("T_Notes");
            }
            catch (Exception ex)
            {
                strNoteID = null;
                Logger.ERROR(ex.ToString());
            }
            finally
            {
                if (odb != null)
                    odb.my_odbc_disconnect();
            }
            return strNoteID;
        }

        /// <summary>
        /// 快捷方式保存Note
        /// </summary>
        /// <param name="strContent"></param>
        /// <returns></returns>
        public static bool QuickAddNote(string strContent)
        {
            // Shorthand for a Common-type note with an empty relatedID; it returns AddNote's
            // success flag.
            return AddNote(strContent, NoteType.Common, "");
        }

        /// <summary>
        /// 按照宿主类型查询便签
        /// </summary>
        /// <returns></returns>
        public static List<NoteItemJ> QueryNoteItemByType(FilterType hostType)
        {
            DataTable dataset = new DataTable();
            List<NoteItemJ> noteQueried = new List<NoteItemJ>();
            // The connection is created outside the try block, so a constructor failure reaches
            // the caller. There is no catch either, so query errors propagate too, while finally
            // still disconnects.
            my_odbc odb = new my_odbc(pmSys.Connectstring);
            string cmdSql = @"Select [ID], [Content], [CreatedTime], [CreatorID], [Status], [RelatedID], [NoteType] From T_Notes Where  " + DataPortST.NoDeleted + " ";

            string strNoteType = string.Empty;
            // None and All leave strNoteType empty, so no NoteType filter is added. Each other
            // listed FilterType maps to the NoteType of the same name, and an unlisted value also
            // gets no filter.
            switch (hostType)
            {
                case FilterType.None:
                case FilterType.All:

                    break;
                case FilterType.Person:
                    strNoteType = ((int)NoteType.Person).ToString();
                    break;
                case FilterType.BoundHistory:
                    strNoteType =  ((int)NoteType.BoundHistory).ToString();
                    break;
                case FilterType.SmsHistory:
                    strNoteType = ((int)NoteType.SmsHistory).ToString();
                    break;
                case FilterType.Common:
                    strNoteType = ((int)NoteType.Common).ToString();
                    break;
            }
            if (!string.IsNullOrEmpty(strNoteType))
            {
                // The filter compares NoteType against the enum's integer as a quoted string, the
                // form AddNote and UpdateNote write.
                cmdSql = cmdSql + " And NoteType = '" + strNoteType + "'";
            }
            // Descending CreatedTime puts the newest notes first.
            cmdSql += " Order By [CreatedTime] Desc";

            try
            {
            int sqlsuc = odb.my_odbc_find(cmdSql, out dataset);
            // Only a return of exactly 1 counts as success; any other value yields an empty list.
            if (sqlsuc == 1)
            {
                foreach (DataRow row in dataset.Rows)
                {
                    NoteItemJ noteItem = new NoteItemJ();
                    noteItem.ID = row["ID"].ToString();
                    noteItem.Content = row["Content"].ToString();
                    // An unparsable CreatedTime is swallowed and the item keeps its default value,
                    // so one bad row does not abort the list.
                    try
                    {
                        noteItem.CreatedTime = Convert.ToDateTime(row["CreatedTime"]);
                    }
                    catch
                    {
 
                    }
                    noteItem.CreatorID = row["CreatorID"].ToString();
                    // Status is always reported as 1; the selected Status column is not read.
                    noteItem.Status = 1;
                    noteItem.RelatedID = row["RelatedID"].ToString();
                    noteItem.NoteType = row["NoteType"].ToString();
                    noteQueried.Add(noteItem);
                }
            }
            }
            finally
            {
                odb.my_odbc_disconnect();
            }

            return noteQueried;

        }

        /// <summary>
        /// 查询指定类型的便签，并返回一定数目的便签（从列表里面的第一个开始，更新的便签会放在最上面）
        /// </summary>
        /// <param name="noteType"></param>
        /// <param name="maxCount"></param>
        /// <returns></returns>
        public static List<NoteItemJ> QueryNoteItemByType(NoteType noteType, int maxCount)
        {
            // Same query as the FilterType overload, for a single NoteType. It does not select
            // RelatedID, so returned items keep RelatedID's default.
            List<NoteItemJ> noteQueried = new List<NoteItemJ>();
            my_odbc odb = null;
            DataTable dtTable = null;
            try
            {
                odb = new my_odbc(pmSys.Connectstring);
                string cmdSql = @"Select [ID], [Content], [CreatedTime], [CreatorID], [Status], [NoteType] From T_Notes Where  " + DataPortST.NoDeleted + " ";
                cmdSql = cmdSql + " And NoteType = '" + ((int)noteType).ToString() + "'";
                cmdSql += " Order By [CreatedTime] Desc";
                int sqlsuc = odb.my_odbc_find(cmdSql, out dtTable);
                if (sqlsuc == 1)
                {
                    // The limit is applied while copying rows, after the whole result set has been
                    // fetched. The count check runs after each add, so a maxCount of 0 or less
                    // still returns one note when any exist. With maxCount 0, the first row is
                    // added, indexI becomes 1, and 1 >= 0 ends the loop.
                    int indexI = 0;
                    foreach (DataRow row in dtTable.Rows)
                    {
                        NoteItemJ noteItem = new NoteItemJ();
                        noteItem.ID = row["ID"].ToString();
                        noteItem.Content = row["Content"].ToString();
                        // Unlike the other overload, a bad CreatedTime here throws. The catch logs
                        // it, and the notes already added are still returned.
                        noteItem.CreatedTime = Convert.ToDateTime(row["CreatedTime"]);
                        noteItem.CreatorID = row["CreatorID"].ToString();
                        noteItem.Status = 1;
                        noteItem.NoteType = row["NoteType"].ToString();
                        noteQueried.Add(noteItem);
                        indexI++;
                        if (indexI >= maxCount) { break; }
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.ERROR(ex.ToString());
            }
            finally
            {
                // The DataTable is disposed in finally; the returned items hold only values read
                // out of its rows.
                if (dtTable != null) dtTable.Dispose();
                if (odb != null)
                    odb.my_odbc_disconnect();
            }
            return noteQueried;
        }

        /// <summary>
        /// Doubles each single quote so the value stays inside its quoted SQL literal, e.g. it's
        /// becomes it''s. Null passes through as null, and string concatenation turns null into an
        /// empty string, so a null ID produces ID=''.
        /// </summary>
        private static string EscapeSqlValue(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

    }
}
