/*
 * Parses a reply whose body is plain text of comma-separated extension numbers, not JSON, into
 * AgentTels.
 */
using System.Collections.Generic;

namespace NSuite
{
    /// <summary>
    /// hangupSms/getAgentTels.action 的返回: 正文不是 JSON, 而是逗号分隔的分机号
    /// </summary>
    public class ResultForGetAgentTels : ResultBase
    {
        private List<string> m_AgentTels = new List<string>();

        [System.ComponentModel.Category("ExReturnInfo")]
        [System.ComponentModel.Description("可配置挂机短信的电话.")]
        public List<string> AgentTels
        {
            get { return m_AgentTels; }
        }

        /// <summary>
        /// 解析逗号分隔的号码; 空正文视为失败
        /// </summary>
        public bool Parse(string response)
        {
            m_AgentTels.Clear();
            if (string.IsNullOrEmpty(response))
                return false;

            // Each piece is trimmed and blank pieces are dropped, so "801, 802,,803" gives 801,
            // 802, 803. A body of only commas succeeds with an empty list.
            foreach (string tel in response.Split(','))
            {
                if (tel.Trim().Length > 0)
                    m_AgentTels.Add(tel.Trim());
            }
            // The body carries no return code, so success is recorded here as "0".
            ReturnCode = "0";
            return true;
        }
    }
}
