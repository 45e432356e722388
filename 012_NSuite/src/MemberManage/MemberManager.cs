/*
 * Static data access for member levels (T_MemberLevel) and member balances (T_Linkman) through
 * my_odbc. Each method opens its own connection from pmSys.Connectstring and builds SQL by joining
 * in values passed through EscapeSql. It disconnects in finally. Exceptions are logged and turned
 * into an empty or partial list, null, false or an empty string instead of being thrown. Level
 * reads filter on IsDeleted=0, deletion only sets IsDeleted, and the update methods reset SyncStat
 * to 0.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ElraTra.Common;
using ElraTra.Common.Tools;
using CommonLogger;
using OutlookStyleControls;
using TemplateForm;

namespace NSuite.MemberManage
{
    /// <summary>
    /// 会员管理
    /// </summary>
    public class MemberManager
    {
        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private static string EscapeSql(string value)
        {
            // Doubling each quote keeps the value inside its quoted SQL literal, so O'Neil becomes
            // O''Neil. A null argument stays null, which string concatenation then joins in as
            // empty text.
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// 获得全部会员等级
        /// </summary>
        /// <returns></returns>
        public static List<MemberLevel> GetAllMemberLevel()
        {
            List<MemberLevel> lstMemberLevel = new List<MemberLevel>();
            my_odbc odbc = null;

            try
            {
                odbc = new my_odbc(pmSys.Connectstring);
                // my_odbc_find returns a row count. The loop reads the current row, then advances
                // with my_odbc_nextrows(1), and runs while the count it returns stays positive.
                int sql_rowcount1 = odbc.my_odbc_find("select * from T_MemberLevel where IsDeleted=0");

                string levelID = string.Empty;
                string levelName = string.Empty;
                int    point     = 0;
                int    amount    = 0;
                string description = string.Empty;

                while (sql_rowcount1 > 0)
                {
                    odbc.my_odbc_result("ID", out levelID);
                    odbc.my_odbc_result("LevelName", out levelName);
                    odbc.my_odbc_result("Description", out description);
                    odbc.my_odbc_result("Amount", out amount);
                    // The table column is "Points" while the MemberLevel property is Point; the
                    // same mapping is used by every method here.
                    odbc.my_odbc_result("Points", out point);

                    MemberLevel memberLevel = new MemberLevel();
                    memberLevel.ID          = levelID;
                    memberLevel.LevelName   = levelName;
                    memberLevel.Description = description;
                    memberLevel.Amount      = amount;
                    memberLevel.Point       = point;
                    lstMemberLevel.Add(memberLevel);

                    sql_rowcount1 = odbc.my_odbc_nextrows(1);
                }
            }
            catch (Exception ex)
            {
                // 记入日志
                Logger.ERROR("MemberManager", "GetAllMemberLevel".PadRight(30), ex.Message, ex.StackTrace);
            }
            finally
            {
                if (null != odbc)
                {
                    odbc.my_odbc_disconnect();
                }
            }

            // If an exception hits midway, the rows read before it are still returned, so the list
            // can be partial rather than empty.
            return lstMemberLevel;
        }

        /// <summary>
        /// 根据会员等级名称获得会员等级信息
        /// </summary>
        /// <param name="levelName"></param>
        /// <returns></returns>
        public static MemberLevel GetMemberLevelByName(string levelName)
        {
            MemberLevel memberLevel = null;
            my_odbc     odbc        = null;

            try
            {
                odbc = new my_odbc(pmSys.Connectstring);
                // Only the first matching row is read even if several live levels share the name.
                // LevelName is copied from the argument, not read back from the row.
                int sql_rowcount1 = odbc.my_odbc_find("select * from T_MemberLevel where IsDeleted=0 and LevelName='" + EscapeSql(levelName) + "'");
                string levelID = string.Empty;
                int point = 0;
                int amount = 0;
                string description = string.Empty;

                if (sql_rowcount1 > 0)
                {
                    odbc.my_odbc_result("ID", out levelID);
                    odbc.my_odbc_result("Description", out description);
                    odbc.my_odbc_result("Amount", out amount);
                    odbc.my_odbc_result("Points", out point);

                    memberLevel = new MemberLevel();
                    memberLevel.ID = levelID;
                    memberLevel.LevelName = levelName;
                    memberLevel.Description = description;
                    memberLevel.Amount = amount;
                    memberLevel.Point = point;
                }
            }
            catch (Exception ex)
            {
                // 记入日志
                Logger.ERROR("MemberManager", "GetMemberLevelByName".PadRight(30), ex.Message, ex.StackTrace);
            }
            finally
            {
                if (null != odbc)
                {
                    odbc.my_odbc_disconnect();
                }
            }

            // Null both when no row matches and when an error was logged, so callers cannot tell
            // the two apart.
            return memberLevel;
        }

        /// <summary>
        /// 根据会员等级ID获得会员等级信息
        /// </summary>
        /// <param name="levelID"></param>
        /// <returns></returns>
        public static MemberLevel GetMemberLevelByID(string levelID)
        {
            MemberLevel memberLevel = null;
            my_odbc     odbc        = null;

            try
            {
                odbc = new my_odbc(pmSys.Connectstring);
                int sql_rowcount1 = odbc.my_odbc_find("select * from T_MemberLevel where IsDeleted=0 and ID='" + EscapeSql(levelID) + "'");
                string levelName = string.Empty;
                int point = 0;
                int amount = 0;
                string description = string.Empty;

                if (sql_rowcount1 > 0)
                {
                    odbc.my_odbc_result("LevelName", out levelName);
                    odbc.my_odbc_result("Description", out description);
                    odbc.my_odbc_result("Amount", out amount);
                    odbc.my_odbc_result("Points", out point);
                    
                    memberLevel = new MemberLevel();
                    // ID comes from the argument; the other fields come from the row.
                    memberLevel.ID = levelID;
                    memberLevel.LevelName = levelName;
                    memberLevel.Description = description;
                    memberLevel.Amount = amount;
                    memberLevel.Point = point;
                }
            }
            catch (Exception ex)
            {
                // 记入日志
                Logger.ERROR("MemberManager", "GetMemberLevelByID".PadRight(30), ex.Message, ex.StackTrace);
            }
            finally
            {
                if (null != odbc)
                {
                    odbc.my_odbc_disconnect();
                }
            }

            return memberLevel;
        }

        /// <summary>
        /// 根据会员ID获得会员等级
        /// </summary>
        /// <param name="memberID"></param>
        /// <returns></returns>
        public static MemberLevel GetMemberLevelByMemberID(string memberID)
        {
            MemberLevel memberLevel = null;
            my_odbc odbc = null;

            try
            {
                odbc = new my_odbc(pmSys.Connectstring);
                // The subquery picks the level whose ID appears as MemberLevelID on a T_linkman
                // row with this memberID. T_linkman rows are not filtered on IsDeleted, and only
                // the first level row is read.
                int sql_rowcount1 = odbc.my_odbc_find("select * from T_MemberLevel where IsDeleted=0 and ID in(select MemberLevelID from T_linkman where memberID ='" + EscapeSql(memberID) + "')");

                string levelID     = string.Empty;
                string levelName   = string.Empty;
                int    point       = 0;
                int    amount      = 0;
                string description = string.Empty;

                if (sql_rowcount1 > 0)
                {
                    odbc.my_odbc_result("ID", out levelID);
                    odbc.my_odbc_result("LevelName", out levelName);
                    odbc.my_odbc_result("Description", out description);
                    odbc.my_odbc_result("Amount", out amount);
                    odbc.my_odbc_result("Points", out point);

                   memberLevel = new MemberLevel();
                    memberLevel.ID = levelID;
                    memberLevel.LevelName = levelName;
                    memberLevel.Description = description;
                    memberLevel.Amount = amount;
                    memberLevel.Point = point;
                }
            }
            catch (Exception ex)
            {
                // 记入日志
                Logger.ERROR("MemberManager", "GetMemberLevelByMemberID".PadRight(30), ex.Message, ex.StackTrace);
            }
            finally
            {
                if (null != odbc)
                {
                    odbc.my_odbc_disconnect();
                }
            }

            return memberLevel;
        }

        /// <summary>
        /// 会员充值
        /// </summary>
        /// <param name="linkmanID"></param>
        /// <param name="memberCash"></param>
        /// <param name="memberCount"></param>
        /// <param name="points"></param>
        /// <returns></returns>
        public static bool RechargeMemberAcount(string linkmanID, int memberCash, int memberCount, int points)
        {
            bool result = false;
            my_odbc odbc = null;

            try
            {
                odbc = new my_odbc(pmSys.Connectstring);

                // The select is filtered by ID and IsDeleted=0, but the update below filters by ID
                // alone. If the select finds no row, the three balances stay 0 and the update
                // still runs.
                int sql_rowcount1 = odbc.my_odbc_find("select CashBalance,CountBalance,Points from T_Linkman where IsDeleted=0 and ID='" + EscapeSql(linkmanID) + "'");
                
                int countBalance=0;
                int cashBalance=0;
                int allPoint=0;
                
                if (sql_rowcount1 > 0)
                {
                    odbc.my_odbc_result("CashBalance", out cashBalance);
                    odbc.my_odbc_result("CountBalance", out countBalance);
                    odbc.my_odbc_result("Points", out allPoint);
                }
                // The read and the write use two separate connections, so the new totals are based
                // on the values read at this point.
                odbc.my_odbc_disconnect();

                odbc = new my_odbc(pmSys.Connectstring);
                odbc.my_odbc_set_new();
                // The new total is the old balance plus the argument. For example, CashBalance 100
                // plus memberCash 50 writes 150, and Points 20 plus points 5 writes 25. Negative
                // arguments are applied as given.
                odbc.my_odbc_set("CashBalance", cashBalance + memberCash);
                odbc.my_odbc_set("CountBalance", countBalance + memberCount);
                odbc.my_odbc_set("Points", allPoint + points);
                odbc.my_odbc_set("SyncStat", 0);
                odbc.my_odbc_update("T_Linkman", "ID='" + EscapeSql(linkmanID) + "'");
                result = true;
            }
            catch (Exception ex)
            {
                // 记入日志
                Logger.ERROR("MemberManager", "RechangeMemberAccount".PadRight(30), ex.Message, ex.StackTrace);
            }
            finally
            {
                if (null != odbc)
                {
                    odbc.my_odbc_disconnect();
                }
            }

            return result;
        }

        /// <summary>
        /// 会员扣费
        /// </summary>
        /// <param name="memberID"></param>
        /// <param name="memberCash"></param>
        /// <param name="memberCount"></param>
        /// <returns></returns>
        public static bool MemberAcountPay(string memberID, int memberCash, int memberCount)
        {
            bool result = false;
            my_odbc odbc = null;
            try
            {
                odbc = new my_odbc(pmSys.Connectstring);
                
               // This method is keyed by MemberID, whereas RechargeMemberAcount is keyed by the
               // T_Linkman ID.
               int sql_rowcount1 = odbc.my_odbc_find("select CashBalance,CountBalance from T_Linkman where IsDeleted=0 and MemberID='" + EscapeSql(memberID) + "'");

               int countBalance=0; 
               int cashBalance=0;
                if (sql_rowcount1 > 0)
                {
                    odbc.my_odbc_result("CashBalance", out cashBalance);
                    odbc.my_odbc_result("CountBalance", out countBalance);
                }
                odbc.my_odbc_disconnect();
                odbc = new my_odbc(pmSys.Connectstring);
                odbc.my_odbc_set_new();
                // For example, a balance of 100 with memberCash 30 writes 70. memberCash 120 gives
                // -20, which fails the check below.
                int cashCurrentValue=cashBalance-memberCash;
                int countCurentValue=countBalance-memberCount;
                
                // Both results must stay at zero or above. If either would go negative, neither
                // balance is written, and the early return still runs finally to disconnect.
                if (cashCurrentValue<0||countCurentValue<0)
                {
                    Logger.ERROR("MemberManager", "MemberAcountPay".PadRight(30), memberID+"的余额不足", string.Empty);
                    return false;
                }
                odbc.my_odbc_set("CashBalance", cashCurrentValue);
                odbc.my_odbc_set("CountBalance", countCurentValue);
                odbc.my_odbc_set("SyncStat", 0);
                odbc.my_odbc_update("T_Linkman", "MemberID='" + EscapeSql(memberID) + "'");
                result = true;

            }
            catch (Exception ex)
            {
                // 记入日志
                Logger.ERROR("MemberManager", "MemberAcountPay".PadRight(30), ex.Message, ex.StackTrace);
            }
            finally
            {
                if (null != odbc)
                {
                    odbc.my_odbc_disconnect();
                }
            }

            return result;
        }

        /// <summary>
        /// 新增会员等级
        /// </summary>
        /// <param name="memberLevelName"></param>
        /// <param name="amount"></param>
        /// <param name="points"></param>
        /// <param name="description"></param>
        /// <returns>成功返回新ID，失败返回空</returns>
        public static string AddMemberLevel(string memberLevelName, int amount, int points, string description)
        {
            bool result = false;
            // The key is made before the insert and returned only if my_odbc_addnew does not
            // throw.
            string id = Functions.GetUniqueKey();
            my_odbc odbc = null;
            
            try
            {
                odbc = new my_odbc(pmSys.Connectstring);

                odbc.my_odbc_set_new();
                odbc.my_odbc_set("ID", id);
                odbc.my_odbc_set("LevelName",   memberLevelName);
                odbc.my_odbc_set("Description", description);
                odbc.my_odbc_set("Amount", amount);
                odbc.my_odbc_set("Points", points);
                odbc.my_odbc_addnew("T_MemberLevel");
                result = true;
            }
            catch (Exception ex)
            {
                // 记入日志
                Logger.ERROR("MemberManager", "AddMemberLevel".PadRight(30), ex.Message, ex.StackTrace);
            }
            finally
            {
                if (null != odbc)
                {
                    odbc.my_odbc_disconnect();
                }
            }

            return result? id : string.Empty;
        }

        /// <summary>
        /// 修改会员等级
        /// </summary>
        /// <param name="levelID"></param>
        /// <param name="memberLevelName"></param>
        /// <param name="amount"></param>
        /// <param name="points"></param>
        /// <param name="description"></param>
        /// <returns>成功返回修改后的会员等级，失败返回null</returns>
        public static MemberLevel UpdateMemberLevel(string levelID, string memberLevelName, int amount, int points, string description)
        {
            bool result = false;
            MemberLevel memberLevel = null;
            my_odbc odbc = null;

            try
            {
                odbc = new my_odbc(pmSys.Connectstring);

                odbc.my_odbc_set_new();
                odbc.my_odbc_set("LevelName", memberLevelName);
                odbc.my_odbc_set("Description", description);
                odbc.my_odbc_set("Amount", amount);
                odbc.my_odbc_set("Points", points);
                // Setting IsDeleted to 0 means updating a soft-deleted level also brings it back
                // into the reads above.
                odbc.my_odbc_set("IsDeleted", 0);
                odbc.my_odbc_set("SyncStat", 0);
                odbc.my_odbc_update("T_MemberLevel", "ID='" + EscapeSql(levelID) + "'");
                result = true;
            }
            catch (Exception ex)
            {
                // 记入日志
                Logger.ERROR("MemberManager", "UpdateMemberLevel".PadRight(30), ex.Message, ex.StackTrace);
            }
            finally
            {
                if (null != odbc)
                {
                    odbc.my_odbc_disconnect();
                }
            }

            // The returned object is built from the arguments rather than read back. It is
            // returned whenever my_odbc_update did not throw, even if no row had that ID.
            if (result)
            {
                // 构造新的MemberLevel对象返回
                memberLevel = new MemberLevel();
                memberLevel.ID = levelID;
                memberLevel.LevelName = memberLevelName;
                memberLevel.Amount = amount;
                memberLevel.Point = points;
                memberLevel.Description = description;
            }

            return memberLevel;
        }

        /// <summary>
        /// 删除会员级别
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public static bool DeleteMemberLevel(string id)
        {
            bool result = false;
            my_odbc odbc = null;

            try
            {
                odbc = new my_odbc(pmSys.Connectstring);

                // A soft delete: the row stays in the table and only drops out of the IsDeleted=0
                // reads. The result is true as long as the statement does not throw, whether or
                // not a row matched.
                string sql = "update T_MemberLevel set IsDeleted = '1',SyncStat='0' where ID = '" + EscapeSql(id) + "'";

                odbc.my_odbc_do(sql);
                result = true;
            }
            catch (Exception ex)
            {
                // 记入日志
                Logger.ERROR("MemberManager", "DeleteMemberLevel".PadRight(30), ex.Message, ex.StackTrace);
            }
            finally
            {
                if (null != odbc)
                {
                    odbc.my_odbc_disconnect();
                }
            }

            return result;
        }
    }
}
