using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.Serialization;
using System.Text.RegularExpressions;
using NSuite;
using NSuite.Login;
using NSuiteServer.Business;
using NSuiteServer.Push;

namespace Tests.Login
{
    /// <summary>
    /// The business and push server stand-ins (stubs/NSuiteServer) in this process on free loopback
    /// ports over a copy of their seed data, and the program's own files (System.config, User.config,
    /// Data\sysdata.ns, Config.dat, the proxy file) in a folder of their own, with System.config
    /// pointing the sign-in at the stand-in as a user would set it.
    /// </summary>
    internal static class LoginStandIn
    {
        private static readonly object m_Lock = new object();
        private static BusinessServer m_Server;

        /// <summary>
        /// The folder holding this run's copies of the program's files.
        /// </summary>
        public static string Folder { get; private set; }

        /// <summary>
        /// The running business server; the first use starts both servers and installs the files.
        /// </summary>
        public static BusinessServer Server
        {
            get
            {
                lock (m_Lock)
                {
                    if (m_Server == null)
                    {
                        Folder = Path.Combine(Path.GetTempPath(), "nsuite-login-tests", Guid.NewGuid().ToString("N"));
                        string data = Path.Combine(Folder, "server");
                        Directory.CreateDirectory(data);
                        foreach (string file in Directory.GetFiles(Path.Combine(RepositoryFolder, "stubs", "NSuiteServer", "Data")))
                            File.Copy(file, Path.Combine(data, Path.GetFileName(file)));
                        int pushPort = FreePort();
                        new PushServer().Start(pushPort);
                        BusinessServer server = new BusinessServer(data, pushPort);
                        server.Start(FreePort());
                        UseProgramFiles(server.Port);
                        m_Server = server;
                    }
                    return m_Server;
                }
            }
        }

        /// <summary>
        /// Signs in through LoginService as the login window does (normal mode); with several bound
        /// phones the first one is picked, as the phone dialog would. Returns the failure text, or
        /// null on success.
        /// </summary>
        public static string Login(string number, string password)
        {
            BusinessServer server = Server;
            string failure = null;
            LoginService.LoginEventHandler failed = delegate(string status) { failure = status; };
            LoginService.LoginEventHandler pick = delegate(string status) { PickPhone(0); };
            LoginService.Instance.LoginFailed += failed;
            LoginService.Instance.PhoneSpecifying += pick;
            try
            {
                LoginService.Instance.InitLoginInfo(LoginMode.Normal, number, string.Empty, password);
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
        /// Chooses one of the bound phones offered (UserData.PhoneWapperList), as FormPhonesSelect does.
        /// </summary>
        public static void PickPhone(int index)
        {
            object userData = UserData;
            PhoneWapper[] phones = (PhoneWapper[])Property(userData, "PhoneWapperList");
            Property(userData, "SpecifyPhoneWapper", phones[index]);
        }

        /// <summary>
        /// NSuite.User.UserData.Instance (internal to the program).
        /// </summary>
        public static object UserData
        {
            get { return Internal("NSuite.User.UserData").GetProperty("Instance").GetValue(null, null); }
        }

        /// <summary>
        /// Data\sysdata.ns through NSuite.Config.SystemConfig.
        /// </summary>
        public static string SysData(string key)
        {
            object config = Internal("NSuite.Config.SystemConfig").GetProperty("Instance").GetValue(null, null);
            return (string)config.GetType().GetMethod("GetValue").Invoke(config, new object[] { key });
        }

        public static void SetSysData(string key, string value)
        {
            object config = Internal("NSuite.Config.SystemConfig").GetProperty("Instance").GetValue(null, null);
            config.GetType().GetMethod("SetValue").Invoke(config, new object[] { key, value });
        }

        /// <summary>
        /// The last SMS the stand-in sent to a number (verification codes, new passwords).
        /// </summary>
        public static string LastSmsTo(string number)
        {
            string content = null;
            foreach (var sms in Server.Store.List("sms"))
                if ((string)sms["receiver"] == number)
                    content = (string)sms["content"];
            return content;
        }

        public static Type Internal(string name)
        {
            return typeof(LoginService).Assembly.GetType(name, true);
        }

        public static object Property(object target, string name, object value = null)
        {
            PropertyInfo p = target.GetType().GetProperty(name, BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic);
            if (value == null)
                return p.GetValue(target, null);
            p.SetValue(target, value, null);
            return value;
        }

        /// <summary>
        /// Installs ConfigManager over copies of System.config and User.config (its constructor reads
        /// them beside Application.StartupPath, the SDK's folder under the test host), and points
        /// SystemConfig (Data\sysdata.ns) and SerializedManager (Config.dat) into the same folder.
        /// </summary>
        private static void UseProgramFiles(int port)
        {
            string bin = AppDomain.CurrentDomain.BaseDirectory;
            string system = File.ReadAllText(Path.Combine(bin, "System.config"));
            system = Regex.Replace(system, "key=\"(LoginIp)\" value=\"[^\"]*\"", "key=\"$1\" value=\"127.0.0.1\"");
            system = Regex.Replace(system, "key=\"(LoginPort|HeartbeatPort)\" value=\"[^\"]*\"", "key=\"$1\" value=\"" + port + "\"");
            File.WriteAllText(Path.Combine(Folder, "System.config"), system);
            File.Copy(Path.Combine(bin, "User.config"), Path.Combine(Folder, "User.config"));
            File.Copy(Path.Combine(bin, "ProxyOption.config"), Path.Combine(Folder, "ProxyOption.config"));
            ConfigManager.ConfigTypeDic = new Dictionary<ConfigType, string>
            {
                { ConfigType.System, Path.Combine(Folder, "System.config") },
                { ConfigType.User, Path.Combine(Folder, "User.config") },
                { ConfigType.Prox, Path.Combine(Folder, "ProxyOption.config") },
            };
            ConfigManager config = (ConfigManager)FormatterServices.GetUninitializedObject(typeof(ConfigManager));
            typeof(ConfigManager).GetMethod("GetAllConfig", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(config, null);
            typeof(ConfigManager).GetField("instance", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, config);
            ConfigurationHelper.Instance.LoadEx(Path.Combine(Folder, "ProxyOption.config"));

            Directory.CreateDirectory(Path.Combine(Folder, "Data"));
            object sys = Internal("NSuite.Config.SystemConfig").GetProperty("Instance").GetValue(null, null);
            System.Configuration.ExeConfigurationFileMap map = new System.Configuration.ExeConfigurationFileMap();
            map.ExeConfigFilename = Path.Combine(Folder, "Data", "sysdata.ns");
            sys.GetType().GetField("configFile", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(sys, map);
            object serialized = Internal("NSuite.SerializedManager").GetProperty("Instance").GetValue(null, null);
            serialized.GetType().GetField("strPath", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(serialized, Path.Combine(Folder, "Config.dat"));
        }

        private static int FreePort()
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
