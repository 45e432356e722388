// Stand-in for the product's push server (the TCP side of 017_com's PushClient): logins,
// keep-alives, dials turned into Setup/Ring/Answer/Release, and forced logouts.
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using com.ElraTra.pushserver.protocol;

namespace NSuiteServer.Push
{
    /// <summary>
    /// Listens on 127.0.0.1 and keeps one <see cref="PushSession"/> per connected client.
    /// </summary>
    public class PushServer
    {
        #region Const values
        /// <summary>
        /// A client that sent nothing for this long (three missed 8 s keep-alives and some) is dropped.
        /// </summary>
        public static readonly TimeSpan ActiveTimeout = TimeSpan.FromSeconds(30);

        /// <summary>
        /// Time between the steps of a call: setup, ring, answer, release.
        /// </summary>
        public static readonly TimeSpan CallStep = TimeSpan.FromSeconds(2);
        #endregion

        #region Private values
        private TcpListener m_Listener;
        private readonly List<PushSession> m_Sessions = new List<PushSession>();
        private Timer m_SweepTimer;
        private int m_CallCounter;
        #endregion

        /// <summary>
        /// When not zero, each client is forced out this long after its login.
        /// </summary>
        public TimeSpan ForceLogoutAfter { get; set; }

        /// <summary>
        /// Starts listening on 127.0.0.1:<paramref name="port"/>.
        /// </summary>
        public void Start(int port)
        {
            m_Listener = new TcpListener(IPAddress.Loopback, port);
            m_Listener.Start();
            m_SweepTimer = new Timer(Sweep, null, 1000, 1000);
            Thread t = new Thread(AcceptLoop) { IsBackground = true };
            t.Start();
            Log("push server listening on 127.0.0.1:" + port);
        }

        private void AcceptLoop()
        {
            try
            {
                while (true)
                {
                    TcpClient client = m_Listener.AcceptTcpClient();
                    PushSession session = new PushSession(this, client);
                    lock (m_Sessions)
                        m_Sessions.Add(session);
                    Thread t = new Thread(session.Run) { IsBackground = true };
                    t.Start();
                }
            }
            catch (Exception ex)
            {
                Log("accept stopped: " + ex.Message);
            }
        }

        #region Sessions
        internal void Remove(PushSession session)
        {
            lock (m_Sessions)
                m_Sessions.Remove(session);
        }

        /// <summary>
        /// Logged-in sessions whose login number (bare or "entId-number") is <paramref name="phoneNumber"/>;
        /// all logged-in sessions when it is null.
        /// </summary>
        private List<PushSession> Find(string phoneNumber)
        {
            lock (m_Sessions)
                return m_Sessions.FindAll(s => s.LoggedIn
                    && (phoneNumber == null || s.PhoneNumber == phoneNumber || s.PhoneNumber == s.EntId + "-" + phoneNumber));
        }

        /// <summary>
        /// Called by a session after it accepted a login: an older session of the same number is
        /// logged out by force, as when the account logs in elsewhere.
        /// </summary>
        internal void LoggedIn(PushSession session)
        {
            foreach (PushSession old in Find(session.PhoneNumber))
                if (old != session)
                    old.ForceLogout();
        }

        /// <summary>
        /// Drops silent clients and forces out those past <see cref="ForceLogoutAfter"/>.
        /// </summary>
        private void Sweep(object state)
        {
            DateTime now = DateTime.Now;
            List<PushSession> sessions;
            lock (m_Sessions)
                sessions = new List<PushSession>(m_Sessions);
            foreach (PushSession s in sessions)
            {
                if (now - s.LastActive > ActiveTimeout)
                {
                    Log(s + " missed its keep-alives, dropped");
                    s.Close();
                }
                else if (s.LoggedIn && ForceLogoutAfter > TimeSpan.Zero && !s.ForcedOut && now - s.LoginTime > ForceLogoutAfter)
                    s.ForceLogout();
            }
        }
        #endregion

        #region Calls
        /// <summary>
        /// A new call id.
        /// </summary>
        internal string NewCallId()
        {
            return DateTime.Now.ToString("yyyyMMddHHmmss") + "-" + Interlocked.Increment(ref m_CallCounter);
        }

        /// <summary>
        /// Rings an incoming call from <paramref name="callingNumber"/> at every client of
        /// <paramref name="phoneNumber"/>; it is answered and released like a dialled call, or,
        /// when <paramref name="answered"/> is false, released unanswered after its ring.
        /// </summary>
        public int CallIn(string phoneNumber, string callingNumber, bool answered = true)
        {
            List<PushSession> sessions = Find(phoneNumber);
            foreach (PushSession s in sessions)
                s.StartCall(callingNumber, phoneNumber, RingRequestMessage.CallType_In, null, answered);
            return sessions.Count;
        }
        #endregion

        /// <summary>
        /// Runs an operator command; false when the line is not a push command.
        /// "forcelogout [number]": forces out the clients of the number (all without one);
        /// "callin number caller [missed]": an incoming call from caller to number (not answered with "missed");
        /// "clients": lists the connected clients.
        /// </summary>
        public bool Command(string line)
        {
            string[] parts = line.Trim().Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            switch (parts[0].ToLowerInvariant())
            {
                case "forcelogout":
                    List<PushSession> sessions = Find(parts.Length > 1 ? parts[1] : null);
                    sessions.ForEach(s => s.ForceLogout());
                    Log("forced out " + sessions.Count + " client(s)");
                    return true;
                case "callin":
                    if (parts.Length < 3)
                        Log("usage: callin number caller [missed]");
                    else
                        Log("call rung at " + CallIn(parts[1], parts[2], parts.Length < 4 || parts[3] != "missed") + " client(s)");
                    return true;
                case "clients":
                    lock (m_Sessions)
                        m_Sessions.ForEach(s => Log(s.ToString()));
                    return true;
                default:
                    return false;
            }
        }

        internal static void Log(string text)
        {
            Console.WriteLine(DateTime.Now.ToString("HH:mm:ss") + " [push] " + text);
        }
    }
}
