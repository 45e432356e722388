/*
 * Reads and writes proxy settings (enabled flag, IP, port, user, password) as appSettings entries
 * of a shared Configuration, held in a lazily created singleton. ConfigurationHelper registers the
 * singleton and LoadEx assigns it the opened global config. Until that has run, the settings
 * accessors other than the ProxyIP and ProxyPort getters throw. Getters read the entry again on
 * each call, while setters change only the in-memory Configuration, which ConfigurationHelper.Save
 * writes to disk.
 */
using System.Configuration;

namespace NSuite
{
    public class ProxyConfiguration:IConfiguration
    {
        /// <summary>
        /// 当前的配置是否能够创建代理
        /// 打开(1)、同时ip、port有效
        /// </summary>
        public bool IsCreateProxy
        {
            get
            {
                // && short-circuits, so a disabled proxy returns false without reading the IP or
                // port. ProxyIP and ProxyPort already return empty for invalid text, so these
                // checks then fail.
                return this.IsProxyEnabled
                    && UtilityHelper.IsValidIP(this.ProxyIP)
                    && UtilityHelper.IsValidPort(this.ProxyPort);
            }
        }
        private ProxyConfiguration()
        {
        }
        private Configuration m_Configuration = null;
        private bool m_IsProxyEnabled = false;
        private string m_ProxyIP = string.Empty;
        private string m_ProxyPort = string.Empty;
        private string m_ProxyUser = string.Empty;
        private string m_ProxyPassword = string.Empty;

        /// <summary>
        /// 代理池状态打開(1)/關閉(0)
        /// </summary>
        public bool IsProxyEnabled
        {
            get
            {
                // Resetting first means that if the lookup throws, the field holds false rather
                // than an older true. TryParse accepts only "true"/"false" in any case, so a
                // stored "1" also gives false.
                m_IsProxyEnabled = false;
 
                //如果尚未设置这个值，则会引起异常，将不会给IsProxyEnable设置任何值
                bool.TryParse(m_Configuration.AppSettings.Settings["IsProxyEnabled"].Value, out m_IsProxyEnabled);

                return m_IsProxyEnabled;
            }
            set
            {
                m_IsProxyEnabled = value;
                // bool.ToString writes "True" or "False", which the getter parses back. The
                // indexer returns null for an absent key, so setting a key not already in
                // appSettings throws.
                m_Configuration.AppSettings.Settings["IsProxyEnabled"].Value = m_IsProxyEnabled.ToString();
            }
        }
        /// <summary>
        /// 代理IP
        /// </summary>
        public string ProxyIP
        {
            get
            {
                try
                {
                    string cfgIP = m_Configuration.AppSettings.Settings["ProxyIP"].Value;

                    // Invalid text becomes an empty string. If the read throws, because the key or
                    // the Configuration is missing, the catch keeps the value from the previous
                    // successful read, which starts empty.
                    m_ProxyIP = UtilityHelper.IsValidIP(cfgIP) ? cfgIP : string.Empty;
                }
                catch
                {
                }
                return m_ProxyIP;
            }
            set
            {
                m_ProxyIP = value;
                // Stored without validation; the getter filters the value on its next read.
                m_Configuration.AppSettings.Settings["ProxyIP"].Value = m_ProxyIP;
            }
        }
        /// <summary>
        /// 代理端口格式如：8001
        /// </summary>	
        public string ProxyPort
        {
            get
            {
                try
                {
                    string cfgPort = m_Configuration.AppSettings.Settings["ProxyPort"].Value;

                    // Same rules as ProxyIP, using UtilityHelper.IsValidPort instead.
                    m_ProxyPort = UtilityHelper.IsValidPort(cfgPort) ? cfgPort : string.Empty;
                }
                catch
                {
                }
                return m_ProxyPort;
            }
            set
            {
                m_ProxyPort = value;
                m_Configuration.AppSettings.Settings["ProxyPort"].Value = m_ProxyPort;
            }
        }
        /// <summary>
        /// 代理用户名
        /// </summary>
        public string ProxyUser
        {
            get
            {
                // No try here, so a missing ProxyUser entry throws to the caller; ProxyPassword
                // below behaves the same way.
                m_ProxyUser = m_Configuration.AppSettings.Settings["ProxyUser"].Value;
                return m_ProxyUser;
            }
            set
            {
                m_ProxyUser = value;
                m_Configuration.AppSettings.Settings["ProxyUser"].Value = m_ProxyUser;

            }
        }
        /// <summary>
        /// 代理密码
        /// </summary>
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
        #region IConfiguration 成员

        private static ProxyConfiguration m_Instance = null;
        private static object m_LockObject = new object();
        public static ProxyConfiguration Instance
        {
            get
            {
                // Same double-checked locking as the ConfigurationHelper and LocalConfiguration
                // singletons.
                if (m_Instance == null)
                {
                    System.Threading.Monitor.Enter(m_LockObject);
                    try
                    {
                        if (m_Instance == null)
                            m_Instance = new ProxyConfiguration();
                    }
                    finally
                    {
                        System.Threading.Monitor.Exit(m_LockObject);
                    }
                }
                return m_Instance;
            }
        }

        /// <summary>
        /// Assigned by ConfigurationHelper.LoadEx to the same object that ConfigurationHelper
        /// saves.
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
