/*
 * Turns a plain-text reply from a password-initialisation call into a code and a message, using a
 * fixed table of known codes. Parse keeps the raw text as ReturnCode when it is a key of
 * DicReturn. Otherwise it substitutes "99" for null or empty text and "98" for anything unknown.
 * ReturnMsg is then looked up from the same table. Unlike the other result classes here, it does
 * not derive from ResultBase and reads no JSON.
 */
using System.Collections.Generic;
using ElraTra.Common.JSON;
using System.ComponentModel;
namespace NSuite
{
    public class ResultForBossPhoneNumberInitPassword
    {
        [Category("Return")]
        [Description("返回结果.")]
        public string ReturnCode
        {
            get { return m_ReturnCode; }
            set { m_ReturnCode = value; }
        }
        [Category("Return")]
        [Description("返回结果详细说明.")]
        public string ReturnMsg
        {
            get { return m_ReturnMsg; }
            set { m_ReturnMsg = value; }
        }
        private string m_ReturnCode = string.Empty;
        private string m_ReturnMsg = string.Empty;
        private Dictionary<string, string> m_DicReturn;
        [Category("Inernal")]
        [Description("内部结果字典.")]
        public Dictionary<string, string> DicReturn
        {
            get
            {
                // If DicReturn is set to null, the getter recreates it lazily. An empty table
                // makes every lookup in Parse throw, and Parse then returns false.
                if (m_DicReturn == null)
                    m_DicReturn = new Dictionary<string, string>();
                return m_DicReturn;
            }
            set { m_DicReturn = value; }
        }
        /// <summary>
        /// Besides the four reply codes, the table holds "98" and "99", which Parse uses as
        /// fallbacks. A replacement dictionary without those two keys makes the fallback lookups
        /// throw.
        /// </summary>
        public ResultForBossPhoneNumberInitPassword()
        {
            m_DicReturn = new Dictionary<string, string>();
            m_DicReturn.Add("0", "密码设置成功");
            m_DicReturn.Add("1", "设置失败，用户未登录。");
            m_DicReturn.Add("2", "设置失败，参数不正确。");
            m_DicReturn.Add("-1", "设置失败，服务器发生异常。");
            m_DicReturn.Add("98", "修改失败，返回结果未知。");
            m_DicReturn.Add("99", "修改失败，返回结果为空。");
        }
        public bool Parse(string strContent)
        {
            bool blnReturn = false;
            try
            {
                // Clearing both values first means a failed lookup never leaves the message from
                // an earlier call.
                ReturnCode =
                    ReturnMsg = string.Empty;
                if (string.IsNullOrEmpty(strContent))
                {
                    ReturnCode = "99";
                    ReturnMsg = this.DicReturn[ReturnCode];
                }
                else
                {
                    // Text is matched as-is, so "2" yields the parameter-error message, while
                    // "abc" or " 0" (with a leading space) becomes "98".
                    ReturnCode = strContent;
                    if (this.DicReturn.ContainsKey(ReturnCode))
                    {
                        ReturnMsg = this.DicReturn[ReturnCode];
                    }
                    else
                    {
                        ReturnCode = "98";
                        ReturnMsg = this.DicReturn[ReturnCode];
                    }
                }
                // Returns true even for the "98" and "99" fallbacks. It is false only when a
                // lookup throws.
                blnReturn = true;
            }
            catch { }
            return blnReturn;
        }
    }
}
