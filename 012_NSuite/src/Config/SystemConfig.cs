/*
 * Stores a handful of per-installation settings (login flags, login ID and name, login method) in
 * a standalone configuration file, sysdata.ns, inside a Data folder under the application's
 * startup directory. One shared instance is used, and Init must run first because it builds the
 * file map that GetValue and SetValue open. Every read or write reopens the file, so each call
 * sees what the last save wrote. Each setting is its own ConfigData section, named by the key with
 * a "sys" prefix. The typed properties sit on top: booleans are stored as "TRUE"/"FALSE", and the
 * login method as its integer value.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Configuration;
using System.Security.Cryptography;
using System.IO.Compression;
using System.Web.Services.Protocols;
using CommonLogger;
using ElraTra.NSuite.Common.Global;
using System.Collections.Generic;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using NSuite.User;

namespace NSuite.Config
{
    internal class SystemConfig
    {
        /// <summary>
        /// Shared by GetValue and SetValue, so that only one of them at a time reopens the file and
        /// overwrites the shared systemConfig field.
        /// </summary>
        private static object syncObj = new object();

        /// <summary>
        /// Created eagerly when the class is first used. Init still has to be called on it before
        /// any setting is read or written.
        /// </summary>
        private static SystemConfig instance = new SystemConfig();
        public static SystemConfig Instance
        {
            get
            {
                return instance;
            }
        }
        public const string SYS_CONFIG_FILENAME = "sysdata.ns";
        public const string SYS_DATA_FOLDER = "Data";
        /// <summary>
        /// Joined to each key to form the section name, so "AutoLogin" is stored under the section
        /// "sysAutoLogin".
        /// </summary>
        public const string SYS_CONFIG_PREFIX = "sys";

        private string configFileName;
        /// <summary>
        /// Replaced on every GetValue or SetValue call, so it only ever holds the configuration
        /// from the most recent call.
        /// </summary>
        private Configuration systemConfig;
        private ExeConfigurationFileMap configFile;

        private SystemConfig()
        {
        }

        /// <summary>
        /// Creates the Data folder if it is missing and points the file map at sysdata.ns inside
        /// it. The file itself is not created here; a later save writes it.
        /// </summary>
        public void Init()
        {
            string folder = Path.Combine(Application.StartupPath, SYS_DATA_FOLDER);
            if (!Directory.Exists(folder))
            {
                Directory.CreateDirectory(folder);
            }

            configFileName = Path.Combine(folder, SYS_CONFIG_FILENAME);
            configFile = new ExeConfigurationFileMap();
            configFile.ExeConfigFilename = configFileName;
        }

        public string GetValue(string propName)
        {
            lock (syncObj)
            {
                // Reopened on every read instead of being cached, so a value saved by SetValue is
                // seen here straight away. Exceptions thrown while opening are not caught and
                // reach the caller.
                systemConfig = ConfigurationManager.OpenMappedExeConfiguration(configFile, ConfigurationUserLevel.None);
                if (systemConfig == null)
                    return string.Empty;
                propName = SYS_CONFIG_PREFIX + propName;
                // A section that is missing, or that is not a ConfigData, reads as an empty
                // string, the same as a stored empty value.
                if (((ConfigurationSection)systemConfig.Sections[propName] as ConfigData) == null)
                    return string.Empty;
                return (((ConfigurationSection)systemConfig.Sections[propName] as ConfigData).Value);
            }
        }
        /// <summary>
        /// Returns true only after the file has been saved. Any exception while opening, editing or
        /// saving is logged as a stack trace and turned into false.
        /// </summary>
        public bool SetValue(string propName, string value)
        {
            lock (syncObj)
            {
                try
                {
                    systemConfig = ConfigurationManager.OpenMappedExeConfiguration(configFile, ConfigurationUserLevel.None);
                    if (systemConfig == null)
                        return false;
                    propName = SYS_CONFIG_PREFIX + propName;
                    // An existing section takes the new value in place: Mono keeps a removed
                    // section's name, and adding it again throws.
                    ConfigData t = systemConfig.Sections[propName] as ConfigData;
                    if (t != null)
                    {
                        t.Value = value;
                    }
                    else
                    {
                        t = new ConfigData();
                        t.Value = value;
                        systemConfig.Sections.Add(propName, t);
                    }
                    // Modified mode writes only the sections that changed, so the other settings
                    // in the file are kept as they are.
                    systemConfig.Save(ConfigurationSaveMode.Modified);
                    ConfigurationManager.RefreshSection(propName);
                    return true;
                }
                catch (Exception e)
                {
                    Logger.ERROR(e.StackTrace);
                    return false;
                }
            }
        }

        #region 基本属性
        public bool GetBoolean(string key)
        {
            string val = GetValue(key);
            // The match ignores case, so "true" and "True" both count. An empty or missing value
            // reads as false.
            return val != null && val.ToUpper().Equals("TRUE");
        }

        public bool SetBoolean(string key, bool value)
        {
            // Writes the exact strings that GetBoolean compares against after upper-casing.
            string val = value ? "TRUE" : "FALSE";
            return SetValue(key, val);
        }

        public bool RememberLoginInfo
        {
            get
            {
                return GetBoolean("RememberLoginInfo");
            }
            set
            {
                // The bool returned by SetBoolean is dropped, so a failed save cannot be seen
                // through this property or the other property setters.
                SetBoolean("RememberLoginInfo", value);
            }
        }

        public bool AutoLogin
        {
            get
            {
                return GetBoolean("AutoLogin");
            }
            set
            {
                SetBoolean("AutoLogin", value);
            }
        }

        public string LoginID
        {
            get
            {
                return GetValue("LoginID");
            }
            set
            {
                SetValue("LoginID", value);
            }
        }

        public string LoginName
        {
            get
            {
                return GetValue("LoginName");
            }
            set
            {
                SetValue("LoginName", value);
            }
        }

        private NSuite.Login.LoginMode m_LoginMethod;
        public NSuite.Login.LoginMode LoginMethod
        {
            get
            {
                // When nothing is stored, this returns the last value this instance parsed or set.
                // Before any of those, that is the enum's zero value.
                string val = GetValue("LoginMethod");
                if (string.IsNullOrEmpty(val))
                    return m_LoginMethod;
                // The setter stores the number, and Enum.Parse also accepts numeric strings, so a
                // stored "2" becomes the member whose value is 2.
                m_LoginMethod = (NSuite.Login.LoginMode)Enum.Parse(typeof(NSuite.Login.LoginMode), val);
                return m_LoginMethod;
            }
            set
            {
                m_LoginMethod = value;
                SetValue("LoginMethod", ((int)m_LoginMethod).ToString());
            }
        }
        #endregion
    }
}
