/*
 * Queries and updates the management-SMS settings through one shared instance, posting to two
 * endpoints derived from the user's app node URL. Each call sends its request through the
 * ControllerBase JSON overloads. When a response object comes back, the call hands it to the
 * matching result object's Parse, and that return value becomes the call's outcome. Callers read
 * the parsed data from ResultForQueryManagementSMS or ResultForUpdateManagementSMS after a true
 * return; every call parses into the same shared object.
 */
using System;
using System.ComponentModel;
using System.Collections.Specialized;
using ElraTra.Common.Tools;
using ElraTra.Common.JSON;
using CommonLogger;


namespace NSuite
{
    /// <summary>
    /// 经营短信设置(老板秘书)
    /// </summary>
    public class ControllerForSetupManagementSMS : ControllerBase
    {
        #region 静态
        //静态实例
        private static ControllerForSetupManagementSMS m_Instance = new ControllerForSetupManagementSMS();

        /// <summary>
        /// 单实例对象
        /// </summary>
        public static ControllerForSetupManagementSMS Instance
        {
            // Every caller shares this one instance and therefore the same two result objects.
            get { return m_Instance; }
        }
        #endregion


        #region 返回结果

        //查询返回结果
        private ResultForQueryManagementSMS m_ResultForQueryManagementSMS;

        //经营短信更新返回结果
        private ResultForUpdateManagementSMS m_ResultForUpdateManagementSMS;

        /// <summary>
        /// 查询经营短信返回结果
        /// </summary>
        [Description("查询经营短信返回结果."), Category("Result")]
        public ResultForQueryManagementSMS ResultForQueryManagementSMS
        {
            get
            {
                // Created on first read, so the getter never returns null; assigning null only
                // makes the next read create a fresh, empty result.
                if (m_ResultForQueryManagementSMS == null)
                    m_ResultForQueryManagementSMS = new ResultForQueryManagementSMS();

                return m_ResultForQueryManagementSMS;
            }
            set
            {
                m_ResultForQueryManagementSMS = value;
            }
        }

        /// <summary>
        /// 更新经营短信返回结果
        /// </summary>
        [Description("更新经营短信返回结果."), Category("Result")]
        public ResultForUpdateManagementSMS ResultForUpdateManagementSMS
        {
            get
            {
                if (m_ResultForUpdateManagementSMS == null)
                    m_ResultForUpdateManagementSMS = new ResultForUpdateManagementSMS();

                return m_ResultForUpdateManagementSMS;
            }
            set
            {
                m_ResultForUpdateManagementSMS = value;
            }
        }
        #endregion 


        #region URL
        //老板秘书命令
        private string MANAGEMENTSMS_QUERY = "bossSms/query.action";
        private string MANAGEMENTSMS_UPDATE = "bossSms/update.action";

        /// <summary>
        /// Readonly, so these are filled once in the constructor from the command paths above.
        /// </summary>
        private readonly string URL_QUERY = string.Empty;
        private readonly string URL_UPDATE = string.Empty;
        #endregion


        /// <summary>
        /// 构造函数
        /// </summary>
        private ControllerForSetupManagementSMS()
        {
            // AppNodeUrl is read only once, when the single instance is built, so a later change
            // to it does not reach these URLs. The command path is appended directly, with no
            // separator added.
            URL_QUERY = NSuite.User.UserData.Instance.AppNodeUrl + MANAGEMENTSMS_QUERY;
            URL_UPDATE = NSuite.User.UserData.Instance.AppNodeUrl + MANAGEMENTSMS_UPDATE;
        }

        #region 功能
        /// <summary>
        /// 获取经营短信
        /// </summary>
        /// <returns></returns>
        public bool QueryManagementSMS()
        {
            bool flag = false;
            try
            {
               
                // A query sends no form fields. A null result, from a failed send or a logged
                // error, leaves flag false.
                JSONObject result = DoRequest(URL_QUERY);
                if (result != null)
                    flag = ResultForQueryManagementSMS.Parse(result);
            }
            catch (Exception)
            {
            }
            return flag;
        }

        /// <summary>
        /// 更新经营短信
        /// </summary>
        /// <param name="bossSmsItem"></param>
        /// <returns></returns>
        public bool UpdateManagementSMS(BossSmsItem bossSmsItem)
        {
            // The item's Enable value is sent as its ToString() text. A null item throws here,
            // outside the try block of the five-argument overload.
            return UpdateManagementSMS(bossSmsItem.Tel, bossSmsItem.Enable.ToString(), bossSmsItem.TriggerClock, bossSmsItem.Type, bossSmsItem.Day); 
        }

        /// <summary>
        /// 更新经营短信
        /// </summary>
        /// <param name="tels"></param>
        /// <param name="enabled"></param>
        /// <param name="triggerClock"></param>
        /// <param name="type"></param>
        /// <param name="day"></param>
        /// <returns></returns>
        public bool UpdateManagementSMS(string tels, string enabled, string triggerClock, string type, string day)
        {
            bool flag = false;
            try
            {
                // Capacity 5 matches the five fields added below; the keys are the field names the
                // update endpoint receives.
                NameValueCollection nvc = new NameValueCollection(5);
                nvc.Add("tel", tels);
                nvc.Add("enabled", enabled);
                nvc.Add("triggerClock", triggerClock);
                nvc.Add("type", type);
                nvc.Add("day", day);

                // Uses the default timeout. The response is parsed into the shared
                // ResultForUpdateManagementSMS only when an object comes back.
                JSONObject result = DoRequest(URL_UPDATE, nvc);
                if (result != null)
                    flag = ResultForUpdateManagementSMS.Parse(result);

            }
            catch (Exception ex)
            {
                // Logged rather than rethrown, so the caller sees a failed update as false.
                Logger.ERROR("ControllerForSetupManagementSMS", "Update".PadRight(30), ex.Message, ex.StackTrace);
            }

            return flag;
        }
        #endregion

    }
}
