using System;
using System.Collections.Specialized;
using System.Net;
using System.IO;
using System.Web;

namespace CommonAutoUpdate
{
    /// <summary>
    /// http访问辅助类(取自NSuite.HttpHelper的POST及代理部分,不保存会话)
    /// </summary>
    public sealed class HttpHelper
    {
        /// <summary>
        /// httpPost请求
        /// </summary>
        /// <param name="strRequest"></param>
        /// <param name="nvc"></param>
        /// <param name="timeout"></param>
        /// <param name="strResult"></param>
        public static bool SendHttpRequest_POST(string strRequest,
            NameValueCollection nvc, int timeout, ref string strResult)
        {
            return SendHttpRequest_POST(strRequest, nvc, timeout, HttpMode.Direct, null, ref strResult);
        }

        /// <summary>
        /// 代理http请求
        /// </summary>
        /// <param name="strRequest"></param>
        /// <param name="nvc"></param>
        /// <param name="timeout"></param>
        /// <param name="httpMode">Proxy时经webProxy访问,否则使用缺省设置</param>
        /// <param name="webProxy"></param>
        /// <param name="strResult"></param>
        public static bool SendHttpRequest_POST(string strRequest
            , NameValueCollection nvc, int timeout, HttpMode httpMode, IWebProxy webProxy,
            ref string strResult)
        {
            bool bSuccess = false;
            Stream stream = null;
            StreamReader sr = null;
            string paramStr = string.Empty;

            try
            {
                //拼接Post请求字符串
                for (int i = 0; i < nvc.Keys.Count; i++)
                {
                    if (i > 0)
                    {
                        paramStr += "&";
                    }
                    paramStr += nvc.Keys[i];
                    paramStr += "=";
                    paramStr += HttpUtility.UrlEncode(nvc[nvc.Keys[i]], System.Text.Encoding.Default);
                }

                byte[] sendParamByte = System.Text.Encoding.Default.GetBytes(paramStr);

                HttpWebRequest webRequest = (HttpWebRequest)WebRequest.Create(strRequest);
                webRequest.Method = "POST";
                webRequest.Timeout = timeout;
                webRequest.ContentType = "application/x-www-form-urlencoded";
                webRequest.ContentLength = sendParamByte.Length;
                if (httpMode == HttpMode.Proxy)
                {
                    webRequest.UseDefaultCredentials = true;
                    webRequest.Proxy = webProxy;
                }

                using (Stream str = webRequest.GetRequestStream())
                {
                    str.Write(sendParamByte, 0, sendParamByte.Length);
                }

                using (HttpWebResponse response = (HttpWebResponse)webRequest.GetResponse())
                {
                    stream = response.GetResponseStream();
                    sr = new StreamReader(stream, System.Text.Encoding.Default);
                    strResult = sr.ReadToEnd();
                    strResult = System.Web.HttpUtility.UrlDecode(strResult);
                }
                bSuccess = true;
            }
            catch (Exception ex)
            {
                Console.WriteLine("SendHttpRequest_POST {0}", ex.Message);
            }
            finally
            {
                if (sr != null)
                    sr.Close();
                if (stream != null)
                    stream.Close();
            }

            return bSuccess;
        }

        #region 代理

        /// <summary>
        /// 代理设置
        /// </summary>
        /// <param name="uriString"></param>
        /// <param name="userName"></param>
        /// <param name="password"></param>
        /// <returns></returns>
        public static WebProxy CreateProxy(string uriString, string userName, string password)
        {
            WebProxy webProxy = new WebProxy();
            webProxy.Address = new Uri(uriString);
            webProxy.Credentials = new NetworkCredential(userName, password);
            return webProxy;
        }

        #endregion
    }
}
