/*
 * Reads phone numbers from the local contact tables and manages a remote exception list for
 * hang-up SMS. GetLinkmanPhoneList queries SQL Server CE through DAOForSQLServerCE. The other
 * three methods call the shared Http.HttpMothod instance under the "hangupsms" category, each
 * pairing a request call with its matching Parse call. Failures come back through a ref errorMsg
 * string together with a null or false result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using ElraTra.Common.JSON;

namespace NSuite.Config.HangupBlack
{
    public class FormHangupBlackUtil
    {
        /// <summary>
        /// 取得联系人存储的电话号码
        /// </summary>
        /// <returns>电话号码列表</returns>
        public static List<string> GetLinkmanPhoneList()
        {
            // Rows with IsDeleted equal to 1 in either table are left out. Rows are sorted by
            // Phone0, so the list keeps that order even when a row falls back to Phone1.
            string sql = @"select T_Linkman.ID,Phone0,Phone1,LastName from T_Linkman join T_Phone on T_Linkman.ID=T_Phone.ID where T_Linkman.IsDeleted<>1 and T_Phone.IsDeleted<>1 order by Phone0 asc";

            DataTable dt = new DataTable();
            List<string> addPhoneList = new List<string>();

            // If the query fails, the method returns an empty list, not null.
            if (DAOForSQLServerCE.Instance.ExecuteSql(sql, ref dt))
            {
                foreach (DataRow dr in dt.Rows)
                {
                    // Each row yields at most one entry: Phone0 if set, otherwise Phone1. A
                    // database null reads as an empty string through ToString and counts as unset.
                    string show0 = dr["Phone0"].ToString();
                    string lastName = dr["LastName"].ToString();
                    if (!string.IsNullOrEmpty(show0))
                    {
                        // The name is appended in parentheses: Phone0 "5550100" with LastName "A"
                        // gives "5550100(A)". With no name, the bare number is added.
                        if (!string.IsNullOrEmpty(lastName))
                            show0 = show0 + "(" + lastName + ")";
                        addPhoneList.Add(show0);
                    }
                    else
                    {
                        // Only reached when Phone0 is empty; a row with both Phone0 and Phone1
                        // empty adds nothing.
                        string show1 = dr["Phone1"].ToString();
                        if (!string.IsNullOrEmpty(show1))
                        {
                            if (!string.IsNullOrEmpty(lastName))
                                show1 = show1 + "(" + lastName + ")";
                            addPhoneList.Add(show1);
                        }
                    }
                }
            }
            return addPhoneList;
        }


        /// <summary>
        /// 获取例外名单
        /// </summary>
        /// <returns></returns>
        public static List<string> GetBlackList(ref string errorMsg)
        {
            string str;
            // Stays null unless parsing succeeds and the list is created, so callers must check
            // for null before reading it.
            List<string> BlackList = null;
            // 发送网络请求，获取例外名单

            if (Http.HttpMothod.Instance.GetBlackList("hangupsms", out str))
            {
                try
                {
                    Dictionary<string, object> dictionary = new Dictionary<string, object>();

                    // The parser fills the dictionary. A missing "blackList" key, or a value that
                    // is not a JSONArray, throws and lands in the catch below.
                    if (Http.HttpMothod.Instance.ParseGetBlackList(str, ref errorMsg, ref dictionary))
                    {
                        JSONArray sms_list = (JSONArray)dictionary["blackList"];
                        BlackList = new List<string>();
                        for (int i = 0; i < sms_list.Count; i++)
                        {
                            BlackList.Add(sms_list[i].ToString());
                        }
                        return BlackList;
                    }
                    else
                    {
                        // Replaces any message the parser may already have written into errorMsg.
                        errorMsg = "解析返回值失败";
                    }
                }
                catch (Exception)
                {
                    // errorMsg is left unchanged here. The return is null, or the partly filled
                    // list if the failure came while copying entries.
                    return BlackList;
                }

            }
            else
            {
                errorMsg = "获取例外名单失败。";
            }
            return BlackList;
        }


        /// <summary>
        /// 加入例外名单
        /// </summary>
        /// <param name="content"></param>
        /// <returns></returns>
        public static bool AddBlackList(string content, ref string errorMsg)
        {
            string result;
            string url = User.UserData.Instance.AppNodeUrl + "blackList/add.action";

            // Returns true only when both the request and its parse succeed. If the request
            // succeeds but parsing fails, errorMsg keeps whatever the parser set.
            if (Http.HttpMothod.Instance.AddBlackList(content, "hangupsms", out result))
            {

                if (Http.HttpMothod.Instance.ParseAddBlackList(result, ref errorMsg))
                {
                    return true;
                }
            }
            else
            {
                errorMsg = "加入例外名单失败，请重新加入。";
            }
            return false;
        }


        /// <summary>
        /// 删除例外名单
        /// </summary>
        /// <param name="content"></param>
        /// <returns></returns>
        public static bool MoveBlackList(string content, ref string errorMsg)
        {
            string result;
            string url = User.UserData.Instance.AppNodeUrl + "blackList/delete.action";

            // Works like AddBlackList: the same category string, the same request-then-parse order
            // and the same errorMsg handling.
            if (Http.HttpMothod.Instance.MoveBlackList(content, "hangupsms", out result))
            {
                if (Http.HttpMothod.Instance.ParseMoveBlackList(result, ref errorMsg))
                {
                    return true;
                }
            }
            else
            {
                errorMsg = "删除例外名单失败";
            }
            return false;
        }
    }
}
