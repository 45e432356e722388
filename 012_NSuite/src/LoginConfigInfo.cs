/*
 * Carries the same six login fields as ConfigInfoTemp but keeps them exactly as given, with no
 * encoding on set or get. Two constructors fill it: one takes all six values and one takes only
 * the first four.
 */
namespace NSuite
{
    /// <summary>
    /// 登录信息。
    /// </summary>
    internal class LoginConfigInfo
    {
        /// <summary>
        /// Every field starts as an empty string, so a field that no constructor argument reaches
        /// stays empty rather than null.
        /// </summary>
        private string m_LoginIDType = "";
        private string m_LoginID = "";
        private string m_LoginName = "";
        private string m_LoginPwd = "";
        /// <summary>
        /// The four-argument constructor never touches these two, so after it CompanyAlias and
        /// AgentNum read as empty strings until they are set through their properties.
        /// </summary>
        private string m_CompanyAlias = "";
        private string m_AgentNum = "";

        /// <summary>
        /// 登录工号类型
        /// </summary>
        public string LoginIDType
        {
            get { return m_LoginIDType; }
            set { m_LoginIDType = value; }
        }

        /// <summary>
        /// 登录工号
        /// </summary>
        public string LoginID
        {
            get { return m_LoginID; }
            set { m_LoginID = value; }
        }

        /// <summary>
        /// 登录姓名
        /// </summary>
        public string LoginName
        {
            get { return m_LoginName; }
            set { m_LoginName = value; }
        }

        /// <summary>
        /// 登录密码
        /// </summary>
        public string LoginPwd
        {
            get { return m_LoginPwd; }
            set { m_LoginPwd = value; }
        }
        /// <summary>
        /// 公司简称
        /// </summary>
        public string CompanyAlias
        {
            get { return m_CompanyAlias; }
            set { m_CompanyAlias = value; }
        }

        /// <summary>
        /// 内线工号
        /// </summary>
        public string AgentNum
        {
            get { return m_AgentNum; }
            set { m_AgentNum = value; }
        }

        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="loginType">登录工号类型</param>
        /// <param name="loginId">登录工号</param>
        /// <param name="loginName">登录姓名</param>
        /// <param name="loginPwd">登录密码</param>
        public LoginConfigInfo(string loginType, string loginId, string loginName, string loginPwd)
        {
            // Arguments are stored as passed, so a null argument replaces the empty default with
            // null, and callers reading LoginPwd or the other properties may then get null.
            m_LoginIDType = loginType;
            m_LoginID = loginId;
            m_LoginName = loginName;
            m_LoginPwd = loginPwd;
        }

        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="loginType">登录工号类型</param>
        /// <param name="loginId">登录工号</param>
        /// <param name="loginName">登录姓名</param>
        /// <param name="loginPwd">登录密码</param>
        /// <param name="companyalias">公司简称</param>
        /// <param name="agentnum">内线工号</param>
        public LoginConfigInfo(string loginType, string loginId, string loginName, string loginPwd, string companyalias, string agentnum)
        {
            // Makes the same assignments as the shorter constructor plus the last two; it is the
            // only way besides the setters to give CompanyAlias and AgentNum a value.
            m_LoginIDType = loginType;
            m_LoginID = loginId;
            m_LoginName = loginName;
            m_LoginPwd = loginPwd;
            m_CompanyAlias = companyalias;
            m_AgentNum = agentnum;
        }
    }
}
