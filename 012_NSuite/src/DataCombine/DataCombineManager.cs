/*
 * Posts tenant merge and merge-completion requests directly through HttpHelper, and can zero a
 * fixed set of version fields on ConfigManager. Merge and MergeDone rebuild their URL from the
 * current AppNodeUrl on every call and go through the configured proxy only when it is enabled and
 * its IP and port both validate. Both return true only when the reply carries a returnCode of
 * exactly "0". ResetAllDataVersion checks and sets a static flag under a lock so that a call
 * arriving while another reset is running returns without doing anything.
 */
using System;
using System.Collections.Specialized;
using CommonLogger;
using NSuite.User;

namespace NSuite.DataCombine
{
    class DataCombineManager
    {
        /// <summary>
        /// Appended to AppNodeUrl with no separator handling. Because these fields are public
        /// static and not readonly, other code can replace them before a call.
        /// </summary>
        public static string dataCombineAction = "tenant/merge.action";
        public static string dataCombineDone = "/tenant/mergeDone.action";

        /// <summary>
        /// syncObj guards the check-and-set of isWorking in ResetAllDataVersion.
        /// </summary>
        private static object syncObj = new object();
        private static bool isWorking = false;

        public static bool Merge(string mainTenantID)
        {
            Logger.INFO("数据归并请求" + mainTenantID);
            string url = string.Empty;
            url = UserData.Instance.AppNodeUrl;
            url += dataCombineAction;

            NameValueCollection collection = new NameValueCollection();
            collection.Add("mainTenantId", mainTenantID);

            bool isSuccess = false;
            string resultJsonString = string.Empty;

            // The proxy is used only when all three conditions hold. If the proxy is enabled but
            // its IP or port fails validation, the request is sent directly without it.
            if (ProxyConfiguration.Instance.IsProxyEnabled &&
                   UtilityHelper.IsValidIP(ProxyConfiguration.Instance.ProxyIP) &&
                   UtilityHelper.IsValidPort(ProxyConfiguration.Instance.ProxyPort))
            {
                // 20000 is passed as the timeout argument, and the reply body comes back through
                // resultJsonString by ref.
                isSuccess = HttpHelper.SendHttpRequest_POST(url, collection, 20000,
                    HttpHelper.CreateProxy("http://" + ProxyConfiguration.Instance.ProxyIP +
                    ":" + ProxyConfiguration.Instance.ProxyPort,
                    ProxyConfiguration.Instance.ProxyUser,
                    ProxyConfiguration.Instance.ProxyPassword),
                    ref resultJsonString);

            }
            else
            {
                isSuccess = HttpHelper.SendHttpRequest_POST(url, collection, 20000, ref resultJsonString);
            }
            // A POST failure, an empty body, a missing or empty returnCode, or any code other than
            // "0" all return false. Example: a body of {"returnCode":"1"} logs that code and then
            // falls through to the final failure log.
            if (isSuccess)
            {
                if (string.IsNullOrEmpty(resultJsonString))
                {
                    Logger.INFO("数据归并请求失败，无返回值");
                    return false;
                }
                // Nothing in this method catches exceptions, so anything thrown while
                // deserializing the body reaches the caller.
                ElraTra.Common.JSON.JSONObject tempObject = (new ElraTra.Common.JSON.JSONConvert()).DeserializeObject(resultJsonString);

                string returnCode = string.Empty;
                if (tempObject.ContainsKey("returnCode"))
                {
                    returnCode = tempObject["returnCode"].ToString();
                }

                string returnMsg = string.Empty;
                if (tempObject.ContainsKey("returnMsg"))
                {
                    returnMsg = tempObject["returnMsg"].ToString();
                }
                if (string.IsNullOrEmpty(returnCode))
                {
                    Logger.INFO("数据归并请求失败，returnCode为空");
                    return false;
                }
                else
                {
                    Logger.INFO("数据归并returnCode = " + returnCode);
                    // The comparison is an exact string match, so a returnCode of "00" or " 0"
                    // counts as failure.
                    if (returnCode.Equals("0"))
                    {
                        Logger.INFO("数据归并请求成功 = " + returnCode);
                        return true;
                    }
                }

            }
            Logger.INFO("数据归并请求失败");
            return false;
        }

        public static bool MergeDone(string mainTenantID)
        {
            // Follows the same sequence and success rule as Merge, but uses the merge-done path
            // and its own log text.
            Logger.INFO("归并解锁" + mainTenantID);
            string url = string.Empty;
            url = UserData.Instance.AppNodeUrl;
            url += dataCombineDone;

            NameValueCollection collection = new NameValueCollection();
            collection.Add("mainTenantId", mainTenantID);

            bool isSuccess = false;
            string resultJsonString = string.Empty;

            if (ProxyConfiguration.Instance.IsProxyEnabled &&
                   UtilityHelper.IsValidIP(ProxyConfiguration.Instance.ProxyIP) &&
                   UtilityHelper.IsValidPort(ProxyConfiguration.Instance.ProxyPort))
            {
                isSuccess = HttpHelper.SendHttpRequest_POST(url, collection, 20000,
                    HttpHelper.CreateProxy("http://" + ProxyConfiguration.Instance.ProxyIP +
                    ":" + ProxyConfiguration.Instance.ProxyPort,
                    ProxyConfiguration.Instance.ProxyUser,
                    ProxyConfiguration.Instance.ProxyPassword),
                    ref resultJsonString);

            }
            else
            {
                isSuccess = HttpHelper.SendHttpRequest_POST(url, collection, 20000, ref resultJsonString);
            }
            if (isSuccess)
            {
                if (string.IsNullOrEmpty(resultJsonString))
                {
                    Logger.INFO("归并解锁请求失败，无返回值");
                    return false;
                }
                ElraTra.Common.JSON.JSONObject tempObject = (new ElraTra.Common.JSON.JSONConvert()).DeserializeObject(resultJsonString);

                string returnCode = string.Empty;
                if (tempObject.ContainsKey("returnCode"))
                {
                    returnCode = tempObject["returnCode"].ToString();
                }

                string returnMsg = string.Empty;
                if (tempObject.ContainsKey("returnMsg"))
                {
                    returnMsg = tempObject["returnMsg"].ToString();
                }
                if (string.IsNullOrEmpty(returnCode))
                {
                    Logger.INFO("归并解锁请求失败，returnCode为空");
                    return false;
                }
                else
                {
                    Logger.INFO("归并解锁returnCode = " + returnCode);
                    if (returnCode.Equals("0"))
                    {
                        Logger.INFO("归并解锁请求成功 = " + returnCode);
                        return true;
                    }
                }

            }
            Logger.INFO("归并解锁请求失败");
            return false;
        }

        public static void ResetAllDataVersion()
        {
            // Only the check-and-set of isWorking is locked. A call made while another reset is
            // running sees true and returns at once, without resetting anything.
            lock (syncObj)
            {
                if (isWorking) return;
                isWorking = true;
            }
            // Only the ConfigManager fields listed here are set to 0. Any field not named in this
            // list keeps its current value.
            ConfigManager.Instance.t_address = 0;
            ConfigManager.Instance.t_assignment = 0;
            ConfigManager.Instance.t_BannedWord = 0;
            ConfigManager.Instance.t_BoundInfo = 0;
            ConfigManager.Instance.t_BoundLog = 0;
            ConfigManager.Instance.t_ConsumeRecord = 0;
            ConfigManager.Instance.t_HistBoundInfo = 0;
            ConfigManager.Instance.t_HistBoundLog = 0;
            ConfigManager.Instance.t_HistSmsInbox = 0;
            ConfigManager.Instance.t_HistSmsOutbox = 0;
            ConfigManager.Instance.t_internet = 0;
            ConfigManager.Instance.t_label = 0;
            ConfigManager.Instance.t_labellinkmanrelation = 0;
            ConfigManager.Instance.t_linkman = 0;
            ConfigManager.Instance.t_MemberLevel = 0;
            ConfigManager.Instance.t_notes = 0;
            ConfigManager.Instance.t_phone = 0;
            ConfigManager.Instance.t_Product = 0;
            ConfigManager.Instance.t_smsinbox = 0;
            ConfigManager.Instance.t_smsoutbox = 0;
            ConfigManager.Instance.t_smstemplate = 0;
            ConfigManager.Instance.t_smsTemplateCategory = 0;
            ConfigManager.Instance.t_type = 0;
            ConfigManager.Instance.t_vocabulary = 0;
            ConfigManager.Instance.t_YellowPage = 0;

            isWorking = false;
        }
    }
}
