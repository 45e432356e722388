/*
 * Opens web pages with form data sent as a POST body, through one shared Internet Explorer
 * automation object. The single static instance creates the browser when the class is first used.
 * Each Navigate call first checks that the browser still answers by reading its window handle, and
 * creates a new one if that read throws. It then shows the window and submits the encoded bytes
 * with a form-urlencoded header. Any error during navigation is swallowed, so callers never see a
 * failure.
 */
using System;
using System.Text;

using SHDocVw;

namespace ElraTra.Common.Tools
{
        public class IEHelper
        {
                /// <summary>
                /// Sent with every request so the server parses the body as urlencoded key-value
                /// pairs.
                /// </summary>
                private string POSTHEADERS = "Content-Type: application/x-www-form-urlencoded";
                private int m_HWD = 0;
                private static IEHelper m_Instance = new IEHelper();
                private SHDocVw.InternetExplorer m_IEControl = null;

                private IEHelper()
                {
                        m_IEControl = new SHDocVw.InternetExplorerClass();
                }

                public static IEHelper Instance
                {
                        get
                        {
                                return m_Instance;
                        }
                }

                /// <summary>
                /// 打开网页
                /// </summary>
                /// <param name="strUrl">打开地址</param>
                /// <param name="strPostContent">键值对 [QueryString 样式 (a=1&amp;b=2&amp;c=3&amp;d=4)]</param>
                public void Navigate(string strUrl, string strPostContent)
                {
                        // Uses the platform default encoding to turn the post content into bytes.
                        Navigate(strUrl, strPostContent, Encoding.Default);
                }

                /// <summary>
                /// 打开网页
                /// </summary>
                /// <param name="strUrl">打开地址</param>
                /// <param name="strPostContent">键值对 [QueryString 样式 (a=1&amp;b=2&amp;c=3&amp;d=4)]</param>
                /// <param name="encoding">以该编码打开页面</param>
                public void Navigate(string strUrl, string strPostContent, Encoding encoding)
                {
                        // Reading HWND works as a liveness probe: if the browser has closed, the
                        // COM call throws and a fresh browser replaces it.
                        try
                        {
                                m_HWD = ((IWebBrowser2)m_IEControl).HWND;
                        }
                        catch
                        {
                                m_IEControl = new InternetExplorerClass();
                        }

                        try
                        {
                                IWebBrowserApp wb = m_IEControl;
                                wb.Visible = true;

                                m_HWD = wb.HWND;
                                // A null strPostContent makes GetBytes throw, which the empty
                                // catch below hides, so nothing opens.
                                byte[] post_array = encoding.GetBytes(strPostContent);
                                object objPostData = post_array;
                                object objPostHeaders = POSTHEADERS;

                                // One null is passed by reference for both flags and target frame,
                                // which means default flags and the browser's own window.
                                object null1 = null;
                                wb.Navigate(strUrl, ref null1, ref null1, ref objPostData, ref objPostHeaders);
                        }
                        catch
                        {
                        }
                }
        }
}
