/*
 * Holds six login-related strings in a serializable object, storing each only in the form returned
 * by Functions.pwd_encode and returning it through Functions.pwd_decode. The constructor and every
 * setter encode, and every getter decodes. As a result, the private fields, which are what
 * serialization of a [Serializable] type writes out, hold the encoded value rather than the one
 * passed in.
 */
namespace NSuite
{
    /// <summary>
    /// 配置文件临时信息
    /// </summary>
    [System.Serializable]
    internal class ConfigInfoTemp
    {
        /// <summary>
        /// These empty-string initializers are replaced by the constructor, the only one, so a
        /// created instance never keeps them; the same holds for the five fields below.
        /// </summary>
        private string m_A ="";
        private string m_B ="";
        private string m_C = "";
        private string m_D = "";
        private string m_E ="";
        private string m_F ="";

        /// <summary>
        /// 登陆工号类型
        /// </summary>
        public string A
        {
            // Each read decodes again and nothing is cached, so repeated reads repeat the
            // pwd_decode call.
            get { return Functions.pwd_decode(m_A); }
            set { m_A = Functions.pwd_encode(value); }
        }

        /// <summary>
        /// 登陆工号
        /// </summary>
        public string B
        {
            get { return Functions.pwd_decode(m_B); }
            set { m_B = Functions.pwd_encode(value); }
        }

        /// <summary>
        /// 登陆姓名
        /// </summary>
        public string C
        {
            get { return Functions.pwd_decode(m_C); }
            set { m_C = Functions.pwd_encode(value); }
        }

        /// <summary>
        /// 登陆密码
        /// </summary>
        public string D
        {
            get { return Functions.pwd_decode(m_D); }
            set { m_D = Functions.pwd_encode(value); }
        }

        /// <summary>
        /// 公司简称
        /// </summary>
        public string E
        {
            get { return Functions.pwd_decode(m_E); }
            set { m_E = Functions.pwd_encode(value); }
        }

        /// <summary>
        /// 内线工号
        /// </summary>
        public string F
        {
            get { return Functions.pwd_decode(m_F); }
            set { m_F = Functions.pwd_encode(value); }
        }

        /// <summary>
        /// 初始化
        /// </summary>
        public ConfigInfoTemp(string loginType, string loginId, string loginName, string loginPwd, string companyalias, string agentnum)
        {
            m_A = Functions.pwd_encode(loginType);
            m_B = Functions.pwd_encode(loginId);
            m_C = Functions.pwd_encode(loginName);
            m_D = Functions.pwd_encode(loginPwd);
            m_E = Functions.pwd_encode(companyalias);
            m_F = Functions.pwd_encode(agentnum);
        }
    }
}
