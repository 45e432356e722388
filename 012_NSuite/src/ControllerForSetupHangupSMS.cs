/*
 * Wraps ten hangup-SMS and exception-list server actions as synchronous calls on one shared
 * instance. The constructor joins the user's application node base address with each action path
 * once, so every request goes to the address known when the instance was built. Each public method
 * packs its arguments into a form collection, sends it through the base class DoRequest helper,
 * and passes the reply to its matching result object, whose Parse outcome becomes the method's
 * return value. Result objects persist between calls, so a caller reads the parsed data from the
 * matching Result property after the method returns true. Exceptions inside each request are
 * logged and turned into false.
 */
using System;
using System.Collections.Specialized;


using NSuite.User;
using ElraTra.Common.JSON;
using CommonLogger;
using ElraTra.NSuite.Tools;

namespace NSuite
{
    /// <summary>
    /// Gets DoRequest from ControllerBase, which every operation below relies on; the private
    /// constructor makes Instance the only way to reach an object of this type.
    /// </summary>
    public class ControllerForSetupHangupSMS : ControllerBase
    {
        /// <summary>
        /// Created by the static initializer before Instance first returns, so the URL fields are
        /// built from whatever UserData.Instance.AppNodeUrl holds at that moment and are never
        /// rebuilt afterwards.
        /// </summary>
        private static ControllerForSetupHangupSMS m_Instance = new ControllerForSetupHangupSMS();

        /// <summary>
        /// Every caller shares this one object and its result properties, so a second call of the
        /// same operation overwrites what the first one parsed.
        /// </summary>
        public static ControllerForSetupHangupSMS Instance
        {
            get
            {
                return m_Instance;
            }
        }

        /// <summary>
        /// Holds the parsed reply of GetAll and stays null until the property is first read.
        /// </summary>
        private ResultForGetAll m_ResultForGetAll = null;

        /// <summary>
        /// 获取挂机短信配置列表返回结果.
        /// </summary>
        [System.ComponentModel.Category("Result"), System.ComponentModel.Description("获取挂机短信配置列表返回结果.")]
        public ResultForGetAll ResultForGetAll
        {
            get
            {
                // Lazy creation means the getter never returns null; assigning null through the
                // setter only causes a fresh empty result on the next read.
                if (m_ResultForGetAll == null) m_ResultForGetAll = new ResultForGetAll();
                return m_ResultForGetAll;
            }
            // A replacement object is the one the next GetAll call fills, because GetAll parses
            // through this getter rather than the field.
            set { m_ResultForGetAll = value; }
        }

        private ResultForGetDefaultTemplate m_ResultForGetDefaultTemplate = null;
             
        /// <summary>
        /// 获取挂机短信默认模板返回结果.
        /// </summary>
        [System.ComponentModel.Category("Result"), System.ComponentModel.Description("获取挂机短信默认模板返回结果.")]
        public ResultForGetDefaultTemplate ResultForGetDefaultTemplate
        {
            get
            {
                // Same lazy pattern as ResultForGetAll; GetDefaultTemplate fills it.
                if (m_ResultForGetDefaultTemplate == null) m_ResultForGetDefaultTemplate = new ResultForGetDefaultTemplate();
                return m_ResultForGetDefaultTemplate;
            }
            set { m_ResultForGetDefaultTemplate = value; }
        }      

        private ResultForSaveConfig m_ResultForSaveConfig = null;

        /// <summary>
        /// 保存挂机短信配置返回结果.
        /// </summary>
        [System.ComponentModel.Category("Result"), System.ComponentModel.Description("保存挂机短信配置返回结果.")]
        public ResultForSaveConfig ResultForSaveConfig
        {
            get
            {
                if (m_ResultForSaveConfig == null) m_ResultForSaveConfig = new ResultForSaveConfig();
                return m_ResultForSaveConfig;
            }

            set { m_ResultForSaveConfig = value; }
        }

        private ResultForDeleteConfig m_ResultForDeleteConfig = null;

        /// <summary>
        /// 删除挂机短信配置返回结果.
        /// </summary>
        [System.ComponentModel.Category("Result"), System.ComponentModel.Description("删除挂机短信配置返回结果.")]
        public ResultForDeleteConfig ResultForDeleteConfig
        {
            get
            {
                if (m_ResultForDeleteConfig == null) m_ResultForDeleteConfig = new ResultForDeleteConfig();
                return m_ResultForDeleteConfig;
            }

            set { m_ResultForDeleteConfig = value; }
        }

        private ResultForGetAgentTels m_ResultForGetAgentTels = null;

        /// <summary>
        /// 获取可配置挂机短信的电话（分机）列表返回结果.
        /// </summary>
        [System.ComponentModel.Category("Result"), System.ComponentModel.Description("获取可配置挂机短信的电话（分机）列表返回结果.")]
        public ResultForGetAgentTels ResultForGetAgentTels
        {
            get
            {
                // Filled by GetAgentTels, which hands Parse a raw response string, while every
                // other result here parses a JSONObject.
                if (m_ResultForGetAgentTels == null) m_ResultForGetAgentTels = new ResultForGetAgentTels();
                return m_ResultForGetAgentTels;
            }
            set { m_ResultForGetAgentTels = value; }
        }

        private ResultForGetAgentTelConfigs m_ResultForGetAgentTelConfigs = null;

        /// <summary>
        /// 查询分机（坐席电话）挂机短信控制策略返回结果.
        /// </summary>
        [System.ComponentModel.Category("Result"), System.ComponentModel.Description("查询分机（坐席电话）挂机短信控制策略返回结果.")]
        public ResultForGetAgentTelConfigs ResultForGetAgentTelConfigs
        {
            get
            {
                if (m_ResultForGetAgentTelConfigs == null) m_ResultForGetAgentTelConfigs = new ResultForGetAgentTelConfigs();
                return m_ResultForGetAgentTelConfigs;
            }

            set { m_ResultForGetAgentTelConfigs = value; }
        }

        private ResultForSaveAgentTelConfigs m_ResultForSaveAgentTelConfigs = null;

        /// <summary>
        /// 保存分机（坐席电话）挂机短信控制策略返回结果.
        /// </summary>
        [System.ComponentModel.Category("Result"), System.ComponentModel.Description("保存分机（坐席电话）挂机短信控制策略返回结果.")]
        public ResultForSaveAgentTelConfigs ResultForSaveAgentTelConfigs
        {
            get
            {

                if (m_ResultForSaveAgentTelConfigs == null) m_ResultForSaveAgentTelConfigs = new ResultForSaveAgentTelConfigs();
                return m_ResultForSaveAgentTelConfigs;
            }

            set { m_ResultForSaveAgentTelConfigs = value; }
        }

        private ResultForBlackListGetAll m_ResultForBlackListGetAll = null;

        /// <summary>
        /// 查询挂机短信例外名单返回结果.
        /// </summary>
        [System.ComponentModel.Category("Result"), System.ComponentModel.Description("查询挂机短信例外名单返回结果.")]
        public ResultForBlackListGetAll ResultForBlackListGetAll
        {
            get
            {

                // Filled by GetBlacklist; the add and delete calls leave it untouched.
                if (m_ResultForBlackListGetAll == null) m_ResultForBlackListGetAll = new ResultForBlackListGetAll();
                return m_ResultForBlackListGetAll;
            }

            set { m_ResultForBlackListGetAll = value; }
        }

        private ResultForBlackListAdd m_ResultForBlackListAdd = null;

        /// <summary>
        /// 添加例外名单返回结果.
        /// </summary>
        [System.ComponentModel.Category("Result"), System.ComponentModel.Description("添加例外名单返回结果.")]
        public ResultForBlackListAdd ResultForBlackListAdd
        {
            get
            {

                if (m_ResultForBlackListAdd == null) m_ResultForBlackListAdd = new ResultForBlackListAdd();
                return m_ResultForBlackListAdd;
            }

            set { m_ResultForBlackListAdd = value; }
        }


        private ResultForBlackListDelete m_ResultForBlackListDelete = null;

        /// <summary>
        /// 删除例外名单返回结果.
        /// </summary>
        [System.ComponentModel.Category("Result"), System.ComponentModel.Description("删除例外名单返回结果.")]
        public ResultForBlackListDelete ResultForBlackListDelete
        {
            get
            {

                if (m_ResultForBlackListDelete == null) m_ResultForBlackListDelete = new ResultForBlackListDelete();
                return m_ResultForBlackListDelete;
            }

            set { m_ResultForBlackListDelete = value; }
        }

        /// <summary>
        /// Relative action paths, each appended to the node base address in the constructor and not
        /// read anywhere else in this class.
        /// </summary>
        private string HANGUPSMS_GETALL = "hangupSms/getAll.action";

        private string HANGUPSMS_GETDEFAULTTEMPLATE = "hangupSms/getDefaultTemplate.action";

        private string HANGUPSMS_SAVECONFIG = "hangupSms/saveConfig.action";

        private string HANGUPSMS_DELETECONFIG = "hangupSms/deleteConfig.action";

        private string HANGUPSMS_GETAGENTTELS = "hangupSms/getAgentTels.action";

        private string HANGUPSMS_GETAGENTTELCONFIGS = "hangupSms/getAgentTelConfigs.action";

        private string HANGUPSMS_SAVEAGENTTELCONFIGS = "hangupSms/saveAgentTelConfigs.action";

        /// <summary>
        /// Exception-list actions sit under their own path prefix but share the same base address
        /// as the hangupSms actions.
        /// </summary>
        private string BLACKLIST_GETALL = "blackList/getAll.action";

        private string BLACKLIST_ADD = "blackList/add.action";

        private string BLACKLIST_DELETE = "blackList/delete.action";

        /// <summary>
        /// Readonly, so only the constructor can assign these; once built they stay fixed for the
        /// life of the singleton.
        /// </summary>
        readonly string URL_HANGUPSMSGETALL = string.Empty;

        readonly string URL_GETDEFAULTTEMPLATE = string.Empty;

        readonly string URL_SAVECONFIG = string.Empty;

        readonly string URL_DELETECONFIG = string.Empty;

        readonly string URL_GETAGENTTELS = string.Empty;

        readonly string URL_GETAGENTTELCONFIGS = string.Empty;

        readonly string URL_SAVEAGENTTELCONFIGS = string.Empty;

        readonly string URL_BLACKLIST_GETALL = string.Empty;

        readonly string URL_BLACKLIST_ADD = string.Empty;

        readonly string URL_BLACKLIST_DELETE = string.Empty;

        private ControllerForSetupHangupSMS()
            : base()
        {
            // Plain concatenation adds no separator: a base of <base>/ gives
            // <base>/hangupSms/getAll.action, so AppNodeUrl must already end with a slash for the
            // path to join.
            URL_HANGUPSMSGETALL = UserData.Instance.AppNodeUrl + HANGUPSMS_GETALL;

            URL_GETDEFAULTTEMPLATE = UserData.Instance.AppNodeUrl + HANGUPSMS_GETDEFAULTTEMPLATE;

            URL_SAVECONFIG = UserData.Instance.AppNodeUrl + HANGUPSMS_SAVECONFIG;

            URL_DELETECONFIG = UserData.Instance.AppNodeUrl + HANGUPSMS_DELETECONFIG;

            URL_GETAGENTTELS = UserData.Instance.AppNodeUrl + HANGUPSMS_GETAGENTTELS;

            URL_GETAGENTTELCONFIGS = UserData.Instance.AppNodeUrl + HANGUPSMS_GETAGENTTELCONFIGS;

            URL_SAVEAGENTTELCONFIGS = UserData.Instance.AppNodeUrl + HANGUPSMS_SAVEAGENTTELCONFIGS;

            // Built the same way, e.g. <base>/ plus blackList/getAll.action gives
            // <base>/blackList/getAll.action.
            URL_BLACKLIST_GETALL = UserData.Instance.AppNodeUrl + BLACKLIST_GETALL;

            URL_BLACKLIST_ADD = UserData.Instance.AppNodeUrl + BLACKLIST_ADD;

            URL_BLACKLIST_DELETE = UserData.Instance.AppNodeUrl + BLACKLIST_DELETE;
        }

        /// <summary>
        /// 获取挂机短信配置列表方法.
        /// </summary>
        public bool GetAll()
        {
            // Stays false unless a reply arrives and parses, so a null reply, a parse failure and
            // a caught exception all look alike to the caller.
            bool bSuccess = false;

            try
            {
                // No parameters are added, so the request carries an empty form.
                NameValueCollection reqData = new NameValueCollection();

                JSONObject jo = DoRequest(URL_HANGUPSMSGETALL, reqData);
                // A null reply skips parsing and leaves the previous contents of ResultForGetAll
                // in place.
                if (jo != null)
                {
                    // Parse both fills the shared result object and reports success, so its return
                    // value becomes the method's result.
                    bSuccess = ResultForGetAll.Parse(jo);
                }
            }
            catch (Exception e)
            {
                // Failures are logged under the class name with the operation label padded to 30
                // characters, then swallowed so the method returns false instead of throwing.
                Logger.ERROR("ControllerForSetupHangupSMS", "GetAll".PadRight(30), e.Message, e.StackTrace);
            }

            return bSuccess;
        }

        /// <summary>
        /// 获取挂机短信默认模板方法.
        /// </summary>
        public bool GetDefaultTemplate()
        {
            bool bSuccess = false;

            try
            {
                NameValueCollection reqData = new NameValueCollection();

                // Also sends an empty form; the reply goes into ResultForGetDefaultTemplate.
                JSONObject jo = DoRequest(URL_GETDEFAULTTEMPLATE, reqData);
                if (jo != null)
                {
                    bSuccess = ResultForGetDefaultTemplate.Parse(jo);
                }
            }
            catch (Exception e)
            {
                Logger.ERROR("ControllerForSetupHangupSMS", "GetAll".PadRight(30), e.Message, e.StackTrace);
            }

            return bSuccess;
        }

        /// <summary>
        /// 保存挂机短信配置方法.
        /// </summary>
        public bool SaveConfig(HangUpsmsConfig hangUpsmsConfig)
        {
            // Reads the argument's properties before entering any try block, so a null
            // hangUpsmsConfig throws NullReferenceException to the caller instead of being logged;
            // BeginTime and EndTime feed the begin and end parameters.
            return SaveConfig(hangUpsmsConfig.Id, hangUpsmsConfig.AgentTel, hangUpsmsConfig.BeginTime, hangUpsmsConfig.EndTime, hangUpsmsConfig.SmsType, hangUpsmsConfig.SmsPolicy, hangUpsmsConfig.Content);
        }

        /// <summary>
        /// 保存挂机短信配置方法.
        /// </summary>
        public bool SaveConfig(string id, string agentTel, string begin, string end, string smsType, string smsPolicy, string content)
        {
            bool bSuccess = false;

            try
            {
                // Every field goes under the hangupSms. prefix; NameValueCollection.Add accepts
                // null values, so no field is checked before sending.
                NameValueCollection reqData = new NameValueCollection();
                reqData.Add("hangupSms.id", id);
                reqData.Add("hangupSms.agentTel", agentTel);
                reqData.Add("hangupSms.begin", begin);
                reqData.Add("hangupSms.end", end);
                reqData.Add("hangupSms.smsType", smsType);
                reqData.Add("hangupSms.smsPolicy", smsPolicy);
                reqData.Add("hangupSms.content", content);

                // Nothing here validates the time window, type, policy or content; they are posted
                // exactly as the caller's strings.
                JSONObject jo = DoRequest(URL_SAVECONFIG, reqData);
                if (jo != null)
                {
                    bSuccess = ResultForSaveConfig.Parse(jo);
                }
            }
            catch (Exception e)
            {
                Logger.ERROR("ControllerForSetupHangupSMS", "GetAll".PadRight(30), e.Message, e.StackTrace);
            }

            return bSuccess;
        }

        /// <summary>
        /// 删除挂机短信配置方法.
        /// </summary>
        public bool DeleteConfig(HangUpsmsConfig hangUpsmsConfig)
        {
            // Only Id and AgentTel are taken from the object; as with the SaveConfig wrapper, a
            // null argument throws before the try.
            return DeleteConfig(hangUpsmsConfig.Id, hangUpsmsConfig.AgentTel);
        }

        /// <summary>
        /// 删除挂机短信配置方法.
        /// </summary>
        public bool DeleteConfig(string id, string agentTel)
        {
            bool bSuccess = false;

            try
            {
                NameValueCollection reqData = new NameValueCollection();
                // The id keeps the hangupSms. prefix but the extension number is sent under a bare
                // agentTel key, unlike SaveConfig, which uses hangupSms.agentTel.
                reqData.Add("hangupSms.id", id);
                reqData.Add("agentTel", agentTel);

                JSONObject jo = DoRequest(URL_DELETECONFIG, reqData);
                if (jo != null)
                {
                    bSuccess = ResultForDeleteConfig.Parse(jo);
                }

            }
            catch (Exception e)
            {
                Logger.ERROR("ControllerForSetupHangupSMS", "GetAll".PadRight(30), e.Message, e.StackTrace);
            }

            return bSuccess;
        }

        /// <summary>
        /// 获取可配置挂机短信的电话（分机）列表方法.
        /// </summary>
        public bool GetAgentTels()
        {
            bool bSuccess = false;

            try
            {
                // This endpoint uses the DoRequest overload that takes no form and returns the
                // body through an out string, with a bool that gates parsing.
                string resp = string.Empty;
                bSuccess = DoRequest(URL_GETAGENTTELS, out resp);
                if (bSuccess)
                {
                    // bSuccess is reused, so the transport result is overwritten by the parse
                    // result and true means both steps succeeded.
                    bSuccess = ResultForGetAgentTels.Parse(resp);
                }
            }
            catch (Exception e)
            {
                Logger.ERROR("ControllerForSetupHangupSMS", "GetAll".PadRight(30), e.Message, e.StackTrace);
            }

            return bSuccess;
        }

        /// <summary>
        /// 查询分机（坐席电话）挂机短信控制策略方法.
        /// </summary>
        public bool GetAgentTelConfigs(string agentTel)
        {
            bool bSuccess = false;

            try
            {
                NameValueCollection reqData = new NameValueCollection();
                // The single agentTel parameter selects which extension's control policy ends up
                // in ResultForGetAgentTelConfigs.
                reqData.Add("agentTel", agentTel);

                JSONObject jo = DoRequest(URL_GETAGENTTELCONFIGS, reqData);
                if (jo != null)
                {
                    bSuccess = ResultForGetAgentTelConfigs.Parse(jo);
                }
            }
            catch (Exception e)
            {
                Logger.ERROR("ControllerForSetupHangupSMS", "GetAll".PadRight(30), e.Message, e.StackTrace);
            }

            return bSuccess;
        }

        /// <summary>
        /// 保存分机（坐席电话）挂机短信控制策略方法.
        /// </summary>
        public bool SaveAgentTelConfigs(HangUpSmsPeriod hangUpSMSPeriod)
        {
            // Passes the four properties straight through as strings, so a monthly limit is sent
            // as text such as "100"; a null hangUpSMSPeriod throws before the try.
            return SaveAgentTelConfigs(hangUpSMSPeriod.AgentTel, hangUpSMSPeriod.BeginDate, hangUpSMSPeriod.EndDate, hangUpSMSPeriod.MonthlyLimit);
        }

        /// <summary>
        /// 保存分机（坐席电话）挂机短信控制策略方法.
        /// </summary>
        public bool SaveAgentTelConfigs(string agentTel, string beginDate,string endDate,string monthlyLimit)
        {
            bool bSuccess = false;

            try
            {
                // These keys carry no hangupSms. prefix, unlike the SaveConfig form.
                NameValueCollection reqData = new NameValueCollection();
                reqData.Add("agentTel", agentTel);
                reqData.Add("beginDate", beginDate);
                reqData.Add("endDate", endDate);
                reqData.Add("monthlyLimit", monthlyLimit);

                JSONObject jo = DoRequest(URL_SAVEAGENTTELCONFIGS, reqData);
                if (jo != null)
                {
                    bSuccess = ResultForSaveAgentTelConfigs.Parse(jo);
                }
            }
            catch (Exception e)
            {
                Logger.ERROR("ControllerForSetupHangupSMS", "GetAll".PadRight(30), e.Message, e.StackTrace);

            }

            return bSuccess;
        }

        /// <summary>
        /// 查询挂机短信例外名单方法.
        /// </summary>
        public bool GetBlacklist(string listType)
        {
            bool bSuccess = false;

            try
            {
                NameValueCollection reqData = new NameValueCollection();

                // listType goes out under the key type, the same key AddBlacklist and
                // DeleteBlacklist use for blacklistType.
                reqData.Add("type", listType);

                JSONObject jo = DoRequest(URL_BLACKLIST_GETALL, reqData);
                if (jo != null)
                {
                    bSuccess = ResultForBlackListGetAll.Parse(jo);
                }

            }
            catch (Exception e)
            {
                Logger.ERROR("ControllerForSetupHangupSMS", "GetAll".PadRight(30), e.Message, e.StackTrace);

            }

            return bSuccess;
        }

        /// <summary>
        /// 添加挂机短信例外名单方法.
        /// </summary>
        public bool AddBlacklist(string phoneNumber, string blacklistType)
        {
            bool bSuccess = false;

            try
            {
                NameValueCollection reqData = new NameValueCollection();

                // The phone number travels under the key content; AddBlacklist and DeleteBlacklist
                // build identical forms and differ only in the target address.
                reqData.Add("content", phoneNumber);
                reqData.Add("type", blacklistType);

                JSONObject jo = DoRequest(URL_BLACKLIST_ADD, reqData);
                if (jo != null)
                {
                    bSuccess = ResultForBlackListAdd.Parse(jo);
                }
            }
            catch (Exception e)
            {
                Logger.ERROR("ControllerForSetupHangupSMS", "GetAll".PadRight(30), e.Message, e.StackTrace);

            }

            return bSuccess;
        }

        /// <summary>
        /// 删除挂机短信例外名单方法.
        /// </summary>
        public bool DeleteBlacklist(string phoneNumber, string blacklistType)
        {
            bool bSuccess = false;

            try
            {
                NameValueCollection reqData = new NameValueCollection();

                reqData.Add("content", phoneNumber);
                reqData.Add("type", blacklistType);

                // With the forms identical, only this URL makes the request a delete rather than
                // an add.
                JSONObject jo = DoRequest(URL_BLACKLIST_DELETE, reqData);
                if (jo != null)
                {
                    // Only ResultForBlackListDelete is updated, so a refreshed list needs another
                    // GetBlacklist call.
                    bSuccess = ResultForBlackListDelete.Parse(jo);
                }
            }
            catch (Exception e)
            {
                Logger.ERROR("ControllerForSetupHangupSMS", "GetAll".PadRight(30), e.Message, e.StackTrace);

            }

            // False covers a null reply, a failed parse and any caught exception alike.
            return bSuccess;
        }
    }
}
