namespace CommonAutoUpdate
{
    using System;
    using System.Configuration;

    /// <summary>
    /// Reads and writes proxy keys directly in the shared file's appSettings; the fields only cache
    /// the last value read or set.
    /// </summary>
    public class ProxyConfiguration : IConfiguration
    {
        private ProxyConfiguration()
        {
        }

        private static ProxyConfiguration m_Instance = null;
        /// <summary>
        /// Stays null until ConfigurationHelper.LoadEx assigns it, so every property throws before
        /// the load.
        /// </summary>
        private Configuration m_Configuration = null;
        private static Object m_LockObject = new Object();

        private bool m_IsProxyEnabled = false;
        private string m_ProxyIP = String.Empty;
        private string m_ProxyPort = String.Empty;
        private string m_ProxyUser = String.Empty;
        private string m_ProxyPassword = String.Empty;


        public bool IsProxyEnabled
        {
            get
            {
                // Reset first, because TryParse writes false on failure; any text that is not
                // "true" or "false" reads as disabled.
                m_IsProxyEnabled = false;
                // A missing "IsProxyEnabled" key makes the indexer return null, so .Value throws
                // rather than returning a default.
                Boolean.TryParse(m_Configuration.AppSettings.Settings["IsProxyEnabled"].Value, out m_IsProxyEnabled);
                return m_IsProxyEnabled;
            }
            set
            {
                m_IsProxyEnabled = value;
                // Changes only the in-memory Configuration; nothing reaches the file until
                // ConfigurationHelper.Save is called.
                m_Configuration.AppSettings.Settings["IsProxyEnabled"].Value = m_IsProxyEnabled.ToString();
            }
        }

        public string ProxyIP
        {
            get
            {
                // Reads the current configuration on every access, so the field never serves as a
                // cached answer.
                m_ProxyIP = m_Configuration.AppSettings.Settings["ProxyIP"].Value;
                return m_ProxyIP;
            }
            set
            {
                m_ProxyIP = value;
                m_Configuration.AppSettings.Settings["ProxyIP"].Value = m_ProxyIP;
            }
        }

        public string ProxyPort
        {
            get
            {
                m_ProxyPort = m_Configuration.AppSettings.Settings["ProxyPort"].Value;
                return m_ProxyPort;
            }
            set
            {
                m_ProxyPort = value;
                m_Configuration.AppSettings.Settings["ProxyPort"].Value = m_ProxyPort;
            }
        }

        public string ProxyUser
        {
            get
            {
                m_ProxyUser = m_Configuration.AppSettings.Settings["ProxyUser"].Value;
                return m_ProxyUser;
            }
            set
            {
                m_ProxyUser = value;
                m_Configuration.AppSettings.Settings["ProxyUser"].Value = m_ProxyUser;
            }
        }

        public string ProxyPassword
        {
            get
            {
                m_ProxyPassword = m_Configuration.AppSettings.Settings["ProxyPassword"].Value;
                return m_ProxyPassword;
            }
            set
            {
                m_ProxyPassword = value;
                m_Configuration.AppSettings.Settings["ProxyPassword"].Value = m_ProxyPassword;
            }
        }

        /// <summary>
        /// 创建ProxyConfiguration的静态的实例
        /// </summary>
        public static ProxyConfiguration Instance
        {
            get
            {
                if (m_Instance == null)
                {
                    lock (m_LockObject)
                    {
                        if (m_Instance == null)
                            m_Instance = new ProxyConfiguration();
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
