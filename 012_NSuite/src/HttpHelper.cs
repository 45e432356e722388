/*
 * Sends HTTP GET and form POST requests through WebRequest, with or without a proxy, and keeps one
 * shared session cookie string in m_DicCookie under the SESSIONID key. Each request builds a fresh
 * CookieContainer seeded from that string, so cookies pass from call to call only through the
 * dictionary. The GET methods and the SaveSession POSTs write the cookie header back after a
 * response; the plain POSTs only read it. Each method catches every exception and returns false,
 * and a failure before the body is read leaves strResult unchanged. The static fields are shared
 * process-wide by every caller.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Net;
using System.IO;
using System.Web;
using CommonLogger;

namespace NSuite
{
    /// <summary>
    /// http访问辅助类
    /// </summary>
    public sealed class HttpHelper
    {
        //http模式
        public static EnumHttpMode ProxyMode = EnumHttpMode.Direct;

        //Post or Get请求后的返回请求头
        public static Dictionary<string, string> m_DicCookie = new Dictionary<string, string>();

        //sessionId的key
        public static string SESSIONID = "SESSIONID";

        /// <summary>
        /// http Get请求
        /// </summary>
        /// <param name="strUrl"></param>
        /// <param name="strResult"></param>
        /// <returns></returns>
        public static bool SendHttpRequest(string strUrl, ref string strResult)
        {
            // Uses a fixed 5000 ms timeout and returns the other overload's result unchanged.
            return SendHttpRequest(strUrl, "GET", 5000, ref strResult);
        }

        /// <summary>
        /// http  Get 请求
        /// </summary>
        /// <param name="strRequest"></param>
        /// <param name="method"></param>
        /// <param name="timeout"></param>
        /// <param name="strResult"></param>
        /// <returns></returns>
        public static bool SendHttpRequest(string strRequest, string method, int timeout, ref string strResult)
        {
            bool bSuccess = false;
            Stream stream = null;
            StreamReader sr = null;
            
            try
            {
                // new Uri throws for a null, relative or malformed URL, and the catch turns that
                // into a false return.
                HttpWebRequest webRequest = (HttpWebRequest)WebRequest.Create(new Uri(strRequest));
                webRequest.Method = method;
                // Timeout is in milliseconds and bounds GetResponse; the one-argument overload
                // passes 5000.
                webRequest.Timeout = timeout;
                // A new container is used on every call; it is seeded with the stored session
                // cookie and collects what this response sets.
                webRequest.CookieContainer = new CookieContainer();
                // The stored header text is applied to this URL's container; when no entry exists,
                // an empty string is passed instead.
                webRequest.CookieContainer.SetCookies(new Uri(strRequest), m_DicCookie.ContainsKey(SESSIONID) ? m_DicCookie[SESSIONID] : string.Empty);
                // GetResponse throws WebException for error status codes as well as for network
                // failures and timeouts, so a 404 or 500 also ends in the catch and returns false.
                HttpWebResponse webResponse = (HttpWebResponse)webRequest.GetResponse();
                stream = webResponse.GetResponseStream();
                // The body is always decoded as GB2312, whatever charset the server declares.
                sr = new StreamReader(stream, System.Text.Encoding.GetEncoding("GB2312"));
                strResult = sr.ReadToEnd();
                // Any GET through this overload replaces the stored session cookie with the sent
                // session plus any cookies this response sets.
                m_DicCookie[SESSIONID] = webRequest.CookieContainer.GetCookieHeader(new Uri(strRequest));
                
                bSuccess = true;
            }
            catch (Exception ee)
            {
                Console.WriteLine("SendHttpRequest {0}",ee.Message);
                // Only this method also writes to Logger; the method name is padded to 30
                // characters.
                Logger.ERROR("HttpHelper", "SendHttpRequest".PadRight(30), ee.Message, ee.StackTrace);
            }
            finally
            {
                // Closing sr also closes the stream beneath it; the null checks cover failures
                // that happen before either object was created.
                if (sr != null)
                    sr.Close();
                if (stream != null)
                    stream.Close();
            }

            return bSuccess;
        }
         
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
            bool bSuccess = false;
            Stream stream = null;
            StreamReader sr = null;
            // Holds the form body built in the loop below; it stays empty when nvc has no keys.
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
                // The body is encoded once and the same bytes are used for both ContentLength and
                // the write, so the declared length matches what is sent.
                byte[] sendParamByte = System.Text.Encoding.Default.GetBytes(paramStr);

                HttpWebRequest webRequest = (HttpWebRequest)WebRequest.Create(strRequest);
                webRequest.Method = "POST";
                webRequest.KeepAlive = true;
                webRequest.ContentType = "application/x-www-form-urlencoded";
                webRequest.CookieContainer = new CookieContainer();
                // Seeds the container from the shared session exactly as the GET does; new Uri
                // here also throws for a relative URL.
                webRequest.CookieContainer.SetCookies(new Uri(strRequest), m_DicCookie.ContainsKey(SESSIONID) ? m_DicCookie[SESSIONID] : string.Empty);
                webRequest.ContentLength = sendParamByte.Length;
                webRequest.Timeout = timeout;

                // Method, headers, ContentLength and Timeout are all set before this call, because
                // once the request stream is open they can no longer be changed.
                using (Stream str = webRequest.GetRequestStream())
                {
                    str.Write(sendParamByte, 0, sendParamByte.Length);
                }

                // The using block disposes the response, which closes its stream; sr and stream
                // are closed again in finally so that they are also released on failure paths.
                using (HttpWebResponse response = (HttpWebResponse)webRequest.GetResponse())
                {
                    stream = response.GetResponseStream();
                    sr = new StreamReader(stream, System.Text.Encoding.Default);
                    strResult = sr.ReadToEnd();
                    // The reply is URL-decoded after reading, so '+' becomes a space and %XX
                    // escapes are expanded in strResult.
                    strResult = System.Web.HttpUtility.UrlDecode(strResult);
                }
                // Only reports whether a session entry exists. This method reads the stored cookie
                // but never updates it, so a session saved by an earlier call stays in place.
                Console.WriteLine(m_DicCookie.ContainsKey(SESSIONID) ? "SESSIONID set" : "------");
                bSuccess = true;
            }
            catch (Exception ex)
            {
                Console.WriteLine("SendHttpRequest_POST {0}",ex.Message);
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

        /// <summary>
        /// httpPost请求且保存Session即SESSIONID
        /// </summary>
        /// <param name="strRequest"></param>
        /// <param name="nvc"></param>
        /// <param name="timeout"></param>
        /// <param name="strResult"></param>
        public static bool SendHttpRequest_POST_SaveSession(string strRequest,
            NameValueCollection nvc, int timeout, ref string strResult)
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
                webRequest.KeepAlive = true;
                webRequest.ContentType = "application/x-www-form-urlencoded";
                webRequest.CookieContainer = new CookieContainer();
                webRequest.CookieContainer.SetCookies(new Uri(strRequest), m_DicCookie.ContainsKey(SESSIONID) ? m_DicCookie[SESSIONID] : string.Empty);
                webRequest.ContentLength = sendParamByte.Length;
                webRequest.Timeout = timeout;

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
                // The header for this URL after the reply, which is the seeded cookie plus any
                // cookies this response set.
                string cookieHeader = webRequest.CookieContainer.GetCookieHeader(new Uri(strRequest)); 
                if (!string.IsNullOrEmpty(cookieHeader))
                {
                    // Drops the text before the first "JSESSIONID=", keeping that cookie and all
                    // cookies after it. For example "a=1; JSESSIONID=ab; b=2" becomes
                    // "JSESSIONID=ab; b=2". At position 0 there is nothing to drop, and when it is
                    // absent (-1) the whole header is kept.
                    int pos = cookieHeader.IndexOf("JSESSIONID=");
                    if (pos > 0)
                    {
                        cookieHeader = cookieHeader.Substring(pos);
                    }                    
                }
                // Stored even when empty or null, and it replaces any earlier session value.
                m_DicCookie[SESSIONID]=cookieHeader;
                Console.WriteLine(m_DicCookie.ContainsKey(SESSIONID) ? "SESSIONID set" : "------");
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


        /// <summary>
        /// 代理https请求
        /// </summary>
        /// <param name="strRequest"></param>
        /// <param name="timeout"></param>
        /// <param name="webProxy"></param>
        /// <param name="strResult"></param>
        /// <returns></returns>
        public static bool SendHttpRequest(string strRequest
            , int timeout, WebProxy webProxy, ref string strResult)
        {
            bool bSuccess = false;
            Stream stream = null;
            StreamReader sr = null;

            try
            {
                HttpWebRequest webRequest = (HttpWebRequest)WebRequest.Create(new Uri(strRequest));
                webRequest.Method = "GET";
                webRequest.Timeout = timeout;
                webRequest.CookieContainer = new CookieContainer();
                webRequest.CookieContainer.SetCookies(new Uri(strRequest), m_DicCookie.ContainsKey(SESSIONID) ? m_DicCookie[SESSIONID] : string.Empty);
                // The current Windows user's credentials are sent if the server asks for
                // authentication.
                webRequest.UseDefaultCredentials = true;
                // The webProxy argument is used only in Proxy mode; in Direct mode it is ignored
                // and may be null.
                if (ProxyMode == EnumHttpMode.Proxy)
                    webRequest.Proxy = webProxy;

                HttpWebResponse webResponse = (HttpWebResponse)webRequest.GetResponse();
                stream = webResponse.GetResponseStream();
                sr = new StreamReader(stream, System.Text.Encoding.GetEncoding("GB2312"));
                strResult = sr.ReadToEnd();
                // Saves the session cookie as the direct GET does; failures here go only to the
                // console.
                m_DicCookie[SESSIONID] = webRequest.CookieContainer.GetCookieHeader(new Uri(strRequest));
                bSuccess = true;
            }
            catch (Exception ee)
            {
                Console.WriteLine("SendHttpRequest {0}",ee.Message);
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

        /// <summary>
        /// 代理https请求
        /// </summary>
        /// <param name="strRequest"></param>
        /// <param name="nvc"></param>
        /// <param name="timeout"></param>
        /// <param name="strResult"></param>
        public static bool SendHttpRequest_POST(string strRequest
            , NameValueCollection nvc, int timeout, WebProxy webProxy,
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
                webRequest.CookieContainer = new CookieContainer();
                webRequest.CookieContainer.SetCookies(new Uri(strRequest), m_DicCookie.ContainsKey(SESSIONID) ? m_DicCookie[SESSIONID] : string.Empty); 
                webRequest.ContentLength = sendParamByte.Length;
                webRequest.UseDefaultCredentials = true;
                if (ProxyMode == EnumHttpMode.Proxy)
                    webRequest.Proxy = webProxy;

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
                Console.WriteLine(m_DicCookie.ContainsKey(SESSIONID) ? "SESSIONID set" : "------");
                bSuccess = true;
            }
            catch (Exception ex)
            {
                Console.WriteLine("SendHttpRequest_POST {0}",ex.Message);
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

        /// <summary>
        /// 代理https请求
        /// </summary>
        /// <param name="strRequest"></param>
        /// <param name="nvc"></param>
        /// <param name="timeout"></param>
        /// <param name="strResult"></param>
        public static bool SendHttpRequest_POST_SaveSession(string strRequest
            , NameValueCollection nvc, int timeout, WebProxy webProxy,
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
                webRequest.CookieContainer = new CookieContainer();
                webRequest.CookieContainer.SetCookies(new Uri(strRequest), m_DicCookie.ContainsKey(SESSIONID) ? m_DicCookie[SESSIONID] : string.Empty); 
                webRequest.ContentLength = sendParamByte.Length;
                webRequest.UseDefaultCredentials = true;
                if (ProxyMode == EnumHttpMode.Proxy)
                    webRequest.Proxy = webProxy;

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
                string cookieHeader = webRequest.CookieContainer.GetCookieHeader(new Uri(strRequest));
                if (!string.IsNullOrEmpty(cookieHeader))
                {
                    // Same trimming as the direct SaveSession POST: the text before the first
                    // JSESSIONID= is dropped unless that name sits at position 0 or is absent.
                    int pos = cookieHeader.IndexOf("JSESSIONID=");
                    if (pos > 0)
                    {
                        cookieHeader = cookieHeader.Substring(pos);
                    }
                }
                // Replaces the shared session, even with an empty value, so later calls by any
                // method are seeded from this reply.
                m_DicCookie[SESSIONID] = cookieHeader;
                Console.WriteLine(m_DicCookie.ContainsKey(SESSIONID) ? "SESSIONID set" : "------");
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

        #endregion
    }
}
