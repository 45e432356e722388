using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.Serialization;
using NSuite;
using NSuite.User;
using NSuiteServer.Business;

namespace Tests.Settings
{
    /// <summary>
    /// The business server stand-in, run in this process on a free loopback port over a copy of its
    /// seed data, with the program pointed at it (UserData.AppNodeUrl, the session cookie of
    /// HttpHelper, the proxy settings ControllerBase reads), and the program's settings files.
    /// </summary>
    internal static class StandIn
    {
        private static readonly object m_Lock = new object();
        private static BusinessServer m_Server;

        /// <summary>
        /// The running stand-in; the settings controllers take their URLs from it when first used.
        /// </summary>
        public static BusinessServer Server
        {
            get
            {
                lock (m_Lock)
                {
                    if (m_Server == null)
                    {
                        string data = Path.Combine(Path.GetTempPath(), "nsuite-settings-tests", Guid.NewGuid().ToString("N"));
                        Directory.CreateDirectory(data);
                        foreach (string file in Directory.GetFiles(Path.Combine(RepositoryFolder, "stubs", "NSuiteServer", "Data")))
                            File.Copy(file, Path.Combine(data, Path.GetFileName(file)));
                        TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
                        probe.Start();
                        int port = ((IPEndPoint)probe.LocalEndpoint).Port;
                        probe.Stop();
                        BusinessServer server = new BusinessServer(data, 0);
                        server.Start(port);
                        UserData.Instance.AppNodeUrl = server.AppNodeUrl;
                        ConfigurationHelper.Instance.LoadEx(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ProxyOption.config"));
                        m_Server = server;
                    }
                    return m_Server;
                }
            }
        }

        /// <summary>
        /// Signs the administrator of an enterprise in: later requests carry its session.
        /// </summary>
        public static void LoginAs(string entId)
        {
            Session session = Server.OpenSession(entId, "admin");
            HttpHelper.m_DicCookie[HttpHelper.SESSIONID] = "JSESSIONID=" + session.Id;
        }

        /// <summary>
        /// The last verification code the stand-in generated for a number.
        /// </summary>
        public static string CodeFor(string number)
        {
            string code = null;
            foreach (var sent in Server.Store.List("vcodes"))
                if ((string)sent["no"] == number)
                    code = (string)sent["code"];
            return code;
        }

        /// <summary>
        /// Installs ConfigManager.Instance over fresh copies of System.config and User.config. Its
        /// constructor reads them beside Application.StartupPath, which under the test host is the
        /// SDK's folder, where it would find none and stop the process. With a folder given, the
        /// files already there are read again, as at the program's next start.
        /// </summary>
        public static string UseSettingsFiles(string folder = null)
        {
            if (folder == null)
            {
                folder = Path.Combine(Path.GetTempPath(), "nsuite-settings-tests", Guid.NewGuid().ToString("N"));
                Directory.CreateDirectory(folder);
                foreach (string name in new[] { "System.config", "User.config" })
                    File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, name), Path.Combine(folder, name));
            }
            ConfigManager.ConfigTypeDic = new Dictionary<ConfigType, string>
            {
                { ConfigType.System, Path.Combine(folder, "System.config") },
                { ConfigType.User, Path.Combine(folder, "User.config") },
                { ConfigType.Prox, Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ProxyOption.config") },
                { ConfigType.DataSyn, Path.Combine(folder, "DataSyn.config") },
            };
            ConfigManager config = (ConfigManager)FormatterServices.GetUninitializedObject(typeof(ConfigManager));
            typeof(ConfigManager).GetMethod("GetAllConfig", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(config, null);
            typeof(ConfigManager).GetField("instance", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, config);
            return folder;
        }

        /// <summary>
        /// Installs the settings files unless a ConfigManager is installed already. A test class
        /// calls it from its constructor: Mono runs pmSys's type initializer, which asks for
        /// ConfigManager.Instance, as soon as it compiles a test method that uses pmSys.
        /// </summary>
        public static void EnsureSettingsFiles()
        {
            if (typeof(ConfigManager).GetField("instance", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null) == null)
                UseSettingsFiles();
        }

        /// <summary>
        /// Reads the settings files installed before a test again (ConfigManager keeps its tables
        /// in static fields), so a test's own settings do not reach the next test.
        /// </summary>
        public static void RestoreSettingsFiles(Dictionary<ConfigType, string> previous)
        {
            if (previous == null)
                return;
            ConfigManager.ConfigTypeDic = previous;
            typeof(ConfigManager).GetMethod("GetAllConfig", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(ConfigManager.Instance, null);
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
