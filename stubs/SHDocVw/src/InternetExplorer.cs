// Stand-in for the Internet Explorer COM interop assembly SHDocVw (shdocvw.dll, "Microsoft
// Internet Controls"), which 002 ElraTra.Common.Tools.IEHelper drives to open a web page.
// Only the members IEHelper calls are here. Instead of an IE window, Navigate opens the URL in
// the system's browser (xdg-open on Linux, the shell on Windows); a POST body is sent through a
// small local page that submits itself to the URL.
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Text;

namespace SHDocVw
{
    /// <summary>
    /// Browser automation members that IEHelper uses.
    /// </summary>
    public interface IWebBrowserApp
    {
        /// <summary>
        /// Window handle of the browser; 0 when the browser is not an owned window.
        /// </summary>
        int HWND { get; }

        /// <summary>
        /// Whether the browser shows itself.
        /// </summary>
        bool Visible { get; set; }

        /// <summary>
        /// Opens a URL, optionally with a POST body (byte[]) and extra headers (string).
        /// </summary>
        void Navigate(string URL, ref object Flags, ref object TargetFrameName, ref object PostData, ref object Headers);
    }

    /// <summary>
    /// Second-generation browser interface; here only what IWebBrowserApp has.
    /// </summary>
    public interface IWebBrowser2 : IWebBrowserApp
    {
    }

    /// <summary>
    /// The Internet Explorer coclass interface.
    /// </summary>
    public interface InternetExplorer : IWebBrowser2
    {
    }

    /// <summary>
    /// Opens pages in the system's browser.
    /// </summary>
    public class InternetExplorerClass : InternetExplorer
    {
        private bool m_Visible;

        /// <summary>
        /// The system browser is not a window of this process, so there is no handle to give.
        /// </summary>
        public int HWND
        {
            get { return 0; }
        }

        /// <summary>
        /// Kept for the caller; the system browser is always shown.
        /// </summary>
        public bool Visible
        {
            get { return m_Visible; }
            set { m_Visible = value; }
        }

        /// <summary>
        /// Opens the URL in the system's browser. With a non-empty POST body the browser is given a
        /// local page holding a form with the body's fields that posts itself to the URL.
        /// </summary>
        public void Navigate(string URL, ref object Flags, ref object TargetFrameName, ref object PostData, ref object Headers)
        {
            byte[] post = PostData as byte[];
            string target = URL;
            if (post != null && post.Length > 0)
            {
                target = WritePostPage(URL, Encoding.UTF8.GetString(post));
            }
            OpenInSystemBrowser(target);
        }

        /// <summary>
        /// Writes a self-submitting form page for a url-encoded POST body and returns its path.
        /// </summary>
        private static string WritePostPage(string url, string body)
        {
            StringBuilder html = new StringBuilder();
            html.Append("<html><body onload=\"document.forms[0].submit()\"><form method=\"post\" action=\"")
                .Append(WebUtility.HtmlEncode(url)).Append("\">");
            foreach (string pair in body.Split('&'))
            {
                if (pair.Length == 0) continue;
                int eq = pair.IndexOf('=');
                string name = eq < 0 ? pair : pair.Substring(0, eq);
                string value = eq < 0 ? string.Empty : pair.Substring(eq + 1);
                html.Append("<input type=\"hidden\" name=\"").Append(WebUtility.HtmlEncode(WebUtility.UrlDecode(name)))
                    .Append("\" value=\"").Append(WebUtility.HtmlEncode(WebUtility.UrlDecode(value))).Append("\"/>");
            }
            html.Append("</form></body></html>");
            string path = Path.Combine(Path.GetTempPath(), "shdocvw-post-" + Guid.NewGuid().ToString("N") + ".html");
            File.WriteAllText(path, html.ToString(), Encoding.UTF8);
            return path;
        }

        /// <summary>
        /// Hands the address to the desktop's browser.
        /// </summary>
        private static void OpenInSystemBrowser(string target)
        {
            ProcessStartInfo info;
            if (Environment.OSVersion.Platform == PlatformID.Unix || Environment.OSVersion.Platform == PlatformID.MacOSX)
            {
                info = new ProcessStartInfo("xdg-open", "\"" + target.Replace("\"", "%22") + "\"");
                info.UseShellExecute = false;
            }
            else
            {
                info = new ProcessStartInfo(target);
                info.UseShellExecute = true;
            }
            using (Process.Start(info))
            {
            }
        }
    }
}
