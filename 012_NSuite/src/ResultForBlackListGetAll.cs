/*
 * Result types for exception-list requests, all built on ResultBase. The get-all result reads a
 * "type" string and a "blackList" array from a JSON object into ListType and BlackList. It reports
 * success as a bool rather than letting a parse failure propagate. The add and delete results add
 * nothing to the base.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ElraTra.Common.JSON;
using ElraTra.NSuite.Common;
using ElraTra.NSuite.Common.Global;
using ElraTra.Control.Component;
using System.Windows.Forms;

namespace NSuite
{
        public class ResultForBlackListGetAll : ResultBase
        {
            /// <summary>
            /// Created lazily by the BlackList getter, which returns null only if null was assigned
            /// through the setter.
            /// </summary>
            private List<string> m_BlackList;
            private string m_ListType = string.Empty;

            #region 字段
            [System.ComponentModel.Description("例外名单类型.")]
            [System.ComponentModel.Category("ExReturnInfo")]
            public string ListType
            {
                get { return m_ListType; }
                set { m_ListType = value; }
            }

            [System.ComponentModel.Category("ExReturnInfo")]
            [System.ComponentModel.Description("例外名单列表.")]
            public List<string> BlackList
            {
                get
                {
                    if (m_BlackList == null)
                        m_BlackList = new List<string>();

                    return m_BlackList;
                }
                set
                {
                    m_BlackList = value;
                }
            }
            #endregion
            /// <summary>
            /// 构造例外名单查询营业单返回类
            /// </summary>
            public ResultForBlackListGetAll()
            {
            }

            /// <summary>
            /// 解析json对象
            /// </summary>
            /// <param name="jsonObject"></param>
            /// <returns></returns>
            public override bool ExtendParse(JSONObject jsonObject)
            {
                bool isParse = false;
                try
                {
                    // Empties the current list first, so a caller still holding that instance sees
                    // it cleared, even though a new list replaces it below.
                    BlackList.Clear();
                    // A failure here or in the steps below is caught and returns false; if only
                    // the list step fails, ListType keeps the value already read.
                    ListType = jsonObject["type"].ToString();
                    // The as cast yields null when "blackList" is not a JSONArray, and the
                    // conversion below then throws into the catch.
                    JSONArray jsonValueList = jsonObject["blackList"] as JSONArray;
                    BlackList = jsonValueList.ConvertAll<string>(r => r.ToString());
                    isParse = true;
                   
                }
                catch (Exception ex)
                {
                    // The error is written only to the console, so callers learn of it solely
                    // through the false return value.
                    Console.WriteLine("--------------{0}", ex.Message);
                }

                return isParse;
            }

        }

        public class ResultForBlackListAdd : ResultBase
        {

            /// <summary>
            /// 构造例外名单添加返回类
            /// </summary>
            public ResultForBlackListAdd()
            {
            }

        }

        public class ResultForBlackListDelete : ResultBase
        {
           
            /// <summary>
            /// 构造例外名单删除返回类
            /// </summary>
            public ResultForBlackListDelete()
            {
            }
        }
}
