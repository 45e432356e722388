// Stand-in for the product's business server: SDM sign-in, the application node (login, heartbeat,
// settings, SMS, data sync) and the SOAP SMS service, over HTTP on 127.0.0.1. This file holds the
// router, the sessions and the console commands; each handler file serves one area.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace NSuiteServer.Business
{
    /// <summary>
    /// Serves one request.
    /// </summary>
    public delegate void Handler(Call call);

    /// <summary>
    /// A client session, opened by a client login and named by the JSESSIONID cookie.
    /// </summary>
    public class Session
    {
        public string Id;
        public string EntId;
        public string LoginName;
        public DateTime LastSeen;
    }

    /// <summary>
    /// Listens on 127.0.0.1, routes each request by its path (with the "/app" node prefix and doubled
    /// slashes taken away) and answers one request at a time, so handlers need no locks.
    /// </summary>
    public class BusinessServer
    {
        #region Private values
        private HttpListener m_Listener;
        private readonly Dictionary<string, Handler> m_Routes = new Dictionary<string, Handler>(StringComparer.OrdinalIgnoreCase);
        private readonly Dictionary<string, Session> m_Sessions = new Dictionary<string, Session>();
        private readonly object m_Lock = new object();
        #endregion

        /// <summary>
        /// A session unused this long is over; the client's heartbeat then hears "11".
        /// </summary>
        public static readonly TimeSpan SessionTimeout = TimeSpan.FromMinutes(30);

        public BusinessServer(string dataFolder, int pushPort)
        {
            Store = new Store(dataFolder);
            PushPort = pushPort;
            new LoginHandlers(this).Register(m_Routes);
            new AccountHandlers(this).Register(m_Routes);
            new SmsHandlers(this).Register(m_Routes);
            new SettingsHandlers(this).Register(m_Routes);
            new SyncHandlers(this).Register(m_Routes);
        }

        public Store Store { get; private set; }
        public int Port { get; private set; }
        public int PushPort { get; private set; }

        /// <summary>
        /// The application node URL handed out at sign-in; the client appends paths with and without
        /// a leading slash.
        /// </summary>
        public string AppNodeUrl
        {
            get { return "http://127.0.0.1:" + Port + "/app/"; }
        }

        /// <summary>
        /// Starts listening on http://127.0.0.1:<paramref name="port"/>/.
        /// </summary>
        public void Start(int port)
        {
            Port = port;
            m_Listener = new HttpListener();
            m_Listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            m_Listener.Start();
            Thread t = new Thread(Serve) { IsBackground = true };
            t.Start();
            Log("http", "business server listening on 127.0.0.1:" + port + ", data in " + Store.Folder);
        }

        private void Serve()
        {
            while (true)
            {
                HttpListenerContext context;
                try
                {
                    context = m_Listener.GetContext();
                }
                catch (Exception ex)
                {
                    Log("http", "stopped: " + ex.Message);
                    return;
                }
                Call call = null;
                try
                {
                    call = new Call(context);
                    Handler handler;
                    lock (m_Lock)
                    {
                        call.Session = FindSession(call.Cookie("JSESSIONID"));
                        if (m_Routes.TryGetValue(call.Route, out handler))
                            handler(call);
                        else
                            call.Status(404, "no such path: " + call.Route);
                        Store.SaveChanged();
                    }
                }
                catch (Exception ex)
                {
                    Log("http", (call == null ? "?" : call.Route) + " failed: " + ex.GetType().Name + ": " + ex.Message);
                    try { if (call != null) call.Status(500, "-1"); } catch { }
                }
                finally
                {
                    try { context.Response.Close(); } catch { }
                }
            }
        }

        #region Sessions
        /// <summary>
        /// Opens a session for a user and returns it; the user's older session ends (one login per
        /// user, as sessionIdOfSameUser tells the client).
        /// </summary>
        public Session OpenSession(string entId, string loginName)
        {
            foreach (Session old in m_Sessions.Values.Where(x => x.EntId == entId && x.LoginName == loginName).ToList())
                m_Sessions.Remove(old.Id);
            Session s = new Session { Id = Guid.NewGuid().ToString("N").ToUpperInvariant(), EntId = entId, LoginName = loginName, LastSeen = DateTime.Now };
            m_Sessions[s.Id] = s;
            Log("http", "session " + s.Id + " opened for " + loginName + "@" + entId);
            return s;
        }

        /// <summary>
        /// The live session with this ID, or null; finding it keeps it alive.
        /// </summary>
        public Session FindSession(string id)
        {
            Session s;
            if (string.IsNullOrEmpty(id) || !m_Sessions.TryGetValue(id, out s))
                return null;
            if (DateTime.Now - s.LastSeen > SessionTimeout)
            {
                m_Sessions.Remove(id);
                return null;
            }
            s.LastSeen = DateTime.Now;
            return s;
        }

        /// <summary>
        /// The live session of a user, or null.
        /// </summary>
        public Session SessionOf(string entId, string loginName)
        {
            Session s = m_Sessions.Values.FirstOrDefault(x => x.EntId == entId && x.LoginName == loginName);
            return s == null ? null : FindSession(s.Id);
        }

        public bool CloseSession(string id)
        {
            return id != null && m_Sessions.Remove(id);
        }
        #endregion

        #region Console
        /// <summary>
        /// Runs an operator command; false when the line is not a business server command.
        /// "sessions": lists the sessions; "kick [loginName|entId]": ends their sessions (all without
        /// one), so the client's next heartbeat hears "11"; "bulletin title | content": publishes a
        /// bulletin.
        /// </summary>
        public bool Command(string line)
        {
            string[] parts = line.Trim().Split(new[] { ' ' }, 2, StringSplitOptions.RemoveEmptyEntries);
            string arg = parts.Length > 1 ? parts[1].Trim() : null;
            lock (m_Lock)
            {
                switch (parts[0].ToLowerInvariant())
                {
                    case "sessions":
                        foreach (Session s in m_Sessions.Values)
                            Log("http", s.Id + " " + s.LoginName + "@" + s.EntId + " last seen " + s.LastSeen.ToString("HH:mm:ss"));
                        return true;
                    case "kick":
                        List<Session> gone = m_Sessions.Values.Where(s => arg == null || s.LoginName == arg || s.EntId == arg).ToList();
                        gone.ForEach(s => m_Sessions.Remove(s.Id));
                        Log("http", "ended " + gone.Count + " session(s)");
                        return true;
                    case "bulletin":
                        string[] text = (arg ?? string.Empty).Split(new[] { '|' }, 2);
                        JObject b = SmsHandlers.AddBulletin(Store, text[0].Trim(), text.Length > 1 ? text[1].Trim() : string.Empty);
                        Store.SaveChanged();
                        Log("http", "bulletin " + b["id"] + " published");
                        return true;
                    default:
                        return false;
                }
            }
        }

        internal static void Log(string area, string text)
        {
            Console.WriteLine(DateTime.Now.ToString("HH:mm:ss") + " [" + area + "] " + text);
        }
        #endregion

        #region Replies
        /// <summary>
        /// A JSON reply with returnCode, returnMsg and, when given, extraInfo.
        /// </summary>
        public static JObject Result(string code, string msg = null, JObject extraInfo = null)
        {
            JObject o = new JObject();
            o["returnCode"] = code;
            o["returnMsg"] = msg ?? string.Empty;
            if (extraInfo != null)
                o["extraInfo"] = extraInfo;
            return o;
        }

        /// <summary>
        /// The enterprise of the caller's session; without a live session it answers "11" and
        /// returns null.
        /// </summary>
        public JObject EntOf(Call call)
        {
            JObject ent = call.Session == null ? null : Store.FindEnt(call.Session.EntId);
            if (ent == null)
                call.Json(Result("11", "用户未登录"));
            return ent;
        }
        #endregion
    }

    /// <summary>
    /// One request: its route, its form and query fields, its session, and the reply.
    /// </summary>
    public class Call
    {
        private readonly HttpListenerContext m_Context;

        public Call(HttpListenerContext context)
        {
            m_Context = context;
            string path = Regex.Replace(Uri.UnescapeDataString(context.Request.Url.AbsolutePath), "/{2,}", "/");
            Route = path.StartsWith("/app/", StringComparison.OrdinalIgnoreCase) ? path.Substring(4) : path;
            using (StreamReader reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
                Body = reader.ReadToEnd();
            Form = ParseForm(context.Request.Url.Query.TrimStart('?'));
            if ((context.Request.ContentType ?? string.Empty).Contains("form-urlencoded"))
                Form.Add(ParseForm(Body));
        }

        public string Route { get; private set; }
        public string Body { get; private set; }
        public NameValueCollection Form { get; private set; }
        public Session Session { get; set; }

        /// <summary>
        /// A form or query field; empty when absent.
        /// </summary>
        public string this[string key]
        {
            get { return Form[key] ?? string.Empty; }
        }

        public string Cookie(string name)
        {
            Cookie c = m_Context.Request.Cookies[name];
            return c == null ? null : c.Value;
        }

        /// <summary>
        /// Without a Path the cookie takes the request's, so on a re-login it replaces the stale
        /// JSESSIONID the client sent (HttpHelper keeps one cookie header and sends its first id).
        /// </summary>
        public void SetSessionCookie(Session s)
        {
            m_Context.Response.AppendHeader("Set-Cookie", "JSESSIONID=" + s.Id);
        }

        /// <summary>
        /// Decodes application/x-www-form-urlencoded text (UTF-8).
        /// </summary>
        public static NameValueCollection ParseForm(string text)
        {
            NameValueCollection form = new NameValueCollection();
            foreach (string pair in text.Split(new[] { '&' }, StringSplitOptions.RemoveEmptyEntries))
            {
                int i = pair.IndexOf('=');
                string key = i < 0 ? pair : pair.Substring(0, i);
                string value = i < 0 ? string.Empty : pair.Substring(i + 1);
                form.Add(Uri.UnescapeDataString(key.Replace('+', ' ')), Uri.UnescapeDataString(value.Replace('+', ' ')));
            }
            return form;
        }

        #region Replies
        public void Json(JObject o)
        {
            Text(o.ToString(Formatting.None));
        }

        /// <summary>
        /// A plain reply. The client URL-decodes every reply to a POST, so there '%' and '+' are sent
        /// encoded.
        /// </summary>
        public void Text(string text)
        {
            if (m_Context.Request.HttpMethod == "POST")
                text = text.Replace("%", "%25").Replace("+", "%2B");
            Write(text, "text/plain");
        }

        public void Html(string title, string body)
        {
            Write("<html><head><meta charset=\"utf-8\"><title>" + title + "</title></head><body>" + body + "</body></html>", "text/html");
        }

        public void Xml(string xml, int status = 200)
        {
            m_Context.Response.StatusCode = status;
            Write(xml, "text/xml");
        }

        public void Status(int code, string text)
        {
            m_Context.Response.StatusCode = code;
            Write(text, "text/plain");
        }

        private void Write(string text, string type)
        {
            byte[] bytes = new UTF8Encoding(false).GetBytes(text);
            m_Context.Response.ContentType = type + "; charset=utf-8";
            m_Context.Response.ContentLength64 = bytes.Length;
            m_Context.Response.OutputStream.Write(bytes, 0, bytes.Length);
        }
        #endregion
    }
}
