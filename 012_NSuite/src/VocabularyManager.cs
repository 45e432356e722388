/*
 * Reads and rewrites the list of common phrases kept in the T_Vocabulary table through my_odbc,
 * using pmSys.Connectstring. Reading returns the Contents of rows not marked deleted, in DisplayID
 * order, and returns whatever it had gathered if an error is logged. Saving marks every existing
 * row deleted and inserts the given phrases as new rows numbered by list position, passing all
 * statements to a single my_odbc_commit call.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using CommonLogger;

namespace NSuite
{
    /// <summary>
    ///短信内容管理类
    /// </summary>
    static internal class VocabularyManager
    {

        /// <summary>
        /// 获取系统常用短语列表
        /// </summary>
        /// <returns></returns>
        public static List<string> GetSimpleStringVocabulary()
        {
            string Content = string.Empty;
            List<string> lstVoc = new List<string>();
            my_odbc odbc = null;
            string sql = "select * from T_Vocabulary where IsDeleted='0' order by DisplayID";
            try
            {
                odbc = new my_odbc(pmSys.Connectstring);
                int i = odbc.my_odbc_find(sql);
                // A row is read while the value is above zero; each pass advances with
                // my_odbc_nextrows(1) and tests its return the same way.
                while (i > 0)
                {
                    odbc.my_odbc_result("Contents", out Content);
                    lstVoc.Add(Content);
                    i = odbc.my_odbc_nextrows(1);
                }
            }
            catch (Exception ex)
            {
                // The error is logged, not rethrown, so a caller gets a list either way and cannot
                // tell a failure from an empty table.
                Logger.ERROR("VocabularyManager", "GetSimpleStringVocabulary".PadRight(30), ex.ToString(), "获取常用词内容");

            }
            finally
            {
                // If the constructor throws, odbc is still null here and the disconnect is
                // skipped.
                if (odbc != null)
                    odbc.my_odbc_disconnect();
            }
            return lstVoc;
        }
        /// <summary>
        /// 保存常用短语列表
        /// </summary>
        /// <param name="vocaList"></param>
        /// <returns></returns>
        public static bool SaveAllVocabularyList(List<string> vocaList)
        {
            // A null list is rejected before any database work; an empty list still runs and marks
            // every row deleted.
            if (vocaList == null)
                return false;
            bool isSuccess = false;
            ArrayList sqls = new ArrayList();
            my_odbc odbc = null;
            try
            {

                Logger.DEBUG("VocabularyManager", "SaveAllVocabularyList", "","保存常用词");

                odbc = new my_odbc(pmSys.Connectstring);
                // Queued first so it runs before the inserts; it has no WHERE clause, so it
                // touches every row and also sets SyncStat to 0.
                sqls.Add("update T_Vocabulary set IsDeleted='1',SyncStat=0");
                for (int j = 0; j < vocaList.Count; j++)
                {
                    odbc.my_odbc_set_new();
                    // Each phrase gets a new key instead of reusing an old row, and DisplayID is
                    // its index, so the read order matches list order; for ["a", "b"] the rows get
                    // DisplayID 0 and 1.
                    odbc.my_odbc_set("ID", Functions.GetUniqueKey());

                    odbc.my_odbc_set("Contents", vocaList[j].ToString());
                    odbc.my_odbc_set("DisplayID", j);
                    odbc.my_odbc_set("SyncStat", 0);
                    sqls.Add(odbc.GenerateInsertSql("T_Vocabulary"));
                }
                odbc.my_odbc_commit(sqls);
                // Reached only if my_odbc_commit returns without throwing.
                isSuccess = true;
            }
            catch (Exception ex)
            {
                Logger.ERROR("VocabularyManager", "SaveAllVocabularyList".PadRight(30), ex.ToString(), "保存常用词");

            }
            finally
            {
                if (odbc != null)
                    odbc.my_odbc_disconnect();
            }
            return isSuccess;
        }
    }
}
