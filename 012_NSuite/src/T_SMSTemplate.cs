/*
 * Manages SMS templates and their categories in T_SMSTemplate and T_SmsTemplateCategory, and fills
 * a template's $...$ placeholders with customer, product and purchase details. GetReplacedContent
 * loads a template through GetTemplateInfo, then replaces each placeholder with a value or removes
 * it. Each database method opens its own my_odbc connection, logs any exception through
 * CommonLogger and disconnects in finally. Deletes only set IsDeleted=1, writes reset SyncStat to
 * 0, and caller values placed in SQL pass through EscapeSqlValue. DeleteTemplate and
 * DeleteTemplateCategory refuse the default template and the default category.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CommonLogger;

namespace NSuite
{
    /// <summary>
    /// Holds only static members. The two default IDs are public static fields rather than
    /// constants, so other code can reassign them.
    /// </summary>
    class TemplateManager
    {
        /// <summary>
        /// Template used by GetContentDefaultTemplate and refused by DeleteTemplate.
        /// </summary>
        public static string DEFAULT_TEMPLATE_ID = "ST001";
        /// <summary>
        /// Category refused by DeleteTemplateCategory and left out of GetCategoryList when the user
        /// is IsAnhui.
        /// </summary>
        public static string DEFAULT_CATEGORY_ID = "CT001";

        public static string GetContentDefaultTemplate(NSuite.LinkmanManage.Linkman linkmanInfo, string productName, string payAmount, DateTime consumeTime, int count, string phoneNumber)
        {
            string templateID = DEFAULT_TEMPLATE_ID;
            return GetReplacedContent(templateID,linkmanInfo,productName,payAmount,consumeTime,count, phoneNumber);
        }

        public static string GetReplacedContent(string templateID, NSuite.LinkmanManage.Linkman linkmanInfo, string productName, string payAmount,
            DateTime consumeTime, int count, string phoneNumber)
        {
            string content = string.Empty;

            // GetTemplateInfo returns a new item rather than null when nothing matches or the
            // query fails, so Content is read here without a null check. An empty Content makes
            // this method return an empty string.
            TemplateItem tInfo = GetTemplateInfo(templateID);

            if (!string.IsNullOrEmpty(tInfo.Content))
            {
                content = tInfo.Content;

                //目标电话号码
                if (!string.IsNullOrEmpty(phoneNumber))
                {
                    // Each placeholder handled here is replaced by its value or by nothing, so
                    // none of these markers is left in the text whether or not data is present.
                    content = content.Replace("$目标号码$", phoneNumber);
                }
                else
                {
                    content = content.Replace("$目标号码$", "");
                }
                // With no linkman, the four customer placeholders are all removed below.
                if (linkmanInfo != null)
                {
                    //客户姓名
                    if (!string.IsNullOrEmpty(linkmanInfo.Name))
                        content = content.Replace("$客户姓名$", linkmanInfo.Name);
                    else
                        content = content.Replace("$客户姓名$", "");
                    //客户的性别称呼 男 -先生 女 - 女士

                    if (linkmanInfo.Gender == NSuite.LinkmanManage.Gender.Male)
                    {
                        // Male gives 先生 and Female gives 女士; any other Gender value removes the
                        // placeholder. For example, 您好$性别$ for a male linkman becomes 您好先生.
                        content = content.Replace("$性别$", "先生");
                    }
                    else if (linkmanInfo.Gender == NSuite.LinkmanManage.Gender.Female)
                    {
                        content = content.Replace("$性别$", "女士");
                    }
                    else
                    {
                        content = content.Replace("$性别$", "");
                    }
                    //用用户生日
                    if (linkmanInfo.Birthday.CompareTo(DateTime.MinValue) > 0)
                    {
                        // A Birthday equal to DateTime.MinValue removes the placeholder. A later
                        // date is written as year, month and day with 年, 月 and 日.
                        content = content.Replace("$生日$", linkmanInfo.Birthday.ToString("yyyy年MM月dd日"));
                    }
                    else
                    {
                        content = content.Replace("$生日$", "");
                    }
                    //客户地址
                    if (!string.IsNullOrEmpty(linkmanInfo.HomeAddress))
                    {
                        content = content.Replace("$地址$", linkmanInfo.HomeAddress);
                    }
                    else
                    {
                        content = content.Replace("$地址$", "");
                    }
                }
                else
                {
                    content = content.Replace("$客户姓名$", "");
                    content = content.Replace("$性别$", "");
                    content = content.Replace("$生日$", "");
                    content = content.Replace("$地址$", "");
                }

                //购买时间
                content = content.Replace("$时间$", consumeTime.ToString("yyyy年MM月dd日 HH:mm"));
                //产品
                if (!string.IsNullOrEmpty(productName))
                    content = content.Replace("$产品$", productName);
                else
                    content = content.Replace("$产品$", "");
                //购买金额
                if (!string.IsNullOrEmpty(payAmount))
                    content = content.Replace("$金额$", payAmount + "元");
                else
                    content = content.Replace("$金额$", "");
                // Unlike the fields above, consumeTime is always substituted. payAmount gets 元
                // appended, so "25" becomes "25元". A count of 0 or less removes the quantity
                // placeholder instead of showing it.
                if (count > 0)
                    content = content.Replace("$数量$", count.ToString());
                else
                    content = content.Replace("$数量$", "");

            }
            return content;
        }

        /// <summary>
        /// 按类别读取短信模板列表
        /// </summary>
        /// <returns></returns>
        public static List<TemplateItem> GetSMSTemplateList(string id)
        {
            // Reused across rows; each read overwrites them before they are copied into a new
            // item.
            string _id = string.Empty;
            string title = string.Empty;
            string content = string.Empty;

            List<TemplateItem> lst = new List<TemplateItem>();
            // Constructed before try, so a failure to connect reaches the caller rather than the
            // log. Finally calls disconnect without a null check.
            my_odbc rs = new my_odbc(pmSys.Connectstring);
            try
            {
                // Returns only the category's live templates, newest CreatTime first.
                int count = rs.my_odbc_find("SELECT  * FROM T_SMSTemplate where categoryID='" + EscapeSqlValue(id) + "' and IsDeleted <> 1 order by CreatTime desc");

                while (count > 0)
                {
                    TemplateItem item = new TemplateItem();
                    rs.my_odbc_result("ID", out _id);
                    rs.my_odbc_result("Title", out title);
                    rs.my_odbc_result("Contents", out content);
                    item.id = _id;
                    item.Titel = title;
                    item.Content = content;
                    lst.Add(item);
                    // Advances after the item is added; a count of 0 or less ends the loop.
                    count = rs.my_odbc_nextrows(1);
                }
            }
            catch (Exception ex)
            {
                CommonLogger.Logger.ERROR("TemplateManager", "GetSMSTemplateList".PadRight(30), ex.ToString(), "ID=" + id);
            }
            finally
            {
                rs.my_odbc_disconnect();
            }
            return lst;
        }

        public static TemplateItem GetTemplateInfo(string id)
        {
            // Returned as is when no row matches or the query throws, so callers get an item with
            // unset fields rather than null.
            TemplateItem re = new TemplateItem();

            my_odbc rs = new my_odbc(pmSys.Connectstring);
            try
            {
                int count = rs.my_odbc_find("SELECT * FROM T_SMSTemplate where id='" + EscapeSqlValue(id) + "' and IsDeleted <> 1 "); 

                if (count > 0)
                {
                    // Reads straight into the item's fields through out.
                    rs.my_odbc_result("ID", out re.id);
                    rs.my_odbc_result("Title", out re.Titel);
                    rs.my_odbc_result("Contents", out re.Content);
                }
            }
            catch (Exception ex)
            {
                CommonLogger.Logger.ERROR("TemplateManager", "GetTemplateInfo".PadRight(30), ex.ToString(), "ID=" + id);
            }
            finally
            {
                rs.my_odbc_disconnect();
            }
            return re;
        }
        /// <summary>
        /// 更新短信模板
        /// </summary>
        public static void UpdateTemplate(TemplateItem info)
        {
            my_odbc rs = new my_odbc(pmSys.Connectstring);
            try
            {
                // Checks that the template exists and is not deleted before updating, so an
                // unknown or deleted ID changes nothing.
                int count = rs.my_odbc_find("SELECT  * FROM T_SMSTemplate where id='" + EscapeSqlValue(info.id) + "'and IsDeleted <> 1 ");

                if (count > 0)
                {
                    // 设置数据库数据
                    rs.my_odbc_set_new();
                    rs.my_odbc_set("Title", info.Titel);
                    rs.my_odbc_set("Contents", info.Content);
                    // creatTime is overwritten with the current local time on every edit, so
                    // GetSMSTemplateList lists an edited template first.
                    rs.my_odbc_set("creatTime", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                    rs.my_odbc_set("SyncStat", 0);

                    //更新
                    rs.my_odbc_update("T_SMSTemplate", "id='" + EscapeSqlValue(info.id) + "'");
                }
            }
            catch (Exception ex)
            {
                CommonLogger.Logger.ERROR("TemplateManager", "UpdateTemplate".PadRight(30), ex.ToString(), "");
            }
            finally
            {
                rs.my_odbc_disconnect();
            }
        }

        /// <summary>
        /// 添加新的短信模板
        /// </summary>
        public static void AddNewTemplate(TemplateItem info)
        {
            // The caller supplies ID and Category; nothing here generates or checks them.
            my_odbc rs = new my_odbc(pmSys.Connectstring);
            try
            {

                // 设置数据库数据
                rs.my_odbc_set_new();
                rs.my_odbc_set("ID", info.id);
                rs.my_odbc_set("Title", info.Titel);
                rs.my_odbc_set("Contents", info.Content);
                rs.my_odbc_set("categoryID", info.Category);
                rs.my_odbc_set("creatTime", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                rs.my_odbc_set("SyncStat", 0);
                //新建
                rs.my_odbc_addnew("T_SMSTemplate");
            }
            catch (Exception ex)
            {
                CommonLogger.Logger.ERROR("TemplateManager", "AddNewTemplate".PadRight(30), ex.ToString(), "");
            }
            finally
            {
                rs.my_odbc_disconnect();
            }
        }

        /// <summary>
        /// 删除短信模板
        /// </summary>
        public static void DeleteTemplate(string id)
        {
            // Null or empty IDs and the default template ID return before any connection is
            // opened.
            if (string.IsNullOrEmpty(id))
                return;
            if (id.Equals(DEFAULT_TEMPLATE_ID))
                return;

            my_odbc rs = new my_odbc(pmSys.Connectstring);
            try
            {
                // Soft delete. The IsDeleted <> 1 condition leaves rows that are already deleted,
                // and their SyncStat, unchanged.
                rs.my_odbc_do("update T_SMSTemplate set IsDeleted=1,SyncStat=0 WHERE id='" + EscapeSqlValue(id) + "'and IsDeleted <> 1");
            }
            catch (Exception ex)
            {
                CommonLogger.Logger.ERROR("TemplateManager", "DeleteTemplate".PadRight(30), ex.ToString(), "ID=" + id);
            }
            finally
            {
                rs.my_odbc_disconnect();
            }
        }

        /// <summary>
        /// 删除短信模板类别
        /// </summary>
        public static void DeleteTemplateCategory(string id)
        {
            if (string.IsNullOrEmpty(id))
                return;

            if (id.Equals(DEFAULT_CATEGORY_ID))
                return;
            

            my_odbc rs = new my_odbc(pmSys.Connectstring);
            try
            {
                // Soft-deletes only the category row. Templates whose CategoryID points at it are
                // not touched here.
                rs.my_odbc_do("update T_SmsTemplateCategory set IsDeleted=1,SyncStat=0 WHERE id='" + EscapeSqlValue(id) + "'and IsDeleted <> 1");

            }
            catch (Exception ex)
            {
                CommonLogger.Logger.ERROR("TemplateManager", "DeleteTemplateCategory".PadRight(30), ex.ToString(), "ID=" + id);
            }
            finally
            {
                rs.my_odbc_disconnect();
            }
        }

        /// <summary>
        /// 按种类读取短信模板列表
        /// </summary>
        /// <param name="categoryID"></param>
        /// <returns></returns>
        public static List<SmsTemplateContent> GetTemplateContentList(string categoryID)
        {
            my_odbc rs = null;
            // 10 is only the starting capacity; the list grows as needed.
            List<SmsTemplateContent> ret = new List<SmsTemplateContent>(10);
            try
            {
                rs = new my_odbc(pmSys.Connectstring);

                // Unlike GetSMSTemplateList, no ORDER BY is applied, and each item also carries
                // CategoryID.
                string strSql = string.Format(@"select * from T_SMSTemplate where CategoryID = '{0}' and IsDeleted <> 1", EscapeSqlValue(categoryID));

                int count = rs.my_odbc_find(strSql);
                while (count > 0)
                {
                    SmsTemplateContent item = new SmsTemplateContent();
                    rs.my_odbc_result("ID", out item.id);
                    rs.my_odbc_result("Title", out item.title);
                    rs.my_odbc_result("Contents", out item.content);
                    rs.my_odbc_result("CategoryID", out item.categoryID);
                    ret.Add(item);
                    count = rs.my_odbc_nextrows(1);
                }
            }
            catch (Exception ex)
            {
                CommonLogger.Logger.ERROR("TemplateManager", "GetTemplateContentList".PadRight(30), ex.ToString(), "ID=" + categoryID);

            }
            finally
            {
                if (rs != null)
                    rs.my_odbc_disconnect();
            }
            return ret;
        }

        /// <summary>
        /// 读取短信类别列表
        /// </summary>
        /// <returns></returns>
        public static List<SmsTemplateCategory> GetCategoryList()
        {
            my_odbc rs = null;
            List<SmsTemplateCategory> ret = new List<SmsTemplateCategory>(10);
            try
            {
                rs = new my_odbc(pmSys.Connectstring);
                string strSql = "select * from T_SmsTemplateCategory where IsDeleted <> 1";
                // For an IsAnhui user, the default category is left out of the list.
                if (NSuite.User.UserData.Instance.IsAnhui)
                {
                    strSql = "select * from T_SmsTemplateCategory where IsDeleted <> 1 and ID <>'" + DEFAULT_CATEGORY_ID + "';";
                }

                int count = rs.my_odbc_find(strSql);
                while (count > 0)
                {
                    SmsTemplateCategory item = new SmsTemplateCategory();
                    rs.my_odbc_result("ID", out item.id);
                    rs.my_odbc_result("Name", out item.name);
                    ret.Add(item);
                    count = rs.my_odbc_nextrows(1);
                }
            }
            catch (Exception ex)
            {
                CommonLogger.Logger.ERROR("TemplateManager", "GetCategoryList".PadRight(30), ex.ToString(), "");

            }
            finally
            {
                if (rs != null)
                    rs.my_odbc_disconnect();
            }
            return ret;
        }

        public static string AddCategory(string name)
        {
            // The generated ID is returned whether or not the insert succeeded, so a failure shows
            // only in the log. AddProduct, by contrast, returns an empty string on failure.
            string id = Functions.GetUniqueKey();
            my_odbc rs = null;
            try
            {
                rs = new my_odbc(pmSys.Connectstring);
                rs.my_odbc_set_new();
                rs.my_odbc_set("ID", id);
                rs.my_odbc_set("name", name);
                rs.my_odbc_set("SyncStat", 0);
                rs.my_odbc_addnew("T_SmsTemplateCategory");
            }
            catch (Exception ex)
            {
                CommonLogger.Logger.ERROR("TemplateManager", "AddCategory".PadRight(30), ex.ToString(), "name=" + name);

            }
            finally
            {
                if (rs != null)
                    rs.my_odbc_disconnect();
            }
            return id;
        }

        /// <summary>
        /// 清空类别表中的多余项
        /// </summary>
        public static void ClearCategoryWithoutTemplate()
        {
            my_odbc rs = new my_odbc(pmSys.Connectstring);
            try
            {
                // Soft-deletes every category whose id is not the CategoryID of any template with
                // IsDeleted=0, the default category included. Categories already deleted are
                // updated again and their SyncStat reset.
                rs.my_odbc_do("update T_SmsTemplateCategory set IsDeleted=1,SyncStat=0 WHERE id not in (select CategoryID from T_SMSTemplate where IsDeleted=0 )");
            }
            catch (Exception ex)
            {
                CommonLogger.Logger.ERROR("TemplateManager", "ClearCategoryWithoutTemplate".PadRight(30), ex.ToString(), "");
            }
            finally
            {
                rs.my_odbc_disconnect();
            }
        }

        /// <summary>
        /// Same quote doubling as in ProductManager: each ' becomes '' and null becomes an empty
        /// string.
        /// </summary>
        private static string EscapeSqlValue(string value)
        {
            if (value == null)
                return string.Empty;
            return value.Replace("'", "''");
        }

    }


    /// <summary>
    /// Plain holder for one category row, filled field by field through out in GetCategoryList.
    /// </summary>
    public class SmsTemplateCategory
    {
        public string id;
        public string name;
    }

    /// <summary>
    /// Plain holder for one template row as read by GetTemplateContentList.
    /// </summary>
    public class SmsTemplateContent
    {
        public string id;

        
        public string title;

        
        public string content;

        
        public string categoryID;
    }

}
