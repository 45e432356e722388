namespace CommonAutoUpdate
{
    using System;
    using System.IO;
    using System.Configuration;
    using System.Windows.Forms;
    using ProxyOption;

    /// <summary>
    /// Holds the exe's own config; its paths find the shared proxy file relative to the folder
    /// above the app.
    /// </summary>
    public class LocalConfiguration : IConfiguration
    {
        private LocalConfiguration()
        {}

        private static LocalConfiguration m_Instance = null;
        private static Object m_LockObject = new Object();
        string m_GobalProxyCFGPath = String.Empty;
        string m_GobalProxyCFGABSPath = String.Empty;
        string m_GobalProxyCFGFileName = String.Empty;
        string m_GobalProxyCFGFullPath = String.Empty;
        string m_AppPath = String.Empty;
        private Configuration m_Configuration = null;

        public string GobalProxyCFGPath
        {
            get
            {
                m_GobalProxyCFGPath = m_Configuration.AppSettings.Settings["GobalProxyCFGPath"].Value;
                return m_GobalProxyCFGPath;
            }
        }
        public string GobalProxyCFGABSPath
        {
            get
            {
                // Relative to AppParentPath; if GobalProxyCFGPath is rooted, Path.Combine returns
                // it unchanged.
                m_GobalProxyCFGABSPath = System.IO.Path.Combine(AppParentPath, GobalProxyCFGPath);
                return m_GobalProxyCFGABSPath;
            }
        }
        public string GobalProxyCFGFileName
        {
            get
            {
                m_GobalProxyCFGFileName = m_Configuration.AppSettings.Settings["GobalProxyCFGFileName"].Value;
                return m_GobalProxyCFGFileName;
            }
        }
        public string GobalProxyCFGFullPath
        {
            get
            {
                // Same path used for the existence check, the copy target and LoadEx, so they all
                // agree on where the file lives.
                m_GobalProxyCFGFullPath = System.IO.Path.Combine(GobalProxyCFGABSPath, GobalProxyCFGFileName);
                return m_GobalProxyCFGFullPath;
            }
        }
        public string AppPath
        {
            get
            {
                m_AppPath = m_Configuration.AppSettings.Settings["AppPath"].Value;
                return m_AppPath;
            }
        }
        public string AppParentPath
        {
            get
            {
                string appPath = System.Windows.Forms.Application.StartupPath;
                string appParentPath = string.Empty;
                // If the startup path ends with the AppPath value, case ignored, the app folder
                // plus its separator is cut off. Example: "C:\Tool\bin" with AppPath "bin" gives
                // "C:\Tool".
                if (appPath.ToUpper().EndsWith(this.AppPath.ToUpper()))
                {
                    // The extra -1 drops the separator before the AppPath folder; an empty AppPath
                    // matches every path and cuts off only the last character.
                    appParentPath = appPath.Substring(0, appPath.Length - this.AppPath.Length - 1);
                }
                else
                {
                    appParentPath = appPath;
                }
                return appParentPath;
            }
        }

        /// <summary>
        /// 创建LocalConfiguration的静态的实例
        /// </summary>
        public static LocalConfiguration Instance
        {
            get
            {
                if (m_Instance == null)
                {
                    lock (m_LockObject)
                    {
                        if (m_Instance == null)
                            m_Instance = new LocalConfiguration();
                    }
                }

                return m_Instance;
            }
        }

        public Configuration Configuration
        {
            get
            {
                return m_Configuration;
            }
            set
            {
                m_Configuration = value;
            }
        }
    }
}
