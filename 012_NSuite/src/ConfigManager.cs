/*
 * Holds the application's settings in four static Hashtables, one for each ConfigType, filled from
 * the add elements under appSettings in the XML files that ConfigTypeDic maps each type to. Access
 * goes through the lazily created singleton Instance. Its constructor records the file paths,
 * subscribes to the data-sync completion event and loads the System, User and DataSyn settings. It
 * ends the process if System.config or User.config is missing, unreadable or lacks a required key.
 * Each property getter looks its key up through GetValueByKey and converts the text, and many
 * getters fall back to a default on empty or unparsable text. Each setter goes through
 * ModifyValue, which updates the table and rewrites that key in the file on disk.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows.Forms;

using System.Xml;
using System.Collections;


using NSuite.DataSync;
using NSuite.Login;

namespace NSuite
{
    /// <summary>
    /// 配置文件以 Hashtable 存储
    /// </summary>
    internal class ConfigManager
    {
        #region 声明

        /// <summary>
        /// One table per ConfigType (System, User, DataSyn, Prox), keyed by the add element's key
        /// attribute with string values. They are static and shared, so every property of the
        /// singleton reads and writes these same tables.
        /// </summary>
        private static Hashtable List_Sys = new Hashtable();
        private static Hashtable List_User = new Hashtable();
        private static Hashtable List_Syn = new Hashtable();
        private static Hashtable List_Prox = new Hashtable();

        /// <summary>
        /// Created on the first access to Instance; every instance member works on the static
        /// tables above.
        /// </summary>
        private static ConfigManager instance;

        /// <summary>
        /// Maps each ConfigType to the absolute path of its XML file. It is filled in the
        /// constructor, so SaveConfigFile, which resolves paths through it, can only run after
        /// Instance has been created. LoadUserConfig repoints the User entry to a per-user copy.
        /// </summary>
        public static Dictionary<ConfigType, string> ConfigTypeDic;

        private string m_userKey;
        private NoteType m_NoteType;
        private LoginMode m_LoginMethod;
        /// <summary>
        /// Backing fields like these are overwritten on every get with the freshly looked-up value,
        /// so they only mirror the tables; the tables and files remain the source of each value.
        /// </summary>
        private string m_TaskDelayDays = string.Empty;
        private string m_contactHistoryDays;
        private string m_TaskCount = string.Empty;
        public string m_MemoCount = string.Empty;
        private int m_MinDataSynInterval;
        private int m_MaxDataSynInterval;
        private int m_MinHeartbeatInterval;
        private int m_MaxHeartbeatInterval;

        // 以下为需要同步的表数据版本号
        private int t_address_version = 0;
        private int t_assignment_version = 0;
        private int t_internet_version = 0;
        private int t_label_version = 0;
        private int t_labellinkmanrelation_version = 0;
        private int t_linkman_version = 0;
        private int t_notes_version = 0;
        private int t_phone_version = 0;
        private int t_smsinbox_version = 0;
        private int t_smsoutbox_version = 0;
        private int t_smstemplate_version = 0;
        private int t_type_version = 0;
        private int t_vocabulary_version = 0;
        private int t_HistSmsInbox_version = 0;
        private int t_HistSmsOutbox_version = 0;
        private int t_smsTemplateCategory_version = 0;
        private int t_BannedWord_version = 0;
        private int t_BoundLog_version = 0;
        private int t_BoundInfo_version = 0;
        private int t_HistBoundLog_version = 0;
        private int t_HistBoundInfo_version = 0;
        private int t_YellowPage_version = 0;
        private int t_MemberLevel_version = 0;
        private int t_ConsumeRecord_version = 0;
        private int t_Product_version = 0;
        private string m_YellowPageInfoPath = string.Empty;
        private bool m_IsSelectCloseType = true;
        private bool m_IsUnite = false;
        private EnumCloseType m_CloseType = EnumCloseType.MIN;

        private bool m_IsProxyEnabled = false;
        private string m_ProxyIP = string.Empty;
        private string m_ProxyPort = string.Empty;
        private string m_ProxyUser = string.Empty;
        private string m_ProxyPassword = string.Empty;

        private string m_loginIp = string.Empty;
        private string m_loginPort = string.Empty;
        private string m_loginAppname = string.Empty;
        private string m_loginAppnameUnite = string.Empty;

        private string m_HelpDeskAppname = string.Empty;
        private string m_HelpdeskLogoutPath = string.Empty;
        private string m_ModifyPasswordURL = string.Empty;

        private string m_AppType = string.Empty;
        private string m_PushNodeUrl = string.Empty;
        private string m_AgentTel = string.Empty;
        private string m_ReturnCode = string.Empty;
        private string m_LcInterfaceParm = string.Empty;
        private string m_CompanyNumber = string.Empty;
        private string m_CompanyAlias = string.Empty;
        private string m_SeatTelephone = string.Empty;
        private string m_SwitchBoard = string.Empty;

        private string m_HeartbeatPort = string.Empty;
        private string m_HeartbeatPath = string.Empty;
        private string m_DataSynPath = string.Empty;
        private string m_SmsWSPath = string.Empty;
        private string m_HelpDeskPath = string.Empty;

        private bool m_IsShowMinPrompt = true;
        private int dyncPageSize = 20;

        /// <summary>
        /// The getter re-applies the fallback of 20 whenever the stored text is empty.
        /// </summary>
        private int m_SuspendServiceInterval = 20;

        private string m_SMSServiceURL = string.Empty;

        /// <summary>
        /// The getters re-apply the fallback of 70 when the stored text is unparsable or not
        /// positive.
        /// </summary>
        private int smsLengthForChinaMobile = 70;
        private int smsLengthForChinaUnicom = 70;
        private int smsLengthForChinaTelecom = 70;
        private string smsEncoding = string.Empty;

        /// <summary>
        /// Reads the User key HomePageTaskDelayDays on every get and returns the text as stored,
        /// with no numeric check; the result is an empty string if the key is absent.
        /// </summary>
        public string TaskDelayDays
        {
            get 
            {
                m_TaskDelayDays = GetValueByKey("HomePageTaskDelayDays", ConfigType.User);
                return m_TaskDelayDays; 
            }
            set 
            {
                m_TaskDelayDays = value;
                ModifyValue("HomePageTaskDelayDays", m_TaskDelayDays, ConfigType.User);
            }
        }

        /// <summary>
        /// 首次显示新手练习
        /// </summary>
        public bool NeedShowWizard
        {
            // Only the exact text "1" means true. "2" (what the setter writes for false), an empty
            // string from a missing key, or any other text gives false, and an exception during
            // the lookup gives true.
            get
            {
                try
                {
                    string value = GetValueByKey("IsShowWizard", ConfigType.User);
                    if (value.Equals("1"))
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                catch
                {
                    return true;
                }

            }
            set
            {
                // Stores "1" or "2" rather than a bool text, to match the getter's test for "1".
                if (value)
                {
                    ModifyValue("IsShowWizard", "1", ConfigType.User);
                }
                else
                {
                    ModifyValue("IsShowWizard", "2", ConfigType.User);
                }
            }
        }
        /// <summary>
        /// Uses the same read-through pattern against the User key TaskCount; this property looks
        /// only in the User table, although the System default set also lists a TaskCount key.
        /// </summary>
        public string TaskCount
        {
            get 
            {
                m_TaskCount = GetValueByKey("TaskCount", ConfigType.User);
                return m_TaskCount; 
            }
            set 
            {
                m_TaskCount = value;
                ModifyValue("TaskCount", m_TaskCount, ConfigType.User); 
            }
        }
        /// <summary>
        /// Reads through the User key MemoCount. The public field m_MemoCount is overwritten on
        /// every get and set, so writing to the field directly changes neither the table nor the
        /// file.
        /// </summary>
        public string MemoCount
        {
            get
            {
                m_MemoCount = GetValueByKey("MemoCount", ConfigType.User);
                return m_MemoCount;
            }
            set
            {
                m_MemoCount = value;
                ModifyValue("MemoCount", m_MemoCount, ConfigType.User);
            }
        }
        public NoteType noteType
        {
            get
            {
                // Enum.Parse accepts either a member name or its numeric text, so the default "0"
                // maps to (NoteType)0. An empty or unrecognised value throws ArgumentException out
                // of the getter, since nothing here catches it.
                m_NoteType = (NoteType)Enum.Parse(typeof(NoteType), GetValueByKey("HomePageNoteType", ConfigType.User));
                return m_NoteType;
            }
            set
            {
                m_NoteType = value;
                // Writes the integer value, not the member name, so a member with value 2 is
                // stored as "2", which Enum.Parse reads back.
                ModifyValue("HomePageNoteType", ((int)m_NoteType).ToString(), ConfigType.User);
            }
        }
        public LoginMode LoginMethod
        {
            get
            {
                // Parsed like noteType. LoginMethod is not among the required User keys, so if
                // User.config lacks it the lookup returns an empty string and Enum.Parse throws.
                m_LoginMethod = (LoginMode)Enum.Parse(typeof(LoginMode), GetValueByKey("LoginMethod", ConfigType.User));
                return m_LoginMethod;
            }
            set
            {
                m_LoginMethod = value;
                ModifyValue("LoginMethod", ((int)m_LoginMethod).ToString(), ConfigType.User);
            }
        }
        public string contactHistoryDays
        {
            get
            {
                // Returned as raw text; callers parse it themselves.
                m_contactHistoryDays = GetValueByKey("HomePageContactHistoryDays", ConfigType.User);
                return m_contactHistoryDays;
            }
            set
            {
                m_contactHistoryDays = value;
                ModifyValue("HomePageContactHistoryDays", m_contactHistoryDays, ConfigType.User);
            }
        }
        /// <summary>
        /// Sync version for T_Address in DataSyn.config. An empty or missing value gives 0,
        /// non-numeric text makes Convert.ToInt32 throw FormatException, and a number beyond Int32
        /// range throws OverflowException. The setter saves the new version to the file at once, so
        /// the value survives a restart.
        /// </summary>
        public int t_address
        {
            get 
            {
                string value = GetValueByKey("T_Address", ConfigType.DataSyn);
                if (!String.IsNullOrEmpty(value))
                    t_address_version = Convert.ToInt32(value);
                else
                    t_address_version = 0;
                return t_address_version;
            }
            set
            {
                t_address_version = value;
                ModifyValue("T_Address", t_address_version.ToString(), ConfigType.DataSyn);
            }
        }
        /// <summary>
        /// Same scheme as t_address for the key T_Assignment: empty gives 0 and non-numeric text
        /// throws.
        /// </summary>
        public int t_assignment
        {
            get 
            {
                string value = GetValueByKey("T_Assignment", ConfigType.DataSyn);
                if (!String.IsNullOrEmpty(value))
                    t_assignment_version = Convert.ToInt32(value);
                else
                    t_assignment_version = 0;
                return t_assignment_version;
            }
            set
            {
                t_assignment_version = value;
                ModifyValue("T_Assignment", t_assignment_version.ToString(), ConfigType.DataSyn);
            }
        }
        /// <summary>
        /// Same scheme for T_Internet; for example a stored "17" reads as 17 and a missing key as
        /// 0.
        /// </summary>
        public int t_internet
        {
            get 
            {
                string value = GetValueByKey("T_Internet", ConfigType.DataSyn);
                if (!String.IsNullOrEmpty(value))
                    t_internet_version = Convert.ToInt32(value);
                else
                    t_internet_version = 0;
                return t_internet_version;
            }
            set
            {
                t_internet_version = value;
                ModifyValue("T_Internet", t_internet_version.ToString(), ConfigType.DataSyn);
            }
        }
        /// <summary>
        /// Same scheme for T_Label.
        /// </summary>
        public int t_label
        {
            get 
            {
                string value = GetValueByKey("T_Label", ConfigType.DataSyn);
                if (!String.IsNullOrEmpty(value))
                    t_label_version = Convert.ToInt32(value);
                else
                    t_label_version = 0;
                return t_label_version;
            }
            set
            {
                t_label_version = value;
                ModifyValue("T_Label", t_label_version.ToString(), ConfigType.DataSyn);
            }
        }
        /// <summary>
        /// The file key is spelled T_Labellinkmanrelation in exactly this casing, because the
        /// default Hashtable comparer used here is case-sensitive for string keys.
        /// </summary>
        public int t_labellinkmanrelation
        {
            get 
            {
                string value = GetValueByKey("T_Labellinkmanrelation", ConfigType.DataSyn);
                if (!String.IsNullOrEmpty(value))
                    t_labellinkmanrelation_version = Convert.ToInt32(value);
                else
                    t_labellinkmanrelation_version = 0;
                return t_labellinkmanrelation_version;
            }
            set
            {
                t_labellinkmanrelation_version = value;
                ModifyValue("T_Labellinkmanrelation", t_labellinkmanrelation_version.ToString(), ConfigType.DataSyn);
            }
        }
        /// <summary>
        /// Same Convert.ToInt32 scheme for T_Linkman.
        /// </summary>
        public int t_linkman
        {
            get 
            {
                string value = GetValueByKey("T_Linkman", ConfigType.DataSyn);
                if (!String.IsNullOrEmpty(value))
                    t_linkman_version = Convert.ToInt32(value);
                else
                    t_linkman_version = 0;
                return t_linkman_version;
            }
            set
            {
                t_linkman_version = value;
                ModifyValue("T_Linkman", t_linkman_version.ToString(), ConfigType.DataSyn);
            }
        }
        /// <summary>
        /// Same scheme for T_Notes.
        /// </summary>
        public int t_notes
        {
            get 
            {
                string value = GetValueByKey("T_Notes", ConfigType.DataSyn);
                if (!String.IsNullOrEmpty(value))
                    t_notes_version = Convert.ToInt32(value);
                else
                    t_notes_version = 0;
                return t_notes_version;
            }
            set
            {
                t_notes_version = value;
                ModifyValue("T_Notes", t_notes_version.ToString(), ConfigType.DataSyn);
            }
        }
        /// <summary>
        /// Same scheme for T_Phone.
        /// </summary>
        public int t_phone
        {
            get 
            {
                string value = GetValueByKey("T_Phone", ConfigType.DataSyn);
                if (!String.IsNullOrEmpty(value))
                    t_phone_version = Convert.ToInt32(value);
                else
                    t_phone_version = 0;
                return t_phone_version;
            }
            set
            {
                t_phone_version = value;
                ModifyValue("T_Phone", t_phone_version.ToString(), ConfigType.DataSyn);
            }
        }
        /// <summary>
        /// Same scheme for T_Smsinbox; the in-memory table is updated only if DataSyn.config
        /// already had this key (see ModifyValue).
        /// </summary>
        public int t_smsinbox
        {
            get 
            {
                string value = GetValueByKey("T_Smsinbox", ConfigType.DataSyn);
                if (!String.IsNullOrEmpty(value))
                    t_smsinbox_version = Convert.ToInt32(value);
                else
                    t_smsinbox_version = 0;
                return t_smsinbox_version;
            }
            set
            {
                t_smsinbox_version = value;
                ModifyValue("T_Smsinbox", t_smsinbox_version.ToString(), ConfigType.DataSyn);
            }
        }
        /// <summary>
        /// Same scheme for T_Smsoutbox.
        /// </summary>
        public int t_smsoutbox
        {
            get 
            {
                string value = GetValueByKey("T_Smsoutbox", ConfigType.DataSyn);
                if (!String.IsNullOrEmpty(value))
                    t_smsoutbox_version = Convert.ToInt32(value);
                else
                    t_smsoutbox_version = 0;
                return t_smsoutbox_version;
            }
            set
            {
                t_smsoutbox_version = value;
                ModifyValue("T_Smsoutbox", t_smsoutbox_version.ToString(), ConfigType.DataSyn);
            }
        }
        /// <summary>
        /// Same scheme for T_Smstemplate.
        /// </summary>
        public int t_smstemplate
        {
            get 
            {
                string value = GetValueByKey("T_Smstemplate", ConfigType.DataSyn);
                if (!String.IsNullOrEmpty(value))
                    t_smstemplate_version = Convert.ToInt32(value);
                else
                    t_smstemplate_version = 0;
                return t_smstemplate_version;
            }
            set
            {
                t_smstemplate_version = value;
                ModifyValue("T_Smstemplate", t_smstemplate_version.ToString(), ConfigType.DataSyn);
            }
        }
        /// <summary>
        /// Same scheme for T_Type.
        /// </summary>
        public int t_type
        {
            get 
            {
                string value = GetValueByKey("T_Type", ConfigType.DataSyn);
                if (!String.IsNullOrEmpty(value))
                    t_type_version = Convert.ToInt32(value);
                else
                    t_type_version = 0;
                return t_type_version;
            }
            set
            {
                t_type_version = value;
                ModifyValue("T_Type", t_type_version.ToString(), ConfigType.DataSyn);
            }
        }
        /// <summary>
        /// Same scheme for T_Vocabulary.
        /// </summary>
        public int t_vocabulary
        {
            get 
            {
                string value = GetValueByKey("T_Vocabulary", ConfigType.DataSyn);
                if (!String.IsNullOrEmpty(value))
                    t_vocabulary_version = Convert.ToInt32(value);
                else
                    t_vocabulary_version = 0;
                return t_vocabulary_version;
            }
            set
            {
                t_vocabulary_version = value;
                ModifyValue("T_Vocabulary", t_vocabulary_version.ToString(), ConfigType.DataSyn);
            }
        }
        /// <summary>
        /// Same scheme for T_HistSmsInbox.
        /// </summary>
        public int t_HistSmsInbox
        {
            get
            {
                string value = GetValueByKey("T_HistSmsInbox", ConfigType.DataSyn);
                if (!String.IsNullOrEmpty(value))
                    t_HistSmsInbox_version = Convert.ToInt32(value);
                else
                    t_HistSmsInbox_version = 0;
                return t_HistSmsInbox_version;
            }
            set
            {
                t_HistSmsInbox_version = value;
                ModifyValue("T_HistSmsInbox", t_HistSmsInbox_version.ToString(), ConfigType.DataSyn);
            }
        }
        /// <summary>
        /// Same scheme for T_HistSmsOutbox.
        /// </summary>
        public int t_HistSmsOutbox
        {
            get
            {
                string value = GetValueByKey("T_HistSmsOutbox", ConfigType.DataSyn);
                if (!String.IsNullOrEmpty(value))
                    t_HistSmsOutbox_version = Convert.ToInt32(value);
                else
                    t_HistSmsOutbox_version = 0;
                return t_HistSmsOutbox_version;
            }
            set
            {
                t_HistSmsOutbox_version = value;
                ModifyValue("T_HistSmsOutbox", t_HistSmsOutbox_version.ToString(), ConfigType.DataSyn);
            }
        }
        /// <summary>
        /// Same scheme for T_SmsTemplateCategory.
        /// </summary>
        public int t_smsTemplateCategory
        {
            get
            {
                string value = GetValueByKey("T_SmsTemplateCategory", ConfigType.DataSyn);
                if (!String.IsNullOrEmpty(value))
                    t_smsTemplateCategory_version = Convert.ToInt32(value);
                else
                    t_smsTemplateCategory_version = 0;
                return t_smsTemplateCategory_version;
            }
            set
            {
                t_smsTemplateCategory_version = value;
                ModifyValue("T_SmsTemplateCategory", t_smsTemplateCategory_version.ToString(), ConfigType.DataSyn);
            }
        }
        /// <summary>
        /// Same scheme for T_BannedWord.
        /// </summary>
        public int t_BannedWord
        {
            get
            {
                string value = GetValueByKey("T_BannedWord", ConfigType.DataSyn);
                if (!String.IsNullOrEmpty(value))
                    t_BannedWord_version = Convert.ToInt32(value);
                else
                    t_BannedWord_version = 0;
                return t_BannedWord_version;
            }
            set
            {
                t_BannedWord_version = value;
                ModifyValue("T_BannedWord", t_BannedWord_version.ToString(), ConfigType.DataSyn);
            }
        }
        /// <summary>
        /// Same scheme for T_BoundLog.
        /// </summary>
        public int t_BoundLog
        {
            get
            {
                string value = GetValueByKey("T_BoundLog", ConfigType.DataSyn);
                if (!String.IsNullOrEmpty(value))
                    t_BoundLog_version = Convert.ToInt32(value);
                else
                    t_BoundLog_version = 0;
                return t_BoundLog_version;
            }
            set
            {
                t_BoundLog_version = value;
                ModifyValue("T_BoundLog", t_BoundLog_version.ToString(), ConfigType.DataSyn);
            }
        }
        /// <summary>
        /// Same scheme for T_BoundInfo.
        /// </summary>
        public int t_BoundInfo
        {
            get
            {
                string value = GetValueByKey("T_BoundInfo", ConfigType.DataSyn);
                if (!String.IsNullOrEmpty(value))
                    t_BoundInfo_version = Convert.ToInt32(value);
                else
                    t_BoundInfo_version = 0;
                return t_BoundInfo_version;
            }
            set
            {
                t_BoundInfo_version = value;
                ModifyValue("T_BoundInfo", t_BoundInfo_version.ToString(), ConfigType.DataSyn);
            }
        }

        /// <summary>
        /// Same scheme for T_HistBoundLog.
        /// </summary>
        public int t_HistBoundLog
        {
            get
            {
                string value = GetValueByKey("T_HistBoundLog", ConfigType.DataSyn);
                if (!String.IsNullOrEmpty(value))
                    t_HistBoundLog_version = Convert.ToInt32(value);
                else
                    t_HistBoundLog_version = 0;
                return t_HistBoundLog_version;
            }
            set
            {
                t_HistBoundLog_version = value;
                ModifyValue("T_HistBoundLog", t_HistBoundLog_version.ToString(), ConfigType.DataSyn);
            }
        }

        /// <summary>
        /// Same scheme for T_HistBoundInfo.
        /// </summary>
        public int t_HistBoundInfo
        {
            get
            {
                string value = GetValueByKey("T_HistBoundInfo", ConfigType.DataSyn);
                if (!String.IsNullOrEmpty(value))
                    t_HistBoundInfo_version = Convert.ToInt32(value);
                else
                    t_HistBoundInfo_version = 0;
                return t_HistBoundInfo_version;
            }
            set
            {
                t_HistBoundInfo_version = value;
                ModifyValue("T_HistBoundInfo", t_HistBoundInfo_version.ToString(), ConfigType.DataSyn);
            }
        }

        public int t_YellowPage
        {
            get
            {
                string value = GetValueByKey("T_YellowPage", ConfigType.DataSyn);
                // int.TryParse writes straight into the backing field and leaves 0 when it fails.
                // Empty, missing, non-numeric or out-of-range text therefore gives 0 instead of
                // throwing, unlike the Convert.ToInt32 properties above; "12" gives 12 and "1.5"
                // gives 0.
                if (!int.TryParse(value, out t_YellowPage_version))
                    t_YellowPage_version = 0;
                return t_YellowPage_version;
            }
            set
            {
                t_YellowPage_version = value;
                ModifyValue("T_YellowPage", t_YellowPage_version.ToString(), ConfigType.DataSyn);
            }
        }

        /// <summary>
        /// Uses TryParse through a local: "-3" parses to -3, while "abc" or "" gives 0.
        /// </summary>
        public int t_MemberLevel
        {
            get
            {
                string value = GetValueByKey("T_MemberLevel", ConfigType.DataSyn);
                int ret = 0;
                if (int.TryParse(value, out ret))
                    t_MemberLevel_version = ret;
                else
                    t_MemberLevel_version = 0;
                return t_MemberLevel_version;
            }
            set
            {
                t_MemberLevel_version = value;
                ModifyValue("T_MemberLevel", t_MemberLevel_version.ToString(), ConfigType.DataSyn);
            }
        }

        /// <summary>
        /// Same TryParse scheme for T_ConsumeRecord, so bad text reads as 0 rather than throwing.
        /// </summary>
        public int t_ConsumeRecord
        {
            get
            {
                string value = GetValueByKey("T_ConsumeRecord", ConfigType.DataSyn);
                int ret = 0;
                if (int.TryParse(value, out ret))
                    t_ConsumeRecord_version = ret;
                else
                    t_ConsumeRecord_version = 0;
                return t_ConsumeRecord_version;
            }
            set
            {
                t_ConsumeRecord_version = value;
                ModifyValue("T_ConsumeRecord", t_ConsumeRecord_version.ToString(), ConfigType.DataSyn);
            }
        }

        /// <summary>
        /// Same TryParse scheme for T_Product.
        /// </summary>
        public int t_Product
        {
            get
            {
                string value = GetValueByKey("T_Product", ConfigType.DataSyn);
                int ret = 0;
                if (int.TryParse(value, out ret))
                {
                    t_Product_version = ret;
                }
                else
                    t_Product_version = 0;
                return t_Product_version;
            }
            set
            {
                t_Product_version = value;
                ModifyValue("T_Product", t_Product_version.ToString(), ConfigType.DataSyn);
            }
        }

        /// <summary>
        /// Kept in the System table, so the setter rewrites the System.config file in the program
        /// directory, not a per-user file.
        /// </summary>
        public string YellowPageInfoPath
        {
            get
            {
                m_YellowPageInfoPath = GetValueByKey("YellowPageInfoPath", ConfigType.System);
                return m_YellowPageInfoPath;
            }
            set
            {
                m_YellowPageInfoPath = value;
                ModifyValue("YellowPageInfoPath", m_YellowPageInfoPath, ConfigType.System);
            }
        }

        public bool IsSelectCloseType
        {
            get
            {
                // The field is reset to true before each read, so a missing key, empty text or
                // anything bool.TryParse rejects (for example "1") gives true, and only "False" in
                // any case gives false. The setter writes bool.ToString(), that is "True" or
                // "False", which TryParse reads back regardless of case.
                m_IsSelectCloseType = true;
                try
                {
                    string value = GetValueByKey("IsSelectCloseType", ConfigType.System);
                    bool ret = true;
                    if (bool.TryParse(value, out ret))
                    {
                        m_IsSelectCloseType = ret;
                    }
                }
                catch
                {
                }
                return m_IsSelectCloseType;
            }
            set
            {
                m_IsSelectCloseType = value;
                ModifyValue("IsSelectCloseType", m_IsSelectCloseType.ToString(), ConfigType.System);
            }
        }

        public bool IsUnite
        {
            get
            {
                // Starts from false, so missing or unparsable text leaves the feature off; only
                // text that bool.TryParse reads as true, such as "true", turns it on.
                m_IsUnite = false;
                try
                {
                    string value = GetValueByKey("IsUnite", ConfigType.System);
                    bool ret = true;
                    if (bool.TryParse(value, out ret))
                    {
                        m_IsUnite = ret;
                    }
                }
                catch
                {
                }
                return m_IsUnite;
            }
            set
            {
                m_IsUnite = value;
                ModifyValue("IsUnite", m_IsUnite.ToString(), ConfigType.System);
            }
        }


        public EnumCloseType CloseType
        {
            get
            {
                // Starts from MIN, and any failure of Enum.Parse, such as the empty string from a
                // missing key or an unknown name, is swallowed. The getter therefore never throws
                // and falls back to MIN.
                m_CloseType = EnumCloseType.MIN;
                try
                {
                    string value = GetValueByKey("CloseType", ConfigType.System);
                    m_CloseType = (EnumCloseType)Enum.Parse(typeof(EnumCloseType), value);
                }
                catch
                {
                }
                return m_CloseType;
            }
            set
            {
                m_CloseType = value;
                // Saved as the numeric value, which Enum.Parse accepts on the next read.
                ModifyValue("CloseType", ((int)m_CloseType).ToString(), ConfigType.System);
            }
        }
        
        public bool IsProxyEnabled
        {
            get
            {
                m_IsProxyEnabled = false;
                // bool.TryParse sets its out argument to false when parsing fails, so a missing or
                // malformed entry reads as disabled.
                bool.TryParse(GetValueByKey("IsProxyEnabled", ConfigType.Prox), out m_IsProxyEnabled);
                return m_IsProxyEnabled;
            }
            set
            {
                m_IsProxyEnabled = value;
                ModifyValue("IsProxyEnabled", m_IsProxyEnabled.ToString(), ConfigType.Prox);
            }
        }
        public string ProxyIP
        {
            get
            {
                // Proxy values are read from and written to the Prox table and ProxyOption.config.
                // They are returned as raw strings, and the port is left unparsed.
                m_ProxyIP = GetValueByKey("ProxyIP", ConfigType.Prox);
                return m_ProxyIP;
            }
            set
            {
                m_ProxyIP = value;
                ModifyValue("ProxyIP", m_ProxyIP, ConfigType.Prox);
            }
        }
        public string ProxyPort
        {
            get
            {
                m_ProxyPort = GetValueByKey("ProxyPort", ConfigType.Prox);
                return m_ProxyPort;
            }
            set
            {
                m_ProxyPort = value;
                ModifyValue("ProxyPort", m_ProxyPort, ConfigType.Prox);
            }
        }
        public string ProxyUser
        {
            get
            {
                m_ProxyUser = GetValueByKey("ProxyUser", ConfigType.Prox);
                return m_ProxyUser;
            }
            set
            {
                m_ProxyUser = value;
                ModifyValue("ProxyUser", m_ProxyUser, ConfigType.Prox);
            }
        }
        public string ProxyPassword
        {
            get
            {
                // Kept as plain text in the table and the file. If saving fails, the error log
                // masks the value because the key contains "Password".
                m_ProxyPassword = GetValueByKey("ProxyPassword", ConfigType.Prox);
                return m_ProxyPassword;
            }
            set
            {
                m_ProxyPassword = value;
                ModifyValue("ProxyPassword", m_ProxyPassword, ConfigType.Prox);
            }
        }

        /// <summary>
        /// 本地数据库连接串: System.config 的 ConnectionString, [#BasePath#] 换成程序所在目录
        /// </summary>
        public string ConnectionString
        {
            // GetValueByKey returns an empty string for a missing key, so Replace never sees null.
            // With the default text "Data Source=[#BasePath#]\database\CommunicationManager.sdf;"
            // the placeholder becomes Application.StartupPath, which gives a database path under
            // the program directory.
            get { return GetValueByKey("ConnectionString", ConfigType.System).Replace("[#BasePath#]", Application.StartupPath); }
        }

        // 统一认证(UDB)登录页; 空时用内置地址
        public string udbPage
        {
            // Read-only; returns an empty string when the key is absent.
            get { return GetValueByKey("UDBPage", ConfigType.System); }
        }

        // 登陆客服系统，应用服务器IP
        public string loginIp
        {
            // Required System key: GetAllConfig stops the program if System.config lacks it. The
            // setter rewrites the shared program-directory file.
            get { m_loginIp = GetValueByKey("LoginIp", ConfigType.System); return m_loginIp; }
            set { m_loginIp = value; ModifyValue("LoginIp", m_loginIp, ConfigType.System); }
        }

        // 登陆客服系统，应用服务器Port
        public string loginPort
        {
            // Required System key, returned as text without numeric parsing.
            get { m_loginPort = GetValueByKey("LoginPort", ConfigType.System); return m_loginPort; }
            set { m_loginPort = value; ModifyValue("LoginPort", m_loginPort, ConfigType.System); }
        }

        // 登陆客服系统，应用服务器AppName
        public string loginAppname
        {
            // Required System key.
            get { m_loginAppname = GetValueByKey("LoginAppname", ConfigType.System); return m_loginAppname; }
            set { m_loginAppname = value; ModifyValue("LoginAppname", m_loginAppname, ConfigType.System); }
        }

        public string LoginAppnameUnite
        {
            get
            {
                // Not among the required System keys, so it may be absent and read as empty.
                m_loginAppnameUnite = GetValueByKey("LoginAppnameUnite", ConfigType.System);
                return m_loginAppnameUnite;
            }
            set
            {
                m_loginAppnameUnite = value;
                ModifyValue("LoginAppnameUnite", m_loginAppnameUnite, ConfigType.System);
            }
        }

        // 登陆HelpDesk，应用服务器AppName
        public string HelpDeskAppname
        {
            // Required System key; a missing entry stops the program at startup.
            get { m_HelpDeskAppname = GetValueByKey("HelpDeskAppname", ConfigType.System); return m_HelpDeskAppname; }
            set { m_HelpDeskAppname = value; ModifyValue("HelpDeskAppname", m_HelpDeskAppname, ConfigType.System); }
        }

        // 登出HelpDesk的路径
        public string HelpDeskLogoutPath
        {
            get
            {
                // Optional System key, empty when absent.
                m_HelpdeskLogoutPath = GetValueByKey("HelpDeskLogoutPath", ConfigType.System);
                return m_HelpdeskLogoutPath;
            }
            set
            {
                m_HelpdeskLogoutPath = value;
                ModifyValue("HelpDeskLogoutPath", m_HelpdeskLogoutPath, ConfigType.System);
            }
        }

        // 修改密码URL
        public string ModifyPasswordURL
        {
            // Optional System key, empty when absent.
            get { m_ModifyPasswordURL = GetValueByKey("ModifyPasswordURL", ConfigType.System); return m_ModifyPasswordURL; }
            set { m_ModifyPasswordURL = value; ModifyValue("ModifyPasswordURL", m_ModifyPasswordURL, ConfigType.System); }
        }

        // 心跳同步 应用类型
        public string AppType
        {
            // User-table settings like this one follow ConfigTypeDic[ConfigType.User]. After
            // LoadUserConfig, both reads of the reloaded table and writes go to the per-user copy.
            get { m_AppType = GetValueByKey("AppType", ConfigType.User); return m_AppType; }
            set { m_AppType = value; ModifyValue("AppType", m_AppType, ConfigType.User); }
        }

        public string PushNodeUrl
        {
            // Optional User key, empty when absent.
            get { m_PushNodeUrl = GetValueByKey("PushNodeUrl", ConfigType.User); return m_PushNodeUrl; }
            set { m_PushNodeUrl = value; ModifyValue("PushNodeUrl", m_PushNodeUrl, ConfigType.User); }
        }

        // 心跳同步 交换机号码
        public string AgentTel
        {
            get { m_AgentTel = GetValueByKey("AgentTel", ConfigType.User); return m_AgentTel; }
            set { m_AgentTel = value; ModifyValue("AgentTel", m_AgentTel, ConfigType.User); }
        }

        // 心跳同步 心跳返回码
        public string ReturnCode
        {
            get { m_ReturnCode = GetValueByKey("ReturnCode", ConfigType.User); return m_ReturnCode; }
            set { m_ReturnCode = value; ModifyValue("ReturnCode", m_ReturnCode, ConfigType.User); }
        }

        // 接口参数 0坐席工号,1座机号码,2挂机状态
        public string LcInterfaceParm
        {
            // Required User key whose default text is "1"; returned unparsed, so callers interpret
            // the code.
            get { m_LcInterfaceParm = GetValueByKey("LcInterfaceParm", ConfigType.User); return m_LcInterfaceParm; }
            set { m_LcInterfaceParm = value; ModifyValue("LcInterfaceParm", m_LcInterfaceParm, ConfigType.User); }
        }

        // 登陆客服系统 公司代码
        public string CompanyNumber
        {
            // Required User key that may hold empty text; only the key's presence is checked at
            // startup.
            get { m_CompanyNumber = GetValueByKey("CompanyNumber", ConfigType.User); return m_CompanyNumber; }
            set { m_CompanyNumber = value; ModifyValue("CompanyNumber", m_CompanyNumber, ConfigType.User); }
        }

        // 登陆客服系统 公司简称
        public string CompanyAlias
        {
            // Required User key whose default text is ".".
            get { m_CompanyAlias = GetValueByKey("CompanyAlias", ConfigType.User); return m_CompanyAlias; }
            set { m_CompanyAlias = value; ModifyValue("CompanyAlias", m_CompanyAlias, ConfigType.User); }
        }

        // 登陆客服系统 坐席号码
        public string SeatTelephone
        {
            // Required User key.
            get { m_SeatTelephone = GetValueByKey("SeatTelephone", ConfigType.User); return m_SeatTelephone; }
            set { m_SeatTelephone = value; ModifyValue("SeatTelephone", m_SeatTelephone, ConfigType.User); }
        }

        // 登陆客服系统 所属交换机
        public string SwitchBoard
        {
            // Optional User key, empty when absent.
            get { m_SwitchBoard = GetValueByKey("SwitchBoard", ConfigType.User); return m_SwitchBoard; }
            set { m_SwitchBoard = value; ModifyValue("SwitchBoard", m_SwitchBoard, ConfigType.User); }
        }

        // 异步通信针对的服务器PORT
        public string HeartbeatPort
        {
            // Required System key, returned as text.
            get { m_HeartbeatPort = GetValueByKey("HeartbeatPort", ConfigType.System); return m_HeartbeatPort; }
            set { m_HeartbeatPort = value; ModifyValue("HeartbeatPort", m_HeartbeatPort, ConfigType.System); }
        }

        // 异步通信针对的服务器相对路径(心跳同步 服务器端)
        public string HeartbeatPath
        {
            // Required System key.
            get { m_HeartbeatPath = GetValueByKey("HeartbeatPath", ConfigType.System); return m_HeartbeatPath; }
            set { m_HeartbeatPath = value; ModifyValue("HeartbeatPath", m_HeartbeatPath, ConfigType.System); }
        }

        // 异步通信针对的服务器相对路径(数据同步 服务器端)
        public string DataSynPath
        {
            // Required System key.
            get { m_DataSynPath = GetValueByKey("DataSynPath", ConfigType.System); return m_DataSynPath; }
            set { m_DataSynPath = value; ModifyValue("DataSynPath", m_DataSynPath, ConfigType.System); }
        }

        // 异步通信针对的服务器相对路径(短信中心 服务器端)
        public string SmsWSPath
        {
            // Required System key.
            get { m_SmsWSPath = GetValueByKey("SmsWSPath", ConfigType.System); return m_SmsWSPath; }
            set { m_SmsWSPath = value; ModifyValue("SmsWSPath", m_SmsWSPath, ConfigType.System); }
        }

        // 数据同步时间间隔下限
        public int MinDataSynInterval
        {
            get
            {
                // Required System key. Empty text gives 0, while non-numeric text makes
                // Convert.ToInt32 throw FormatException. Min and Max are read and written
                // independently of each other.
                string value = GetValueByKey("MinDataSynInterval", ConfigType.System);
                if (!String.IsNullOrEmpty(value))
                    m_MinDataSynInterval = Convert.ToInt32(value);
                else
                    m_MinDataSynInterval = 0;
                return m_MinDataSynInterval;
            }
            set { m_MinDataSynInterval = value; ModifyValue("MinDataSynInterval", m_MinDataSynInterval.ToString(), ConfigType.System); }
        }

        // 数据同步时间间隔上限
        public int MaxDataSynInterval
        {
            get
            {
                // Same parsing as MinDataSynInterval.
                string value = GetValueByKey("MaxDataSynInterval", ConfigType.System);
                if (!String.IsNullOrEmpty(value))
                    m_MaxDataSynInterval = Convert.ToInt32(value);
                else
                    m_MaxDataSynInterval = 0;
                return m_MaxDataSynInterval;
            }
            set { m_MaxDataSynInterval = value; ModifyValue("MaxDataSynInterval", m_MaxDataSynInterval.ToString(), ConfigType.System); }
        }

        // 内部调度时间间隔下限
        public int MinHeartbeatInterval
        {
            get
            {
                // Same parsing: empty gives 0, non-numeric text throws.
                string value = GetValueByKey("MinHeartbeatInterval", ConfigType.System);
                if (!String.IsNullOrEmpty(value))
                    m_MinHeartbeatInterval = Convert.ToInt32(value);
                else
                    m_MinHeartbeatInterval = 0;
                return m_MinHeartbeatInterval;
            }
            set { m_MinHeartbeatInterval = value; ModifyValue("MinHeartbeatInterval", m_MinHeartbeatInterval.ToString(), ConfigType.System); }
        }

        // 内部调度时间间隔上限
        public int MaxHeartbeatInterval
        {
            get
            {
                // Same parsing as MinHeartbeatInterval.
                string value = GetValueByKey("MaxHeartbeatInterval", ConfigType.System);
                if (!String.IsNullOrEmpty(value))
                    m_MaxHeartbeatInterval = Convert.ToInt32(value);
                else
                    m_MaxHeartbeatInterval = 0;
                return m_MaxHeartbeatInterval;
            }
            set { m_MaxHeartbeatInterval = value; ModifyValue("MaxHeartbeatInterval", m_MaxHeartbeatInterval.ToString(), ConfigType.System); }
        }

        // HelpDesk 服务器地址
        public string HelpDeskPath
        {
            // Required System key whose default is empty text, so the presence check at startup
            // passes even with no address set.
            get { m_HelpDeskPath = GetValueByKey("HelpDeskPath", ConfigType.System); return m_HelpDeskPath; }
            set { m_HelpDeskPath = value; ModifyValue("HelpDeskPath", m_HelpDeskPath, ConfigType.System); }
        }

        // 是否最小化提示
        public bool IsShowMinPrompt
        {
            get
            {
                // Only "0" hides the prompt. "1", the empty string from a missing key, or any
                // other text shows it.
                if (GetValueByKey("IsShowMinPrompt", ConfigType.User) == "0")
                    return false;
                else if (GetValueByKey("IsShowMinPrompt", ConfigType.User) == "1")
                    return true;
                else
                    return true;
            }
            set
            {
                // Stored as "1" or "0" to match the getter.
                m_IsShowMinPrompt = value;
                if (m_IsShowMinPrompt)
                    ModifyValue("IsShowMinPrompt", "1", ConfigType.User);
                else
                    ModifyValue("IsShowMinPrompt", "0", ConfigType.User);
            }
        }

        // 动态列表页面大小
        public int DyncPageSize
        {
            get
            {
                // A local variable here has the same name as the dyncPageSize field. TryParse sets
                // it to 0 on failure, so 20 is assigned again explicitly. For example "50" gives
                // 50 and "" gives 20, while a stored "0" or a negative number is returned as is.
                string value = GetValueByKey("DyncPageSize", ConfigType.User);
                int dyncPageSize = 20;
                if (!int.TryParse(value, out dyncPageSize))
                    dyncPageSize = 20;

                return dyncPageSize;
            }
            set
            {
                // The value is written to User.config through ModifyValue; the dyncPageSize field
                // is not updated.
                int dyncPageSize = (int)value;
                ModifyValue("DyncPageSize", dyncPageSize.ToString(), ConfigType.User);
            }
        }

        public int SuspendServiceInterval
        {
            // Empty or missing text falls back to 20, the same value as the field initializer and
            // the System default, while non-numeric text throws FormatException.
            get { string value = GetValueByKey("SuspendServiceInterval", ConfigType.System);
                if (!String.IsNullOrEmpty(value))
                    m_SuspendServiceInterval = Convert.ToInt32(value);
                else
                    m_SuspendServiceInterval = 20;
                return m_SuspendServiceInterval;
            }
            set
            {
                m_SuspendServiceInterval = value;
                ModifyValue("SuspendServiceInterval", m_SuspendServiceInterval.ToString(), ConfigType.System);
            }
        }

        public string SMSServiceURL
        {
            get 
            { 
                // Optional System key, empty when absent.
                m_SMSServiceURL = GetValueByKey("SMSServiceURL", ConfigType.System);
                return m_SMSServiceURL;
            }
            set
            {
                m_SMSServiceURL = value;
                ModifyValue("SMSServiceURL", m_SMSServiceURL, ConfigType.System);
            }
        }

        public int SmsLengthForChinaMobile
        {
            get
            {
                // TryParse writes into the field, and a parsed value of zero or less is replaced
                // by 70, as is unparsable text. For example "140" gives 140, "0" gives 70 and ""
                // gives 70. The property has no setter.
                string value = GetValueByKey("SmsLengthForChinaMobile", ConfigType.System);
                if (int.TryParse(value, out smsLengthForChinaMobile))
                {
                    if (smsLengthForChinaMobile <= 0)
                        smsLengthForChinaMobile = 70;
                    return smsLengthForChinaMobile;
                }
                else
                {
                    smsLengthForChinaMobile = 70;
                    return smsLengthForChinaMobile;
                }
            }
        }

        public int SmsLengthForChinaUnicom
        {
            get
            {
                // Same rule as SmsLengthForChinaMobile: unparsable or non-positive text gives 70.
                string value = GetValueByKey("SmsLengthForChinaUnicom", ConfigType.System);
                if (int.TryParse(value, out smsLengthForChinaUnicom))
                {
                    if (smsLengthForChinaUnicom <= 0)
                        smsLengthForChinaUnicom = 70;
                    return smsLengthForChinaUnicom;
                }
                else
                {
                    smsLengthForChinaUnicom = 70;
                    return smsLengthForChinaUnicom;
                }
            }
        }

        public int SmsLengthForChinaTelecom
        {
            get
            {
                // Same rule: "-5" or "abc" gives 70, "67" gives 67.
                string value = GetValueByKey("SmsLengthForChinaTelecom", ConfigType.System);
                if (int.TryParse(value, out smsLengthForChinaTelecom))
                {
                    if(smsLengthForChinaTelecom <=0)
                        smsLengthForChinaTelecom = 70;
                    return smsLengthForChinaTelecom;
                }
                else
                {
                    smsLengthForChinaTelecom = 70;
                    return smsLengthForChinaTelecom;
                }
            }
        }

        public string SmsEncoding
        {
            get 
            {
                // Returns the stored encoding name, or "Unicode" when the text is empty or the key
                // is missing. The name is not checked against any Encoding here.
                string value = GetValueByKey("SmsEncoding", ConfigType.System);
                if (String.IsNullOrEmpty(value))
                    value = "Unicode";
                return value;
            }
        }

        /// <summary>
        /// GetAllVocabularyList replaces this list wholesale instead of filling it in place.
        /// </summary>
        private List<string> m_Vacabulary = new List<string>();

        public List<string> Vacabulary
        {
            get
            {
                // Returns the current list reference, so a caller that keeps it will not see the
                // new list assigned after the next completed data sync.
                return m_Vacabulary;
            }
        }

        #endregion

        //initialize the sytem , get the default setting values from file
        private ConfigManager()
        {
            try
            {
                // ConfigTypeDic must be filled before GetAllConfig, which looks up each file path
                // by ConfigType.
                ConfigTypeDic = new Dictionary<ConfigType, string>();
                ConfigTypeDic.Add(ConfigType.System, Application.StartupPath + "\\System.config");
                ConfigTypeDic.Add(ConfigType.User, Application.StartupPath + "\\User.config");
                ConfigTypeDic.Add(ConfigType.Prox, Application.StartupPath + "\\ProxyOption.config");
                ConfigTypeDic.Add(ConfigType.DataSyn, Application.StartupPath + "\\DataSyn.config");

                // Because of this subscription, the vocabulary list is reloaded after each
                // completed data sync. It stays empty until then unless GetAllVocabularyList is
                // called directly.
                DataSyncService.Instance.DataSyncDone += new DataSyncService.DataSyncHandler(Synchronizer_DataSyncDone);
                
                GetAllConfig();
            }
            catch (Exception e)
            {
                // Exceptions that reach here, such as a malformed DataSyn.config rethrown by
                // GetConfigInfo, are only logged. The instance is still published with whatever
                // tables had been loaded.
                Console.WriteLine(e.Message + e.StackTrace);
                CommonLogger.Logger.ERROR(e.Message + e.StackTrace);
            }
        }
        private void LoadUserConfig(string userDataFolder)
        {

            // Moves the User config into userDataFolder. On first use the program-directory
            // User.config is copied there as a seed, and List_User is then reloaded from that
            // copy. Later User-type writes go to the per-user file because SaveConfigFile resolves
            // its path through ConfigTypeDic. Unlike GetAllConfig, this does not check the copy
            // against the required User keys. File.Copy throws if the seed file is missing.
            string relativePath = userDataFolder + "\\User.config";

            if (!System.IO.File.Exists(relativePath))
            {
                System.IO.File.Copy(Application.StartupPath + "\\User.config",
                    relativePath);
                CommonLogger.Logger.INFO("创建用户配置文件" + relativePath);
            }
            else
            {
                CommonLogger.Logger.INFO("用户配置文件已经存在" + relativePath);
            }
            ConfigTypeDic[ConfigType.User] = relativePath;
            // Clearing only empties the old table object; List_User then points at the freshly
            // parsed table.
            List_User.Clear();
            List_User = GetConfigInfo(relativePath);
        }

        /// <summary>
        /// 获取系统配置
        /// </summary>
        private void GetAllConfig()
        {
            // Loads System.config and then User.config, and checks each against the keys of its
            // default table. Only the keys matter; default values are never copied in. A missing
            // file, parse error or missing key shows a message box and calls ExitApplition, which
            // kills the process, so later steps do not run in that case.
            CommonLogger.Logger.INFO("开始加载系统配置……");
            //初始化默认系统配置
            Hashtable defaultSystemConfig = this.DefaultSystemConfig();
            List_Sys.Clear();
            if (File.Exists(ConfigTypeDic[ConfigType.System]))
            {
                //加载系统配置
                try
                {
                    List_Sys = GetConfigInfo(ConfigTypeDic[ConfigType.System]);
                    //验证系统配置完整性
                    CommonLogger.Logger.INFO("开始验证系统配置完整性……");
                    // Only the keys of this rebuilt default table are compared with what the file
                    // supplied. For example, a System.config lacking MaxHeartbeatInterval fails
                    // the check even though the default table has a value for it.
                    defaultSystemConfig = this.DefaultSystemConfig();
                    foreach (DictionaryEntry de in defaultSystemConfig)
                    {
                        if (!List_Sys.Contains(de.Key))
                        {
                            CommonLogger.Logger.INFO("系统配置完整性验证失败……");
                            CommonLogger.Logger.DEBUG("ConfigManager", "GetAllConfig".PadRight(30), "系统配置项缺失", "Key=" + de.Key.ToString());
                            Functions.MsgBox("系统文件损坏,程序无法启动!");
                            // Ends the process, so the loop does not go past the first missing
                            // key.
                            ExitApplition();

                        }
                    }
                    CommonLogger.Logger.INFO("系统配置完整性验证成功……");
                }
                catch (Exception e)
                {
                    // Covers XML and attribute errors rethrown by GetConfigInfo.
                    CommonLogger.Logger.ERROR("ConfigManager", "GetAllConfig".PadRight(30), e.ToString(), "读取系统配置文件失败");
                    Functions.MsgBox("系统文件损坏,程序无法启动!");
                    ExitApplition();
                }
            }
            else
            {
                CommonLogger.Logger.InfoLog(CommonLogger.Level.IMPORTANT, "ConfigManager", "GetAllConfig".PadRight(30), "系统配置文件不存在", "");
                Functions.MsgBox("系统文件损坏,程序无法启动!");
                ExitApplition();
            }
            CommonLogger.Logger.INFO("加载系统配置完成……");
            CommonLogger.Logger.InfoLog("开始加载用户配置……");
            //初始化默认用户配置
            Hashtable defaultUserConfig = this.DefaultUserConfig();
            List_User.Clear();
            if (File.Exists(ConfigTypeDic[ConfigType.User]))
            {
                //加载用户配置
                try
                {
                    // During construction this path is still the program-directory User.config. It
                    // is checked against DefaultUserConfig the same way the System file is
                    // checked.
                    List_User = GetConfigInfo(ConfigTypeDic[ConfigType.User]);
                    //验证用户配置完整性
                    CommonLogger.Logger.INFO("开始验证用户配置完整性……");
                    defaultUserConfig = this.DefaultUserConfig();
                    foreach (DictionaryEntry de in defaultUserConfig)
                    {
                        if (!List_User.Contains(de.Key))
                        {
                            CommonLogger.Logger.INFO("用户配置完整性验证失败……");
                            CommonLogger.Logger.DEBUG("ConfigManager", "GetAllConfig".PadRight(30), "用户配置项缺失", "Key=" + de.Key.ToString());
                            Functions.MsgBox("系统文件损坏,程序无法启动!");
                            // Ends the process on the first missing User key.
                            ExitApplition();
                        }
                    }
                    CommonLogger.Logger.INFO("用户配置完整性验证成功……");
                }
                catch (Exception e)
                {
                    CommonLogger.Logger.ERROR("ConfigManager", "GetAllConfig".PadRight(30), e.ToString(), "读取系统配置文件失败");
                    Functions.MsgBox("系统文件损坏,程序无法启动!");
                    ExitApplition();
                }
            }
            else
            {
                CommonLogger.Logger.InfoLog(CommonLogger.Level.IMPORTANT, "ConfigManager", "GetAllConfig".PadRight(30), "用户配置文件不存在", "");
                Functions.MsgBox("系统文件损坏,程序无法启动!");
                ExitApplition();
            }
            CommonLogger.Logger.INFO("加载用户配置完成……");
            //加载数据同步版本号，文件不存在时新建
            if (!File.Exists(ConfigTypeDic[ConfigType.DataSyn]))
                CreateXMLFile(ConfigTypeDic[ConfigType.DataSyn]);
            // DataSyn.config has no required keys. A newly created file has an empty appSettings,
            // so List_Syn starts empty and every version property reads 0 until a setter writes
            // it.
            List_Syn = GetConfigInfo(ConfigTypeDic[ConfigType.DataSyn]);
        }

        /// <summary>
        /// Handler for DataSyncService.DataSyncDone, attached in the constructor.
        /// </summary>
        void Synchronizer_DataSyncDone()
        {
            // 当数据同步完成后，触发常用词加载
            GetAllVocabularyList();
        }
        /// <summary>
        /// 获取系统常用词
        /// </summary>
        public void GetAllVocabularyList()
        {
            string info = string.Empty;

            try
            {
                CommonLogger.Logger.INFO("开始加载常用词……");
                //初始化常用词
                m_Vacabulary = VocabularyManager.GetSimpleStringVocabulary();

                // Logs each word with a 1-based index, so the first entry appears as 常用词1.
                for (int i = 0; i < m_Vacabulary.Count; i++)
                {
                    CommonLogger.Logger.InfoLog("[GetAllVocabularyList]".PadRight(30) + "常用词" + (i + 1).ToString() + ":" + m_Vacabulary[i].ToString());
                }
                CommonLogger.Logger.INFO("常用词加载完成……");
            }
            catch(Exception e)
            {
                // If loading throws, the error is logged and m_Vacabulary keeps the list it held
                // before.
                CommonLogger.Logger.ERROR("ConfigManager", "GetAllVocabularyList".PadRight(30), e.ToString(), "加载常用词");
                
            }
        }

        public static ConfigManager Instance
        {
            get
            {
                // Double-checked locking on the Type object. The outer check skips the lock once
                // the instance exists, and the inner check stops two threads that both saw null
                // from each constructing one. The first access loads all configuration and can end
                // the process.
                if (instance == null)
                {
                    lock (typeof(ConfigManager))
                    {
                        if (instance == null)
                        {
                            instance = new ConfigManager();
                        }
                    }
                }
                return instance;
            }
        }

        /// <summary>
        /// 获取键值
        /// </summary>
        /// <param name="key">键名</param>
        /// <param name="type">配置文件类型</param>
        /// <returns>返回Key对应的Value值</returns>
        private string GetValueByKey(string key, ConfigType type)
        {
            // Returns an empty string, not null, when the key is missing from the chosen table or
            // the type matches no case. The getters rely on this for their empty-text defaults.
            string result = "";
            switch (type)
            {
                case ConfigType.System:
                    if (List_Sys.Contains(key))
                    {
                        result = List_Sys[key].ToString();
                    }
                    break;
                case ConfigType.User:
                    if (List_User.Contains(key))
                    {
                        result = List_User[key].ToString();
                    }
                    break;
                case ConfigType.DataSyn:
                    if (List_Syn.Contains(key))
                    {
                        result = List_Syn[key].ToString();
                    }
                    break;
                case ConfigType.Prox:
                    if (List_Prox.Contains(key))
                    {
                        result = List_Prox[key].ToString();
                    }
                    break;
            }
            return result;
        }

        /// <summary>
        /// 修改Hashtable中的键值配置对，并保存到现有配置文件中
        /// </summary>
        /// <param name="AppKey">键名</param>
        /// <param name="AppValue">键值</param>
        /// <param name="type">配置文件类型</param>
        private void ModifyValue(string AppKey, string AppValue, ConfigType type)
        {
            // Updates the in-memory table only when the key already exists there, but always
            // writes the file. A key missing from the table is therefore added to the file by
            // SaveConfigFile, while GetValueByKey keeps returning an empty string for it until the
            // table is reloaded. The bool result of SaveConfigFile is discarded, so a failed write
            // leaves the table and the file out of step.
            switch (type)
            {
                case ConfigType.System:
                    //首先更新List_Sys中的内容
                    if (List_Sys.Contains(AppKey))
                        List_Sys[AppKey] = AppValue;
                    //再更新XML文件
                    SaveConfigFile(AppKey, AppValue, type);
                    break;
                case ConfigType.User:
                    //首先更新List_User中的内容
                    if (List_User.Contains(AppKey))
                        List_User[AppKey] = AppValue;
                    //再更新XML文件
                    SaveConfigFile(AppKey, AppValue, type);
                    break;
                case ConfigType.DataSyn:
                    //首先更新List_Syn中的内容
                    if (List_Syn.Contains(AppKey))
                        List_Syn[AppKey] = AppValue;
                    //再更新XML文件
                    SaveConfigFile(AppKey, AppValue, type);
                    break;
                case ConfigType.Prox:
                    if (List_Prox.Contains(AppKey))
                        List_Prox[AppKey] = AppValue;
                    //再更新XML文件
                    SaveConfigFile(AppKey, AppValue, type);
                    break;
            }
        }

        /// <summary>
        /// 取得XML配置文件的Add节点特性配置内容
        /// </summary>
        /// <param name="filename">配置文件的绝对路径</param>
        /// <returns>配置内容对</returns>
        private static Hashtable GetConfigInfo(string filename)
        {
            // Reads every element child of each root-level element named appSettings, in any
            // letter case, and takes its key and value attributes. Several appSettings sections
            // merge into one table, and for a repeated key the first occurrence wins: two add
            // elements for LoginPort with "80" then "8080" give "80".
            Hashtable result = new Hashtable();

            XmlDocument Xmldoc = new XmlDocument();
            // With XmlResolver set to null, Load does not resolve external DTDs or entities.
            Xmldoc.XmlResolver = null;

            try
            {
                Xmldoc.Load(filename);
                XmlNodeList nodeLs = Xmldoc.DocumentElement.SelectNodes("*");

                foreach (XmlElement xmle in nodeLs)
                {
                    if (xmle.Name.ToLower() == "appsettings")
                    {
                        XmlNodeList nodeLs1 = xmle.SelectNodes("*");
                        if (nodeLs1.Count > 0)
                        {
                            foreach (XmlElement xmle1 in nodeLs1)
                            {
                                // A child element lacking either attribute throws
                                // NullReferenceException here, and the catch below logs and
                                // rethrows it.
                                string appKey = xmle1.Attributes["key"].Value;
                                string appValue = xmle1.Attributes["value"].Value;
                                if (!result.Contains(appKey))
                                    result.Add(appKey, appValue);
                            }

                        }
                    }
                }
            }
            catch (Exception exception)
            {
                CommonLogger.Logger.ERROR("ConfigManager", "GetConfigInfo".PadRight(30), exception.ToString(), "读取配置信息失败");

                // Rethrown so that GetAllConfig can stop the program on a broken file.
                throw;
            }

            return result;
        }

        /// <summary>
        /// 保存键值对到XML文件中
        /// </summary>
        /// <param name="AppKey">键名</param>
        /// <param name="AppValue">键值</param>
        /// <param name="Type">配置文件的类型</param>
        /// <returns>成功与否</returns>
        private static bool SaveConfigFile(string AppKey, string AppValue, ConfigType Type)
        {
            // Re-reads the file on every call, edits one add element and writes the whole document
            // back, so each setter call costs a full load and save.
            bool bolResult = false;
            string FileLocation = string.Empty;

            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.XmlResolver = null;

            // The path comes from ConfigTypeDic, so User writes go to the per-user file once
            // LoadUserConfig has run.
            FileLocation = ConfigTypeDic[Type].ToString();

            try
            {
                xmlDoc.Load(FileLocation);
                // If the file has no appSettings element, xmlNode is null; the exception from the
                // next step is caught below and the method returns false.
                XmlNode xmlNode = xmlDoc.SelectSingleNode("//appSettings");

                //如果已存在某个键名的元素
                XmlElement xe1 = (XmlElement)xmlNode.SelectSingleNode("//add[@key=\"" + AppKey + "\"]");
                // The // prefix in the query searches the whole document, not only below xmlNode.
                // An existing element has its value replaced; otherwise a new add element is
                // appended to the first appSettings found.
                if (xe1 != null)
                {
                    xe1.SetAttribute("value", AppValue);
                }
                else//如果不存在某个键名的元素
                {
                    XmlElement xlmNewElement = xmlDoc.CreateElement("add");
                    xlmNewElement.SetAttribute("key", AppKey);
                    xlmNewElement.SetAttribute("value", AppValue);
                    xmlNode.AppendChild(xlmNewElement);
                }

                // Rewrites the file in full.
                xmlDoc.Save(FileLocation);
                bolResult = true;
            }
            catch (Exception)
            {
                // Keys containing "Password" or "Pwd" in any case have their value masked in the
                // log. For example ProxyPassword and LoginPwd are logged as ******, while LoginIp
                // is logged in clear.
                bool isSecret = AppKey != null && (AppKey.IndexOf("Password", StringComparison.OrdinalIgnoreCase) >= 0 || AppKey.IndexOf("Pwd", StringComparison.OrdinalIgnoreCase) >= 0);
                CommonLogger.Logger.ERROR("ConfigManager", "SaveConfigFile".PadRight(30), " Key:" + AppKey + " ;Value:" + (isSecret ? "******" : AppValue) + "", "保存配置项失败");

                bolResult = false;
            }

            return bolResult;
        }

        /// <summary>
        /// 创建xml配置文件
        /// </summary>
        /// <param name="fileFullName">文件全名称（包括路径）</param>
        public static void CreateXMLFile(string fileFullName)
        {
            // Builds the minimal layout that GetConfigInfo and SaveConfigFile expect: a UTF-8
            // declaration, a configuration root and one empty appSettings element.
            XmlDocument xmlDoc = new XmlDocument();

            XmlNode dec = xmlDoc.CreateXmlDeclaration("1.0", "UTF-8", null);
            xmlDoc.AppendChild(dec);

            XmlNode xmlRootNode = xmlDoc.CreateElement("configuration");
            xmlDoc.AppendChild(xmlRootNode);

            //创建元素 
            XmlNode xmlNode = xmlDoc.CreateNode(XmlNodeType.Element, "appSettings", null);
            //将元素加在最后 
            xmlRootNode.AppendChild(xmlNode);

            try
            {
                // Overwrites any file already at this path; save errors are logged and rethrown to
                // the caller.
                xmlDoc.Save(fileFullName);
            }
            catch (Exception e1)
            {

                CommonLogger.Logger.ERROR("ConfigManager", "CreateXMLFile".PadRight(30), e1.ToString(), "创建配置文件失败");
                throw;
            }

        }

        private Hashtable DefaultSystemConfig()
        {
            // Only the keys of this table are used, as the required set for System.config. The
            // values are never copied into List_Sys, because a missing key stops the program
            // instead.
            Hashtable systemConfig = new Hashtable
                                      {
                                          { "ConnectionString", @"Data Source=[#BasePath#]" + "\\database\\CommunicationManager.sdf;" }
                                          ,{ "TaskCount", "50" }
                                          ,{ "SmsCountLimit", "100" }
                                          ,{ "PhoneType", "3" }
                                          ,{ "LoginIp", "10.130.24.228" }
                                          ,{ "LoginPort", "80" }
                                          ,{ "LoginAppname", "sdm/loginUser.action" }
                                          ,{ "HelpDeskAppname", "privilege/loginAction!login.action" }
                                          ,{ "HeartbeatPort", "80" }
                                          ,{ "HeartbeatPath", "doHeartbeat.action" }
                                          ,{ "SmsWSPath", "ws/SendSMSService?wsdl" }
                                          ,{ "DataSynPath", "SyncData.do" }
                                          ,{ "MinDataSynInterval", "60" }
                                          ,{ "MaxDataSynInterval", "600" }
                                          ,{ "MinHeartbeatInterval", "60" }
                                          ,{ "MaxHeartbeatInterval", "600" }
                                          ,{ "HelpDeskPath", "" }
                                          ,{ "SuspendServiceInterval","20"}
                                      };
            return systemConfig;
        }

        private Hashtable DefaultUserConfig()
        {
            // Required keys for User.config. As with the System set, an empty value such as
            // LoginPwd still passes the check, because only the key's presence is tested.
            Hashtable userConfig = new Hashtable
                                        {
                                            { "HomePageTaskDelayDays", "3" }
                                            ,{ "HomePageNoteType", "0" }
                                            ,{ "HomePageContactHistoryDays", "3" }
                                            ,{ "MemoCount", "50" }
                                            ,{ "LcInterfaceParm", "1" }
                                            ,{ "LoginName", "" }
                                            ,{ "LoginPwd", "" }
                                            ,{ "CompanyNumber", "" }
                                            ,{ "CompanyAlias", "." }
                                            ,{ "SeatTelephone", "" }
                                            ,{ "RememberLoginInfo", "0" }
                                            ,{ "IsShowMinPrompt", "1" }
                                        };
            return userConfig;
        }

        private void ExitApplition()
        {
            try
            {
                // Closes the database connection and shuts down the logger before killing the
                // process. Kill ends it immediately, so nothing after the call in GetAllConfig
                // runs. If any step throws, the error is logged and the method returns, and the
                // caller carries on.
                CommonLogger.Logger.INFO("执行系统退出逻辑");

                DAOForSQLServerCE.Instance.CloseConnection();
                CommonLogger.Logger.Instance.UnInitLogger();
                Process.GetCurrentProcess().Kill();
            }
            catch (Exception e)
            {
                CommonLogger.Logger.ERROR("ConfigManager", "ExitApplition".PadRight(30), "执行退出逻辑------异常:" + e.Message, string.Empty);
            }
        }
    }
}
