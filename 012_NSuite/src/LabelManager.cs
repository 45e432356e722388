/*
 * Reads and writes label rows in the T_Label table through my_odbc, and maps them into CLabel
 * objects for callers. Each method that touches the database opens its own connection from
 * pmSys.Connectstring and disconnects in a finally block, so no connection state is shared between
 * calls. Lookups return only rows with IsDeleted='0', and deletion sets IsDeleted=1 instead of
 * removing rows. Every ID or name spliced into a SQL literal passes through SqlText.
 * ChangeLabelIsShow chains FindLabelById, a flag toggle and UpdateLabel.
 */
using System;
using System.Windows.Forms;

namespace NSuite
{
    class LabelManager
    {


        #region 标签
        /// <summary>
        /// 改变标签是否显示，也更新等级
        /// </summary>
        public static CLabel ChangeLabelIsShow(string labelId)
        {
            sLabel label = new sLabel();

            // If no live row matches, FindLabelById returns an sLabel with unset fields, and the
            // toggle below still runs on it.
            label = LabelManager.FindLabelById(labelId);
            CLabel category = new CLabel();

            // An empty or missing flag is first set to HIDE so the toggle below turns it into
            // SHOW; e.g. isShow "" becomes HIDE here, then SHOW in the else branch.
            if (label.isShow == null || label.isShow.Equals(string.Empty))
            {
                label.isShow = LabelStat.HIDE.GetHashCode().ToString();
            }
            // Visibility is compared as a string built from LabelStat's GetHashCode, the same form
            // that is written to the Visible column.
            if (label.isShow.Equals(LabelStat.SHOW.GetHashCode().ToString()))
            {
                label.isShow = LabelStat.HIDE.GetHashCode().ToString();
            }
            else
            {
                label.isShow = LabelStat.SHOW.GetHashCode().ToString();
            }

            // UpdateLabel writes Name and Visible only when a non-deleted row with this id exists,
            // and returns the same label it was given.
            label = LabelManager.UpdateLabel(label);
            // The result copies the toggled in-memory values; the table is not read again.
            category.ID = label.id;
            category.Name = label.name;
            category.IsShow = label.isShow;
            return category;
        }
        /// <summary>
        /// 根据标签ＩＤ得到标签信息
        /// </summary>
        public static CLabel GetLabelByID(string lableID)
        {
            CLabel category = new CLabel();
            // A null or empty ID returns a CLabel with no fields set, without touching the
            // database.
            if (string.IsNullOrEmpty(lableID)) return category;
            my_odbc odbc = null;
            try
            {
                odbc = new my_odbc(pmSys.Connectstring);
                // Only the first matching non-deleted row is read, and its Visible column becomes
                // IsShow.
                int recordCount = odbc.my_odbc_find("select * from T_Label where id='" + SqlText(lableID) + "'and IsDeleted='0'");
                if (recordCount > 0)
                {
                    string id = string.Empty;
                    odbc.my_odbc_result("ID", out id);
                    string name = string.Empty;
                    odbc.my_odbc_result("Name", out name);
                    string isShow = string.Empty;
                    odbc.my_odbc_result("Visible", out isShow);

                    category.ID = id;
                    category.Name = name;
                    category.IsShow = isShow;
                }
            }
            catch (Exception)
            {

            }
            finally
            {
                if (odbc != null) odbc.my_odbc_disconnect();
            }

            // On no match or any exception, the returned CLabel still has no fields set.
            return category;
        }
        /// <summary>
        /// 修改标签
        /// </summary>
        public static CLabel ModifyData(string labelId, string labelName, string isShow)
        {
            my_odbc odbc = null;
            CLabel category = new CLabel();
            try
            {
                odbc = new my_odbc(pmSys.Connectstring);
                odbc.my_odbc_set_new();
                // SyncStat is reset to 0 on every write made in this class, here alongside Name,
                // visible and State.
                odbc.my_odbc_set("Name", labelName);
                odbc.my_odbc_set("visible", isShow);
                odbc.my_odbc_set("State", "1");
                odbc.my_odbc_set("SyncStat", 0);
                // This update does not filter on IsDeleted, so it also changes soft-deleted rows.
                odbc.my_odbc_update("T_Label", "ID='" + SqlText(labelId) + "'");
                CommonLogger.Logger.InfoLog("修改标签: ID=" + labelId + " ;ID=" + labelId + " ;NAME=" + labelName);
                // The returned CLabel echoes the arguments and is filled only after the update
                // returns; if the update throws, the caller gets an empty CLabel.
                category.IsShow = isShow;
                category.Name = labelName;
                category.ID = labelId;
            }
            catch
            {

            }
            finally
            {
                if (odbc != null) odbc.my_odbc_disconnect();
            }
            return category;
        }
        /// <summary>
        /// 增加新标签
        /// </summary>
        /// <param name="tagType">标签的类型，如联系人（0）、公司（1）、项目（2）</param>
        public static string AddData(string labelName, string isShow, string tagType)
        {
            string ret = string.Empty;
            // The key is generated before connecting and becomes both the row ID and the return
            // value.
            string sKey = Functions.GetUniqueKey();
            my_odbc odbc = null;
            try
            {
                odbc = new my_odbc(pmSys.Connectstring);
                odbc.my_odbc_set_new();
                odbc.my_odbc_set("id", sKey);
                odbc.my_odbc_set("State", "1");
                odbc.my_odbc_set("visible", isShow);
                // LabelType is fixed at "1" here, while HostType carries the caller's tagType,
                // such as "0" for contacts.
                odbc.my_odbc_set("LabelType", "1");
                odbc.my_odbc_set("HostType", tagType);
                odbc.my_odbc_set("Name", labelName);
                odbc.my_odbc_set("SyncStat", 0);
                odbc.my_odbc_addnew("T_label");
                CommonLogger.Logger.InfoLog("增加联系人标签: ID=" + sKey + " ;ID=" + labelName + " ;NAME=" + labelName);
                ret = sKey;
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }
            finally
            {
                if (odbc != null) odbc.my_odbc_disconnect();
            }

            // An empty string means the insert failed; the exception message only goes to the
            // console.
            return ret;
        }
        /// <summary>
        /// 判断组名是否已经存在
        /// </summary>
        /// <param name="gid">分组的Ｉｄ</param>
        /// <param name="gname">需要验证的分组名称</param>
        public static bool ValidateGroupName(string gid, string gname)
        {
            bool ret = false;
            // ret starts as the negation of ValidateLabelName's result. Case by case: if that call
            // returned false and gname is not one of the five system names, the result is false;
            // otherwise it is true, so any of those five names yields true.
            ret = !EditContactManager.ValidateLabelName(gid, gname);
            //系统标签不允许用户改名
            if (ret && !gname.Equals("所有联系人")
                && !gname.Equals("最近通话联系人")
                && !gname.Equals("最近修改联系人")
                && !gname.Equals("未分组联系人")
                && !gname.Equals("最近生日"))
            {
                ret = false;
            }
            else
                ret = true;
            return ret;

        }

        /// <summary>
        /// 得到指定类型的所有标签
        /// </summary>
        /// <param name="strType">标签的类型</param>
        public static System.Collections.Generic.List<CLabel> GetAllLabel(string strType)
        {
            System.Collections.Generic.List<CLabel> labelList = new System.Collections.Generic.List<CLabel>();
            CLabel category;
            sLabel label;
            // The connection is created outside the try, so a constructor failure reaches the
            // caller, while the finally block can disconnect without a null check.
            my_odbc odbc = new my_odbc(pmSys.Connectstring);
            try
            {
                int recordCount = odbc.my_odbc_find("select * from T_Label where HostType='" + SqlText(strType) + "' and IsDeleted='0'");
                // my_odbc_nextrows(1) resets recordCount on each pass, and the loop ends once it
                // is no longer positive; a first count of 0 yields an empty list.
                while (recordCount > 0)
                {

                    label = new sLabel();
                    odbc.my_odbc_result("ID", out label.id);
                    odbc.my_odbc_result("Name", out label.name);
                    odbc.my_odbc_result("Visible", out label.isShow);
                    category = new CLabel();
                    category.ID = label.id;
                    category.Name = label.name;
                    category.IsShow = label.isShow;
                    labelList.Add(category);

                    recordCount = odbc.my_odbc_nextrows(1);
                }
            }
            catch (Exception e)
            {
                // On error the rows gathered so far are still returned, and the log entry uses the
                // padded method name.
                CommonLogger.Logger.ERROR("LabelManager", "GetAllLabel".PadRight(30),
                                  e.ToString(), "");
            }
            finally
            {
                odbc.my_odbc_disconnect();
            }

            return labelList;
        }

        public static sLabel FindLabelById(string id)
        {
            // Returned with unset fields when no live row matches or the query throws.
            sLabel label = new sLabel();
            my_odbc odbc = null;
            try
            {
                odbc = new my_odbc(pmSys.Connectstring);
                int recordCount = odbc.my_odbc_find("select * from T_Label where id='" + SqlText(id) + "'and IsDeleted='0'");
                if (recordCount > 0)
                {
                    odbc.my_odbc_result("ID", out label.id);
                    odbc.my_odbc_result("Name", out label.name);
                    odbc.my_odbc_result("Visible", out label.isShow);
                }
            }
            catch (Exception e)
            {
                CommonLogger.Logger.ERROR("LabelManager", "FindLabelById".PadRight(30),
                                   e.ToString(), "ID=" + id);
            }
            finally
            {
                if (odbc != null) odbc.my_odbc_disconnect();
            }

            return label;
        }
        public static bool FindLabelByName(string name)
        {
            int count = 0;
            my_odbc odbc = new my_odbc(pmSys.Connectstring);
            try
            {
                // Only the count matters: true when at least one non-deleted row has this exact
                // name; false on no match or on error, since count stays 0.
                count = odbc.my_odbc_find("select * from T_Label where name='" + SqlText(name) + "'and IsDeleted='0'");

            }
            catch (Exception e)
            {
                CommonLogger.Logger.ERROR("LabelManager", "FindLabelByName".PadRight(30),
                                   e.ToString(), "");
            }
            finally
            {
                odbc.my_odbc_disconnect();
            }

            if (count > 0)
                return true;
            return false;
        }

        public static bool AddLabel(sLabel label)
        {
            bool ret = false;
            // Assigns a fresh key when the caller gave none, writing it onto the passed label.
            if (string.IsNullOrEmpty(label.id))
            {
                label.id = Functions.GetUniqueKey();
            }
            my_odbc odbc = null;
            try
            {
                odbc = new my_odbc(pmSys.Connectstring);
                // This lookup ignores IsDeleted, so the ID of a soft-deleted label takes the
                // update branch, where IsDeleted is set back to 0 and the label is restored.
                int count = odbc.my_odbc_find("select * from T_Label where ID ='" + SqlText(label.id) + "'");
                if (count > 0)
                {
                    CommonLogger.Logger.DEBUG("LabelManager", "AddLabel", "ID=" + label.id, "更新标签");
                    odbc.my_odbc_set_new();
                    odbc.my_odbc_set("ID", label.id);
                    odbc.my_odbc_set("Name", label.name);
                    odbc.my_odbc_set("Visible", label.isShow);
                    odbc.my_odbc_set("IsDeleted", 0);
                    odbc.my_odbc_set("SyncStat", 0);
                    odbc.my_odbc_update("T_Label", "ID ='" + SqlText(label.id) + "'");
                }
                else
                {
                    CommonLogger.Logger.DEBUG("LabelManager", "AddLabel", "ID=" + label.id, "增加标签");
                    // New rows get only ID, Name, Visible and SyncStat; other columns are left to
                    // the table.
                    odbc.my_odbc_set_new();
                    odbc.my_odbc_set("ID", label.id);
                    odbc.my_odbc_set("Name", label.name);
                    odbc.my_odbc_set("Visible", label.isShow);
                    odbc.my_odbc_set("SyncStat", 0);
                    odbc.my_odbc_addnew("T_Label");
                }
                // true means no exception was thrown, in either branch.
                ret = true;
            }
            catch (Exception e)
            {
                CommonLogger.Logger.ERROR("LabelManager", "AddLabel.PadRight(30)",
                                 e.ToString(), "");
            }
            finally
            {
                if (odbc != null) odbc.my_odbc_disconnect();
            }
            return ret;
        }

        public static sLabel UpdateLabel(sLabel label)
        {
            CommonLogger.Logger.DEBUG("LabelManager", "UpdateLabel", "ID=" + label.id, "更新标签");
            my_odbc odbc = new my_odbc(pmSys.Connectstring);
            try
            {
                // Rows that are missing or soft-deleted are left unchanged, and no error is
                // raised.
                int count = odbc.my_odbc_find("select * from T_Label where ID ='" + SqlText(label.id) + "'and IsDeleted='0'");
                if (count > 0)
                {
                    odbc.my_odbc_set_new();
                    odbc.my_odbc_set("ID", label.id);
                    odbc.my_odbc_set("Name", label.name);
                    odbc.my_odbc_set("Visible", label.isShow);
                    odbc.my_odbc_set("SyncStat", 0);
                    odbc.my_odbc_update("T_Label", "ID='" + SqlText(label.id) + "'");
                }
            }
            catch (Exception e)
            {
                CommonLogger.Logger.ERROR("LabelManager", "UpdateLabel".PadRight(30),
                                  e.ToString(), "");
            }
            finally
            {
                odbc.my_odbc_disconnect();
            }
            // The input label is returned unchanged whether or not a row was written.
            return label;
        }
        /// <summary>
        /// 更新标签的显示
        /// </summary>
        /// <param name="id"></param>
        /// <param name="visible"></param>
        public static bool UpdateLabelVisible(string id, string visible)
        {
            bool ret = false;

            my_odbc odbc = null;
            try
            {
                CommonLogger.Logger.DEBUG("LabelManager", "UpdateLabelVisible",
                                  "ID=" + id + "VISIBLE=" + visible, "更新标签");
                odbc = new my_odbc(pmSys.Connectstring);
                // Only a non-deleted row is updated; a missing or deleted ID writes nothing.
                int count = odbc.my_odbc_find("select * from T_Label where ID ='" + SqlText(id) + "'and IsDeleted='0'");
                if (count > 0)
                {
                    odbc.my_odbc_set_new();
                    odbc.my_odbc_set("Visible", visible);
                    odbc.my_odbc_set("SyncStat", 0);
                    odbc.my_odbc_update("T_Label", "ID='" + SqlText(id) + "'");
                }
                // ret is true even when no live row matched and nothing was updated; only an
                // exception makes it false.
                ret = true;
            }
            catch (Exception e)
            {
                CommonLogger.Logger.ERROR("LabelManager", "UpdateLabelVisible".PadRight(30),
                                   e.ToString(), "");
            }
            finally
            {
                if (odbc != null) odbc.my_odbc_disconnect();
            }
            return ret;
        }

        public static bool DeleteLabelById(string id)
        {
            bool ret = false;
            my_odbc odbc = null;
            try
            {
                CommonLogger.Logger.DEBUG("LabelManager", "DeleteLabelById", "ID=" + id, "删除标签");
                odbc = new my_odbc(pmSys.Connectstring);
                System.Collections.ArrayList odbc_collect = new System.Collections.ArrayList();

                // Both statements are passed together to my_odbc_commit. The label's contact
                // relations are soft-deleted before the label row, and both get SyncStat=0.
                odbc_collect.Add("update T_LabelLinkmanRelation set IsDeleted=1,SyncStat=0 where LabelID='" + SqlText(id) + "' ");
                odbc_collect.Add("update T_Label set IsDeleted=1,SyncStat=0 where id='" + SqlText(id) + "'");

                odbc.my_odbc_commit(odbc_collect);
                // true means my_odbc_commit returned without throwing; rows matching no ID still
                // count as success.
                ret = true;
            }
            catch (Exception e)
            {
                CommonLogger.Logger.ERROR("LabelManager", "DeleteLabelById".PadRight(30),
                                   e.ToString(), "ID=" + id);
            }
            finally
            {
                if (odbc != null) odbc.my_odbc_disconnect();
            }
            return ret;
        }
        #endregion

        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        private static string SqlText(string value)
        {
            // Doubles each single quote so the value can sit inside a quoted SQL literal, e.g.
            // O'Neil becomes O''Neil; null becomes an empty string.
            return value == null ? string.Empty : value.Replace("'", "''");
        }

        /// <summary>
        /// The same five built-in names that ValidateGroupName compares against inline.
        /// </summary>
        static string[] SysLabels = new string[] { "所有联系人", "最近通话联系人", "最近修改联系人", "未分组联系人", "最近生日" };

    }
}
