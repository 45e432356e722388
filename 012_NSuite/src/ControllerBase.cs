/*
 * Sends form-field requests with HttpHelper.SendHttpRequest_POST, going through a proxy when
 * ProxyConfiguration.Instance.IsCreateProxy is set. Callers get either the raw response text with
 * a success flag, or the response parsed into a JSONObject. The shorter overloads all funnel into
 * the two full ones, so proxy choice and error handling live in just those two places. Neither
 * full overload lets an exception escape: each logs it and reports failure as false or null.
 */
using System;
using System.Collections.Specialized;
using ElraTra.Common.JSON;
using CommonLogger;
using ElraTra.Common.Tools;

namespace NSuite
{
    /// <summary>
    /// 控制器基类
    /// </summary>
    public class ControllerBase
    {
        //默认超时15s
        private int TIMEOUT_DEFAULT = 15000;

        /// <summary>
        /// 构造函数
        /// </summary>
        public ControllerBase()
        {
        }

        /// <summary>
        /// 不带参数请求
        /// </summary>
        /// <param name="requestUrl"></param>
        /// <param name="resultStr"></param>
        public virtual bool DoRequest(string requestUrl, out string resultStr)
        {
            // An empty collection sends the request through the same path with no form fields.
            return DoRequest(requestUrl, new NameValueCollection(), out resultStr);
        }

        /// <summary>
        /// 带参数请求
        /// </summary>
        /// <param name="requestUrl"></param>
        /// <param name="reqParams"></param>
        /// <param name="resultStr"></param>
        public virtual bool DoRequest(string requestUrl, NameValueCollection reqParams, out string resultStr)
        {
            bool flag = false;
            // Set before the try so the out value is already defined if something throws before
            // the helper writes to it.
            resultStr = string.Empty;

            try
            {
                if (ProxyConfiguration.Instance.IsCreateProxy)
                    flag = HttpHelper.SendHttpRequest_POST(requestUrl, reqParams, TIMEOUT_DEFAULT, HttpHelper.CreateProxy("http://" + ProxyConfiguration.Instance.ProxyIP + ":" + ProxyConfiguration.Instance.ProxyPort, ProxyConfiguration.Instance.ProxyUser, ProxyConfiguration.Instance.ProxyPassword), ref resultStr);
                else
                    flag = HttpHelper.SendHttpRequest_POST(requestUrl, reqParams, TIMEOUT_DEFAULT, ref resultStr);
            }
            catch (Exception ex)
            {
                // Logged rather than thrown, so flag stays false.
                Logger.ERROR("ControllerBase", "DoRequest".PadRight(30), ex.Message, ex.StackTrace);
            }

            return flag;
        }

        /// <summary>
        /// 不带参数请求
        /// </summary>
        /// <param name="requestUrl"></param>
        /// <returns></returns>
        public virtual JSONObject DoRequest(string requestUrl)
        {
            return DoRequest(requestUrl, new NameValueCollection());
        }

        /// <summary>
        /// 带参数请求
        /// </summary>
        /// <returns></returns>
        public virtual JSONObject DoRequest(string requestUrl, NameValueCollection reqParams)
        {
            // Only the three-argument overload lets a caller choose a timeout other than the
            // default.
            return DoRequest(requestUrl, reqParams, TIMEOUT_DEFAULT);
        }

        /// <summary>
        /// 带参数请求，并指定超时
        /// </summary>
        /// <param name="requestUrl"></param>
        /// <param name="reqParams"></param>
        /// <param name="timeout"></param>
        /// <returns></returns>
        public virtual JSONObject DoRequest(string requestUrl, NameValueCollection reqParams, int timeout)
        {
            try
            {
                bool flag = false;
                string resultJsonStr = string.Empty;

                if (ProxyConfiguration.Instance.IsCreateProxy)
                    flag = HttpHelper.SendHttpRequest_POST(requestUrl, reqParams, timeout, HttpHelper.CreateProxy("http://" + ProxyConfiguration.Instance.ProxyIP + ":" + ProxyConfiguration.Instance.ProxyPort, ProxyConfiguration.Instance.ProxyUser, ProxyConfiguration.Instance.ProxyPassword), ref resultJsonStr);
                else
                    flag = HttpHelper.SendHttpRequest_POST(requestUrl, reqParams, timeout, ref resultJsonStr);

                if (flag)
                {
                    // Parsing runs only after the helper reports success, so text from a failed
                    // send never reaches the deserializer.
                    JSONObject resultJson = new JSONConvert().DeserializeObject(resultJsonStr);

                    return resultJson;
                }

            }
            catch (Exception ex)
            {
                Logger.ERROR("ControllerBase", "DoRequest".PadRight(30), ex.Message, ex.StackTrace);
            }

            // Reached on a failed send or on any exception, including one from parsing, so callers
            // must treat null as failure.
            return null;
        }
    }
}
