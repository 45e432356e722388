/*
 * Sorts call records (BoundDetailInfo) by a chosen field in ascending or descending order, and
 * asks the application node to migrate an enterprise's business data, turning the JSON reply into
 * a message for the user. The comparer keeps a field number and a direction; Compare picks a typed
 * helper for that field, and each helper flips its sign for descending order. MigrateData posts to
 * the node, directly or through the configured proxy, reads returnCode from the reply, fills
 * resultInfo and returns true only on code "0". RunInfo is a static struct shared by the whole
 * process.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;

using CommonLogger;

using ElraTra.Common.JSON;

namespace NSuite
{
    /// <summary>
    /// 对任务进行排序
    /// </summary>
    public class BoundDetailInfoComparer : System.Collections.IComparer
    {
        /// <summary>
        /// 排序, 属性序号定义类型
        /// </summary>
        private int propertyIndex;

        /// <summary>
        /// 排序，排序类型：升序或降序
        /// </summary>
        private System.ComponentModel.ListSortDirection direction;

        /// <summary>
        /// 按照某字段的升序或降序来排序
        /// </summary>
        /// <param name="propertyIndex">字段编号。可以同EnumFieldForTask转型</param>
        /// <param name="direction">升序或数序的枚举</param>
        public BoundDetailInfoComparer(int propertyIndex, System.ComponentModel.ListSortDirection direction)
        {
            // The number is stored without a range check; Compare reads it as
            // EnumFieldForBoundDetailSort, and a value with no matching case falls to the default
            // branch.
            this.propertyIndex = propertyIndex;
            this.direction = direction;
        }

        /// <summary>
        /// 按照某字段的升序或降序来排序
        /// </summary>
        /// <param name="enumField">字段编号</param>
        /// <param name="direction">升序或数序的枚举</param>
        public BoundDetailInfoComparer(EnumFieldForBoundDetail enumField, System.ComponentModel.ListSortDirection direction)
        {
            // Only the enum's numeric value is kept; Compare reads that same number as
            // EnumFieldForBoundDetailSort to pick the field.
            this.propertyIndex = (int)enumField;
            this.direction = direction;
        }


        #region IComparer 成员
        /// <summary>
        /// 用于排序的比较函数
        /// </summary>
        /// <param name="x">所有的记录中, 第一名记录</param>
        /// <param name="y">所有的记录中, 第二名记录</param>
        /// <returns>比较的结果</returns>
        public int Compare(object x, object y)
        {
            // Both arguments must be BoundDetailInfo; an element of another type makes the cast
            // throw and stops the sort.
            BoundDetailInfo taskInfo1 = (BoundDetailInfo)x;
            BoundDetailInfo taskInfo2 = (BoundDetailInfo)y;

            switch ((EnumFieldForBoundDetailSort)this.propertyIndex)
            {
                case EnumFieldForBoundDetailSort.BoundType:
                    // The enum is compared by its ToString text, so the order follows names
                    // alphabetically and not the underlying numbers.
                    return this.CompareStrings(taskInfo1.BoundType.ToString(), taskInfo2.BoundType.ToString());
                case EnumFieldForBoundDetailSort.ContactName:
                    return this.CompareStrings(taskInfo1.ContactName, taskInfo2.ContactName);
                case EnumFieldForBoundDetailSort.OppositeNumber:
                    return this.CompareStrings(taskInfo1.OppositeNumber, taskInfo2.OppositeNumber);
                case EnumFieldForBoundDetailSort.MyNumber:
                    return this.CompareStrings(taskInfo1.MyNumber, taskInfo2.MyNumber);
                case EnumFieldForBoundDetailSort.BoundStartTime:
                    return this.CompareDates(taskInfo1.BoundStartTime, taskInfo2.BoundStartTime);
                case EnumFieldForBoundDetailSort.BoundTimeSpan:
                    // Durations are compared as total seconds, e.g. 90 s against 60 s gives 1 when
                    // ascending and -1 when descending.
                    return this.CompareNumbers(taskInfo1.BoundTimeSpan.TotalSeconds, taskInfo2.BoundTimeSpan.TotalSeconds);
                case EnumFieldForBoundDetailSort.NoteContent:
                    return this.CompareStrings(taskInfo1.NoteContent, taskInfo2.NoteContent);
                case EnumFieldForBoundDetailSort.TaskStatus:
                    return this.CompareStrings(taskInfo1.TaskStatus, taskInfo2.TaskStatus);
                case EnumFieldForBoundDetailSort.IsRead:
                    // Like BoundType, IsRead is ordered by the text of its value.
                    return this.CompareStrings(taskInfo1.IsRead.ToString(), taskInfo2.IsRead.ToString());
                default:
                    break;
            }

            // For a field with no case, every pair yields 1 whatever the records or the direction.
            return 1;
        }
        #endregion

        #region 私有方法

        /// <summary>
        /// 比较两个字符（相同的返回值是0，返回值小于0是升序，返回值大于0是降序，升序降序取决于用户排序的时候的动作）
        /// </summary>
        /// <param name="val1">第一个字符串</param>
        /// <param name="val2">第二个字符串</param>
        /// <returns>是按照排序的要求，升序或降序</returns>
        private int CompareStrings(string val1, string val2)
        {
            // string.Compare is culture-sensitive and puts null before any string; its sign is
            // flipped for descending, so "a" against "b" is negative when ascending and positive
            // when descending.
            return string.Compare(val1, val2) * ((this.direction == System.ComponentModel.ListSortDirection.Ascending) ? 1 : -1);
        }

        /// <summary>
        /// 比较两个日期（相同的返回值是0，返回值小于0是升序，返回值大于0是降序，升序降序取决于用户排序的时候的动作）
        /// </summary>
        /// <param name="val1">第一个日期</param>
        /// <param name="val2">第二个日期</param>
        /// <returns>是按照排序的要求，升序或降序</returns>
        private int CompareDates(DateTime val1, DateTime val2)
        {
            // Equal dates give 0 in both directions; otherwise the sign depends only on which date
            // is later and on the direction.
            if (val1 > val2)
                return (this.direction == System.ComponentModel.ListSortDirection.Ascending) ? 1 : -1;
            else if (val1 < val2)
                return (this.direction == System.ComponentModel.ListSortDirection.Ascending) ? -1 : 1;
            else
                return 0;
        }

        /// <summary>
        /// 比较两个数值（相同的返回值是0，返回值小于0是升序，返回值大于0是降序，升序降序取决于用户排序的时候的动作）
        /// </summary>
        /// <param name="val1">第一个数值</param>
        /// <param name="val2">第二个数值</param>
        /// <returns>是按照排序的要求，升序或降序</returns>
        private int CompareNumbers(double val1, double val2)
        {
            // Same rule as CompareDates: NaN is neither greater nor less than anything, so any
            // pair involving it returns 0.
            if (val1 > val2)
                return (this.direction == System.ComponentModel.ListSortDirection.Ascending) ? 1 : -1;
            else if (val1 < val2)
                return (this.direction == System.ComponentModel.ListSortDirection.Ascending) ? -1 : 1;
            else
                return 0;
        }
        #endregion

    }



    public class OnlineRunInfoHelper
    {
        /// <summary>
        /// Appended to AppNodeUrl by plain string concatenation, so the base URL must already end
        /// with a separator.
        /// </summary>
        private static readonly string MIGRATEDATA_ACTION = "tenant/migrate.action";

        /// <summary>
        /// 初始运行时信息
        /// </summary>
        public struct OnlineRunInfo
        {
            /// <summary>
            /// A default OnlineRunInfo has both flags false and S_BASIC_NAME null; only Init sets
            /// the flags to true and the name to "".
            /// </summary>
            public bool IsBossSmsEnable;
            public bool IsAdminNoEnable;
            public string S_BASIC_NAME;
            public void Init()
            {
                S_BASIC_NAME = "";
                IsAdminNoEnable = true;
                IsBossSmsEnable = true;
            }
        }

        /// <summary>
        /// A mutable static field, so RunInfo.Init() changes the shared value in place, and every
        /// reader sees it.
        /// </summary>
        public static OnlineRunInfo RunInfo;

        /// <summary>
        /// Returns true only when the reply carries returnCode "0". On the other paths, a non-empty
        /// resultInfo passed in by the caller is kept unless a known code or an exception
        /// overwrites it.
        /// </summary>
        public static bool MigrateData(ref string resultInfo)
        {
            bool isSend = false;
            try
            {
                string returnResult = string.Empty;

                string url = NSuite.User.UserData.Instance.AppNodeUrl + MIGRATEDATA_ACTION;

                NameValueCollection postParamters = new NameValueCollection();
                // The body is a single pair whose name and value are both empty.
                postParamters.Add("", "");

                //Only use http request
                if (ProxyConfiguration.Instance.IsProxyEnabled && UtilityHelper.IsValidIP(ProxyConfiguration.Instance.ProxyIP) && UtilityHelper.IsValidPort(ProxyConfiguration.Instance.ProxyPort))
                    isSend = HttpHelper.SendHttpRequest_POST(url, postParamters, 5000, HttpHelper.CreateProxy("http://" + ProxyConfiguration.Instance.ProxyIP + ":" + ProxyConfiguration.Instance.ProxyPort,
                                                                  ProxyConfiguration.Instance.ProxyUser, ProxyConfiguration.Instance.ProxyPassword), ref returnResult);
                else
                    isSend = HttpHelper.SendHttpRequest_POST(url, postParamters, 5000, ref returnResult);

                // isSend comes from the proxied POST when the proxy is enabled and its IP and port
                // are valid, otherwise from a direct POST; both pass the same 5000 timeout value.
                if (isSend)
                {
                    // A sent request with an empty reply is logged as a failure and reaches the
                    // generic failure text below.
                    if (string.IsNullOrEmpty(returnResult))
                    {
                        CommonLogger.Logger.DEBUG(System.Reflection.MethodInfo.GetCurrentMethod().Name, System.Reflection.MethodInfo.GetCurrentMethod().Name.PadRight(30), "业务数据迁移失败", "");
                    }
                    else
                    {
                        CommonLogger.Logger.DEBUG(System.Reflection.MethodInfo.GetCurrentMethod().Name, System.Reflection.MethodInfo.GetCurrentMethod().Name.PadRight(30), "业务数据迁移成功", returnResult);
                        JSONConvert convert = new JSONConvert();
                        // A null result or a reply without returnCode skips all code handling and
                        // leaves the generic message to apply.
                        JSONObject jo = convert.DeserializeObject(returnResult); ;
                        if(jo != null && jo.ContainsKey("returnCode"))
                        {
                            string returnCode = jo["returnCode"].ToString();
                            if (!string.IsNullOrEmpty(returnCode))
                            {
                                // "0" means success, "-1" a server error and "1" no history for
                                // the enterprise; any other code leaves resultInfo unchanged.
                                if(returnCode.Equals("0"))//0 成功
                                {
                                    resultInfo = "业务数据迁移成功";
                                    // Each count present is added on a new line, e.g. linkman 12
                                    // and sms 5 give "业务数据迁移成功\r\n成功迁移12条联系人数据\r\n成功迁移5条短信数据".
                                    if (jo.ContainsKey("linkman"))
                                    {
                                        resultInfo += "\r\n成功迁移" + jo["linkman"].ToString() + "条联系人数据";
                                    }
                                    if (jo.ContainsKey("sms"))
                                    {
                                        resultInfo += "\r\n成功迁移" + jo["sms"].ToString() + "条短信数据";
                                    }
                                    if (jo.ContainsKey("boundlog"))
                                    {
                                        resultInfo += "\r\n成功迁移" + jo["boundlog"].ToString() + "条通话记录数据";
                                    }
                                    return true;
                                }
                                else if (returnCode.Equals("-1"))
                                {
                                    resultInfo = "业务数据迁移失败，服务器异常。";
                                }
                                else if (returnCode.Equals("1"))
                                {
                                    resultInfo = "未找到该企业的历史数据。";
                                }
                            }
                        }                      
                    }
                }
                else
                {
                    CommonLogger.Logger.DEBUG(System.Reflection.MethodInfo.GetCurrentMethod().Name, System.Reflection.MethodInfo.GetCurrentMethod().Name.PadRight(30), "业务数据迁移失败", "");
                }

                // Applies to every non-success path that did not already set a message.
                if (string.IsNullOrEmpty(resultInfo))
                    resultInfo = "业务数据迁移失败";
                return false;
            }
            catch (System.Exception ex)
            {
                // Any exception, including a failure while parsing or reading the reply, replaces
                // resultInfo with the generic failure text, and the log entry adds the exception
                // message.
                resultInfo = "业务数据迁移失败";
                CommonLogger.Logger.ERROR(resultInfo + ex.Message);
                return false;
            }
        }
    }
}
