// Stand-in for the update server of 015_CommonAutoUpdate (the real one can't be had).
// It answers the three requests UpdateClient sends, from an update folder laid out as
//   <folder>/<version>/*          the packages (zip files) of that version
//   <folder>/<version>/product.ini optional Name=, ProductEntry=, ProductBasePath=,
//                                  ForceUpdate=, ForceDownload= lines for the Product node
//   POST /CheckVersion  -> <UpdateInfo><Product .../></UpdateInfo> for the highest version
//                          held, or ERROR1000 when it holds none
//   POST /FileList      -> <UpdateFiles><File ID Name Url Size Crc/></UpdateFiles> with the
//                          real sizes and MD5 sums of that version's files
//   GET  /Download/<version>/<name> -> the file
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Net;
using System.Security;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Web;

namespace UpdateServer
{
    public class UpdateServer
    {
        private const string m_ProductIni = "product.ini";
        private readonly string m_Folder;
        private readonly HttpListener m_Listener = new HttpListener();
        private Thread m_Thread;

        /// <param name="folder">the update folder</param>
        /// <param name="port">port on 127.0.0.1</param>
        public UpdateServer(string folder, int port)
        {
            m_Folder = Path.GetFullPath(folder);
            m_Listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
        }

        public void Start()
        {
            m_Listener.Start();
            m_Thread = new Thread(Serve);
            m_Thread.IsBackground = true;
            m_Thread.Start();
        }

        public void Stop()
        {
            m_Listener.Close();
        }

        private void Serve()
        {
            while (m_Listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = m_Listener.GetContext();
                }
                catch (Exception)
                {
                    return;
                }
                try
                {
                    Handle(context);
                }
                catch (Exception ex)
                {
                    Console.WriteLine("UpdateServer: {0}", ex.Message);
                    context.Response.StatusCode = 500;
                }
                finally
                {
                    context.Response.Close();
                }
            }
        }

        private void Handle(HttpListenerContext context)
        {
            HttpListenerRequest request = context.Request;
            string path = request.Url.AbsolutePath;
            string baseUrl = request.Url.GetLeftPart(UriPartial.Authority);
            Console.WriteLine("UpdateServer: {0} {1}", request.HttpMethod, path);

            if (path.StartsWith("/Download/", StringComparison.OrdinalIgnoreCase))
            {
                string[] parts = path.Substring("/Download/".Length).Split('/');
                string file = parts.Length == 2 ? FindFile(Uri.UnescapeDataString(parts[0]), Uri.UnescapeDataString(parts[1])) : null;
                if (file == null)
                {
                    context.Response.StatusCode = 404;
                    return;
                }
                byte[] data = File.ReadAllBytes(file);
                context.Response.ContentType = "application/octet-stream";
                context.Response.ContentLength64 = data.Length;
                context.Response.OutputStream.Write(data, 0, data.Length);
                return;
            }

            NameValueCollection form;
            using (StreamReader reader = new StreamReader(request.InputStream, Encoding.UTF8))
                form = HttpUtility.ParseQueryString(reader.ReadToEnd(), Encoding.UTF8);

            string reply;
            if (path.Equals("/CheckVersion", StringComparison.OrdinalIgnoreCase))
                reply = CheckVersion(form, baseUrl);
            else if (path.Equals("/FileList", StringComparison.OrdinalIgnoreCase))
                reply = FileList(form["version"], baseUrl);
            else
            {
                context.Response.StatusCode = 404;
                return;
            }
            byte[] body = Encoding.UTF8.GetBytes(reply);
            context.Response.ContentType = "text/xml; charset=utf-8";
            context.Response.ContentLength64 = body.Length;
            context.Response.OutputStream.Write(body, 0, body.Length);
        }

        /// <summary>
        /// The Product node of the highest version held; the client compares it with its own.
        /// </summary>
        private string CheckVersion(NameValueCollection form, string baseUrl)
        {
            string latest = null;
            foreach (string dir in Directory.GetDirectories(m_Folder))
            {
                string version = Path.GetFileName(dir);
                if (latest == null || CompareVersion(version, latest) > 0)
                    latest = version;
            }
            if (latest == null || string.IsNullOrEmpty(form["version"]))
                return "ERROR1000";

            Dictionary<string, string> settings = ReadProductIni(Path.Combine(m_Folder, latest));
            StringBuilder xml = new StringBuilder("<UpdateInfo><Product");
            AddAttribute(xml, "Name", settings.ContainsKey("Name") ? settings["Name"] : form["productType"]);
            AddAttribute(xml, "Version", latest);
            AddAttribute(xml, "Url", baseUrl + "/FileList");
            AddAttribute(xml, "ForceDownload", settings.ContainsKey("ForceDownload") ? settings["ForceDownload"] : "false");
            AddAttribute(xml, "ForceUpdate", settings.ContainsKey("ForceUpdate") ? settings["ForceUpdate"] : "false");
            if (settings.ContainsKey("ProductBasePath"))
                AddAttribute(xml, "ProductBasePath", settings["ProductBasePath"]);
            if (settings.ContainsKey("ProductEntry"))
                AddAttribute(xml, "ProductEntry", settings["ProductEntry"]);
            return xml.Append(" /></UpdateInfo>").ToString();
        }

        /// <summary>
        /// Every file of the version's folder but product.ini, with its size and MD5.
        /// </summary>
        private string FileList(string version, string baseUrl)
        {
            string dir = FindVersion(version);
            if (dir == null)
                return "ERROR1000";
            StringBuilder xml = new StringBuilder("<UpdateFiles>");
            int id = 0;
            foreach (string file in Directory.GetFiles(dir))
            {
                string name = Path.GetFileName(file);
                if (name.Equals(m_ProductIni, StringComparison.OrdinalIgnoreCase))
                    continue;
                xml.Append("<File");
                AddAttribute(xml, "ID", (++id).ToString());
                AddAttribute(xml, "Name", name);
                AddAttribute(xml, "Url", baseUrl + "/Download/" + Uri.EscapeDataString(version) + "/" + Uri.EscapeDataString(name));
                AddAttribute(xml, "Size", new FileInfo(file).Length.ToString());
                AddAttribute(xml, "Crc", Md5(file));
                xml.Append(" />");
            }
            return xml.Append("</UpdateFiles>").ToString();
        }

        /// <summary>
        /// The folder of a version held, or null; only direct subfolders count.
        /// </summary>
        private string FindVersion(string version)
        {
            if (string.IsNullOrEmpty(version))
                return null;
            foreach (string dir in Directory.GetDirectories(m_Folder))
                if (Path.GetFileName(dir) == version)
                    return dir;
            return null;
        }

        private string FindFile(string version, string name)
        {
            string dir = FindVersion(version);
            if (dir == null)
                return null;
            foreach (string file in Directory.GetFiles(dir))
                if (Path.GetFileName(file) == name && !name.Equals(m_ProductIni, StringComparison.OrdinalIgnoreCase))
                    return file;
            return null;
        }

        private static Dictionary<string, string> ReadProductIni(string dir)
        {
            Dictionary<string, string> settings = new Dictionary<string, string>();
            string file = Path.Combine(dir, m_ProductIni);
            if (File.Exists(file))
            {
                foreach (string line in File.ReadAllLines(file))
                {
                    int pos = line.IndexOf('=');
                    if (pos > 0)
                        settings[line.Substring(0, pos).Trim()] = line.Substring(pos + 1).Trim();
                }
            }
            return settings;
        }

        private static void AddAttribute(StringBuilder xml, string name, string value)
        {
            xml.Append(' ').Append(name).Append("=\"").Append(SecurityElement.Escape(value ?? string.Empty)).Append('"');
        }

        private static string Md5(string file)
        {
            using (MD5 md5 = MD5.Create())
            using (FileStream stream = File.OpenRead(file))
                return BitConverter.ToString(md5.ComputeHash(stream)).Replace("-", "");
        }

        /// <summary>
        /// Dotted versions compared part by part, numerically where both parts are numbers.
        /// </summary>
        private static int CompareVersion(string a, string b)
        {
            string[] pa = a.Split('.'), pb = b.Split('.');
            for (int i = 0; i < Math.Max(pa.Length, pb.Length); i++)
            {
                string x = i < pa.Length ? pa[i] : "0", y = i < pb.Length ? pb[i] : "0";
                long nx, ny;
                int result = long.TryParse(x, out nx) && long.TryParse(y, out ny) ? nx.CompareTo(ny) : string.CompareOrdinal(x, y);
                if (result != 0)
                    return result;
            }
            return 0;
        }
    }
}
