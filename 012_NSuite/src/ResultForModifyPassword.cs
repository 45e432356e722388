/*
 * Turns the raw reply of a change-password request into a code and a Chinese message. The
 * constructor fills DicReturn with the known codes. Parse then copies the reply into ReturnCode
 * and looks up ReturnMsg, substituting "99" for an empty or null reply and "98" for an unknown
 * one.
 */
using System.Collections.Generic;
using System.ComponentModel;

namespace NSuite
{
    public class ResultForModifyPassword
    {
        private string m_ReturnCode = string.Empty;
        private string m_ReturnMsg = string.Empty;
        private Dictionary<string, string> m_DicReturn;

        /// <summary>
        /// 返回结果
        /// </summary>
        [Category("Return"),Description("返回结果.")]
        public string ReturnCode
        {
            get { return m_ReturnCode; }
            set { m_ReturnCode = value; }
        }

        /// <summary>
        /// 返回结果详细说明
        /// </summary>
        [Category("Return"), Description("返回结果详细说明.")]
        public string ReturnMsg
        {
            get { return m_ReturnMsg; }
            set { m_ReturnMsg = value; }
        }

        /// <summary>
        /// 内部结果字典
        /// </summary>
        [Category("Inernal"), Description("内部结果字典.")]
        public Dictionary<string, string> DicReturn
        {
            get 
            {
                // If the field has been set to null, it is recreated empty, so the getter never
                // returns null; Parse then finds no entries and ends in its catch.
                if (m_DicReturn == null)
                    m_DicReturn = new Dictionary<string, string>();

                return m_DicReturn; 
            }
            set { m_DicReturn = value; }
        }

        /// <summary>
        /// 默认构造函数
        /// </summary>
        public ResultForModifyPassword()
        {
            m_DicReturn = new Dictionary<string, string>();
            m_DicReturn.Add("00", "修改成功");
            m_DicReturn.Add("-1", "修改失败，接口发生异常。");
            m_DicReturn.Add("10", "修改失败，用户不存在。");
            m_DicReturn.Add("11", "修改失败，用户旧密码不正确。");
            m_DicReturn.Add("12", "修改失败，当前登录用户无权执行修改密码操作。");
            m_DicReturn.Add("20", "修改失败，参数不正确。");
            m_DicReturn.Add("98", "修改失败，返回结果未知。");
            m_DicReturn.Add("99", "修改失败，返回结果为空。");
        }

        /// <summary>
        /// 解析返回结果
        /// </summary>
        /// <param name="strContent"></param>
        public bool Parse(string strContent)
        {
            bool bFlag = false;
            try
            {
                // Both values are cleared first, so if a lookup throws, ReturnMsg is left empty
                // instead of keeping the text from an earlier call.
                ReturnCode = ReturnMsg = string.Empty;

                if (string.IsNullOrEmpty(strContent))
                {
                    ReturnCode = "99";
                    ReturnMsg = DicReturn[ReturnCode];
                }
                else
                {
                    // The reply is compared exactly as received, with no trimming: "11" gives the
                    // old-password-incorrect message, while " 11" or "11\r\n" falls through to
                    // "98".
                    ReturnCode = strContent;
                    if (DicReturn.ContainsKey(ReturnCode))
                    {
                        ReturnMsg = DicReturn[ReturnCode];
                    }
                    else
                    {
                        ReturnCode = "98";
                        ReturnMsg = DicReturn[ReturnCode];
                    }
                }

                // Reached for every reply while the table holds "98" and "99". False comes only
                // from an exception: for example, after DicReturn is replaced with a table lacking
                // "98", an unknown reply leaves ReturnCode "98" and ReturnMsg empty.
                bFlag = true;
            }
            catch
            {
            }

            return bFlag;
        }
    }
}
