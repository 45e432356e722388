/*
 * Stores per-user settings in a file named user.ns inside the user's data folder, using the .NET
 * configuration API with one ConfigurationSection per setting. Init must be called with the folder
 * before any read or write, because it builds the file map that GetValue and SetValue open. Each
 * read and write reopens the file under a static lock, so a value saved by one call is seen by the
 * next. The typed properties are thin wrappers over GetValue/SetValue and the boolean helpers,
 * keyed by the string constants.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Configuration;
using System.Windows.Forms;

namespace NSuite.User
{
    public class UserConfig
    {
        /// <summary>
        /// Shared by GetValue and SetValue; it also guards the userConfig field, which both methods
        /// reassign.
        /// </summary>
        private static object syncObj = new object();// 线程同步锁
        /// <summary>
        /// Single shared instance; its file map stays unset until Init runs.
        /// </summary>
        private static UserConfig instance = new UserConfig();
        /// <summary>
        /// 生日传话提醒-生日临近天数
        /// </summary>
        public const string LINKMAN_RECENT_BIRTH = "linkmanRecentBirth";
        public const string RECENTBIRTH_LASTDATE = "recentBirthLastDate";
        public const string SMSTEMPLATE_LASTDATE = "smsTemplateLastDate";
        public const string IS_WIZARD_OPENED = "isWizardOpened";
        public const string LOGIN_SPECIFIEDENTIDS = "specifiedEntIds";
        public const string ISHIDECALLREMIND = "isHideCallRemind";
        public const string USER_CONFIG_FILENAME = "user.ns";
        public const string USER_CONFIG_SMSFREDDREMINDSHOWSTR = "smsRemindShowStr";
        public const string ISHIDEUSERSMSREMIND = "isHideUserSmsRemind";

        private string configFileName = null;// 配置文件的文件名
        private System.Configuration.Configuration userConfig = null;
        private ExeConfigurationFileMap configFile = null;

        public static UserConfig Instance
        {
            get { return instance; }
        }

        private UserConfig() { }

        public static string GenerateUserDataPath(string userKey)
        {
            string userDataPath = Path.Combine(System.Windows.Forms.Application.StartupPath, "Data\\" + userKey);

            if (!Directory.Exists(userDataPath))
            {
                Directory.CreateDirectory(userDataPath);
            }
            return userDataPath;
        }

        public void Init(string userDataFolder)
        {
            // Only the path is recorded here; nothing is read or written until GetValue or
            // SetValue runs.
            this.configFileName = Path.Combine(userDataFolder, USER_CONFIG_FILENAME);
            configFile = new System.Configuration.ExeConfigurationFileMap();
            configFile.ExeConfigFilename = this.configFileName;
        }

        public string GetValue(string propName)
        {
            lock (syncObj)
            {
                // Reopening on every call rereads the file, so values saved since the last call
                // are picked up. This read is not wrapped in a try, so an unreadable file throws
                // to the caller.
                userConfig = System.Configuration.ConfigurationManager.OpenMappedExeConfiguration(configFile,
                                                           System.Configuration.ConfigurationUserLevel.None);

                if (userConfig == null) return string.Empty;

                // Each setting is its own section named by propName; a missing section, or one of
                // another type, yields an empty string.
                ConfigData value = userConfig.Sections[propName] as ConfigData;

                if (value == null) return string.Empty;

                return value.Value;
            }
        }

        /// <summary>
        /// Returns true only after the file has been saved; any exception is logged and reported as
        /// false.
        /// </summary>
        public bool SetValue(string propName, string value)
        {
            lock (syncObj)
            {
                try
                {
                    userConfig = System.Configuration.ConfigurationManager.OpenMappedExeConfiguration(configFile,
                                                                               System.Configuration.ConfigurationUserLevel.None);
                    if (userConfig == null) return false;

                    ConfigData cd = userConfig.Sections[propName] as ConfigData;
                    if (cd != null)
                    {
                        // An existing section takes the new value in place: Mono keeps a
                        // removed section's name, and adding it again throws.
                        cd.Value = value;
                    }
                    else
                    {
                        ConfigData configDataNew = new ConfigData();
                        configDataNew.Value = value;
                        // The new section is registered under propName, which GetValue uses as the
                        // lookup key.
                        userConfig.Sections.Add(propName, (ConfigurationSection)configDataNew);
                    }
                    // Minimal mode writes only the properties that were modified.
                    userConfig.Save(ConfigurationSaveMode.Minimal);

                    return true;
                }
                catch (Exception ex)
                {
                    CommonLogger.Logger.ERROR(ex.StackTrace);
                    return false;
                }
            }
        }

        public bool GetBoolean(string key)
        {
            string strVal = GetValue(key);
            // Upper-casing makes the comparison case-insensitive, so "true" and "TRUE" both give
            // true; a missing setting (empty string) or any other text gives false.
            return strVal != null && strVal.ToUpper().Equals("TRUE");
        }

        public bool SetBoolean(string key, bool value)
        {
            // Writes the upper-case form that GetBoolean compares against.
            string strVal = value ? "TRUE" : "FALSE";
            return SetValue(key, strVal);
        }

        /// <summary>
        /// 生日传话提醒-生日临近天数
        /// </summary>
        public string LinkmanRecentBirth
        {
            get
            {
                string strVal = GetValue(LINKMAN_RECENT_BIRTH);
                // An unset or empty value reads as "7"; the default is not written back to the
                // file.
                if (string.IsNullOrEmpty(strVal)) strVal = "7";
                return strVal;
            }
            set
            {
                // SetValue's result is dropped, so a failed save here shows up only in the log.
                SetValue(LINKMAN_RECENT_BIRTH, value);
            }
        }
        
        /// <summary>
        /// “今天过生日的同事”最后一次提醒日期
        /// </summary>
        public string RecentBirthLastRemindDate
        {
            get
            {
                return GetValue(RECENTBIRTH_LASTDATE);
            }
            set
            {
                SetValue(RECENTBIRTH_LASTDATE, value);
            }

        }
        /// <summary>
        /// 记录本地短信模板最后一次修改时间
        /// </summary>
        public string SmsTemplateLastDate
        {
            get
            {
                return GetValue(SMSTEMPLATE_LASTDATE);
            }
            set
            {
                SetValue(SMSTEMPLATE_LASTDATE, value);
            }

        }

        /// <summary>
        /// 上一次登录输入的指定企业Ids
        /// </summary>
        public string SpecifiedEntIDS
        {
            get
            {
                return GetValue(LOGIN_SPECIFIEDENTIDS);
            }
            set
            {
                SetValue(LOGIN_SPECIFIEDENTIDS, value);
            }
        }

        public bool IsWizardOpend
        {
            get
            {
                return GetBoolean(IS_WIZARD_OPENED);
            }
            set
            {
                SetBoolean(IS_WIZARD_OPENED, value);
            }
        }

        /// <summary>
        /// 是否隐藏通话监控提醒
        /// </summary>
        public bool IsHideCallRemind
        {
            get
            {
                return GetBoolean(ISHIDECALLREMIND);
            }
            set
            {
                SetBoolean(ISHIDECALLREMIND, value);
            }

        }

        /// <summary>
        /// 是否隐藏用户短信余量内容
        /// </summary>
        public string IsHideUserSmsRemind
        {
            // Kept as raw text rather than going through GetBoolean, so callers interpret the
            // stored string themselves.
            get
            {
                return GetValue(ISHIDEUSERSMSREMIND);
            }
            set
            {
                SetValue(ISHIDEUSERSMSREMIND, value);
            }
        }

        /// <summary>
        /// 存储公司文件中配置的商务合作套餐的企业的Id
        /// </summary>
        public string SmsFreeRemindShowStr
        {
            get
            {
                return GetValue(USER_CONFIG_SMSFREDDREMINDSHOWSTR);
            }
            set
            {
                SetValue(USER_CONFIG_SMSFREDDREMINDSHOWSTR, value);
            }
        }
    }

    /// <summary>
    /// Each setting is stored as one section of this type with a single "value" attribute.
    /// </summary>
    internal class ConfigData : ConfigurationSection
    {
        [ConfigurationProperty("value")]
        public string Value
        {
            get
            {
                return this["value"].ToString();
            }
            set { this["value"] = value; }
        }
    }
}
