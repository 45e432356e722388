/*
 * Gives the updater one shared object through which every setting is read from, or written to, the
 * appSettings of a Configuration that the caller assigns. Instance creates that object once under
 * a lock, and Configuration must be set before any other property is used, because every getter
 * and setter goes through m_Configuration. Read-only properties return the stored text, and
 * ProductBasePath and LogPath first resolve it against the updater's startup folder. The
 * install-state properties write text back into the same settings and turn it into booleans again
 * on reading.
 */
namespace CommonAutoUpdate
{
    using System;
    using System.IO;
    using System.Configuration;
    using System.Windows.Forms;
    using ProxyOption;

    /// <summary>
    /// The updater's own settings and state, kept as appSettings keys of the same names in the
    /// shared file that ConfigurationHelper.LoadEx opens (Config\LiveUpdate.exe.config; 012 writes
    /// UpdateCheckVersionURL, ProductType, TerminalType and AreaName there). Values are read from
    /// the Configuration on every access; the written ones reach the file on
    /// ConfigurationHelper.Save.
    /// </summary>
    public class GlobalConfiguration : IConfiguration
    {
        private GlobalConfiguration()
        {
        }

        private static GlobalConfiguration m_Instance = null;
        private static Object m_LockObject = new Object();
        /// <summary>
        /// Stays null until the Configuration setter is called; GetValue and SetValue use it with
        /// no null check.
        /// </summary>
        private Configuration m_Configuration = null;

        #region 读写appSettings
        /// <summary>
        /// A missing key reads as an empty string.
        /// </summary>
        private string GetValue(string key)
        {
            // The indexer returns null for a missing key, which is read as an empty string.
            KeyValueConfigurationElement element = m_Configuration.AppSettings.Settings[key];
            return element == null ? string.Empty : element.Value;
        }

        /// <summary>
        /// A missing key is added, so state written by the updater always reaches the file.
        /// </summary>
        private void SetValue(string key, string value)
        {
            // SetValue only changes the in-memory settings.
            if (m_Configuration.AppSettings.Settings[key] == null)
                m_Configuration.AppSettings.Settings.Add(key, value);
            else
                m_Configuration.AppSettings.Settings[key].Value = value;
        }

        /// <summary>
        /// A relative folder is taken from the updater's startup folder.
        /// </summary>
        private static string FromStartupPath(string path)
        {
            // Path.Combine returns the second path unchanged when it is absolute, so absolute
            // settings pass through; an empty value resolves to the startup folder itself. For
            // example, "..\Logs" with startup folder C:\App\Update becomes C:\App\Logs after
            // GetFullPath.
            return Path.GetFullPath(Path.Combine(Application.StartupPath, path));
        }
        #endregion

        #region 服务器及产品
        /// <summary>
        /// 版本检测的URL地址
        /// </summary>
        public string UpdateCheckVersionURL
        {
            get { return GetValue("UpdateCheckVersionURL"); }
        }

        public string UpdateServerAlias
        {
            get { return GetValue("UpdateServerAlias"); }
        }

        public string TerminalType
        {
            get { return GetValue("TerminalType"); }
        }

        public string AreaName
        {
            get { return GetValue("AreaName"); }
        }

        public string ProductType
        {
            get { return GetValue("ProductType"); }
        }

        public string EnterpriseID
        {
            get { return GetValue("EnterpriseID"); }
        }

        public string ProductName
        {
            get { return GetValue("ProductName"); }
        }

        public string MainWindowCaption
        {
            get { return GetValue("MainWindowCaption"); }
        }

        /// <summary>
        /// 产品的安装目录(相对路径以升级程序所在目录为准)
        /// </summary>
        public string ProductBasePath
        {
            get { return FromStartupPath(GetValue("ProductBasePath")); }
        }

        /// <summary>
        /// 产品的启动文件名
        /// </summary>
        public string ProductEntry
        {
            get { return GetValue("ProductEntry"); }
        }

        public string ProductEntryFullPath
        {
            // Built from the resolved ProductBasePath, so a relative base path is also taken from
            // the startup folder here.
            get { return Path.Combine(ProductBasePath, ProductEntry); }
        }

        public string ForceKillEntry
        {
            get { return GetValue("ForceKillEntry"); }
        }

        /// <summary>
        /// 不做备份的启动项,以逗号分隔
        /// </summary>
        public string NoBackupLogicID
        {
            get { return GetValue("NoBackupLogicID"); }
        }

        /// <summary>
        /// 不直接覆盖产品目录的启动项,以逗号分隔
        /// </summary>
        public string NoCopyLogicID
        {
            get { return GetValue("NoCopyLogicID"); }
        }
        #endregion

        #region 目录及日志
        /// <summary>
        /// 下载临时目录,相对于升级程序所在目录
        /// </summary>
        public string TempPath
        {
            // Returned as stored, not resolved against the startup folder.
            get { return GetValue("TempPath"); }
        }

        /// <summary>
        /// 解压目录,相对于升级程序所在目录
        /// </summary>
        public string UnpackPath
        {
            get { return GetValue("UnpackPath"); }
        }

        /// <summary>
        /// 备份目录,相对于升级程序所在目录
        /// </summary>
        public string BackupPath
        {
            get { return GetValue("BackupPath"); }
        }

        public string LogPath
        {
            get { return FromStartupPath(GetValue("LogPath")); }
        }

        /// <summary>
        /// 日志级别(CommonLogger.Level的名称),无法识别时为ALL
        /// </summary>
        public CommonLogger.Level LogLevel
        {
            get
            {
                CommonLogger.Level level = CommonLogger.Level.ALL;
                try
                {
                    // Parsing ignores case, so "error" and "ERROR" give the same level; an empty
                    // or unknown name raises ArgumentException and the level stays ALL.
                    level = (CommonLogger.Level)Enum.Parse(typeof(CommonLogger.Level), GetValue("LogLevel"), true);
                }
                catch (ArgumentException)
                {
                }
                return level;
            }
        }
        #endregion

        #region 升级状态(读写)
        public string InstalledVersion
        {
            get { return GetValue("InstalledVersion"); }
            set { SetValue("InstalledVersion", value); }
        }

        public string InstallingVersion
        {
            get { return GetValue("InstallingVersion"); }
            set { SetValue("InstallingVersion", value); }
        }

        public bool IsInstalled
        {
            get
            {
                bool isInstalled = false;
                // TryParse accepts "True" or "False" in any case; anything else, including a
                // missing key, leaves false.
                Boolean.TryParse(GetValue("IsInstalled"), out isInstalled);
                return isInstalled;
            }
            // Stored as "True" or "False", the text bool.ToString gives, which the getter reads
            // back.
            set { SetValue("IsInstalled", value.ToString()); }
        }

        /// <summary>
        /// 升级过程中为true,更新完成后为false;为true时下次启动强制升级
        /// </summary>
        public bool IsDirty
        {
            get
            {
                bool isDirty = false;
                Boolean.TryParse(GetValue("IsDirty"), out isDirty);
                return isDirty;
            }
            set { SetValue("IsDirty", value.ToString()); }
        }

        public string LastUpdated
        {
            get { return GetValue("LastUpdated"); }
            set { SetValue("LastUpdated", value); }
        }
        #endregion

        /// <summary>
        /// 创建GlobalConfiguration的静态的实例
        /// </summary>
        public static GlobalConfiguration Instance
        {
            get
            {
                // The first check avoids the lock once the instance exists; the second, inside the
                // lock, keeps two threads that both saw null from creating two instances.
                if (m_Instance == null)
                {
                    lock (m_LockObject)
                    {
                        if (m_Instance == null)
                            m_Instance = new GlobalConfiguration();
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
