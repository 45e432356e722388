/*
 * Sends form POST requests through HttpHelper and reports problems through errorMsg instead of
 * throwing. A request goes through an HTTP proxy built from ProxyConfiguration only when the proxy
 * is enabled and its IP and port validate; otherwise it connects directly. One overload
 * deserialises a successful reply into a JSONObject and returns null on any failure. The other
 * returns only a success flag and hands back the raw reply text.
 */
using System;
using ElraTra.Common.JSON;
using System.Collections.Specialized;

namespace NSuite.Login
{
    /// <summary>
    /// 抽取HTTP请求基类
    /// </summary>
    public class BaseHttpService
    {
        public const int DEFAULT_TIMEOUT = 5000;
        /// <summary>
        /// Static, so it is shared by every instance and thread. Only the JSONObject overload sets
        /// it, to the raw text of its latest successful reply, before deserialising.
        /// </summary>
        public static string RESULTSTR = String.Empty;
        /// <summary>
        /// 执行请求，支持代理
        /// </summary>
        /// <param name="requestUrl"></param>
        /// <param name="requestParams"></param>
        /// <returns></returns>
        public JSONObject DoRequest(string requestUrl, NameValueCollection requestParams, int timeout, out string errorMsg)
        {
            errorMsg = string.Empty;
            bool bSuccess = false;
            try
            {
                string resultStr = string.Empty;
                // If any of the three checks fails, for example the proxy is enabled but the port
                // is invalid, the request goes out directly without any notice.
                if (ProxyConfiguration.Instance.IsProxyEnabled
                    && UtilityHelper.IsValidIP(ProxyConfiguration.Instance.ProxyIP)
                    && UtilityHelper.IsValidPort(ProxyConfiguration.Instance.ProxyPort))
                {
                    bSuccess = HttpHelper.SendHttpRequest_POST_SaveSession(requestUrl, requestParams,
                        timeout, HttpHelper.CreateProxy("http://" + ProxyConfiguration.Instance.ProxyIP + 
                        ":" + ProxyConfiguration.Instance.ProxyPort, ProxyConfiguration.Instance.ProxyUser,
                        ProxyConfiguration.Instance.ProxyPassword), ref resultStr);
                }
                else
                {
                    bSuccess = HttpHelper.SendHttpRequest_POST_SaveSession(requestUrl, requestParams,
                        timeout, ref resultStr);
                }

                if (bSuccess)
                {
                    RESULTSTR = resultStr;
                    JSONConvert convert = new JSONConvert();
                    // A reply that fails to deserialise throws into the catch below, so the caller
                    // gets null with errorMsg set to the exception message, while RESULTSTR still
                    // holds that reply.
                    return convert.DeserializeObject(resultStr);
                }
                else
                {
                    // A false return from HttpHelper, rather than an exception, lands here; the
                    // fixed message says the network is unreachable or the connection timed out.
                    errorMsg = "请求失败，网络不通或者连接超时";
                    CommonLogger.Logger.ERROR(requestUrl + errorMsg);
                }
            }
            catch(Exception ex)
            {
                errorMsg = ex.Message;
                CommonLogger.Logger.ERROR("BaseHttpService", "DoRequest", ex.StackTrace, "requestUrl:" + requestUrl);
            }

            return null;
        }
        /// <summary>
        /// 执行请求，支持代理（重载方法）
        /// </summary>
        /// <param name="requestUrl"></param>
        /// <param name="requestParams"></param>
        /// <param name="timeout"></param>
        /// <param name="errorMsg"></param>
        /// <param name="resultStr"></param>
        /// <returns></returns>
        public bool DoRequest(string requestUrl, NameValueCollection requestParams, int timeout, out string errorMsg, out string resultStr)
        {
            // Unlike the other overload, this one leaves parsing to the caller and does not log a
            // plain false return; resultStr is only meaningful when the method returns true.
            errorMsg = string.Empty;
            resultStr = string.Empty;
            bool bSuccess = false;
            try
            {
                if (ProxyConfiguration.Instance.IsProxyEnabled
                    && UtilityHelper.IsValidIP(ProxyConfiguration.Instance.ProxyIP)
                    && UtilityHelper.IsValidPort(ProxyConfiguration.Instance.ProxyPort))
                {
                    bSuccess = HttpHelper.SendHttpRequest_POST_SaveSession(requestUrl, requestParams,
                        timeout, HttpHelper.CreateProxy("http://" + ProxyConfiguration.Instance.ProxyIP +
                        ":" + ProxyConfiguration.Instance.ProxyPort, ProxyConfiguration.Instance.ProxyUser,
                        ProxyConfiguration.Instance.ProxyPassword), ref resultStr);
                }
                else
                {
                    bSuccess = HttpHelper.SendHttpRequest_POST_SaveSession(requestUrl, requestParams,
                        timeout, ref resultStr);
                }

                if (bSuccess)
                {
                    return true;
                }
                else
                {
                    errorMsg = "请求失败，网络不通或者连接超时";
                }
            }
            catch (Exception ex)
            {
                errorMsg = ex.Message;
                CommonLogger.Logger.ERROR("BaseHttpService", "DoRequest", ex.StackTrace, "requestUrl:" + requestUrl);
            }

            return false;
        }
        
    }
}
