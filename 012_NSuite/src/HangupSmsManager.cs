/*
 * Keeps a client-side copy of hangup SMS settings for agent phone numbers and syncs it with a
 * server through form POST requests. Each request goes to a path appended to
 * UserData.Instance.AppNodeUrl. One shared instance holds the configs keyed by id, the default
 * config and the agent phone list. A static dictionary keyed by phone number holds date ranges and
 * monthly limits. Instance methods report outcomes through events, while the static period methods
 * return bool. HttpGetAgentTel must fill the phone list before HttpGetConfing runs, because loaded
 * configs are kept only for phones already in that list.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using ElraTra.Common.JSON;
using CommonLogger;
using System.Web;
using NSuite.User;

namespace NSuite
{
    #region 主类

    /// <summary>
    /// Objects are obtained only through Instance, since the constructor is private. Lists and
    /// defaults live on that instance, while DicPeriod and the two period requests are static.
    /// </summary>
    public class HangupSmsManager
    {
        #region 字段

        #region 日期范围
        /// <summary>
        /// 日期范围列表
        /// </summary>
        private static Dictionary<string, HangUpSmsPeriod> dicPeriod = new Dictionary<string, HangUpSmsPeriod>();

        #region 单例模式
        /// <summary>
        /// Created during type initialization, so the null check in Instance already finds it set
        /// and every caller gets this same object.
        /// </summary>
        private static HangupSmsManager _instance = new HangupSmsManager();

        /// <summary>
        /// Taken on every read of Instance. It is separate from lockObj, which is used around some
        /// of the instance data.
        /// </summary>
        private static Object lockObj2 = new Object();
        #endregion

        /// <summary>
        /// 自己的
        /// </summary>
        private static string HANGUPSMS_GETPERIOD = "hangupSms/getAgentTelConfigs.action";
        /// <summary>
        /// Both period endpoints are static because HttpGetPeriod and HttpSetPeriod are static and
        /// touch no instance fields.
        /// </summary>
        private static string HANGUPSMS_SAVEPERIOD = "hangupSms/saveAgentTelConfigs.action";
        #endregion

        /// <summary>
        /// 自己的
        /// </summary>
        private string HANGUPSMS_GETALL = "hangupSms/getAll.action";
        /// <summary>
        /// Used by HttpGetDefaultGonfig. Like every endpoint here, it is concatenated directly onto
        /// UserData.Instance.AppNodeUrl with no separator added.
        /// </summary>
        private string HANGUPSMS_GETDEFAULT = "hangupSms/getDefaultTemplate.action";
        /// <summary>
        /// Serves both creating and updating. HttpSaveConfing posts an empty id for a new config
        /// and the existing id for an update.
        /// </summary>
        private string HANGUPSMS_SAVE = "hangupSms/saveConfig.action";
        /// <summary>
        /// Used by HttpDeleteConfing with a single hangupSms.id field.
        /// </summary>
        private string HANGUPSMS_DELETE = "hangupSms/deleteConfig.action";
        /// <summary>
        /// This endpoint answers with comma-separated plain text rather than JSON; see
        /// HttpGetAgentTel.
        /// </summary>
        private string HANGUPSMS_GETAGENTS = "hangupSms/getAgentTels.action";

        /// <summary>
        /// Configs keyed by their server id. HandleHangupSmsConfigs rebuilds it through
        /// FilterGetConfig, and save and delete responses change single entries.
        /// </summary>
        private Dictionary<string, HangUpsmsConfig> listConfig = new Dictionary<string, HangUpsmsConfig>();        

        /// <summary>
        /// Created empty at construction. HttpGetDefaultGonfig fills it, falling back to built-in
        /// values when the server gives no content.
        /// </summary>
        private HangUpsmsConfig _defaultUpsmsConfig = new HangUpsmsConfig();
        /// <summary>
        /// Stays null until a default-config response carries beginDate.
        /// </summary>
        private HangUpSmsPeriod _defaultSmsPeriod;

        /// <summary>
        /// Phone numbers that decide which loaded configs FilterGetConfig keeps. A successful
        /// HttpGetAgentTel replaces the whole list.
        /// </summary>
        private List<string> _agentTelList = new List<string>();

        /// <summary>
        /// 锁定
        /// </summary>
        private object lockObj = new object();
        #endregion
        #region 联动属性

        /// <summary>
        /// Hands out the live dictionary rather than a copy, so callers see later changes and
        /// anything they change alters the manager's own state.
        /// </summary>
        public Dictionary<string, HangUpsmsConfig> DicConfig
        {
            get { return this.listConfig; }
        }

        #region 日期范围
        /// <summary>
        /// Static and therefore shared by all callers. HttpGetPeriod and HttpSetPeriod add or
        /// update entries, and nothing here removes them.
        /// </summary>
        public static Dictionary<string, HangUpSmsPeriod> DicPeriod
        {
            get { return HangupSmsManager.dicPeriod; }
        }
        #endregion

        /// <summary>
        /// Same live object that HttpGetDefaultGonfig writes into, not a snapshot.
        /// </summary>
        public HangUpsmsConfig DefaultUpsmsConfig
        {
            get { return _defaultUpsmsConfig; }
        }

        /// <summary>
        /// May be null if no default-config response has contained beginDate.
        /// </summary>
        public HangUpSmsPeriod DefaultSmsPeriod
        {
            get { return _defaultSmsPeriod; }
        }

        /// <summary>
        /// Live list that HttpGetAgentTel clears and refills, and that FilterGetConfig consults by
        /// exact string match.
        /// </summary>
        public List<string> AgentTelList
        {
            get { return _agentTelList; }
        }

        #region 单例模式
        public static HangupSmsManager Instance
        {
            get
            {
                // Locking makes the null check and the return one step, although the field is
                // already set at type initialization.
                lock (lockObj2)
                {
                    if (null == _instance)
                        _instance = new HangupSmsManager();

                    return _instance;
                }
            }
        }
        #endregion
        #endregion
        #region 构造函数
        /// <summary>
        /// Private so that no object can be built outside Instance.
        /// </summary>
        private HangupSmsManager()
        {
        }
        #endregion

        #region 事件

        /// <summary>
        /// Raised by HttpSaveConfing when the server returns a config id that is not yet in
        /// DicConfig, after the new entry has been added.
        /// </summary>
        public event AddHangupSmsItemEventHandler AddHangupSmsItem;
        public delegate void AddHangupSmsItemEventHandler(HangUpsmsConfig config);

        /// <summary>
        /// Raised by HttpSaveConfing with the server's returnMsg for a non-zero returnCode, or with
        /// fixed text for an empty response, a failed request or an exception.
        /// </summary>
        public event SaveHangupSmsItemFailEventHandler SaveHangupSmsItemFail;
        public delegate void SaveHangupSmsItemFailEventHandler(string info);

        /// <summary>
        /// Raised by HttpDeleteConfing after a "0" returnCode, carrying the id that was sent,
        /// whether or not it was present locally.
        /// </summary>
        public event RemoveHangupSmsItemEventHandler RemoveHangupSms;
        public delegate void RemoveHangupSmsItemEventHandler(string id);

        /// <summary>
        /// Raised by HttpDeleteConfing for an empty id before any request, and also for an empty
        /// response, a failed request, a non-zero returnCode or an exception.
        /// </summary>
        public event RemoveHangupSmsItemFailEventHandler RemoveHangupSmsFail;
        public delegate void RemoveHangupSmsItemFailEventHandler(string info);

        

        /// <summary>
        /// Raised by HttpSaveConfing after an existing entry is overwritten in place. The argument
        /// is the same object held in DicConfig.
        /// </summary>
        public event UpdateHangUpSmsItemEventHandler UpdateHangUpSmsItem;
        public delegate void UpdateHangUpSmsItemEventHandler(HangUpsmsConfig config);

        /// <summary>
        /// Raised only by HandleHangupSmsConfigs, including when the server list is empty and
        /// nothing was replaced.
        /// </summary>
        public event GetHangupConfigSuccessEventHandler GetHangupConfigSuccess;
        public delegate void GetHangupConfigSuccessEventHandler();

        /// <summary>
        /// Raised by HttpGetDefaultGonfig and HttpGetConfing on an empty response, a failed request
        /// or an exception. A non-zero returnCode raises neither this nor the success event.
        /// </summary>
        public event GetHangupConfigFailEventHandler GetHangupConfigFail;
        public delegate void GetHangupConfigFailEventHandler();

        /// <summary>
        /// Raised by HttpGetAgentTel once AgentTelList has been refilled. Failures of that request
        /// raise no event at all.
        /// </summary>
        public event GetTelAgentaSuccessEventHandler GetTelAgentaSuccess;
        public delegate void GetTelAgentaSuccessEventHandler();
        #endregion

        #region Http
        #region HttpGetDefaultGonfig
        /// <summary>
        /// 请求服务器，获得默认配置信息
        /// </summary>
        public void HttpGetDefaultGonfig()
        {
            // Reads the server's default settings into DefaultUpsmsConfig and, if present,
            // DefaultSmsPeriod. Success raises no event; only failures are signalled through
            // GetHangupConfigFail.
            try
            {
                bool requestResult = false;
                string strResponse = string.Empty;

                string httpUrl = UserData.Instance.AppNodeUrl + HANGUPSMS_GETDEFAULT;
                // This request posts no form fields.
                System.Collections.Specialized.NameValueCollection postParams = new System.Collections.Specialized.NameValueCollection(0);
                
                // The proxy is used only when it is enabled and both its IP and port pass
                // validation; otherwise the request goes out directly. Every request in this class
                // repeats this choice, passing 5000 as the timeout argument to HttpHelper.
                if (ProxyConfiguration.Instance.IsProxyEnabled && UtilityHelper.IsValidIP(ProxyConfiguration.Instance.ProxyIP) && UtilityHelper.IsValidPort(ProxyConfiguration.Instance.ProxyPort))
                    requestResult = HttpHelper.SendHttpRequest_POST(httpUrl, postParams, 5000, HttpHelper.CreateProxy("http://" + ProxyConfiguration.Instance.ProxyIP + ":" + ProxyConfiguration.Instance.ProxyPort, ProxyConfiguration.Instance.ProxyUser, ProxyConfiguration.Instance.ProxyPassword), ref strResponse);
                else
                    requestResult = HttpHelper.SendHttpRequest_POST(httpUrl, postParams, 5000, ref strResponse);

                if (requestResult)
                {
                    if (string.IsNullOrEmpty(strResponse))
                    {
                        CommonLogger.Logger.DEBUG("HttpGetDefaultGonfig", "HttpGetDefaultGonfig".PadRight(30), "查询挂机短信默认配置失败,为空", "");

                        if (null != GetHangupConfigFail)
                            GetHangupConfigFail();
                    }
                    else
                    {
                        CommonLogger.Logger.DEBUG("HttpGetDefaultGonfig", "HttpGetDefaultGonfig".PadRight(30), "查询挂机短信默认配置成功", strResponse);

                        // If the body is not a JSON object, the as-cast yields null and reading
                        // returnCode throws. The outer catch then raises GetHangupConfigFail.
                        JSONObject jo = new JSONConvert().DeserializeObject(strResponse) as JSONObject;
                        string returnCode = jo["returnCode"].ToString();
                        // A returnCode other than "0" leaves the defaults untouched and raises no
                        // event, so the fallback below can still fill them.
                        if (!string.IsNullOrEmpty(returnCode) && returnCode.Equals("0"))
                        {
                            // All five config fields are written together under lockObj.
                            lock (lockObj)
                            {
                                _defaultUpsmsConfig.BeginTime = jo["begin"].ToString();
                                _defaultUpsmsConfig.EndTime = jo["end"].ToString();
                                _defaultUpsmsConfig.SmsPolicy = jo["smsPolicy"].ToString();
                                _defaultUpsmsConfig.SmsType = jo["smsType"].ToString();
                                _defaultUpsmsConfig.Content = jo["content"].ToString();
                            }


                            // The period part is optional. Any exception inside it is swallowed,
                            // so it cannot undo the config just read or trigger the fail event.
                            try
                            {
                                // A fresh period object is created only when beginDate is present.
                                // endDate and monthlyLimit are written into whatever
                                // _defaultSmsPeriod holds at that moment.
                                if (jo.ContainsKey("beginDate"))
                                {
                                    _defaultSmsPeriod = new HangUpSmsPeriod();
                                    _defaultSmsPeriod.BeginDate = jo["beginDate"].ToString();
                                }
                                if (jo.ContainsKey("endDate"))
                                    _defaultSmsPeriod.EndDate = jo["endDate"].ToString();
                                if (jo.ContainsKey("monthlyLimit"))
                                    _defaultSmsPeriod.MonthlyLimit = jo["monthlyLimit"].ToString();
                            }
                            catch
                            {

                            }
                        }
                    }
                }
                else
                {
                    if (null != GetHangupConfigFail)
                        GetHangupConfigFail();

                    CommonLogger.Logger.DEBUG("HttpGetDefaultGonfig", "HttpGetDefaultGonfig".PadRight(30), "查询挂机短信默认配置失败", "");
                }

                // Runs after a success, a server error or a failed request, but not after an
                // exception. Empty Content replaces all five fields with built-in values,
                // overriding any times the server did send. For example, the time window becomes
                // 08:00 to 20:00.
                if (string.IsNullOrEmpty(_defaultUpsmsConfig.Content))
                {
                    _defaultUpsmsConfig.Content = "挂机短信默认设置";
                    _defaultUpsmsConfig.BeginTime = "08:00";
                    _defaultUpsmsConfig.EndTime = "20:00";
                    _defaultUpsmsConfig.SmsPolicy = "1";
                    _defaultUpsmsConfig.SmsType = "2";
                }
            }
            catch (Exception ex)
            {
                if (null != GetHangupConfigFail)
                    GetHangupConfigFail();
                CommonLogger.Logger.DEBUG("HttpGetHANGSmsALLConfing", "HttpGetHANGSmsALLConfing".PadRight(30), ex.Message, ex.StackTrace);
            }

        }
        #endregion

        #region HttpGetConfing
        /// <summary>
        /// 请求服务器，获得配置列表
        /// </summary>
        public void HttpGetConfing()
        {
            // Loads every config from the server and hands the list to HandleHangupSmsConfigs.
            // AgentTelList should already be loaded, because configs for phones missing from it
            // are dropped.
            try
            {
                bool requestResult = false;
                string strResponse = string.Empty;

                string httpUrl = UserData.Instance.AppNodeUrl + HANGUPSMS_GETALL;
                NameValueCollection postParams = new NameValueCollection(0);
                // A single form field with an empty name and an empty value is posted.
                postParams.Add("", "");                

                if (ProxyConfiguration.Instance.IsProxyEnabled && UtilityHelper.IsValidIP(ProxyConfiguration.Instance.ProxyIP) && UtilityHelper.IsValidPort(ProxyConfiguration.Instance.ProxyPort))
                    requestResult = HttpHelper.SendHttpRequest_POST(httpUrl, postParams, 5000, HttpHelper.CreateProxy("http://" + ProxyConfiguration.Instance.ProxyIP + ":" + ProxyConfiguration.Instance.ProxyPort, ProxyConfiguration.Instance.ProxyUser, ProxyConfiguration.Instance.ProxyPassword), ref strResponse);
                else
                    requestResult = HttpHelper.SendHttpRequest_POST(httpUrl, postParams, 5000, ref strResponse);

                if (requestResult)
                {
                    // A Struts error page is HTML, not JSON. It is turned into an empty body so it
                    // takes the empty-response path and raises GetHangupConfigFail instead of
                    // reaching the parser.
                    if (!string.IsNullOrEmpty(strResponse) && strResponse.Contains("<title>Struts Problem Report</title>"))
                    {
                        strResponse = "";
                    }
                    if (string.IsNullOrEmpty(strResponse))
                    {
                        CommonLogger.Logger.DEBUG("HttpGetHANGSmsALLConfing", "HttpGetHANGSmsALLConfing".PadRight(30), "查询挂机短信配置失败,为空", "");

                        if (null != GetHangupConfigFail)
                            GetHangupConfigFail();
                    }
                    else
                    {
                        CommonLogger.Logger.DEBUG("HttpGetHANGSmsALLConfing", "HttpGetHANGSmsALLConfing".PadRight(30), "查询挂机短信配置成功", strResponse);

                        JSONObject jo = new JSONConvert().DeserializeObject(strResponse) as JSONObject;
                        string returnCode = jo["returnCode"].ToString();
                        // For a non-zero returnCode nothing is changed and no event is raised.
                        if (!string.IsNullOrEmpty(returnCode) && returnCode.Equals("0"))
                        {
                            string total = jo["total"].ToString();
                            // A null value passes this cast and is then handled as an empty list
                            // by HandleHangupSmsConfigs.
                            JSONArray hangupSmsConfigs = (JSONArray)jo["hangupSmsConfigs"];
                            HandleHangupSmsConfigs(total, hangupSmsConfigs);
                        }
                    }
                }
                else
                {
                    if (null != GetHangupConfigFail)
                        GetHangupConfigFail();

                    CommonLogger.Logger.DEBUG("HttpGetHANGSmsALLConfing", "HttpGetHANGSmsALLConfing".PadRight(30), "查询挂机短信配置失败", "");
                }




            }
            catch (Exception ex)
            {
                if (null != GetHangupConfigFail)
                    GetHangupConfigFail();
                CommonLogger.Logger.DEBUG("HttpGetHANGSmsALLConfing", "HttpGetHANGSmsALLConfing".PadRight(30), ex.Message, ex.StackTrace);
            }

        }
        #endregion

        #region 处理获取的日期范围列表
        /// <summary>
        /// 处理获取的日期范围列表
        /// </summary>
        private static void HandleSmsPeriod(JSONArray SmsPeriods)
        {
            // Merges period records into the static DicPeriod, keyed by each record's own
            // agentTel. Null items, non-object items and records with a missing or empty agentTel
            // are skipped.
            try
            {
                if (null == SmsPeriods || SmsPeriods.Count == 0)
                    return;

                for (int i = 0; i < SmsPeriods.Count; i++)
                {
                    if (null == SmsPeriods[i] || !(SmsPeriods[i] is JSONObject))
                        continue;

                    JSONObject jo = (JSONObject)SmsPeriods[i];
                    if (null == jo)
                        continue;

                    if (jo.ContainsKey("agentTel"))
                    {
                        string agentTel = jo["agentTel"].ToString();
                        if (string.IsNullOrEmpty(agentTel))
                            continue;

                        // For an existing phone, only the keys present in the record overwrite
                        // fields, so absent keys keep old values. For example, an entry with
                        // monthlyLimit "100" and a record holding only agentTel and endDate keeps
                        // "100".
                        if (DicPeriod.ContainsKey(agentTel))
                        {
                            if (jo.ContainsKey("agentTel"))
                                DicPeriod[agentTel].AgentTel = jo["agentTel"].ToString();
                            if (jo.ContainsKey("beginDate"))
                                DicPeriod[agentTel].BeginDate = jo["beginDate"].ToString();
                            if (jo.ContainsKey("endDate"))
                                DicPeriod[agentTel].EndDate = jo["endDate"].ToString();
                            if (jo.ContainsKey("monthlyLimit"))
                                DicPeriod[agentTel].MonthlyLimit = jo["monthlyLimit"].ToString();
                        }
                        else
                        {
                            // For a new phone, fields absent from the record stay at whatever
                            // HangUpSmsPeriod sets on construction.
                            HangUpSmsPeriod hangupSmsPeriodTemp = new HangUpSmsPeriod();
                            if (jo.ContainsKey("agentTel"))
                                hangupSmsPeriodTemp.AgentTel = jo["agentTel"].ToString();
                            if (jo.ContainsKey("beginDate"))
                                hangupSmsPeriodTemp.BeginDate = jo["beginDate"].ToString();
                            if (jo.ContainsKey("endDate"))
                                hangupSmsPeriodTemp.EndDate = jo["endDate"].ToString();
                            if (jo.ContainsKey("monthlyLimit"))
                                hangupSmsPeriodTemp.MonthlyLimit = jo["monthlyLimit"].ToString();
                            DicPeriod.Add(agentTel, hangupSmsPeriodTemp);
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                // An exception stops the loop, but records merged before it stay in DicPeriod. The
                // caller is not told.
                CommonLogger.Logger.DEBUG("HandleSmsPeriod", "HandleSmsPeriod".PadRight(30), ex.Message, ex.StackTrace);
            }
        }
        #endregion

        #region HandleHangupSmsConfigs
        /// <summary>
        /// Replaces DicConfig with the received list. An empty total, a null list or an empty list
        /// keeps the existing entries and still raises GetHangupConfigSuccess. total is only tested
        /// for emptiness, never compared with the item count.
        /// </summary>
        private void HandleHangupSmsConfigs(string total, JSONArray hangupSmsConfigs)
        {
            try
            {
                if (string.IsNullOrEmpty(total) || null == hangupSmsConfigs || 0 == hangupSmsConfigs.Count)
                {
                    if (null != GetHangupConfigSuccess)
                        GetHangupConfigSuccess();
                    return;
                }

                int smsCount = hangupSmsConfigs.Count;

                // Clearing happens before any item is parsed. An exception partway leaves
                // DicConfig holding only the items processed so far, and no success event fires.
                Clear();

                for (int i = 0; i < smsCount; i++)
                {
                    if (null == hangupSmsConfigs[i] || !(hangupSmsConfigs[i] is JSONObject))
                        continue;

                    JSONObject jo = (JSONObject)hangupSmsConfigs[i];
                    if (null == jo)
                        continue;

                    // Each item is read for seven keys, and the result is passed to
                    // FilterGetConfig rather than added directly.
                    HangUpsmsConfig config = new HangUpsmsConfig();
                    config.AgentTel = jo["agentTel"].ToString();
                    config.BeginTime = jo["begin"].ToString();
                    config.EndTime = jo["end"].ToString();
                    config.Content = jo["content"].ToString();
                    config.Id = jo["id"].ToString();
                    config.SmsPolicy = jo["smsPolicy"].ToString();
                    config.SmsType = jo["smsType"].ToString();
                    FilterGetConfig(config);
                }

                if (null != GetHangupConfigSuccess)
                    GetHangupConfigSuccess();
            }
            catch (Exception ex)
            {
                // Exceptions are only logged, so neither the success nor the fail event fires and
                // HttpGetConfing returns normally.
                CommonLogger.Logger.DEBUG("HandleHangupSmsConfigs", "HandleHangupSmsConfigs".PadRight(30), ex.Message, ex.StackTrace);
            }
        }
        #endregion


        /// <summary>
        /// Adds a config only if it has a non-empty id that is not already stored and its AgentTel
        /// is in AgentTelList. For two items with id "5", the first is kept. A config for "8001" is
        /// dropped if the list lacks "8001". No lock is taken here.
        /// </summary>
        private void FilterGetConfig(HangUpsmsConfig config)
        {
            if (string.IsNullOrEmpty(config.Id))
                return;

            if (listConfig.ContainsKey(config.Id))
                return;

            // With an empty AgentTelList every config is dropped. This is why the phone list has
            // to be loaded before the configs.
            if (_agentTelList.Contains(config.AgentTel))
                listConfig.Add(config.Id, config);
        }
        #region HttpSaveConfing
        /// <summary>
        /// 保存挂机短信配置
        /// </summary>
        public void HttpSaveConfing(string id, string agentTel, string begin, string end, string smsType, string smsPolicy, string content)
        {
            // Saves one config and stores the server's echoed copy, not the arguments, in
            // DicConfig. Outcomes reach callers through AddHangupSmsItem, UpdateHangUpSmsItem or
            // SaveHangupSmsItemFail.
            try
            {
                string httpUrl = UserData.Instance.AppNodeUrl + HANGUPSMS_SAVE;
                bool requestResult = false;
                string strResponse = string.Empty;
                NameValueCollection postParams = new NameValueCollection(0);
                // A null or empty id is posted as "", which makes this a create rather than an
                // update.
                postParams.Add("hangupSms.id", string.IsNullOrEmpty(id) ? "" : id);
                postParams.Add("hangupSms.agentTel", agentTel);
                postParams.Add("hangupSms.begin", begin);
                postParams.Add("hangupSms.end", end);
                postParams.Add("hangupSms.smsType", smsType);
                postParams.Add("hangupSms.smsPolicy", smsPolicy);
                postParams.Add("hangupSms.content", content);

                if (ProxyConfiguration.Instance.IsProxyEnabled && UtilityHelper.IsValidIP(ProxyConfiguration.Instance.ProxyIP) && UtilityHelper.IsValidPort(ProxyConfiguration.Instance.ProxyPort))
                    requestResult = HttpHelper.SendHttpRequest_POST(httpUrl, postParams, 5000, HttpHelper.CreateProxy("http://" + ProxyConfiguration.Instance.ProxyIP + ":" + ProxyConfiguration.Instance.ProxyPort, ProxyConfiguration.Instance.ProxyUser, ProxyConfiguration.Instance.ProxyPassword), ref strResponse);
                else
                    requestResult = HttpHelper.SendHttpRequest_POST(httpUrl, postParams, 5000, ref strResponse);

                if (requestResult)
                {
                    if (string.IsNullOrEmpty(strResponse))
                    {
                        #region 日志
                        if (null != SaveHangupSmsItemFail)
                            SaveHangupSmsItemFail("保存挂机短信配置失败,返回为空");
                        CommonLogger.Logger.DEBUG("HttpSaveConfing", "HttpSaveConfing".PadRight(30), "保存挂机短信配置失败,为空", "");
                        #endregion
                    }
                    else
                    {
                        CommonLogger.Logger.DEBUG("HttpSaveConfing", "HttpSaveConfing".PadRight(30), "保存挂机短信配置成功", strResponse);

                        JSONObject jo = new JSONConvert().DeserializeObject(strResponse) as JSONObject;
                        string returnCode = jo["returnCode"].ToString();
                        string returnMsg = jo["returnMsg"].ToString();

                        if (!string.IsNullOrEmpty(returnCode) && returnCode.Equals("0"))
                        {
                            // The saved config comes back in a nested hangupSmsConfig object, and
                            // all seven values are taken from it.
                            JSONObject joInfo = (JSONObject)jo["hangupSmsConfig"];

                            string idTemp = joInfo["id"].ToString();
                            string agentTelTemp = joInfo["agentTel"].ToString();
                            string beginTemp = joInfo["begin"].ToString();
                            string endTemp = joInfo["end"].ToString();
                            string smsTypeTemp = joInfo["smsType"].ToString();
                            string smsPolicyTemp = joInfo["smsPolicy"].ToString();
                            string contentTemp = joInfo["content"].ToString();

                            // An empty id in the response returns here without any event and skips
                            // the log line at the end.
                            if (string.IsNullOrEmpty(idTemp))
                                return;

                            // A known id is updated field by field on the same object, so anyone
                            // holding that object, including GetConfig callers, sees the new
                            // values.
                            if (listConfig.ContainsKey(idTemp))
                            {
                                listConfig[idTemp].AgentTel = agentTelTemp;
                                listConfig[idTemp].BeginTime = beginTemp;
                                listConfig[idTemp].Content = contentTemp;
                                listConfig[idTemp].EndTime = endTemp;
                                listConfig[idTemp].SmsPolicy = smsPolicyTemp;
                                listConfig[idTemp].SmsType = smsTypeTemp;

                                if (null != UpdateHangUpSmsItem)
                                    UpdateHangUpSmsItem(listConfig[idTemp]);
                            }
                            else
                            {
                                // A new id is added without the AgentTelList check that
                                // FilterGetConfig applies, so a saved config is kept even for a
                                // phone not in the list.
                                HangUpsmsConfig c = new HangUpsmsConfig();
                                c.AgentTel = agentTelTemp;
                                c.BeginTime = beginTemp;
                                c.EndTime = endTemp;
                                c.Content = contentTemp;
                                c.Id = idTemp;
                                c.SmsPolicy = smsPolicyTemp;
                                c.SmsType = smsTypeTemp;
                                listConfig.Add(idTemp, c);

                                if (null != AddHangupSmsItem)
                                    AddHangupSmsItem(c);
                            }
                        }
                        else
                        {
                            if (null != SaveHangupSmsItemFail)
                                SaveHangupSmsItemFail(returnMsg);
                        }

                        // Logged for both a "0" and a non-zero returnCode.
                        CommonLogger.Logger.DEBUG("HttpSaveConfing", "HttpSaveConfing".PadRight(30), "保存挂机短信配置成功", strResponse);
                    }


                }
                else
                {
                    if (null != SaveHangupSmsItemFail)
                        SaveHangupSmsItemFail("操作失败");

                    CommonLogger.Logger.DEBUG("HttpSaveConfing", "HttpSaveConfing".PadRight(30), "保存挂机短信配置失败", "");
                }

            }
            catch (Exception ex)
            {
                // The fail message carries the exception text after fixed wording.
                if (null != SaveHangupSmsItemFail)
                    SaveHangupSmsItemFail("操作失败，" + ex.Message);
                CommonLogger.Logger.DEBUG("HttpSaveConfing", "HttpSaveConfing".PadRight(30), ex.Message, ex.StackTrace);
            }
        }
        #endregion

        #region HttpDeleteConfing
        /// <summary>
        /// 删除挂机短信配置
        /// </summary>
        public void HttpDeleteConfing(string id)
        {
            // Deletes one config by id. The local entry is removed only after the server answers
            // with returnCode "0".
            try
            {
                // An empty id is rejected before any request is built.
                if (string.IsNullOrEmpty(id))
                {
                    if (null != RemoveHangupSmsFail)
                        RemoveHangupSmsFail("删除失败，该条信息不存在");
                    return;
                }

                string httpUrl = UserData.Instance.AppNodeUrl + HANGUPSMS_DELETE;
                bool requestResult = false;
                string strResponse = string.Empty;
                NameValueCollection postParams = new NameValueCollection(0);
                postParams.Add("hangupSms.id", id);

                if (ProxyConfiguration.Instance.IsProxyEnabled && UtilityHelper.IsValidIP(ProxyConfiguration.Instance.ProxyIP) && UtilityHelper.IsValidPort(ProxyConfiguration.Instance.ProxyPort))
                    requestResult = HttpHelper.SendHttpRequest_POST(httpUrl, postParams, 5000, HttpHelper.CreateProxy("http://" + ProxyConfiguration.Instance.ProxyIP + ":" + ProxyConfiguration.Instance.ProxyPort, ProxyConfiguration.Instance.ProxyUser, ProxyConfiguration.Instance.ProxyPassword), ref strResponse);
                else
                    requestResult = HttpHelper.SendHttpRequest_POST(httpUrl, postParams, 5000, ref strResponse);

                if (requestResult)
                {
                    if (string.IsNullOrEmpty(strResponse))
                    {
                        CommonLogger.Logger.DEBUG("HttpDeleteConfing", "HttpDeleteConfing".PadRight(30), "查询列表失败,为空", "");
                        if (null != RemoveHangupSmsFail)
                            RemoveHangupSmsFail("查询列表配置失败,为空");
                    }
                    else
                    {
                        CommonLogger.Logger.DEBUG("HttpDeleteConfing", "HttpDeleteConfing".PadRight(30), "查询列表配置成功", strResponse);

                        JSONObject jo = new JSONConvert().DeserializeObject(strResponse) as JSONObject;
                        string returnCode = jo["returnCode"].ToString();
                        string returnMsg = jo["returnMsg"].ToString();

                        if (!string.IsNullOrEmpty(returnCode) && returnCode.Equals("0"))
                        {
                            #region 删除本地所记录的对象
                            // Removal uses the requested id, not anything from the response. An id
                            // already absent locally is ignored, and RemoveHangupSms still fires.
                            if (listConfig.ContainsKey(id))
                                listConfig.Remove(id);
                            #endregion

                            if (null != RemoveHangupSms)
                                RemoveHangupSms(id);
                        }
                        else
                        {
                            if (null != RemoveHangupSmsFail)
                                RemoveHangupSmsFail(returnMsg);
                        }

                        CommonLogger.Logger.DEBUG("HttpDeleteConfing", "HttpDeleteConfing".PadRight(30), "查询列表配置成功", strResponse);
                    }
                }
                else
                {
                    if (null != RemoveHangupSmsFail)
                        RemoveHangupSmsFail("删除失败！");

                    CommonLogger.Logger.DEBUG("HttpDeleteConfing", "HttpDeleteConfing".PadRight(30), "删除挂机短信配置失败", "");
                }
            }
            catch (Exception ex)
            {
                if (null != RemoveHangupSmsFail)
                    RemoveHangupSmsFail("删除失败" + ex.Message);
                CommonLogger.Logger.DEBUG("HttpDeleteConfing", "HttpDeleteConfing".PadRight(30), ex.Message, ex.StackTrace);
            }

        }
        #endregion

        #region HttpGetAgentTel
        /// <summary>
        /// Replaces AgentTelList with the phone numbers in the response body. Failures are only
        /// logged, raise no event and leave the previous list in place.
        /// </summary>
        public void HttpGetAgentTel()
        {
            try
            {
                bool requestResult = false;
                string strResponse = string.Empty;

                string httpUrl = UserData.Instance.AppNodeUrl + HANGUPSMS_GETAGENTS;
                NameValueCollection postParams = new NameValueCollection(0);
                // A single form field with an empty name and an empty value is posted.
                postParams.Add("", "");

                if (ProxyConfiguration.Instance.IsProxyEnabled && UtilityHelper.IsValidIP(ProxyConfiguration.Instance.ProxyIP) && UtilityHelper.IsValidPort(ProxyConfiguration.Instance.ProxyPort))
                    requestResult = HttpHelper.SendHttpRequest_POST(httpUrl, postParams, 5000, HttpHelper.CreateProxy("http://" + ProxyConfiguration.Instance.ProxyIP + ":" + ProxyConfiguration.Instance.ProxyPort, ProxyConfiguration.Instance.ProxyUser, ProxyConfiguration.Instance.ProxyPassword), ref strResponse);
                else
                    requestResult = HttpHelper.SendHttpRequest_POST(httpUrl, postParams, 5000, ref strResponse);

                if (requestResult)
                {
                    if (string.IsNullOrEmpty(strResponse))
                    {
                        CommonLogger.Logger.DEBUG("HttpGetAgentTel", "HttpGetAgentTel".PadRight(30), "查询电话信息失败,为空", "");
                    }
                    else if (strResponse.Contains("<title>Struts Problem Report</title>"))
                    {
                        // A Struts error page is logged like an empty response and leaves the
                        // current list untouched.
                        CommonLogger.Logger.DEBUG("HttpGetAgentTel", "HttpGetAgentTel".PadRight(30), "查询电话信息失败,为空", "");
                    }
                    else
                    {
                        CommonLogger.Logger.DEBUG("HttpGetAgentTel", "HttpGetAgentTel".PadRight(30), "查询电话信息成功", strResponse);

                        lock (lockObj)
                        {
                            // The clear happens under lockObj, but the refill below runs outside
                            // the lock.
                            _agentTelList.Clear();
                        }
                        // Split keeps empty pieces and surrounding spaces. For example, "8001,
                        // 8002," yields "8001", " 8002" and "". FilterGetConfig then compares
                        // these strings exactly.
                        string[] tels = strResponse.Split(',');
                        foreach (string no in tels)
                        {
                            _agentTelList.Add(no);
                        }
                        if (null != GetTelAgentaSuccess)
                            GetTelAgentaSuccess();
                    }
                }
                else
                {
                    CommonLogger.Logger.DEBUG("HttpGetAgentTel", "HttpGetAgentTel".PadRight(30), "查询电话信息失败", "");
                }

            }
            catch (Exception ex)
            {
                CommonLogger.Logger.DEBUG("HttpGetAgentTel", "HttpGetAgentTel".PadRight(30), ex.Message, ex.StackTrace);
            }
        }
        #endregion

        #region HttpGetPeriod

        /// <summary>
        /// 获取挂机短信日期范围
        /// </summary>
        public static bool HttpGetPeriod(string agentTel)
        {
            // Returns true only when returnCode is "0" and a non-null configs entry is present;
            // that array is merged into DicPeriod. Every other outcome returns false, including
            // exceptions, which are logged as errors. Codes -1, 1 and 2 only change the log text.
            try
            {
                CommonLogger.Logger.DEBUG("HttpGetPeriod", "agentTel:".PadRight(30), agentTel, "");

                bool requestResult = false;
                string strResponse = string.Empty;

                string httpUrl = UserData.Instance.AppNodeUrl + HANGUPSMS_GETPERIOD;
                System.Collections.Specialized.NameValueCollection nameValueCollection = new System.Collections.Specialized.NameValueCollection();
                nameValueCollection.Add("agentTel", agentTel);

                if (ProxyConfiguration.Instance.IsProxyEnabled && UtilityHelper.IsValidIP(ProxyConfiguration.Instance.ProxyIP) && UtilityHelper.IsValidPort(ProxyConfiguration.Instance.ProxyPort))
                    requestResult = HttpHelper.SendHttpRequest_POST(httpUrl, nameValueCollection, 5000, HttpHelper.CreateProxy("http://" + ProxyConfiguration.Instance.ProxyIP + ":" + ProxyConfiguration.Instance.ProxyPort, ProxyConfiguration.Instance.ProxyUser, ProxyConfiguration.Instance.ProxyPassword), ref strResponse);
                else
                    requestResult = HttpHelper.SendHttpRequest_POST(httpUrl, nameValueCollection, 5000, ref strResponse);

                if (requestResult)
                {
                    if (string.IsNullOrEmpty(strResponse))
                    {
                        CommonLogger.Logger.DEBUG("HttpGetPeriod", "HttpGetPeriod".PadRight(30), "获取挂机短信日期范围失败", "");
                    }
                    else
                    {
                        CommonLogger.Logger.DEBUG("HttpGetPeriod", "HttpGetPeriod".PadRight(30), "获取挂机短信日期范围成功", strResponse);

                        // Unlike the instance requests, a non-object body or a missing returnCode
                        // is checked here, so it returns false instead of throwing.
                        JSONObject jo = new JSONConvert().DeserializeObject(strResponse) as JSONObject;
                        if (null != jo && jo.ContainsKey("returnCode"))
                        {
                            string returnCode = jo["returnCode"].ToString();
                            if (!string.IsNullOrEmpty(returnCode))
                            {
                                if (returnCode.Equals("0"))
                                {
                                    if (jo.ContainsKey("configs"))
                                    {
                                        // A configs value that is not a JSONArray makes this cast
                                        // throw, and the catch returns false.
                                        JSONArray configs = (JSONArray)jo["configs"];
                                        if (null != configs)
                                        {
                                            // HandleSmsPeriod catches its own exceptions, so true
                                            // is returned even if merging stopped partway.
                                            HandleSmsPeriod(configs);

                                            return true;
                                        }
                                    }
                                }
                                else if (returnCode.Equals("-1"))
                                {
                                    CommonLogger.Logger.DEBUG("HttpGetPeriod", "HttpGetPeriod".PadRight(30), "服务器异常", "");
                                }
                                else if (returnCode.Equals("1"))
                                {
                                    CommonLogger.Logger.DEBUG("HttpGetPeriod", "HttpGetPeriod".PadRight(30), "分机（坐席电话）不存在", "");
                                }
                                else if (returnCode.Equals("2"))
                                {
                                    CommonLogger.Logger.DEBUG("HttpGetPeriod", "HttpGetPeriod".PadRight(30), "用户未登录", "");
                                }
                            }
                        }
                    }
                }
                else
                {
                    CommonLogger.Logger.DEBUG("HttpGetPeriod", "HttpGetPeriod".PadRight(30), "获取挂机短信日期范围失败", "");
                }

                return false;
            }
            catch (System.Exception exception)
            {
                CommonLogger.Logger.ERROR("获取挂机短信日期范围失败，" + exception.Message);
                return false;
            }
        }

        #endregion

        #region HttpSetPeriod

        /// <summary>
        /// 设置挂机短信日期范围
        /// </summary>
        public static bool HttpSetPeriod(string agentTel, string dateStart, string dateEnd, string monthlyLimit, ref string infoResult)
        {
            // infoResult is reset first. On every false return it ends up holding a message, and
            // on true it stays empty.
            infoResult = "";

            try
            {
                bool requestResult = false;
                string strResponse = string.Empty;

                string httpUrl = UserData.Instance.AppNodeUrl + HANGUPSMS_SAVEPERIOD;
                NameValueCollection postParams = new NameValueCollection();

                CommonLogger.Logger.DEBUG("HttpSetPeriod_PARAM", "agentTel".PadRight(30), agentTel, "");
                CommonLogger.Logger.DEBUG("HttpSetPeriod_PARAM", "begin".PadRight(30), dateStart, "");
                CommonLogger.Logger.DEBUG("HttpSetPeriod_PARAM", "end".PadRight(30), dateEnd, "");
                CommonLogger.Logger.DEBUG("HttpSetPeriod_PARAM", "monthlyLimit".PadRight(30), monthlyLimit, "");

                postParams.Add("agentTel", agentTel);
                postParams.Add("beginDate", dateStart);
                postParams.Add("endDate", dateEnd);
                postParams.Add("monthlyLimit", monthlyLimit);

                if (ProxyConfiguration.Instance.IsProxyEnabled && UtilityHelper.IsValidIP(ProxyConfiguration.Instance.ProxyIP) && UtilityHelper.IsValidPort(ProxyConfiguration.Instance.ProxyPort))
                    requestResult = HttpHelper.SendHttpRequest_POST(httpUrl, postParams, 5000, HttpHelper.CreateProxy("http://" + ProxyConfiguration.Instance.ProxyIP + ":" + ProxyConfiguration.Instance.ProxyPort, ProxyConfiguration.Instance.ProxyUser, ProxyConfiguration.Instance.ProxyPassword), ref strResponse);
                else
                    requestResult = HttpHelper.SendHttpRequest_POST(httpUrl, postParams, 5000, ref strResponse);

                if (requestResult)
                {
                    if (string.IsNullOrEmpty(strResponse))
                    {
                        CommonLogger.Logger.DEBUG("HttpSetPeriod", "HttpSetPeriod".PadRight(30), "设置挂机短信日期范围失败", "");
                    }
                    else
                    {
                        CommonLogger.Logger.DEBUG("HttpSetPeriod", "HttpSetPeriod".PadRight(30), "设置挂机短信日期范围成功", strResponse);

                        JSONObject jo = new JSONConvert().DeserializeObject(strResponse) as JSONObject;
                        if (null != jo && jo.ContainsKey("returnCode"))
                        {
                            string returnCode = jo["returnCode"].ToString();
                            if (!string.IsNullOrEmpty(returnCode))
                            {
                                if (returnCode.Equals("0"))
                                {
                                    // The entry is keyed by the agentTel argument, while field
                                    // values come from the top level of the response.
                                    // HandleSmsPeriod instead keys by each record's own agentTel.
                                    // Keys missing from the response keep old values or
                                    // constructor defaults.
                                    if (DicPeriod.ContainsKey(agentTel))
                                    {
                                        if (jo.ContainsKey("agentTel"))
                                            DicPeriod[agentTel].AgentTel = jo["agentTel"].ToString();
                                        if (jo.ContainsKey("beginDate"))
                                            DicPeriod[agentTel].BeginDate = jo["beginDate"].ToString();
                                        if (jo.ContainsKey("endDate"))
                                            DicPeriod[agentTel].EndDate = jo["endDate"].ToString();
                                        if (jo.ContainsKey("monthlyLimit"))
                                            DicPeriod[agentTel].MonthlyLimit = jo["monthlyLimit"].ToString();
                                    }
                                    else
                                    {
                                        HangUpSmsPeriod hangupSmsPeriodTemp = new HangUpSmsPeriod();
                                        if (jo.ContainsKey("agentTel"))
                                            hangupSmsPeriodTemp.AgentTel = jo["agentTel"].ToString();
                                        if (jo.ContainsKey("beginDate"))
                                            hangupSmsPeriodTemp.BeginDate = jo["beginDate"].ToString();
                                        if (jo.ContainsKey("endDate"))
                                            hangupSmsPeriodTemp.EndDate = jo["endDate"].ToString();
                                        if (jo.ContainsKey("monthlyLimit"))
                                            hangupSmsPeriodTemp.MonthlyLimit = jo["monthlyLimit"].ToString();
                                        DicPeriod.Add(agentTel, hangupSmsPeriodTemp);
                                    }

                                    return true;
                                }
                                else if (returnCode.Equals("-1"))
                                {
                                    // Codes -1 through 5 each map to a specific message. Any other
                                    // code leaves infoResult empty for the general text below.
                                    infoResult = "服务器异常";
                                    CommonLogger.Logger.DEBUG("HttpSetPeriod", "HttpSetPeriod".PadRight(30), "服务器异常", "");
                                }
                                else if (returnCode.Equals("1"))
                                {
                                    infoResult = "分机（坐席电话）不存在";
                                    CommonLogger.Logger.DEBUG("HttpSetPeriod", "HttpSetPeriod".PadRight(30), "分机（坐席电话）不存在", "");
                                }
                                else if (returnCode.Equals("2"))
                                {
                                    infoResult = "用户未登录";
                                    CommonLogger.Logger.DEBUG("HttpSetPeriod", "HttpSetPeriod".PadRight(30), "用户未登录", "");
                                }
                                else if (returnCode.Equals("3"))
                                {
                                    infoResult = "开始日期格式不正确";
                                    CommonLogger.Logger.DEBUG("HttpSetPeriod", "HttpSetPeriod".PadRight(30), "开始日期格式不正确", "");
                                }
                                else if (returnCode.Equals("4"))
                                {
                                    infoResult = "结束日期格式不正确";
                                    CommonLogger.Logger.DEBUG("HttpSetPeriod", "HttpSetPeriod".PadRight(30), "结束日期格式不正确", "");
                                }
                                else if (returnCode.Equals("5"))
                                {
                                    infoResult = "每月最多发送条数限制不正确";
                                    CommonLogger.Logger.DEBUG("HttpSetPeriod", "HttpSetPeriod".PadRight(30), "每月最多发送条数限制不正确", "");
                                }
                            }
                        }
                    }
                }
                else
                {
                    CommonLogger.Logger.DEBUG("HttpSetPeriod", "HttpSetPeriod".PadRight(30), "设置挂机短信日期范围失败", "");
                }

                // An empty response, a failed request, an unknown code or a missing returnCode all
                // end here with the general failure text.
                if (string.IsNullOrEmpty(infoResult))
                    infoResult = "设置挂机短信日期范围失败";
                return false;
            }
            catch (System.Exception exception)
            {
                // An exception yields the same general text. Its detail goes only to the error
                // log.
                infoResult = "设置挂机短信日期范围失败";
                CommonLogger.Logger.ERROR("设置挂机短信日期范围失败，" + exception.Message);
                return false;
            }
        }

        #endregion
        #endregion

        /// <summary>
        /// 添加分机(需验证当前用户权限)
        /// </summary>
        private void FilterNo(string no)
        {
            // Adds one number to AgentTelList under lockObj. Single-enterprise mode accepts any
            // non-empty number; otherwise only a number equal to the login user name is accepted.
            // Duplicates are not checked.
            if (string.IsNullOrEmpty(no))
                return;

            lock (lockObj)
            {
                if (UserData.Instance.IsSingleEnterprise)
                    _agentTelList.Add(no);
                else
                {
                    if (no.Equals(UserData.Instance.LoginUserName))
                        _agentTelList.Add(no);
                }
            }
        }        

        /// <summary>
        /// Empties DicConfig only. AgentTelList, the defaults and DicPeriod are left as they are.
        /// </summary>
        public void Clear()
        {
            lock (lockObj)
            {
                listConfig.Clear();
            }
        }

        /// <summary>
        /// 检查时间有效性
        /// </summary>
        public bool CheckTimeValidate(string id, string agentTel, string type, string timeBegin, string timeEnd)
        {
            // Rejects any type other than "0", "1" or "2". Otherwise returns false if another
            // config for the same phone has a clashing type and an overlapping time window.
            if (string.IsNullOrEmpty(type) || !(type.Equals("0") || type.Equals("1") || type.Equals("2")))
                return false;

            // Iterates listConfig directly without taking lockObj.
            foreach (KeyValuePair<string, HangUpsmsConfig> kv in listConfig)
            {
                // Types clash when equal or when either is "0", so a type "0" config for a phone
                // conflicts with every other type for that phone.
                if ((kv.Value.SmsType.Equals(type) || kv.Value.SmsType.Equals("0") || type.Equals("0")) && agentTel.Equals(kv.Value.AgentTel))
                {
                    // Touching windows do not overlap. With an existing 08:00–12:00, a new
                    // 12:00–14:00 compares "12:00" with "12:00" as 0 and passes, but 11:00–13:00
                    // overlaps. Because this is string comparison, times need a fixed zero-padded
                    // layout: "9:00" sorts after "10:00".
                    if (timeBegin.CompareTo(kv.Value.EndTime) >= 0 || timeEnd.CompareTo(kv.Value.BeginTime) <= 0)                    
                    {
                        
                    }                    
                    else
                    {
                        // An overlap with the config's own id is skipped, so editing an entry does
                        // not conflict with its stored copy.
                        if (kv.Value.Id.Equals(id))
                            continue;

                        return false;
                    }                    
                }
            }

            return true;
        }

        /// <summary>
        /// 获取指定项
        /// </summary>
        public HangUpsmsConfig GetConfig(string id)
        {
            // Returns the stored object itself, so changes to it alter DicConfig. Returns null for
            // an empty or unknown id.
            lock (lockObj)
            {
                if (string.IsNullOrEmpty(id))
                    return null;

                if (listConfig.ContainsKey(id))
                    return listConfig[id];

                return null;
            }
        }
    }
    #endregion
}
