/*
 * Exposes paths derived from the appSettings of a Configuration it is given, held in a lazily
 * created singleton. Each property reads its keys afresh on every get, so changes to the
 * Configuration show at once, and the private fields only keep the last value returned.
 * GobalCFGFullPath combines AppParentPath, then the GobalProxyCFGPath setting, then the
 * GobalProxyCFGFileName setting. All path properties need Configuration set first, and a missing
 * key throws when its Value is read.
 */
using System;
using System.Configuration;
using System.IO;

namespace NSuite
{
    public class LocalConfiguration:IConfiguration
    {
        private LocalConfiguration()
        {
        }
        public string GobalCFGPath
        {
            get
            {
                m_GobalCFGPath = m_Configuration.AppSettings.Settings["GobalProxyCFGPath"].Value;
                return m_GobalCFGPath;
            }
        }
        public string GobalCFGABSPath
        {
            get
            {
                // Path.Combine returns GobalProxyCFGPath unchanged when it is absolute. A relative
                // value is resolved under the application's parent folder.
                m_GobalCFGABSPath = Path.Combine(this.AppParentPath, GobalCFGPath);
                return m_GobalCFGABSPath;
            }
        }
        public string GobalCFGFileName
        {
            get
            {
                m_GobalCFGFileName = m_Configuration.AppSettings.Settings["GobalProxyCFGFileName"].Value;
                return m_GobalCFGFileName;
            }
        }
        public string GobalCFGFullPath
        {
            get
            {
                m_GobalCFGFullPath = Path.Combine(GobalCFGABSPath, GobalCFGFileName);
                return m_GobalCFGFullPath;
            }
        }
        //应用程序的安装路径，用于在非安装情况下得到应用程序的绝对路径，再由此路径确定其它所需路径
        public string AppPath
        {
            get
            {
                m_AppPath = m_Configuration.AppSettings.Settings["AppPath"].Value;
                return m_AppPath;
            }
        }
        //得到应用程序安装的父路径，用于在非安装情况下得到应用程序的绝对路径，再由此路径确定其它所需路径
        public string AppParentPath
        {
            get
            {
                //应用程序的绝对路径可能为一级子目录:(例如1)AppDir；(2)AppDir\bin，此时应用程序的安装路径应设置到AppDir
                //相对于上述的情况：AppPath=AppDir，AppPath=AppDir\bin
                string executablePath = System.Windows.Forms.Application.StartupPath;  //应用程序的绝对路径
                string appParentPath = string.Empty;
                // Case-insensitive suffix test. Example: StartupPath "C:\AppDir\bin" with AppPath
                // "bin" ends with "BIN", so the length kept is 13 - 3 - 1 = 9 and the result is
                // "C:\AppDir". The extra 1 drops the separator before AppPath.
                if (executablePath.ToUpper().EndsWith(AppPath.ToUpper()))
                {
                    appParentPath = executablePath.Substring(0, executablePath.Length - AppPath.Length - 1);
                }
                else
                {
                    // When the startup folder does not end with AppPath, the folder itself is used
                    // as the parent path.
                    appParentPath = executablePath;
                }

                return appParentPath;
            }
        }

        #region IConfiguration 成员

        private static LocalConfiguration m_Instance = null;
        private static object m_LockObject = new object();
        public static LocalConfiguration Instance
        {
            get
            {
                if (m_Instance == null)
                {
                    System.Threading.Monitor.Enter(m_LockObject);
                    try
                    {
                        if (m_Instance == null)
                            m_Instance = new LocalConfiguration();
                    }
                    finally
                    {
                        System.Threading.Monitor.Exit(m_LockObject);
                    }
                }
                return m_Instance;
            }
        }

        private Configuration m_Configuration = null;
        private string m_GobalCFGPath = string.Empty;
        private string m_GobalCFGABSPath = string.Empty;
        private string m_GobalCFGFileName = string.Empty;
        private string m_GobalCFGFullPath = string.Empty;
        private string m_AppPath = string.Empty;

        /// <summary>
        /// Set by ConfigurationHelper.LoadGobalConfig from the executable's own .config. Unlike
        /// ProxyConfiguration, it is not replaced by LoadEx.
        /// </summary>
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

        #endregion
    }
}
