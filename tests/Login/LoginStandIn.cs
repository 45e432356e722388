using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.Serialization;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using NSuite;
using NSuite.Login;
using NSuiteServer.Business;
using NSuiteServer.Push;

namespace Tests.Login
{
    /// <summary>
    /// The business and push server stand-ins (stubs/NSuiteServer) in this process on free loopback
    /// ports over a copy of their seed data, and the program's own files (System.config, User.config,
    /// Data\sysdata.ns, Config.dat, the shared proxy file) in a fresh folder of their own, with
    /// System.config pointing the sign-in at the stand-in as a user would set it.
    /// </summary>
    internal static class LoginStandIn
    {
        private static readonly Lazy<BusinessServer> m_Server = new Lazy<BusinessServer>(NewServer);

        /// <summary>
        /// The shared stand-in.
        /// </summary>
        public static BusinessServer Server
        {
            get { return m_Server.Value; }
        }

        /// <summary>
        /// The folder of the program's files installed by the last <see cref="Use"/>.
        /// </summary>
        public static string Folder { get; private set; }

        /// <summary>
        /// A stand-in of its own (business and push server) over a fresh copy of the seed data.
        /// </summary>
        public static BusinessServer NewServer()
        {
            string data = Path.Combine(Path.GetTempPath(), "nsuite-login-tests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(data);
            foreach (string file in Directory.GetFiles(Path.Combine(RepositoryFolder, "stubs", "NSuiteServer", "Data")))
                File.Copy(file, Path.Combine(data, Path.GetFileName(file)));
            int pushPort = FreePort();
            new PushServer().Start(pushPort);
            BusinessServer server = new BusinessServer(data, pushPort);
            server.Start(FreePort());
            return server;
        }

        /// <summary>
        /// Stops a stand-in's HTTP listener: the server is gone for the client.
        /// </summary>
        public static void Stop(BusinessServer server)
        {
            ((HttpListener)typeof(BusinessServer).GetField("m_Listener", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(server)).Close();
        }

        /// <summary>
        /// Installs fresh copies of the program's files pointing at <paramref name="server"/> (LoginIp
        /// <paramref name="loginIp"/>): ConfigManager over System.config and User.config (its own
        /// constructor reads them beside Application.StartupPath, the SDK's folder under the test
        /// host), SystemConfig and SerializedManager in the same folder, the proxy file, and the boss
        /// phone reset pointed at the sign-in address as at start.
        /// </summary>
        public static void Use(BusinessServer server, string loginIp = "127.0.0.1")
        {
            Folder = Path.Combine(Path.GetTempPath(), "nsuite-login-tests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(Folder, "Data"));
            string bin = AppDomain.CurrentDomain.BaseDirectory;
            string system = File.ReadAllText(Path.Combine(bin, "System.config"));
            system = Regex.Replace(system, "key=\"(LoginIp)\" value=\"[^\"]*\"", "key=\"$1\" value=\"" + loginIp + "\"");
            system = Regex.Replace(system, "key=\"(LoginPort|HeartbeatPort)\" value=\"[^\"]*\"", "key=\"$1\" value=\"" + server.Port + "\"");
            system = Regex.Replace(system, "127.0.0.1:18080", "127.0.0.1:" + server.Port);
            File.WriteAllText(Path.Combine(Folder, "System.config"), system);
            File.Copy(Path.Combine(bin, "User.config"), Path.Combine(Folder, "User.config"));
            File.Copy(Path.Combine(bin, "ProxyOption.config"), Path.Combine(Folder, "ProxyOption.config"));
            ConfigManager.ConfigTypeDic = new Dictionary<ConfigType, string>
            {
                { ConfigType.System, Path.Combine(Folder, "System.config") },
                { ConfigType.User, Path.Combine(Folder, "User.config") },
                { ConfigType.Prox, Path.Combine(Folder, "ProxyOption.config") },
                { ConfigType.DataSyn, Path.Combine(Folder, "DataSyn.config") },
            };
            ConfigManager config = (ConfigManager)FormatterServices.GetUninitializedObject(typeof(ConfigManager));
            typeof(ConfigManager).GetMethod("GetAllConfig", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(config, null);
            typeof(ConfigManager).GetField("instance", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, config);
            ConfigurationHelper.Instance.LoadEx(Path.Combine(Folder, "ProxyOption.config"));

            System.Configuration.ExeConfigurationFileMap map = new System.Configuration.ExeConfigurationFileMap();
            map.ExeConfigFilename = Path.Combine(Folder, "Data", "sysdata.ns");
            object sys = Instance("NSuite.Config.SystemConfig");
            sys.GetType().GetField("configFile", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(sys, map);
            SetField(Instance("NSuite.SerializedManager"), "strPath", Path.Combine(Folder, "Config.dat"));
            SetField(ResetPwdBySmsManager.Instance, "APPPATH", "http://" + loginIp + ":" + server.Port + "/");
            HttpHelper.m_DicCookie.Remove(HttpHelper.SESSIONID);
        }

        /// <summary>
        /// Leaves the singletons a login fills as a fresh start has them, for the tests that follow:
        /// the push client disconnected and not a switchboard, online, no proxy, no user data.
        /// </summary>
        public static void Reset()
        {
            ElraTra.PushClient.PushClient.Instance.DisConnect();
            ElraTra.PushClient.PushClient.Instance.Init("127.0.0.1", 0, string.Empty, string.Empty, 0, false);
            LoginService.Instance.OnlineStatus = OnlineStatus.Online;
            HttpHelper.ProxyMode = EnumHttpMode.Direct;
            Internal("NSuite.User.UserData").GetField("instance", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, null);
        }

        /// <summary>
        /// Signs in through LoginService as the login window does; with several bound phones the one
        /// at <paramref name="phone"/> is picked, as in the phone dialog. Returns the failure text
        /// shown in the login window, or null on success.
        /// </summary>
        public static string Login(string number, string password, LoginMode mode = LoginMode.Normal, string user = "", int phone = 0)
        {
            string failure = null;
            LoginService.LoginEventHandler failed = delegate(string status) { failure = status; };
            LoginService.LoginEventHandler pick = delegate(string status) { PickPhone(phone); };
            LoginService.Instance.LoginFailed += failed;
            LoginService.Instance.PhoneSpecifying += pick;
            try
            {
                LoginService.Instance.InitLoginInfo(mode, number, user, password);
                LoginService.Instance.Login();
            }
            finally
            {
                LoginService.Instance.LoginFailed -= failed;
                LoginService.Instance.PhoneSpecifying -= pick;
            }
            return failure;
        }

        /// <summary>
        /// LoginService.ReLogin (the heartbeat's re-login), picking the first bound phone when asked.
        /// </summary>
        public static bool ReLogin()
        {
            LoginService.LoginEventHandler pick = delegate(string status) { PickPhone(0); };
            LoginService.Instance.PhoneSpecifying += pick;
            try
            {
                return LoginService.Instance.ReLogin();
            }
            finally
            {
                LoginService.Instance.PhoneSpecifying -= pick;
            }
        }

        /// <summary>
        /// Chooses one of the bound phones offered (UserData.PhoneWapperList), as FormPhonesSelect does.
        /// </summary>
        public static void PickPhone(int index)
        {
            PhoneWapper[] phones = (PhoneWapper[])Get(UserData, "PhoneWapperList");
            UserData.GetType().GetProperty("SpecifyPhoneWapper").SetValue(UserData, phones[index], null);
        }

        /// <summary>
        /// Answers the first dialog of type <typeparamref name="T"/> that the code shows modally on
        /// this thread (a Windows Forms timer ticks inside its modal loop).
        /// </summary>
        public static void Answer<T>(Action<T> answer) where T : Form
        {
            Timer timer = new Timer { Interval = 200 };
            timer.Tick += delegate
            {
                foreach (Form form in Application.OpenForms)
                {
                    if (form is T && form.Visible)
                    {
                        timer.Dispose();
                        answer((T)form);
                        return;
                    }
                }
            };
            timer.Start();
        }

        /// <summary>
        /// NSuite.User.UserData.Instance (internal to the program).
        /// </summary>
        public static object UserData
        {
            get { return Instance("NSuite.User.UserData"); }
        }

        /// <summary>
        /// A value of Data\sysdata.ns, read through NSuite.Config.SystemConfig.
        /// </summary>
        public static string SysData(string key)
        {
            object sys = Instance("NSuite.Config.SystemConfig");
            return (string)sys.GetType().GetMethod("GetValue").Invoke(sys, new object[] { key });
        }

        /// <summary>
        /// The last SMS the stand-in sent to a number.
        /// </summary>
        public static string LastSmsTo(BusinessServer server, string number)
        {
            string content = null;
            foreach (var sms in server.Store.List("sms"))
                if ((string)sms["receiver"] == number)
                    content = (string)sms["content"];
            return content;
        }

        public static object Instance(string type)
        {
            return Internal(type).GetProperty("Instance").GetValue(null, null);
        }

        public static Type Internal(string type)
        {
            return typeof(LoginService).Assembly.GetType(type, true);
        }

        public static object Get(object target, string property)
        {
            return target.GetType().GetProperty(property, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).GetValue(target, null);
        }

        public static object Call(object target, string method, params object[] args)
        {
            return target.GetType().GetMethod(method).Invoke(target, args);
        }

        /// <summary>
        /// Points a field of one of the program's singletons, e.g. a URL fixed when it was built.
        /// </summary>
        public static void SetField(object target, string field, object value)
        {
            target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(target, value);
        }

        public static int FreePort()
        {
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return port;
        }

        private static string RepositoryFolder
        {
            get
            {
                string dir = AppDomain.CurrentDomain.BaseDirectory;
                while (!Directory.Exists(Path.Combine(dir, "stubs", "NSuiteServer", "Data")))
                {
                    dir = Path.GetDirectoryName(dir.TrimEnd(Path.DirectorySeparatorChar));
                    if (dir == null)
                        throw new DirectoryNotFoundException("stubs/NSuiteServer/Data is not above " + AppDomain.CurrentDomain.BaseDirectory);
                }
                return dir;
            }
        }
    }
}
