/*
 * Wraps form-POST calls to one server application and the parsing of their replies, with one
 * instance holding the endpoint URLs and timeouts. initUrls derives every endpoint from a single
 * base address and must run before any request method except LoginSDM, which takes its URL as an
 * argument. Each request method packs its arguments into a NameValueCollection and sends it
 * through HttpHelper.SendHttpRequest_POST, either directly or through a proxy built from
 * ProxyConfiguration. It hands back the reply text in strResponse and a success flag. The matching
 * Parse method turns that text into a bool, a message in strMsg and, for most, the deserialized
 * JSON object; a few endpoints answer with bare status codes instead of JSON.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using ElraTra.Common.JSON;
using CommonLogger;
using ElraTra.NSuite.Common.Global;

namespace NSuite.Http
{
    /// <summary>
    /// Stores endpoint URLs and timeouts per instance, so two instances can point at different
    /// servers. Most callers reach it through the static Instance property. Request methods and
    /// parse methods share no state beyond those fields, so a parse method can be called on any
    /// reply text, whichever instance fetched it.
    /// </summary>
    public class HttpMothod
    {
        /// <summary>
        /// Created once during type initialization and never replaced. Because the constructor is
        /// public, other instances can still be made; each one starts with empty URLs and needs its
        /// own initUrls call before its request methods reach a real endpoint.
        /// </summary>
        private static HttpMothod instance = new HttpMothod();
      
        #region httpTimeout设置超时时间
        /// <summary>
        /// Timeout argument handed to HttpHelper.SendHttpRequest_POST by most request methods. The
        /// three timeout fields are public and writable, so a change made on the shared instance
        /// applies to every later request sent through it.
        /// </summary>
        public  int FiveTimout = 5000;
        /// <summary>
        /// Only DoHeartBeat passes this value, so a heartbeat gets a longer wait than the ordinary
        /// requests that use FiveTimout.
        /// </summary>
        public  int TenTimout = 10000;
        /// <summary>
        /// Only LoginSDM passes this value, giving that login the longest wait of any request in
        /// this class.
        /// </summary>
        public  int ThirtyTimeout = 30000;
        #endregion

        #region httpURLInfo

        /// <summary>
        /// Every URL field starts empty and is filled by initUrls. GetBlackList, AddBlackList and
        /// MoveBlackList read their fields directly, while the other request methods go through the
        /// properties; the getters return the field unchanged, so both routes see the same value.
        /// </summary>
        private string helpdeskUrl = string.Empty;
        private string doHeartBeatUrl = string.Empty;
        private string modifyPwdFromServerUrl = string.Empty;
        private string httpGetAgentTelUrl = string.Empty;
        private string httpGetConfigUrl = string.Empty;
        private string httpSaveConfigUrl = string.Empty;
        private string httpDeleteConfigUrl = string.Empty;
        private string httpGetDefaultConfigUrl = string.Empty;
        private string httpGetPeriodUrl = string.Empty;
        private string httpSetPeriodUrl = string.Empty;
        private string httpGetAdminNoUrl = string.Empty;
        private string httpUpdateAdminNoUrl = string.Empty;
        private string httpOpenUrl = string.Empty;
        private string httpGetBossNoListUrl = string.Empty;
        private string httpUpdateBossSmsUrl = string.Empty;
        private string httpStaticGetVertifyNoUrl = string.Empty;
        private string httpStaticVertifyNoUrl = string.Empty;
        private string verifyAdminNoUrl = string.Empty;
        private string resetPasswordUrl = string.Empty;
        private string migrateDataUrl = string.Empty;
        private string mergeUrl = string.Empty;
        private string mergeDoneUrl = string.Empty;
        private string getValidateCodeUrl = string.Empty;
        private string getBlackListUrl = string.Empty;
        private string addBlackListUrl = string.Empty;
        private string moveBlackListUrl = string.Empty;
        #endregion

        #region   httpURL(get和set)
        /// <summary>
        /// 获取或设置登录Helpdesk链接地址.
        /// </summary>
        public string HelpdeskUrl
        {
            get { return helpdeskUrl; }
            // The setters let a caller point a single endpoint elsewhere after initUrls has run. A
            // later initUrls call overwrites every field, including values set here, so an
            // override has to be applied after the last initUrls call.
            set { helpdeskUrl = value; }
        }
        public string DoHeartBeatUrl
        {
            get { return doHeartBeatUrl; }
            set { doHeartBeatUrl = value; }
        }

        public string ModifyPwdFromServerUrl
        {
            get { return modifyPwdFromServerUrl; }
            set { modifyPwdFromServerUrl = value; }
        }
        public string HttpGetAgentTelUrl
        {
            get { return httpGetAgentTelUrl; }
            set { httpGetAgentTelUrl = value; }
        }

        public string HttpGetConfigUrl
        {
            get { return httpGetConfigUrl; }
            set { httpGetConfigUrl = value; }
        }

        public string HttpSaveConfigUrl
        {
            get { return httpSaveConfigUrl; }
            set { httpSaveConfigUrl = value; }
        }

        public string HttpDeleteConfigUrl
        {
            get { return httpDeleteConfigUrl; }
            set { httpDeleteConfigUrl = value; }
        }

        public string HttpGetDefaultConfigUrl
        {
            get { return httpGetDefaultConfigUrl; }
            set { httpGetDefaultConfigUrl = value; }
        }
        public string HttpGetPeriodUrl
        {
            get { return httpGetPeriodUrl; }
            set { httpGetPeriodUrl = value; }
        }

        public string HttpSetPeriodUrl
        {
            get { return httpSetPeriodUrl; }
            set { httpSetPeriodUrl = value; }
        }

        public string HttpGetAdminNoUrl
        {
            get { return httpGetAdminNoUrl; }
            set { httpGetAdminNoUrl = value; }
        }

        public string HttpUpdateAdminNoUrl
        {
            get { return httpUpdateAdminNoUrl; }
            set { httpUpdateAdminNoUrl = value; }
        }
        public string HttpOpenUrl
        {
            get { return httpOpenUrl; }
            set { httpOpenUrl = value; }
        }

        public string HttpGetBossNoListUrl
        {
            get { return httpGetBossNoListUrl; }
            set { httpGetBossNoListUrl = value; }
        }

        public string HttpUpdateBossSmsUrl
        {
            get { return httpUpdateBossSmsUrl; }
            set { httpUpdateBossSmsUrl = value; }
        }
        public string HttpStaticGetVertifyNoUrl
        {
            get { return httpStaticGetVertifyNoUrl; }
            set { httpStaticGetVertifyNoUrl = value; }
        }
        public string HttpStaticVertifyNoUrl
        {
            get { return httpStaticVertifyNoUrl; }
            set { httpStaticVertifyNoUrl = value; }
        }
        public string VerifyAdminNoUrl
        {
            get { return verifyAdminNoUrl; }
            set { verifyAdminNoUrl = value; }
        }

        public string ResetPasswordUrl
        {
            get { return resetPasswordUrl; }
            set { resetPasswordUrl = value; }
        }

        public string MigrateDataUrl
        {
            get { return migrateDataUrl; }
            set { migrateDataUrl = value; }
        }

        public string MergeUrl
        {
            get { return mergeUrl; }
            set { mergeUrl = value; }
        }
        public string MergeDoneUrl
        {
            get { return mergeDoneUrl; }
            set { mergeDoneUrl = value; }
        }
        public string GetValidateCodeUrl
        {
            get { return getValidateCodeUrl; }
            set { getValidateCodeUrl = value; }
        }
        public string GetBlackListUrl
        {
            get { return getBlackListUrl; }
            set { getBlackListUrl = value; }
        }

        public string AddBlackListUrl
        {
            get { return addBlackListUrl; }
            set { addBlackListUrl = value; }
        }
        public string MoveBlackListUrl
        {
            get { return moveBlackListUrl; }
            set { moveBlackListUrl = value; }
        }
        #endregion

        /// <summary>
        /// Leaves all URLs empty and the timeouts at their field initializers. Nothing is read from
        /// configuration here, so the instance cannot reach a server until initUrls runs or the URL
        /// properties are set.
        /// </summary>
        public HttpMothod()
        {
        }

        /// <summary>
        /// Builds all 26 endpoints by plain concatenation with appNodeUrl and adds no separator, so
        /// the base must already end in a slash. A base ending in "/" followed by
        /// "doHeartbeat.action" gives a path one level below the base; without the slash the action
        /// name is glued onto the base's last segment. A null base acts as an empty string in
        /// concatenation, which leaves bare relative paths. Every call replaces every URL.
        /// </summary>
        public void initUrls(string appNodeUrl)
        {
            // Paths are appended exactly as written; the "!" in this path and in the
            // self-migration path is part of the text and is not encoded here.
            helpdeskUrl = appNodeUrl + "privilege/loginAction!login.action";
            doHeartBeatUrl = appNodeUrl + "doHeartbeat.action";
            modifyPwdFromServerUrl = appNodeUrl + "updatePassword.action";
            // These seven hangupSms paths serve HttpGetAgentTel through HttpSetPeriod, in the same
            // order as the request methods below.
            httpGetAgentTelUrl = appNodeUrl + "hangupSms/getAgentTels.action";
            httpGetConfigUrl = appNodeUrl + "hangupSms/getAll.action";
            httpSaveConfigUrl = appNodeUrl + "hangupSms/saveConfig.action";
            httpDeleteConfigUrl = appNodeUrl + "hangupSms/deleteConfig.action";
            httpGetDefaultConfigUrl = appNodeUrl + "hangupSms/getDefaultTemplate.action";
            httpGetPeriodUrl = appNodeUrl + "hangupSms/getAgentTelConfigs.action";
            httpSetPeriodUrl = appNodeUrl + "hangupSms/saveAgentTelConfigs.action";
            // Tenant paths: query, updateAdminNo and open here, and migrate, merge and mergeDone a
            // few lines further down, all under the same tenant prefix.
            httpGetAdminNoUrl = appNodeUrl + "tenant/query.action";
            httpUpdateAdminNoUrl = appNodeUrl + "tenant/updateAdminNo.action";
            httpOpenUrl = appNodeUrl + "tenant/open.action";
            httpGetBossNoListUrl = appNodeUrl + "bossSms/query.action";
            httpUpdateBossSmsUrl = appNodeUrl + "bossSms/update.action";
            // The two vCode paths pair up: HttpStaticGetVertifyNo posts to generateCode, and
            // HttpStaticVertifyNo posts to verifyCode.
            httpStaticGetVertifyNoUrl = appNodeUrl + "vCode/generateCode.action";
            httpStaticVertifyNoUrl = appNodeUrl + "vCode/verifyCode.action";
            verifyAdminNoUrl = appNodeUrl + "verify/verifyAdminNo.action";
            resetPasswordUrl = appNodeUrl + "verify/resetPassword.action";
            migrateDataUrl = appNodeUrl + "tenant/migrate.action";
            mergeUrl = appNodeUrl + "tenant/merge.action";
            mergeDoneUrl = appNodeUrl + "tenant/mergeDone.action";
            getValidateCodeUrl = appNodeUrl + "selfMigration!getSelfMigrationCode.action";
            // The three blackList paths back GetBlackList, AddBlackList and MoveBlackList; the
            // last of these posts to the delete path.
            getBlackListUrl = appNodeUrl + "blackList/getAll.action";
            addBlackListUrl = appNodeUrl + "blackList/add.action";
            moveBlackListUrl = appNodeUrl + "blackList/delete.action";
        }

        /// <summary>
        /// Returns the instance built at type initialization, so every caller of Instance shares
        /// one set of URLs and timeouts, and one lock object for DoHeartBeat.
        /// </summary>
        public static HttpMothod Instance
        {
            get
            {
                return instance;
            }
        }

        #region 发送Http请求和解析Http请求

        #region LoginSDM模块
        /// <summary>
        /// 登录SDM
        /// </summary>
        /// <param name="tenantID"></param>
        /// <param name="loginID"></param>
        /// <param name="password"></param>
        /// <param name="strResponse"></param>
        /// <returns></returns>
        public bool LoginSDM(string url, string tenantID, string loginID, string password, out string strResponse)
        {
            // Takes its endpoint from the url argument rather than from a stored field, so it
            // works before initUrls has run. bRet stays false unless HttpHelper reports success;
            // ParseLoginSDM reads strResponse afterwards to find out what the server actually
            // answered.
            bool bRet = false;
            strResponse = "";

            StringBuilder sb = new StringBuilder();
            try
            {
                // Four form fields with short keys. "lc" always carries the fixed text "3", and
                // "lv", "ln" and "pw" carry the tenant ID, login ID and password exactly as
                // passed, null included, because NameValueCollection accepts null values.
                NameValueCollection _NameValueCollection = new NameValueCollection(4);
                _NameValueCollection.Add("lc", "3");
                _NameValueCollection.Add("lv", tenantID);
                _NameValueCollection.Add("ln", loginID);
                _NameValueCollection.Add("pw", password);
                // The proxy is used only when it is enabled and both its IP and its port pass
                // UtilityHelper's checks. If either check fails, the request goes out directly,
                // even though the proxy is switched on. Every request method below repeats this
                // same three-part test.
                if ((ProxyConfiguration.Instance.IsProxyEnabled) && UtilityHelper.IsValidIP(ProxyConfiguration.Instance.ProxyIP)
                && UtilityHelper.IsValidPort(ProxyConfiguration.Instance.ProxyPort))
                {
                    bRet = HttpHelper.SendHttpRequest_POST(url, _NameValueCollection, ThirtyTimeout, HttpHelper.CreateProxy("http://" + ProxyConfiguration.Instance.ProxyIP + ":" + ProxyConfiguration.Instance.ProxyPort,
                    ProxyConfiguration.Instance.ProxyUser, ProxyConfiguration.Instance.ProxyPassword), ref strResponse);
                }
                else
                {
                    bRet = HttpHelper.SendHttpRequest_POST(url, _NameValueCollection, ThirtyTimeout, ref strResponse);
                }
                // 登录日志记录
                CommonLogger.Logger.ERROR("LoginModel", "LoginSDM", "登录SDM返回", strResponse);
                // The reply text was logged just before this test, so it is recorded even when
                // bRet is false.
                if (bRet)
                {
                    CommonLogger.Logger.INFO("LoginModel", "LoginSDM", "登录SDM成功", "");
                }
                else
                {
                    CommonLogger.Logger.ERROR("LoginModel", "LoginSDM", "登录SDM失败", "");
                }

            }
            catch (Exception ex)
            {
                // PadRight(30) widens the method tag to 30 characters to line up log columns: the
                // 8-character "LoginSDM" gains 22 trailing spaces. Only the stack trace is logged
                // here, not the exception message.
                CommonLogger.Logger.ERROR("LoginModel", "LoginSDM".PadRight(30), "登录失败", ex.StackTrace);
                // "exception" marks a thrown error, and bRet stays false. ParseLoginSDM has no
                // case for this text, so if it is passed there it goes on to JSON deserialization.
                strResponse = "exception";
            }

            return bRet;
        }
        #endregion

        #region LoginHelpdesk模块
        /// <summary>
        /// 根据URL和参数发送HttpRequest
        /// </summary>
        /// <returns></returns>
        public bool LoginHelpdesk(string tenantId, string loginName, string password, string specifyPhoneWapper, string sesssionIdOfSameUser, string nodeUrlOfSameUser,out string strResponse)
        {

            // Posts to HelpdeskUrl, so initUrls must have run first; otherwise the URL is empty.
            // It uses FiveTimout, a much shorter wait than LoginSDM's.
            bool bRet = false;
            strResponse = "";
            try
            {
                // Capacity 7 only sets the starting size. The collection ends up with six or seven
                // fields, depending on whether agentTel is added.
                NameValueCollection _NameValueCollection = new NameValueCollection(7);
                _NameValueCollection.Add("tenantId", tenantId);
                _NameValueCollection.Add("loginName", loginName);
                _NameValueCollection.Add("password", password);

                // agentTel is sent only when it has a value. Null or "" leaves the key out of the
                // form entirely, instead of sending an empty field.
                if (!string.IsNullOrEmpty(specifyPhoneWapper))
                {
                    _NameValueCollection.Add("agentTel", specifyPhoneWapper);
                }
                // Application.ProductVersion is the product version of the running Windows Forms
                // application, so the server receives the client's version with each login.
                _NameValueCollection.Add("clientVersion", Application.ProductVersion);
                // Unlike agentTel, these two fields are always added, even when null or empty.
                _NameValueCollection.Add("sesssionIdOfSameUser", sesssionIdOfSameUser);
                _NameValueCollection.Add("nodeUrlOfSameUser", nodeUrlOfSameUser);

                // 使用PROXY，并IP,Port合法
                if ((ProxyConfiguration.Instance.IsProxyEnabled) && UtilityHelper.IsValidIP(ProxyConfiguration.Instance.ProxyIP)
                && UtilityHelper.IsValidPort(ProxyConfiguration.Instance.ProxyPort))
                {
                    bRet = HttpHelper.SendHttpRequest_POST(HelpdeskUrl, _NameValueCollection, FiveTimout, HttpHelper.CreateProxy("http://" + ProxyConfiguration.Instance.ProxyIP + ":" + ProxyConfiguration.Instance.ProxyPort,
                    ProxyConfiguration.Instance.ProxyUser, ProxyConfiguration.Instance.ProxyPassword), ref strResponse);

                }
                else
                {
                    bRet = HttpHelper.SendHttpRequest_POST(HelpdeskUrl, _NameValueCollection, FiveTimout, ref strResponse);
                }
                CommonLogger.Logger.ERROR("LoginModel", "LoginHelpdesk", "登录Helpdesk返回", strResponse);

                if (bRet)
                {
                    CommonLogger.Logger.INFO("LoginModel", "LoginHelpdesk", "登录Helpdesk成功", "");
                }
                else
                {
                    CommonLogger.Logger.ERROR("LoginModel", "LoginHelpdesk", "登录Helpdesk失败", "");
                }
            }

            catch (Exception ex)
            {
                strResponse = "exception";
                CommonLogger.Logger.ERROR("LoginModel", "LoginHelpdesk".PadRight(30), "登录失败", ex.StackTrace);
            }
            // ParseLoginHelpdesk treats only "00" as success, so both "" and "exception" from this
            // method parse as failure.
            return bRet;

        }
        #endregion

        #region DoHeartBeat模块
        /// <summary>
        /// 发起心跳
        /// </summary>
        public bool DoHeartBeat(out string strResponse)
        {
            // lock(this) lets only one heartbeat run at a time on this instance; a second caller
            // blocks until the first request returns. There is no try/catch, so an exception from
            // HttpHelper or the proxy checks propagates to the caller, and the lock statement
            // still releases the monitor on the way out.
            lock (this)
            {
                strResponse = "";               
                // Empty collection: the heartbeat posts no form fields at all.
                NameValueCollection _NameValueCollection = new NameValueCollection(0);
                bool bRet = false;
                // 使用PROXY，并IP,Port合法
                if ((ProxyConfiguration.Instance.IsProxyEnabled) && UtilityHelper.IsValidIP(ProxyConfiguration.Instance.ProxyIP)
                && UtilityHelper.IsValidPort(ProxyConfiguration.Instance.ProxyPort))
                {
                    // The target is written to the console and to the log before sending, so the
                    // entry exists even when the request then times out or throws.
                    Console.WriteLine("发起心跳, 心跳地址 " + ProxyConfiguration.Instance.ProxyIP + ":" + ProxyConfiguration.Instance.ProxyPort + "; 周期:" + DoHeartBeatUrl);
                    CommonLogger.Logger.ERROR(this.GetType().Name, "DoHeartBeat".PadRight(30), "使用代理，发起心跳, 心跳地址 " + ProxyConfiguration.Instance.ProxyIP + ":" + ProxyConfiguration.Instance.ProxyPort + "; 周期:" + DoHeartBeatUrl, string.Empty);

                    // Uses TenTimout, the only request here with that value.
                    bRet = HttpHelper.SendHttpRequest_POST(DoHeartBeatUrl, _NameValueCollection, TenTimout, HttpHelper.CreateProxy("http://" + ProxyConfiguration.Instance.ProxyIP + ":" + ProxyConfiguration.Instance.ProxyPort,
                    ProxyConfiguration.Instance.ProxyUser, ProxyConfiguration.Instance.ProxyPassword), ref strResponse);
                }
                else
                {
                    Console.WriteLine("发起心跳, 心跳地址 " + DoHeartBeatUrl + "; 周期:" + DoHeartBeatUrl);
                    CommonLogger.Logger.ERROR(this.GetType().Name, "DoHeartBeat".PadRight(30), "发起心跳, 心跳地址 " + DoHeartBeatUrl + "; 周期:" + DoHeartBeatUrl, string.Empty);

                    bRet = HttpHelper.SendHttpRequest_POST(DoHeartBeatUrl, _NameValueCollection,TenTimout, ref strResponse);
                }
                // The reply is logged only on success; a failed send leaves no reply entry in the
                // log.
                if (bRet)
                {
                    CommonLogger.Logger.ERROR(this.GetType().Name, "DoHeartBeat".PadRight(30), "心跳返回值" + strResponse, string.Empty);
                    Console.WriteLine("心跳返回值 " + strResponse);
                }
                // Returned while still inside the lock, so strResponse is final before the next
                // heartbeat can start. ParseDoHeartBeat accepts "00" as a valid login user.
                return bRet;
            }

        }
        #endregion

        #region ModifyPwdFromServer模块
        /// <summary>
        /// 修改服务器密码
        /// </summary>
        /// <param name="ln"></param>
        /// <param name="newPwd"></param>
        public bool ModifyPwdFromServer(string tid, string ln, string oldPwd, string opln, string newPwd, out string strResponse)
        {

            // The proxy port and IP are read once into locals, so the validity check and the proxy
            // address below use the same values even if ProxyConfiguration changes in between. The
            // proxy user and password are still read at send time.
            string portstr = ProxyConfiguration.Instance.ProxyPort;
            string ipstr = ProxyConfiguration.Instance.ProxyIP;
            bool bRet = false;
            strResponse = "";

            try
            {
                // Five fields: the old password goes under "pw", the new one under "newPw", and
                // opln under "opLn". All values are sent as passed, with no check for empty text.
                NameValueCollection _NameValueCollection = new NameValueCollection(5);
                _NameValueCollection.Add("tid", tid);
                _NameValueCollection.Add("ln", ln);
                _NameValueCollection.Add("pw", oldPwd);
                _NameValueCollection.Add("opLn", opln);
                _NameValueCollection.Add("newPw", newPwd);

                if ((ProxyConfiguration.Instance.IsProxyEnabled) && UtilityHelper.IsValidIP(ipstr) && UtilityHelper.IsValidPort(portstr))
                {
                    bRet = HttpHelper.SendHttpRequest_POST(ModifyPwdFromServerUrl, _NameValueCollection, FiveTimout, HttpHelper.CreateProxy("http://" + ipstr + ":" + portstr, ProxyConfiguration.Instance.ProxyUser, ProxyConfiguration.Instance.ProxyPassword), ref strResponse);
                }
                else
                {
                    bRet = HttpHelper.SendHttpRequest_POST(ModifyPwdFromServerUrl, _NameValueCollection, FiveTimout, ref strResponse);
                }
               
            }
            catch (Exception)
            {
                strResponse = "exception";
                // Only the login name goes into the log. The catch does not bind the exception, so
                // its message and stack trace are not recorded.
                CommonLogger.Logger.ERROR("ModifyPwdHelper", "ModifyFromServer".PadRight(30), "更改密码失败", ln);
            }
            // ParseModifyPwdFromServer reports an empty strResponse as a wrong IP or port, and it
            // reports "exception" as an unknown reply with an empty message.
            return bRet;

        }
        #endregion

        #region HttpGetAgentTel模块
        /// <summary>
        /// http 获取电话列表
        /// </summary>
        /// <param name="strResponse"></param>
        /// <returns></returns>
        public bool HttpGetAgentTel(out string strResponse)
        {
            // Same shape as the other no-argument requests: an empty form, FiveTimout, and false
            // plus "exception" if something throws. ParseHttpGetAgentTel expects a comma-separated
            // list here, not JSON.
            bool bRet = false;
            strResponse = "";

            try
            {
                NameValueCollection _NameValueCollection = new NameValueCollection(0);                

                // 使用PROXY，并IP,Port合法
                if ((ProxyConfiguration.Instance.IsProxyEnabled) && UtilityHelper.IsValidIP(ProxyConfiguration.Instance.ProxyIP)
                && UtilityHelper.IsValidPort(ProxyConfiguration.Instance.ProxyPort))
                {
                    bRet = HttpHelper.SendHttpRequest_POST(HttpGetAgentTelUrl, _NameValueCollection, FiveTimout, HttpHelper.CreateProxy("http://" + ProxyConfiguration.Instance.ProxyIP + ":" + ProxyConfiguration.Instance.ProxyPort,
                    ProxyConfiguration.Instance.ProxyUser, ProxyConfiguration.Instance.ProxyPassword), ref strResponse);
                }
                else
                {
                    bRet = HttpHelper.SendHttpRequest_POST(HttpGetAgentTelUrl, _NameValueCollection, FiveTimout, ref strResponse);
                }
            }
            catch (Exception ex)
            {
                strResponse = "exception";
                CommonLogger.Logger.ERROR("HttpGetAgentTel", "HttpGetAgentTel".PadRight(30), ex.Message, ex.StackTrace);
            }
           
            return bRet;

        }
        #endregion

        #region HttpGetConfig模块
        /// <summary>
        /// Http获取所有配置
        /// </summary>
        /// <param name="strResponse"></param>
        /// <returns></returns>
        public bool HttpGetConfig(out string strResponse)
        {
            // Fetches every hang-up SMS configuration with an empty form. The reply is JSON, and
            // ParseHttpGetConfig judges it by its returnCode.
            bool bRet = false;
            strResponse = "";

            try
            {
                NameValueCollection _NameValueCollection = new NameValueCollection(0);
               
                // 使用PROXY，并IP,Port合法
                if ((ProxyConfiguration.Instance.IsProxyEnabled) && UtilityHelper.IsValidIP(ProxyConfiguration.Instance.ProxyIP)
                && UtilityHelper.IsValidPort(ProxyConfiguration.Instance.ProxyPort))
                {
                    bRet = HttpHelper.SendHttpRequest_POST(HttpGetConfigUrl, _NameValueCollection, FiveTimout, HttpHelper.CreateProxy("http://" + ProxyConfiguration.Instance.ProxyIP + ":" + ProxyConfiguration.Instance.ProxyPort,
                    ProxyConfiguration.Instance.ProxyUser, ProxyConfiguration.Instance.ProxyPassword), ref strResponse);
                }
                else
                {
                    bRet = HttpHelper.SendHttpRequest_POST(HttpGetConfigUrl, _NameValueCollection, FiveTimout, ref strResponse);
                }
            }
            catch (Exception ex)
            {
                strResponse = "exception";
                CommonLogger.Logger.ERROR("HttpGetConfig", "HttpGetConfig".PadRight(30), ex.Message, ex.StackTrace);
            }

            return bRet;

        }
        #endregion

        #region HttpSaveConfig模块
        /// <summary>
        /// Http保存挂机设置
        /// </summary>
        /// <param name="id"></param>
        /// <param name="agentTel"></param>
        /// <param name="begin"></param>
        /// <param name="end"></param>
        /// <param name="smsType"></param>
        /// <param name="smsPolicy"></param>
        /// <param name="content"></param>
        /// <param name="strResponse"></param>
        /// <returns></returns>
        public bool HttpSaveConfig(string id, string agentTel, string begin, string end, string smsType, string smsPolicy, string content, out string strResponse)
        {
            bool bRet = false;
            strResponse = "";

            try
            {
                // Capacity 0 only sets the initial size; the collection grows to seven entries.
                NameValueCollection _NameValueCollection = new NameValueCollection(0);
                // A null or empty id is sent as an empty hangupSms.id, so the key is present in
                // both cases. The other six values are passed through unchanged, null included.
                _NameValueCollection.Add("hangupSms.id", string.IsNullOrEmpty(id) ? "" : id);
                _NameValueCollection.Add("hangupSms.agentTel", agentTel);
                _NameValueCollection.Add("hangupSms.begin", begin);
                _NameValueCollection.Add("hangupSms.end", end);
                _NameValueCollection.Add("hangupSms.smsType", smsType);
                _NameValueCollection.Add("hangupSms.smsPolicy", smsPolicy);
                _NameValueCollection.Add("hangupSms.content", content);
                
                // 使用PROXY，并IP,Port合法
                if ((ProxyConfiguration.Instance.IsProxyEnabled) && UtilityHelper.IsValidIP(ProxyConfiguration.Instance.ProxyIP)
                && UtilityHelper.IsValidPort(ProxyConfiguration.Instance.ProxyPort))
                {
                    bRet = HttpHelper.SendHttpRequest_POST(HttpSaveConfigUrl, _NameValueCollection, FiveTimout, HttpHelper.CreateProxy("http://" + ProxyConfiguration.Instance.ProxyIP + ":" + ProxyConfiguration.Instance.ProxyPort,
                    ProxyConfiguration.Instance.ProxyUser, ProxyConfiguration.Instance.ProxyPassword), ref strResponse);
                }
                else
                {
                    bRet = HttpHelper.SendHttpRequest_POST(HttpSaveConfigUrl, _NameValueCollection, FiveTimout, ref strResponse);
                }
            }
            catch (Exception ex)
            {
                strResponse = "exception";
                CommonLogger.Logger.ERROR("HttpSaveConfing", "HttpSaveConfing".PadRight(30), ex.Message, ex.StackTrace);
            }
            return bRet;

        }
        #endregion

        #region HttpDeleteConfig
        /// <summary>
        /// Http删除挂机设置
        /// </summary>
        /// <param name="id"></param>
        /// <param name="strResponse"></param>
        /// <returns></returns>
        public bool HttpDeleteConfig(string id, out string strResponse)
        {
            bool bRet = false;
            strResponse = "";

            try
            {
                // A null or empty id stops here. No request is sent, the method returns false, and
                // strResponse stays "", which ParseHttpDeleteConfig reports as an empty reply.
                if (string.IsNullOrEmpty(id))
                {
                    return bRet;
                }
                NameValueCollection _NameValueCollection = new NameValueCollection(0);

                // Uses the same hangupSms.id key that HttpSaveConfig sends, so an id taken from a
                // parsed configuration can be passed back here unchanged.
                _NameValueCollection.Add("hangupSms.id", id);

                // 使用PROXY，并IP,Port合法
                if ((ProxyConfiguration.Instance.IsProxyEnabled) && UtilityHelper.IsValidIP(ProxyConfiguration.Instance.ProxyIP)
                && UtilityHelper.IsValidPort(ProxyConfiguration.Instance.ProxyPort))
                {
                    bRet = HttpHelper.SendHttpRequest_POST(HttpDeleteConfigUrl, _NameValueCollection, FiveTimout, HttpHelper.CreateProxy("http://" + ProxyConfiguration.Instance.ProxyIP + ":" + ProxyConfiguration.Instance.ProxyPort,
                    ProxyConfiguration.Instance.ProxyUser, ProxyConfiguration.Instance.ProxyPassword), ref strResponse);
                }
                else
                {
                    bRet = HttpHelper.SendHttpRequest_POST(HttpDeleteConfigUrl, _NameValueCollection, FiveTimout, ref strResponse);
                }
            }
            catch (Exception ex)
            {
                strResponse = "exception";
                CommonLogger.Logger.ERROR("HttpDeleteConfing", "HttpDeleteConfing".PadRight(30), ex.Message, ex.StackTrace);
            }
            return bRet;

        }
        #endregion

        #region HttpGetDefaultConfig模块
        /// <summary>
        /// Http获取默认挂机短信配置
        /// </summary>
        /// <param name="strResponse"></param>
        /// <returns></returns>
        public bool HttpGetDefaultConfig(out string strResponse)
        {
            // Same flow as HttpGetConfig, but against the default-template endpoint.
            bool bRet = false;
            strResponse = "";

            try
            {

                NameValueCollection _NameValueCollection = new NameValueCollection(0);
              
                // 使用PROXY，并IP,Port合法
                if ((ProxyConfiguration.Instance.IsProxyEnabled) && UtilityHelper.IsValidIP(ProxyConfiguration.Instance.ProxyIP)
                && UtilityHelper.IsValidPort(ProxyConfiguration.Instance.ProxyPort))
                {
                    bRet = HttpHelper.SendHttpRequest_POST(HttpGetDefaultConfigUrl, _NameValueCollection, FiveTimout, HttpHelper.CreateProxy("http://" + ProxyConfiguration.Instance.ProxyIP + ":" + ProxyConfiguration.Instance.ProxyPort,
                    ProxyConfiguration.Instance.ProxyUser, ProxyConfiguration.Instance.ProxyPassword), ref strResponse);
                }
                else
                {
                    bRet = HttpHelper.SendHttpRequest_POST(HttpGetDefaultConfigUrl, _NameValueCollection, FiveTimout, ref strResponse);
                }
            }
            catch (Exception ex)
            {
                strResponse = "exception";
                CommonLogger.Logger.ERROR("HttpGetHANGSmsALLConfing", "HttpGetHANGSmsALLConfing".PadRight(30), ex.Message, ex.StackTrace);
            }

            return bRet;

        }
        #endregion

        #region HttpGetPeriod模块
        /// <summary>
        /// 网络获取挂机日期
        /// </summary>
        public bool HttpGetPeriod(string agentTel,out string strResponse)
        {
            bool bRet = false;
            strResponse = string.Empty;
            try
            {
                // The agentTel value is logged at ERROR level before any request is made, so every
                // lookup leaves a log entry, successful or not.
                CommonLogger.Logger.ERROR("HttpGetPeriod", "agentTel:".PadRight(30), agentTel, "");
                NameValueCollection _NameValueCollection = new NameValueCollection();
                _NameValueCollection.Add("agentTel", agentTel);

                if (ProxyConfiguration.Instance.IsProxyEnabled && UtilityHelper.IsValidIP(ProxyConfiguration.Instance.ProxyIP)
                && UtilityHelper.IsValidPort(ProxyConfiguration.Instance.ProxyPort))
                {
                    bRet = HttpHelper.SendHttpRequest_POST(HttpGetPeriodUrl, _NameValueCollection, FiveTimout, HttpHelper.CreateProxy("http://" + ProxyConfiguration.Instance.ProxyIP + ":" + ProxyConfiguration.Instance.ProxyPort, 
                        ProxyConfiguration.Instance.ProxyUser, ProxyConfiguration.Instance.ProxyPassword), ref strResponse);
                }
                else
                {
                    bRet = HttpHelper.SendHttpRequest_POST(HttpGetPeriodUrl, _NameValueCollection, FiveTimout, ref strResponse);
                }

            }
            catch (Exception ex)
            {
                strResponse = "exception";
                // This Logger.ERROR overload takes a single string: the fixed text joined with
                // ex.Message, without the stack trace that the other catches record.
                CommonLogger.Logger.ERROR("获取挂机短信日期范围失败，" + ex.Message);
            }
            return bRet;
        }
        #endregion

        #region HttpSetPeriod模块
        /// <summary>
        /// 更新挂机日期
        /// </summary>
        public bool HttpSetPeriod(string agentTel,string dateStart,string dateEnd,string monthlyLimit,out string strResponse)
        {
            bool bRet = false;
            strResponse = string.Empty;
            try
            {
                // dateStart and dateEnd go out as beginDate and endDate. All four values are sent
                // as given, with no format check on the dates or on monthlyLimit.
                NameValueCollection _NameValueCollection = new NameValueCollection();
                _NameValueCollection.Add("agentTel",agentTel);
                _NameValueCollection.Add("beginDate", dateStart);
                _NameValueCollection.Add("endDate", dateEnd);
                _NameValueCollection.Add("monthlyLimit", monthlyLimit);

                if (ProxyConfiguration.Instance.IsProxyEnabled && UtilityHelper.IsValidIP(ProxyConfiguration.Instance.ProxyIP)
                && UtilityHelper.IsValidPort(ProxyConfiguration.Instance.ProxyPort))
                {
                    bRet = HttpHelper.SendHttpRequest_POST(HttpSetPeriodUrl, _NameValueCollection, FiveTimout, HttpHelper.CreateProxy("http://" + ProxyConfiguration.Instance.ProxyIP + ":" + ProxyConfiguration.Instance.ProxyPort,
                        ProxyConfiguration.Instance.ProxyUser, ProxyConfiguration.Instance.ProxyPassword), ref strResponse);
                }
                else
                {
                    bRet = HttpHelper.SendHttpRequest_POST(HttpSetPeriodUrl, _NameValueCollection, FiveTimout, ref strResponse);
                }

            }
            catch (Exception ex)
            {
                strResponse = "exception";
                CommonLogger.Logger.ERROR("设置挂机短信日期范围失败，" + ex.Message);
            }
            return bRet;
        }
        #endregion

        #region HttpGetAdminNo模块
        /// <summary>
        /// Reads tenant data. ParseHttpGetAdminNo then requires returnCode "0" and hands the whole
        /// JSON object back to the caller.
        /// </summary>
        public bool HttpGetAdminNo(out string strResponse)
        {
            bool bRet = false;
            strResponse = string.Empty;
            try
            {
                NameValueCollection nvc = new NameValueCollection(0);
                // One fixed field names five attributes, separated by commas, for the tenant query
                // to return. Callers cannot change this set.
                nvc.Add("param", "adminNo,opened,linkTel,prod,merger");
                if (ProxyConfiguration.Instance.IsProxyEnabled && UtilityHelper.IsValidIP(ProxyConfiguration.Instance.ProxyIP)
                  && UtilityHelper.IsValidPort(ProxyConfiguration.Instance.ProxyPort))
                {
                    bRet = HttpHelper.SendHttpRequest_POST(HttpGetAdminNoUrl, nvc, FiveTimout, HttpHelper.CreateProxy("http://" + ProxyConfiguration.Instance.ProxyIP + ":" + ProxyConfiguration.Instance.ProxyPort,
                    ProxyConfiguration.Instance.ProxyUser, ProxyConfiguration.Instance.ProxyPassword), ref strResponse);
                }
                else
                {
                    bRet = HttpHelper.SendHttpRequest_POST(HttpGetAdminNoUrl, nvc, FiveTimout, ref strResponse);
                }

            }
            catch (Exception ex)
            {
                strResponse = "exception";
                CommonLogger.Logger.ERROR("HttpGetAdminNo", "HttpGetAdminNo".PadRight(30), ex.Message, ex.StackTrace);
            }
            return bRet;
        }
        #endregion

        #region HttpUpdateAdminNo模块
        /// <summary>
        /// Sends the single adminNo field. ParseHttpUpdateAdminNo treats three return codes as
        /// success, so the caller reads returnCode from the parsed object to tell them apart.
        /// </summary>
        public bool HttpUpdateAdminNo(string adminNo, out string strResponse)
        {
            bool bRet = false;
            strResponse = string.Empty;
            try
            {
                NameValueCollection nvc = new NameValueCollection();
                nvc.Add("adminNo", adminNo);
                if (ProxyConfiguration.Instance.IsProxyEnabled && UtilityHelper.IsValidIP(ProxyConfiguration.Instance.ProxyIP)
                  && UtilityHelper.IsValidPort(ProxyConfiguration.Instance.ProxyPort))
                {
                    bRet = HttpHelper.SendHttpRequest_POST(HttpUpdateAdminNoUrl,nvc,FiveTimout, HttpHelper.CreateProxy("http://" + ProxyConfiguration.Instance.ProxyIP + ":" + ProxyConfiguration.Instance.ProxyPort,
                    ProxyConfiguration.Instance.ProxyUser, ProxyConfiguration.Instance.ProxyPassword), ref strResponse);
                }
                else
                {
                    bRet = HttpHelper.SendHttpRequest_POST(HttpUpdateAdminNoUrl,nvc ,FiveTimout, ref strResponse);
                }

            }
            catch (Exception ex)
            {
                strResponse = "exception";
                CommonLogger.Logger.ERROR("HttpUpdateAdminNo", "HttpUpdateAdminNo".PadRight(30), ex.Message, ex.StackTrace);
            }

            return bRet;
        
        }
        #endregion

        #region HttpOpen模块
        /// <summary>
        /// 开启企业
        /// </summary>
        /// <returns></returns>
        public bool HttpOpen(out string strResponse)
        {
            // Posts an empty form to the open endpoint. ParseHttpOpen reports only success or the
            // server's returnMsg and keeps no data.
            bool bRet = false;
            strResponse = string.Empty;
            try
            {
                NameValueCollection nvc = new NameValueCollection(0);
                // 使用PROXY，并IP,Port合法
                if ((ProxyConfiguration.Instance.IsProxyEnabled) && UtilityHelper.IsValidIP(ProxyConfiguration.Instance.ProxyIP)
                && UtilityHelper.IsValidPort(ProxyConfiguration.Instance.ProxyPort))
                {
                    bRet = HttpHelper.SendHttpRequest_POST(HttpOpenUrl, nvc, FiveTimout, HttpHelper.CreateProxy("http://" + ProxyConfiguration.Instance.ProxyIP + ":" + ProxyConfiguration.Instance.ProxyPort,
                    ProxyConfiguration.Instance.ProxyUser, ProxyConfiguration.Instance.ProxyPassword), ref strResponse);
                }
                else
                {
                    bRet = HttpHelper.SendHttpRequest_POST(HttpOpenUrl, nvc, FiveTimout, ref strResponse);
                }
            }
            catch (Exception ex)
            {
                strResponse = "exception";
                CommonLogger.Logger.ERROR("HttpOpen", "HttpOpen".PadRight(30), ex.Message, ex.StackTrace);
            }

            return bRet;
        }
        #endregion

        #region HttpGetBossNoList模块
        /// <summary>
        /// Query with an empty form. ParseHttpGetBossNoList returns the JSON reply in keyValue when
        /// returnCode is "0".
        /// </summary>
        public bool HttpGetBossNoList(out string strResponse)
        {
            bool bRet = false;
            strResponse = string.Empty;
            try
            {
                NameValueCollection NameValueCollection = new NameValueCollection(0);
                // 使用PROXY，并IP,Port合法
                if ((ProxyConfiguration.Instance.IsProxyEnabled) && UtilityHelper.IsValidIP(ProxyConfiguration.Instance.ProxyIP)
                && UtilityHelper.IsValidPort(ProxyConfiguration.Instance.ProxyPort))
                {
                    bRet = HttpHelper.SendHttpRequest_POST(HttpGetBossNoListUrl, NameValueCollection, FiveTimout, HttpHelper.CreateProxy("http://" + ProxyConfiguration.Instance.ProxyIP + ":" + ProxyConfiguration.Instance.ProxyPort,
                    ProxyConfiguration.Instance.ProxyUser, ProxyConfiguration.Instance.ProxyPassword), ref strResponse);
                }
                else
                {
                    bRet = HttpHelper.SendHttpRequest_POST(HttpGetBossNoListUrl, NameValueCollection, FiveTimout, ref strResponse);
                }

            }
            catch (Exception ex)
            {
                strResponse = "exception";
                CommonLogger.Logger.ERROR("HttpGetBossNoList", "HttpGetBossNoList".PadRight(30), ex.Message, ex.StackTrace);
            }
            return bRet;
        }
        #endregion

        #region HttpUpdateBossSms模块
        public bool HttpUpdateBossSms(string tel,bool enabled,string triggerClock,string type,string day,out string strResponse)
        {
            bool bRet = false;
            strResponse = string.Empty;
            try
            {
                NameValueCollection nvc = new NameValueCollection(0);
                nvc.Add("tel",tel);
                // bool.ToString yields "True" or "False" with a capital first letter, and that
                // exact text is what goes into the form.
                nvc.Add("enabled", enabled.ToString());
                nvc.Add("triggerClock", triggerClock);
                nvc.Add("type", type);
                // day is added only when type is exactly "2", using an ordinal, case-sensitive
                // comparison. For any other type, null and empty included, the field is left out
                // and the day argument is ignored; for example, type "1" with day "15" sends just
                // four fields.
                if(!string.IsNullOrEmpty(type)&&type.Equals("2"))
                {
                    nvc.Add("day", day);
                }
                // 使用PROXY，并IP,Port合法
                if ((ProxyConfiguration.Instance.IsProxyEnabled) && UtilityHelper.IsValidIP(ProxyConfiguration.Instance.ProxyIP)
                && UtilityHelper.IsValidPort(ProxyConfiguration.Instance.ProxyPort))
                {
                    bRet = HttpHelper.SendHttpRequest_POST(HttpUpdateBossSmsUrl, nvc, FiveTimout, HttpHelper.CreateProxy("http://" + ProxyConfiguration.Instance.ProxyIP + ":" + ProxyConfiguration.Instance.ProxyPort,
                    ProxyConfiguration.Instance.ProxyUser, ProxyConfiguration.Instance.ProxyPassword), ref strResponse);
                }
                else
                {
                    bRet = HttpHelper.SendHttpRequest_POST(HttpUpdateBossSmsUrl, nvc, FiveTimout, ref strResponse);
                }

            }
            catch (Exception ex)
            {
                strResponse = "exception";
                CommonLogger.Logger.ERROR("HttpUpdateBossSms", "HttpUpdateBossSms".PadRight(30), ex.Message, ex.StackTrace);
            }
            return bRet;
        }
        #endregion

        #region HttpStaticGetVerifyNo模块
        /// <summary>
        /// Pairs with HttpStaticVertifyNo: this call posts a number and an action to generateCode,
        /// and the other posts a code back for the same number and action.
        /// </summary>
        public bool HttpStaticGetVertifyNo(string no, string actived,string extExt, out string strResponse)
        {
            bool bRet = false;
            strResponse = string.Empty;
            try
            {
                NameValueCollection nvc = new NameValueCollection();
                // actived is sent under "action" and extExt under "extInfo"; no is sent unchanged.
                nvc.Add("no", no);
                nvc.Add("action", actived);
                nvc.Add("extInfo", extExt);
                if ((ProxyConfiguration.Instance.IsProxyEnabled) && UtilityHelper.IsValidIP(ProxyConfiguration.Instance.ProxyIP)
                && UtilityHelper.IsValidPort(ProxyConfiguration.Instance.ProxyPort))
                {
                    bRet = HttpHelper.SendHttpRequest_POST(HttpStaticGetVertifyNoUrl, nvc, FiveTimout, HttpHelper.CreateProxy("http://" + ProxyConfiguration.Instance.ProxyIP + ":" + ProxyConfiguration.Instance.ProxyPort,
                    ProxyConfiguration.Instance.ProxyUser, ProxyConfiguration.Instance.ProxyPassword), ref strResponse);
                }
                else
                {
                    bRet = HttpHelper.SendHttpRequest_POST(HttpStaticGetVertifyNoUrl, nvc, FiveTimout, ref strResponse);
                }

            }
            catch (Exception ex)
            {
                strResponse = "exception";
                CommonLogger.Logger.ERROR("HttpSendVertyfyNo", "HttpSendVertyfyNo".PadRight(30), ex.Message, ex.StackTrace);
            }
            return bRet;
        }
        #endregion

        #region HttpStaticVerifyNo模块
        public bool HttpStaticVertifyNo(string code, string tel, string actived, out string strResponse)
        {
            bool bRet = false;
            strResponse = string.Empty;
            if(string.IsNullOrEmpty(code))
            {
                strResponse = "验证码不能为空";
            }
            if(string.IsNullOrEmpty(tel))
            {
                strResponse = "老板手机号码不能为空";
            }
            try
            {
                NameValueCollection nvc = new NameValueCollection();
                // The phone number goes under "no" and actived under "action", the same keys
                // HttpStaticGetVertifyNo uses; code is the only field the two calls do not share.
                nvc.Add("no", tel);
                nvc.Add("code", code);
                nvc.Add("action", actived);
                if ((ProxyConfiguration.Instance.IsProxyEnabled) && UtilityHelper.IsValidIP(ProxyConfiguration.Instance.ProxyIP)
                && UtilityHelper.IsValidPort(ProxyConfiguration.Instance.ProxyPort))
                {
                    bRet = HttpHelper.SendHttpRequest_POST(HttpStaticVertifyNoUrl, nvc, FiveTimout, HttpHelper.CreateProxy("http://" + ProxyConfiguration.Instance.ProxyIP + ":" + ProxyConfiguration.Instance.ProxyPort,
                    ProxyConfiguration.Instance.ProxyUser, ProxyConfiguration.Instance.ProxyPassword), ref strResponse);
                }
                else
                {
                    bRet = HttpHelper.SendHttpRequest_POST(HttpStaticVertifyNoUrl, nvc, FiveTimout, ref strResponse);
                }

            }
            catch (Exception ex)
            {
                strResponse = "exception";
                CommonLogger.Logger.ERROR("VertifyNoFailed", "VertifyNoFailed".PadRight(30), ex.Message, ex.StackTrace);
            }
            return bRet;
        }
        #endregion

        #region 
/// <summary>
/// 验证管理号码
/// </summary>
/// <param name="adminNo"></param>
/// <param name="tel"></param>
/// <param name="ext"></param>
/// <param name="strResponse"></param>
/// <returns></returns>
        public bool VerifyAdminNo(string adminNo, string tel, string ext, out string strResponse)
        {
            bool bRet = false;
            strResponse = string.Empty;
            try
            {
                // Three fields, sent as given. ParseHttpVerifyNo is the parser that returns this
                // JSON in keyValue on returnCode "0".
                NameValueCollection nvc = new NameValueCollection();
                nvc.Add("adminNo",adminNo);
                nvc.Add("tel", tel);
                nvc.Add("ext", ext);
                if ((ProxyConfiguration.Instance.IsProxyEnabled) && UtilityHelper.IsValidIP(ProxyConfiguration.Instance.ProxyIP)
                && UtilityHelper.IsValidPort(ProxyConfiguration.Instance.ProxyPort))
                {
                    bRet = HttpHelper.SendHttpRequest_POST(VerifyAdminNoUrl, nvc, FiveTimout, HttpHelper.CreateProxy("http://" + ProxyConfiguration.Instance.ProxyIP + ":" + ProxyConfiguration.Instance.ProxyPort,
                    ProxyConfiguration.Instance.ProxyUser, ProxyConfiguration.Instance.ProxyPassword), ref strResponse);
                }
                else
                {
                    bRet = HttpHelper.SendHttpRequest_POST(VerifyAdminNoUrl, nvc, FiveTimout, ref strResponse);
                }

            }
            catch (Exception ex)
            {
                strResponse = "exception";
                CommonLogger.Logger.ERROR("VerifyAdminNo", "VerifyAdminNo".PadRight(30), ex.Message, ex.StackTrace);
            }
            return bRet;
        }
        #endregion

        #region ResetPassword模块
        public bool ResetPassword(string adminNo,string entId,string loginName,string cellNos,out string strResponse)
        {
            bool bRet = false;
            strResponse = string.Empty;
            try
            {
                // cellNos is sent as one string, so any separators between numbers are up to the
                // caller.
                NameValueCollection nvc = new NameValueCollection();
                nvc.Add("adminNo", adminNo);
                nvc.Add("entId", entId);
                nvc.Add("loginName", loginName);
                nvc.Add("cellNos", cellNos);
                if ((ProxyConfiguration.Instance.IsProxyEnabled) && UtilityHelper.IsValidIP(ProxyConfiguration.Instance.ProxyIP)
                && UtilityHelper.IsValidPort(ProxyConfiguration.Instance.ProxyPort))
                {
                    bRet = HttpHelper.SendHttpRequest_POST(ResetPasswordUrl, nvc, FiveTimout, HttpHelper.CreateProxy("http://" + ProxyConfiguration.Instance.ProxyIP + ":" + ProxyConfiguration.Instance.ProxyPort,
                    ProxyConfiguration.Instance.ProxyUser, ProxyConfiguration.Instance.ProxyPassword), ref strResponse);
                }
                else
                {
                    bRet = HttpHelper.SendHttpRequest_POST(ResetPasswordUrl, nvc, FiveTimout, ref strResponse);
                }

            }
            catch (Exception ex)
            {
                strResponse = "exception";
                CommonLogger.Logger.ERROR("ResetPassword", "ResetPassword".PadRight(30), ex.Message, ex.StackTrace);
            }
            return bRet;
        }
        #endregion

        #region  
        public bool MigrateData(out string strResponse)
        {
            bool bRet = false;
            strResponse = string.Empty;
            try
            {
                // No fields: the migrate endpoint is called with an empty form, and
                // ParseMigrateData returns the JSON reply on returnCode "0".
                NameValueCollection nvc = new NameValueCollection();
                 if ((ProxyConfiguration.Instance.IsProxyEnabled) && UtilityHelper.IsValidIP(ProxyConfiguration.Instance.ProxyIP)
                && UtilityHelper.IsValidPort(ProxyConfiguration.Instance.ProxyPort))
                {
                    bRet = HttpHelper.SendHttpRequest_POST(MigrateDataUrl, nvc, FiveTimout, HttpHelper.CreateProxy("http://" + ProxyConfiguration.Instance.ProxyIP + ":" + ProxyConfiguration.Instance.ProxyPort,
                    ProxyConfiguration.Instance.ProxyUser, ProxyConfiguration.Instance.ProxyPassword), ref strResponse);
                }
                else
                {
                    bRet = HttpHelper.SendHttpRequest_POST(MigrateDataUrl, nvc, FiveTimout, ref strResponse);
                }

            }
            catch (Exception ex)
            {
                strResponse = "exception";
                CommonLogger.Logger.ERROR("MigrateData", "MigrateData".PadRight(30), ex.Message, ex.StackTrace);
            }
            return bRet;
        }
        #endregion

        #region 数据归并
        /// <summary>
        /// 归并数据
        /// </summary>
        /// <returns></returns>
        public bool Merge(string mainTenantID, out string strResponse)
        {
            // The INFO log and the form are built before the try block, so an exception thrown
            // there reaches the caller instead of turning into "exception".
            CommonLogger.Logger.INFO("数据归并请求" + mainTenantID);
            NameValueCollection _NameValueCollection = new NameValueCollection();
            // mainTenantID goes out under the key "mainTenantId". MergeDone posts the same field
            // to its own endpoint.
            _NameValueCollection.Add("mainTenantId", mainTenantID);
            bool bRet = false;
            strResponse = string.Empty;
            try
            {
                if ((ProxyConfiguration.Instance.IsProxyEnabled) && UtilityHelper.IsValidIP(ProxyConfiguration.Instance.ProxyIP)
                && UtilityHelper.IsValidPort(ProxyConfiguration.Instance.ProxyPort))
                {
                    bRet = HttpHelper.SendHttpRequest_POST(MergeUrl, _NameValueCollection, FiveTimout, HttpHelper.CreateProxy("http://" + ProxyConfiguration.Instance.ProxyIP + ":" + ProxyConfiguration.Instance.ProxyPort,
                    ProxyConfiguration.Instance.ProxyUser, ProxyConfiguration.Instance.ProxyPassword), ref strResponse);
                }
                else
                {
                    bRet = HttpHelper.SendHttpRequest_POST(MergeUrl, _NameValueCollection, FiveTimout, ref strResponse);
                }
            }
            catch (Exception ex)
            {
                strResponse = "exception";
                CommonLogger.Logger.ERROR("Merge", "Merge".PadRight(30), ex.Message, ex.StackTrace);
            }
            return bRet;
        }
        #endregion

        #region 归并解锁
        /// <summary>
        /// 归并解锁
        /// </summary>
        /// <returns></returns>
        public bool MergeDone(string mainTenantID, out string strResponse)
        {
            // Mirrors Merge: the log entry and the form are built outside the try block, and the
            // same mainTenantId key is sent to mergeDone.
            CommonLogger.Logger.INFO("归并解锁" + mainTenantID);
            NameValueCollection _NameValueCollection = new NameValueCollection();
            _NameValueCollection.Add("mainTenantId", mainTenantID);
            bool bRet = false;
            strResponse = string.Empty;
            try
            {
                if ((ProxyConfiguration.Instance.IsProxyEnabled) && UtilityHelper.IsValidIP(ProxyConfiguration.Instance.ProxyIP)
                && UtilityHelper.IsValidPort(ProxyConfiguration.Instance.ProxyPort))
                {
                    bRet = HttpHelper.SendHttpRequest_POST(MergeDoneUrl, _NameValueCollection, FiveTimout, HttpHelper.CreateProxy("http://" + ProxyConfiguration.Instance.ProxyIP + ":" + ProxyConfiguration.Instance.ProxyPort,
                    ProxyConfiguration.Instance.ProxyUser, ProxyConfiguration.Instance.ProxyPassword), ref strResponse);
                }
                else
                {
                    bRet = HttpHelper.SendHttpRequest_POST(MergeDoneUrl, _NameValueCollection, FiveTimout, ref strResponse);
                }
            }
            catch (Exception ex)
            {
                strResponse = "exception";
                CommonLogger.Logger.ERROR("MergeDone", "MergeDone".PadRight(30), ex.Message, ex.StackTrace);
            }
            return bRet;
        }
        #endregion

        #region 业务数据迁移
        /// <summary>
        /// 获取业务数据迁移验证码
        /// </summary>
        /// <returns></returns>
        public bool GetValidateCode(string entId, string ln, string pwd, out string strResponse)
        {
            // entId, ln and pwd are sent to the self-migration code endpoint. As in Merge, the
            // collection is built outside the try block.
            NameValueCollection _NameValueCollection = new NameValueCollection(3);
            _NameValueCollection.Add("entId", entId);
            _NameValueCollection.Add("ln", ln);
            _NameValueCollection.Add("pwd", pwd);
            bool bRet = false;
            strResponse = string.Empty;
            try
            {
                if ((ProxyConfiguration.Instance.IsProxyEnabled) && UtilityHelper.IsValidIP(ProxyConfiguration.Instance.ProxyIP)
                && UtilityHelper.IsValidPort(ProxyConfiguration.Instance.ProxyPort))
                {
                    bRet = HttpHelper.SendHttpRequest_POST(GetValidateCodeUrl, _NameValueCollection, FiveTimout, HttpHelper.CreateProxy("http://" + ProxyConfiguration.Instance.ProxyIP + ":" + ProxyConfiguration.Instance.ProxyPort,
                    ProxyConfiguration.Instance.ProxyUser, ProxyConfiguration.Instance.ProxyPassword), ref strResponse);
                }
                else
                {
                    bRet = HttpHelper.SendHttpRequest_POST(GetValidateCodeUrl, _NameValueCollection, FiveTimout, ref strResponse);
                }
            }
            catch (Exception ex)
            {
                strResponse = "exception";
                CommonLogger.Logger.ERROR("GetValidateCode", "GetValidateCode".PadRight(30), ex.Message, ex.StackTrace);
            }
            return bRet;
        
        }
        #endregion

        #region 例外名单信息
        /// <summary>
        /// 获取例外名单信息
        /// </summary>
        /// <returns></returns>
        public bool GetBlackList(string type, out string strResponse)
        {
            // type is the only field, and it is sent even when null or empty.
            NameValueCollection _NameValueCollection = new NameValueCollection(1);
            _NameValueCollection.Add("type", type);
            bool bRet = false;
            strResponse = string.Empty;
            try
            {
                if ((ProxyConfiguration.Instance.IsProxyEnabled) && UtilityHelper.IsValidIP(ProxyConfiguration.Instance.ProxyIP)
                && UtilityHelper.IsValidPort(ProxyConfiguration.Instance.ProxyPort))
                {
                    // Reads the getBlackListUrl field directly; the GetBlackListUrl property would
                    // return the same value.
                    bRet = HttpHelper.SendHttpRequest_POST(getBlackListUrl, _NameValueCollection, FiveTimout, HttpHelper.CreateProxy("http://" + ProxyConfiguration.Instance.ProxyIP + ":" + ProxyConfiguration.Instance.ProxyPort,
                    ProxyConfiguration.Instance.ProxyUser, ProxyConfiguration.Instance.ProxyPassword), ref strResponse);
                }
                else
                {
                    bRet = HttpHelper.SendHttpRequest_POST(getBlackListUrl, _NameValueCollection, FiveTimout, ref strResponse);
                }
            }
            catch (Exception ex)
            {
                strResponse = "exception";
                CommonLogger.Logger.ERROR("getValidateCode", "getValidateCode".PadRight(30), ex.Message, ex.StackTrace);
            }
            return bRet;
        }
        #endregion

        #region 增加例外名单信息
        /// <summary>
        /// 增加例外名单信息
        /// </summary>
        /// <returns></returns>
        public bool AddBlackList(string content, string type, out string strResponse)
        {
            // content and type are sent as given. MoveBlackList sends the same two keys to the
            // delete endpoint.
            NameValueCollection _NameValueCollection = new NameValueCollection(2);
            _NameValueCollection.Add("content", content);
            _NameValueCollection.Add("type", type);
            bool bRet = false;
            strResponse = string.Empty;
            try
            {
                if ((ProxyConfiguration.Instance.IsProxyEnabled) && UtilityHelper.IsValidIP(ProxyConfiguration.Instance.ProxyIP)
                && UtilityHelper.IsValidPort(ProxyConfiguration.Instance.ProxyPort))
                {
                    bRet = HttpHelper.SendHttpRequest_POST(addBlackListUrl, _NameValueCollection, FiveTimout, HttpHelper.CreateProxy("http://" + ProxyConfiguration.Instance.ProxyIP + ":" + ProxyConfiguration.Instance.ProxyPort,
                    ProxyConfiguration.Instance.ProxyUser, ProxyConfiguration.Instance.ProxyPassword), ref strResponse);
                }
                else
                {
                    bRet = HttpHelper.SendHttpRequest_POST(addBlackListUrl, _NameValueCollection, FiveTimout, ref strResponse);
                }
            }
            catch (Exception ex)
            {
                strResponse = "exception";
                CommonLogger.Logger.ERROR("getValidateCode", "getValidateCode".PadRight(30), ex.Message, ex.StackTrace);
            }
            return bRet;
        }
        #endregion
    
        #region 删除例外名单信息
        /// <summary>
        /// 删除例外名单信息
        /// </summary>
        /// <returns></returns>
        public bool MoveBlackList(string content,string type,out string strResponse)
        {
            NameValueCollection _NameValueCollection = new NameValueCollection(2);
            _NameValueCollection.Add("content", content);
            _NameValueCollection.Add("type", type);
            bool bRet = false;
            strResponse = string.Empty;
            try
            {
                if ((ProxyConfiguration.Instance.IsProxyEnabled) && UtilityHelper.IsValidIP(ProxyConfiguration.Instance.ProxyIP)
                && UtilityHelper.IsValidPort(ProxyConfiguration.Instance.ProxyPort))
                {
                    // moveBlackListUrl is the blackList/delete.action endpoint built by initUrls.
                    bRet = HttpHelper.SendHttpRequest_POST(moveBlackListUrl, _NameValueCollection, FiveTimout, HttpHelper.CreateProxy("http://" + ProxyConfiguration.Instance.ProxyIP + ":" + ProxyConfiguration.Instance.ProxyPort,
                    ProxyConfiguration.Instance.ProxyUser, ProxyConfiguration.Instance.ProxyPassword), ref strResponse);
                }
                else
                {
                    bRet = HttpHelper.SendHttpRequest_POST(moveBlackListUrl, _NameValueCollection, FiveTimout, ref strResponse);
                }
            }
            catch (Exception ex)
            {
                strResponse = "exception";
                CommonLogger.Logger.ERROR("getValidateCode", "getValidateCode".PadRight(30), ex.Message, ex.StackTrace);
            }
            return bRet;
        }
        #endregion
        #region 解析返回信息

        #region 
        /// <summary>
        /// Bare status codes are checked first: a reply equal to a listed code, or to "", fills
        /// strMsg and returns false. Any other text is treated as JSON, deserialized into keyValue,
        /// and returns true; this includes null, because a null switch value matches no case. If
        /// deserialization throws, strMsg becomes "exception" and keyValue keeps whatever the
        /// caller passed in.
        /// </summary>
        public bool ParseLoginSDM(string strResponse, ref string strMsg, ref Dictionary<string, object> keyValue)
        {
            bool ret = false;
            string msg = string.Empty;
            try
            {
                // Matching is on the whole string, so " 10" or "10" followed by a newline does not
                // match a case and goes on to JSON parsing.
                switch (strResponse)
                {
                    // An empty reply is reported as the service being unreachable.
                    case "":
                        msg = "服务目前不可访问.";
                        break;
                    case "-1":
                        msg = "接口发生异常.";
                        break;
                    case "10":
                        msg = "企业不存在或者已被注销.";
                        break;
                    case "11":
                        msg = "用户不存在.";
                        break;
                    // For example, a reply of "12" sets msg to the wrong-password text, returns
                    // false, and leaves keyValue untouched.
                    case "12":
                        msg = "用户密码不正确.";
                        break;
                    case "13":
                        msg = "企业已经超过服务有效期.";
                        break;
                    case "14":
                        msg = "企业登录许可已达上限.";
                        break;
                    case "15":
                        msg = "企业尚未到达服务开通日期";
                        break;
                    case "17":
                        msg = "该登录信息对应多个企业";
                        break;
                    case "18":
                        msg = "该登录信息对应多个用户";
                        break;
                    case "20":
                        msg = "参数不正确.";
                        break;
                    default:
                        break;
                }
                // msg stays empty only for replies outside the list. strMsg is not written on this
                // path, so the caller keeps whatever value it passed in.
                if (string.IsNullOrEmpty(msg))
                {
                    JSONConvert jsonConvert = new JSONConvert();
                    // The result of JSONConvert.DeserializeObject is assigned straight to the ref
                    // parameter, so the caller's dictionary reference is replaced rather than
                    // filled in.
                    keyValue = jsonConvert.DeserializeObject(strResponse);
                    ret = true;
                }
                else
                {
                    strMsg = msg;
                }
            }
            catch (Exception ex)
            {
                strMsg = "exception";
                CommonLogger.Logger.ERROR("ParseLoginSDM", "ParseLoginSDM".PadRight(30), ex.Message, ex.StackTrace);
            }
            return ret;
        }
        #endregion
        #region ParseLoginHelpdesk
        /// <summary>
        /// 解析Helpdesk返回
        /// </summary>
        /// <returns></returns>
        public bool ParseLoginHelpdesk(string strResponse,ref string strMsg)
        {

            // Unlike the other parsers, this one always overwrites strMsg. "00" gives the success
            // text and true, each listed code gives its own message, and any unlisted reply, null
            // included, gives an empty message and false.
            bool bRet = false;
            string strError = string.Empty;
            switch (strResponse)
            {
                 // "00" is the only success; "0" and "exception" both fall through to default.
                 case "00":
                    strError = "登录成功.";
                    bRet = true;
                    break;
                case "":
                    strError = "服务目前不可访问.";
                    break;
                case "-1":
                    strError = "服务器异常.";
                    break;
                case "10":
                    strError = "该用户为非法用户.";
                    break;
                case "11":
                    strError = "踢出相同用户失败.";
                    break;
                case "12":
                    strError = "该企业尚未激活.";
                    break;
                case "20":
                    strError = "参数不正确.";
                    break;
                default:
                    break;
            }

            strMsg = strError;

            return bRet;         

        }

        #endregion

        #region  二四五: 修改服务器密码 ParseModifyFromServer
        /// <summary>
        /// 修改服务器密码
        /// </summary>
        /// <param name="strResponse"></param>
        /// <returns></returns>
        public bool ParseModifyPwdFromServer(string strResponse, ref string strMsg)
        {
             // An empty or null reply gets a fixed message about the IP or port. A non-empty reply
             // outside the listed codes returns false with an empty strMsg.
             string strError = string.Empty;
             bool bRet = false;
             if (!string.IsNullOrEmpty(strResponse))
             {
                 switch (strResponse)
                {
                    case "00":
                        strError = "修改成功";
                        bRet = true;
                        break;
                    case "-1":
                        strError = "修改失败,接口发生异常";
                        break;
                    case "10":
                        strError = "修改失败,用户名不存在";
                        break;
                    case "11":
                        strError = "修改失败,用户旧密码不存在";
                        break;
                    case "12":
                        strError = "修改失败,无权执行该操作";
                        break;
                    case "20":
                        strError = "参数不正确";
                        break;
                    default:
                        break;
                }
            }
             else
             {
                 strError="IP 或 端口有误";
             }
            strMsg = strError;
            return bRet;
        }
        #endregion 

        #region ParseDoHeartBeat
        /// <summary>
        /// 解析心跳返回值
        /// </summary>
        /// <returns></returns>
        public bool ParseDoHeartBeat(string strResponse, ref string strMsg)
        {
            // Three replies are known: "00" is a valid login user and returns true, "-1" is an
            // interface error, and "11" is an invalid login user. An empty reply gets its own
            // message, and any other reply gets an empty message; both return false.
            string strError = string.Empty;
            bool bRet = false;
            if (!string.IsNullOrEmpty(strResponse))
            {
                switch (strResponse)
                {
                    case "00":
                        strError = "合法的登录用户";
                        bRet = true;
                        break;
                    case "-1":
                        strError = "心跳失败，接口异常";
                        break;
                    case "11":
                        strError = "非法的登录用户。";
                        break;
                    default:
                        break;
                }
            }
            else
            {
                strError = "返回值为空";
            }
            strMsg = strError;
            return bRet;
        }
        #endregion

        #region 解析HttpGetAgentTel
        /// <summary>
        /// http 获取电话列表
        /// </summary>
        /// <param name="strResponse"></param>
        /// <returns></returns>
        public bool ParseHttpGetAgentTel(string strResponse, ref string strMsg, ref List<string> telList)
        {
            // Not JSON: a successful reply is plain text with commas between items. There is no
            // try/catch, so a null telList makes Clear throw NullReferenceException to the caller.
            bool ret = false;
            if (string.IsNullOrEmpty(strResponse))
            {
                CommonLogger.Logger.DEBUG("ParseHttpGetAgentTel", "ParseHttpGetAgentTel".PadRight(30), "查询电话信息失败,为空", "");
                strMsg = "查询电话信息失败";
            }
            else if (strResponse.Contains("<title>Struts Problem Report</title>"))
            {
                // A reply that contains the Struts error-page title is an HTML error page, and it
                // is reported the same way as an empty reply.
                CommonLogger.Logger.DEBUG("ParseHttpGetAgentTel", "ParseHttpGetAgentTel".PadRight(30), "查询电话信息失败,为空", "");
                strMsg = "查询电话信息失败";
            }
            else
            {
                CommonLogger.Logger.DEBUG("ParseHttpGetAgentTel", "ParseHttpGetAgentTel".PadRight(30), "查询电话信息成功", strResponse);
                // Split keeps empty pieces and trims nothing. For example, "801,802" gives two
                // entries, "801,,802" gives three with an empty middle entry, and a space after a
                // comma stays part of the next item.
                string[] arr = strResponse.Split(',');
                // The caller's list is cleared before it is refilled, so it ends up holding only
                // this reply's entries.
                telList.Clear();
                foreach (string item in arr)
                {
                    telList.Add(item);
                }
                ret = true;
            }
            return ret;
        }

        #endregion

        #region 解析HttpGetConfig
        /// <summary>
        /// Http获取所有配置
        /// </summary>
        /// <param name="strResponse"></param>
        /// <returns></returns>
        public bool ParseHttpGetConfig(string strResponse, ref string strMsg, ref Dictionary<string, object> keyValue)
        {
            // Most parsers below share this JSON pattern. The reply is deserialized and returnCode
            // is read as text, which must equal "0". If it does, the whole object goes to keyValue
            // and the method returns true; otherwise returnMsg goes to strMsg and the method
            // returns false.
            bool ret = false;
            if (!string.IsNullOrEmpty(strResponse) && strResponse.Contains("<title>Struts Problem Report</title>"))
            {
                strMsg = Constant.SERVER_DISABLED;
            }
            if (string.IsNullOrEmpty(strResponse))
            {
                CommonLogger.Logger.DEBUG("HttpGetHANGSmsALLConfing", "HttpGetHANGSmsALLConfing".PadRight(30), "查询挂机短信配置失败,为空", "");
                strMsg = "查询挂机短信配置失败,为空";
            }
            else
            {
                CommonLogger.Logger.DEBUG("HttpGetHANGSmsALLConfing", "HttpGetHANGSmsALLConfing".PadRight(30), "查询挂机短信配置成功", strResponse);
                try
                {
                    JSONConvert jsonConvert = new JSONConvert();
                    JSONObject json = jsonConvert.DeserializeObject(strResponse);
                    // A null returnCode value makes ToString throw, which lands in the catch and
                    // sets strMsg to "exception". The comparison is on text, so "00" and " 0" both
                    // count as failure.
                    string code = json["returnCode"].ToString();
                    if (!string.IsNullOrEmpty(code) && code.Equals("0"))
                    {
                        // On success strMsg is left as the caller passed it, and keyValue now
                        // refers to the parsed object itself.
                        keyValue = json;
                        ret = true;
                    }
                    else
                    {
                        // returnMsg is read only on failure. If its value is null, ToString throws
                        // and the catch replaces strMsg with "exception".
                        strMsg = json["returnMsg"].ToString();
                    }
                }
                catch (Exception ex)
                {
                    strMsg = "exception";
                    CommonLogger.Logger.ERROR("ParseHttpGetConfig", "ParseHttpGetConfig".PadRight(30), ex.Message, ex.StackTrace);
                }

            }
            return ret;
        }
        #endregion

        #region 解析HttpSaveConfig
        /// <summary>
        /// Http保存挂机设置
        /// </summary>
        /// <param name="strResponse"></param>
        /// <returns></returns>
        public bool ParseHttpSaveConfig(string strResponse, ref string strMsg, ref Dictionary<string, object> keyvValue)
        {
            // Same returnCode "0" rule as ParseHttpGetConfig, but with no Struts page check, so an
            // HTML error page goes straight to deserialization.
            bool ret = false;
            if (string.IsNullOrEmpty(strResponse))
            {
                strMsg = "保存挂机短信配置失败,为空";
                CommonLogger.Logger.DEBUG("HttpSaveConfing", "HttpSaveConfing".PadRight(30), "保存挂机短信配置失败,为空", "");
            }
            else
            {
                // This is logged as success before the JSON is checked; the real outcome is the
                // returnCode test below.
                CommonLogger.Logger.DEBUG("HttpSaveConfing", "HttpSaveConfing".PadRight(30), "保存挂机短信配置成功", strResponse);
                try
                {
                    JSONConvert jsonConvert = new JSONConvert();
                    JSONObject json = jsonConvert.DeserializeObject(strResponse);
                    string code = json["returnCode"].ToString();
                    if (!string.IsNullOrEmpty(code) && code.Equals("0"))
                    {
                        keyvValue = json;
                        ret = true;
                    }
                    else
                    {
                        strMsg = json["returnMsg"].ToString();
                    }
                }
                catch (Exception ex)
                {
                    strMsg = "exception";
                    CommonLogger.Logger.ERROR("ParseHttpSaveConfig", "ParseHttpSaveConfig".PadRight(30), ex.Message, ex.StackTrace);
                }
            }
            return ret;
        }
        #endregion

        #region 解析HttpDeleteConfig
        /// <summary>
        /// Http删除挂机设置
        /// </summary>
        /// <param name="strResponse"></param>
        /// <returns></returns>
        public bool ParseHttpDeleteConfig(string strResponse, ref string strMsg, ref Dictionary<string, object> keyValue)
        {
            // An empty reply also covers the case where HttpDeleteConfig skipped the request
            // because the id was missing.
            bool ret = false;
            if (string.IsNullOrEmpty(strResponse))
            {
                CommonLogger.Logger.DEBUG("HttpDeleteConfing", "HttpDeleteConfing".PadRight(30), "ERROR,为空", "");
                strMsg = "删除短信配置失败,为空";
            }
            else
            {
                CommonLogger.Logger.DEBUG("HttpDeleteConfing", "HttpDeleteConfing".PadRight(30), "成功", strResponse);
                try
                {
                    JSONConvert jsonConvert = new JSONConvert();
                    JSONObject json = jsonConvert.DeserializeObject(strResponse);
                    string code = json["returnCode"].ToString();
                    if (!string.IsNullOrEmpty(code) && code.Equals("0"))
                    {
                        keyValue = json;
                        ret = true;
                    }
                    else
                    {
                        strMsg = json["returnMsg"].ToString();
                    }
                }
                catch (Exception ex)
                {
                    strMsg = "exception";
                    CommonLogger.Logger.ERROR("ParseHttpDeleteConfig", "ParseHttpDeleteConfig".PadRight(30), ex.Message, ex.StackTrace);
                }
            }
            return ret;
        }
        #endregion

        #region 解析HttpGetDefaultConfig
        /// <summary>
        /// Http获取默认挂机短信配置
        /// </summary>
        /// <param name="strResponse"></param>
        /// <returns></returns>
        public bool ParseHttpGetDefaultConfig(string strResponse, ref string strMsg, ref Dictionary<string, object> keyValue)
        {
            // On returnCode "0", the default template reply is handed over whole in keyValue;
            // reading individual fields from it is left to the caller.
            bool ret = false;
            if (string.IsNullOrEmpty(strResponse))
            {
                CommonLogger.Logger.DEBUG("ParseHttpGetDefaultConfig", "ParseHttpGetDefaultConfig".PadRight(30), "ERROR,为空", "");
                strMsg = "查询挂机短信默认配置失败,为空";
            }
            else
            {
                CommonLogger.Logger.DEBUG("ParseHttpGetDefaultConfig", "ParseHttpGetDefaultConfig".PadRight(30), "成功", strResponse);
                try
                {
                    JSONConvert jsonConvert = new JSONConvert();
                    JSONObject json = jsonConvert.DeserializeObject(strResponse);
                    string code = json["returnCode"].ToString();
                    if (!string.IsNullOrEmpty(code) && code.Equals("0"))
                    {
                        keyValue = json;
                        ret = true;
                    }
                    else
                    {
                        strMsg = json["returnMsg"].ToString();
                    }
                }
                catch (Exception ex)
                {
                    strMsg = "exception";
                    CommonLogger.Logger.ERROR("ParseHttpGetDefaultConfig", "ParseHttpGetDefaultConfig".PadRight(30), ex.Message, ex.StackTrace);
                }
            }
            return ret;
        }
        #endregion

        #region 解析HttpGetPeriod模块
        /// <summary>
        /// 解析 网络获取挂机日期
        /// </summary>
        public bool ParseHttpGetPeriod(string strResponse, ref string strMsg, ref Dictionary<string, object> keyValue)
        {
            // On success keyValue holds the full reply for the caller to read the date range from.
            // On failure keyValue is left untouched.
            bool ret = false;
            if (string.IsNullOrEmpty(strResponse))
            {
                CommonLogger.Logger.DEBUG("ParseHttpGetPeriod", "ParseHttpGetPeriod".PadRight(30), "ERROR,为空", "");
                strMsg = "获取挂机短信日期范围失败";
            }
            else
            {
                CommonLogger.Logger.DEBUG("ParseHttpGetPeriod", "ParseHttpGetPeriod".PadRight(30), "成功", strResponse);
                try
                {
                    JSONConvert jsonConvert = new JSONConvert();
                    JSONObject json = jsonConvert.DeserializeObject(strResponse);
                    string code = json["returnCode"].ToString();
                    if (!string.IsNullOrEmpty(code) && code.Equals("0"))
                    {
                        keyValue = json;
                        ret = true;
                    }
                    else
                    {
                        strMsg = json["returnMsg"].ToString();
                    }
                }
                catch (Exception ex)
                {
                    strMsg = "exception";
                    CommonLogger.Logger.ERROR("ParseHttpGetPeriod", "ParseHttpGetPeriod".PadRight(30), ex.Message, ex.StackTrace);
                }
            }
            return ret;
        }
        #endregion

        #region 解析HttpSetPeriod模块
        /// <summary>
        /// 解析更新挂机日期
        /// </summary>
        public bool ParseHttpSetPeriod(string strResponse,ref string strMsg,ref Dictionary<string, Object> keyValue)
        {
            // Dictionary<string, Object> is the same type as Dictionary<string, object>, so this
            // signature behaves exactly like the other parsers.
            bool ret = false;
            if (string.IsNullOrEmpty(strResponse))
            {
                CommonLogger.Logger.DEBUG("ParseHttpSetPeriod", "ParseHttpSetPeriod".PadRight(30), "为空", "");
                strMsg = "设置挂机短信日期范围失败";
            }
            else
            {
                CommonLogger.Logger.DEBUG("ParseHttpSetPeriod", "ParseHttpSetPeriod".PadRight(30), "成功", strResponse);
                try
                {
                    JSONConvert jsonConvert = new JSONConvert();
                    JSONObject json = jsonConvert.DeserializeObject(strResponse);
                    string code = json["returnCode"].ToString();
                    if (!string.IsNullOrEmpty(code) && code.Equals("0"))
                    {
                        keyValue = json;
                        ret = true;
                    }
                    else
                    {
                        strMsg = json["returnMsg"].ToString();
                    }
                }
                catch (Exception ex)
                {
                    strMsg = "exception";
                    CommonLogger.Logger.ERROR("ParseHttpSetPeriod", "ParseHttpSetPeriod".PadRight(30), ex.Message, ex.StackTrace);
                }
            }
            return ret;
        }
        #endregion

        #region 解析 HttpGetAdminNo模块
        /// <summary>
        /// On success keyValue receives the reply object, which holds whichever of the five
        /// requested attributes the server included.
        /// </summary>
        public bool ParseHttpGetAdminNo(string strResponse,ref string strMsg,ref Dictionary<string, object> keyValue)
        {
            bool ret = false;
            if (string.IsNullOrEmpty(strResponse))
            {
                CommonLogger.Logger.DEBUG("ParseHttpGetAdminNo", "ParseHttpGetAdminNo".PadRight(30), "为空", "");
                strMsg = "获取管理号码失败，为空";
            }
            else
            {
                CommonLogger.Logger.DEBUG("ParseHttpGetAdminNo", "ParseHttpGetAdminNo".PadRight(30), "成功", strResponse);
                try
                {
                    JSONConvert jsonConvert = new JSONConvert();
                    JSONObject json = jsonConvert.DeserializeObject(strResponse);
                    string code = json["returnCode"].ToString();
                    if (!string.IsNullOrEmpty(code) && code.Equals("0"))
                    {
                        keyValue = json;
                        ret = true;
                    }
                    else
                    {
                        strMsg = json["returnMsg"].ToString();
                    }
                }
                catch (Exception ex)
                {
                    strMsg = "exception";
                    CommonLogger.Logger.ERROR("ParseHttpGetAdminNo", "ParseHttpGetAdminNo".PadRight(30), ex.Message, ex.StackTrace);
                }
            }
            return ret;
        
        }
        #endregion

        #region 解析HttpUpdateAdminNo模块
        public bool ParseHttpUpdateAdminNo(string strResponse, ref string strMsg, ref Dictionary<string, object> keyValue)
        {
            bool ret = false;
            if (string.IsNullOrEmpty(strResponse))
            {
                CommonLogger.Logger.DEBUG("ParseHttpUpdateAdminNo", "ParseHttpUpdateAdminNo".PadRight(30), "为空", "");
                strMsg = "更新管理号码失败，为空";
            }
            else
            {
                CommonLogger.Logger.DEBUG("ParseHttpUpdateAdminNo", "ParseHttpUpdateAdminNo".PadRight(30), "成功", strResponse);
                try
                {
                    JSONConvert jsonConvert = new JSONConvert();
                    JSONObject json = jsonConvert.DeserializeObject(strResponse);
                    string code = json["returnCode"].ToString();
                    // Three codes count as success here: "0", "1" and "-1". All three fill
                    // keyValue and return true, so the caller must read keyValue["returnCode"] to
                    // tell them apart. Any other code, for example "2", returns false and puts
                    // returnMsg in strMsg.
                    if (!string.IsNullOrEmpty(code) && (code.Equals("0") || code.Equals("1") || code.Equals("-1")))
                    {
                        keyValue = json;
                        ret = true;
                    }
                    else
                    {
                        strMsg = json["returnMsg"].ToString();
                    }
                }
                catch (Exception ex)
                {
                    strMsg = "exception";
                    CommonLogger.Logger.ERROR("ParseHttpUpdateAdminNo", "ParseHttpUpdateAdminNo".PadRight(30), ex.Message, ex.StackTrace);
                }
            }
            return ret;

        }
        #endregion

        #region ParseHttpOpen模块
        /// <summary>
        /// Status only: there is no dictionary parameter, so any other fields in a successful reply
        /// are discarded.
        /// </summary>
        public bool ParseHttpOpen(string strResponse, ref string strMsg)
        {
            bool ret = false;
            if (string.IsNullOrEmpty(strResponse))
            {
                CommonLogger.Logger.DEBUG("ParseHttpOpen", "ParseHttpOpen".PadRight(30), "为空", "");
                strMsg = "企业开店失败,为空";
            }
            else
            {
                CommonLogger.Logger.DEBUG("ParseHttpOpen", "ParseHttpOpen".PadRight(30), "成功", strResponse);
                try
                {
                    JSONConvert jsonConvert = new JSONConvert();
                    JSONObject json = jsonConvert.DeserializeObject(strResponse);
                    string code = json["returnCode"].ToString();
                    if (!string.IsNullOrEmpty(code) && code.Equals("0"))
                    {
                        ret = true;
                    }
                    else
                    {
                        strMsg = json["returnMsg"].ToString();
                    }
                }
                catch (Exception ex)
                {
                    strMsg = "exception";
                    CommonLogger.Logger.ERROR("ParseHttpOpen", "ParseHttpOpen".PadRight(30), ex.Message, ex.StackTrace);
                }
            }
            return ret;
        }
        #endregion

        #region 解析HttpGetBossNoList模块
        /// <summary>
        /// Same "0" rule; the caller gets the whole reply object in keyValue.
        /// </summary>
        public bool ParseHttpGetBossNoList(string strResponse,ref string strMsg,ref Dictionary<string, object> keyValue)
        {
            bool ret = false;
            if (string.IsNullOrEmpty(strResponse))
            {
                CommonLogger.Logger.DEBUG("ParseHttpGetBossNoList", "ParseHttpGetBossNoList".PadRight(30), "为空", "");
                strMsg = "获取老板短信失败，为空";
            }
            else
            {
                CommonLogger.Logger.DEBUG("ParseHttpGetBossNoList", "ParseHttpGetBossNoList".PadRight(30), "成功", strResponse);
                try
                {
                    JSONConvert jsonConvert = new JSONConvert();
                    JSONObject json = jsonConvert.DeserializeObject(strResponse);
                    string code = json["returnCode"].ToString();
                    if (!string.IsNullOrEmpty(code) && code.Equals("0"))
                    {
                        keyValue = json;
                        ret = true;
                    }
                    else
                    {
                        strMsg = json["returnMsg"].ToString();
                    }
                }
                catch (Exception ex)
                {
                    strMsg = "exception";
                    CommonLogger.Logger.ERROR("ParseHttpGetBossNoList", "ParseHttpGetBossNoList".PadRight(30), ex.Message, ex.StackTrace);
                }
            
            }
            return ret;
        }
        #endregion

        #region 解析HttpUpdateBossSms模块
        /// <summary>
        /// Status-only parser like ParseHttpOpen: it reports true on "0" and otherwise passes the
        /// server's returnMsg through strMsg.
        /// </summary>
        public bool ParseHttpUpdateBossSms(string strResponse, ref string strMsg)
        {
            bool ret = false;
            if (string.IsNullOrEmpty(strResponse))
            {
                CommonLogger.Logger.DEBUG("ParseHttpUpdateBossSms", "ParseHttpUpdateBossSms".PadRight(30), "为空", "");
                strMsg = "设置失败,返回为空";
            }
            else
            {
                CommonLogger.Logger.DEBUG("ParseHttpUpdateBossSms", "ParseHttpUpdateBossSms".PadRight(30), "成功", strResponse);
                try
                {
                    JSONConvert jsonConvert = new JSONConvert();
                    JSONObject json = jsonConvert.DeserializeObject(strResponse);
                    string code = json["returnCode"].ToString();
                    if (!string.IsNullOrEmpty(code) && code.Equals("0"))
                    {
                        ret = true;
                    }
                    else
                    {
                        strMsg = json["returnMsg"].ToString();
                    }
                }
                catch (Exception ex)
                {
                    strMsg = "exception";
                    CommonLogger.Logger.ERROR("ParseHttpUpdateBossSms", "ParseHttpUpdateBossSms".PadRight(30), ex.Message, ex.StackTrace);
                }
            }
            return ret;
        }
        #endregion

        #region 解析HttpStaticGetVerifyNo模块
        /// <summary>
        /// Returns the reply object on "0"; whatever the server puts alongside returnCode stays in
        /// keyValue for the caller.
        /// </summary>
        public bool ParseHttpStaticGetVerifyNo(string strResponse, ref string strMsg,ref Dictionary<string, object> keyValue)
        {
            bool ret = false;
            if (string.IsNullOrEmpty(strResponse))
            {
                CommonLogger.Logger.DEBUG("ParseHttpStaticGetVerifyNo", "ParseHttpStaticGetVerifyNo".PadRight(30), "为空", "");
                strMsg = "获取老板短信失败，为空";
            }
            else
            {
                CommonLogger.Logger.DEBUG("ParseHttpStaticGetVerifyNo", "ParseHttpStaticGetVerifyNo".PadRight(30), "成功", strResponse);
                try
                {
                    JSONConvert jsonConvert = new JSONConvert();
                    JSONObject json = jsonConvert.DeserializeObject(strResponse);
                    string code = json["returnCode"].ToString();
                    if (!string.IsNullOrEmpty(code) && code.Equals("0"))
                    {
                        keyValue = json;
                        ret = true;
                    }
                    else
                    {
                        strMsg = json["returnMsg"].ToString();
                    }
                }
                catch (Exception ex)
                {
                    strMsg = "exception";
                    CommonLogger.Logger.ERROR("ParseHttpStaticGetVerifyNo", "ParseHttpStaticGetVerifyNo".PadRight(30), ex.Message, ex.StackTrace);
                }
            
            }
            return ret;
        }
        #endregion

        #region 解析HttpStaticVerifyNo模块
        /// <summary>
        /// Status only: "0" is reported as success, and any other code returns false with returnMsg
        /// in strMsg.
        /// </summary>
        public bool ParseHttpStaticVerifyNo(string strResponse, ref string strMsg)
        {
            bool ret = false;
            if (string.IsNullOrEmpty(strResponse))
            {
                CommonLogger.Logger.DEBUG("ParseHttpStaticVerifyNo", "ParseHttpStaticVerifyNo".PadRight(30), "为空", "");
                strMsg = "提交结果返回值为空";
            }
            else
            {
                CommonLogger.Logger.DEBUG("ParseHttpStaticVerifyNo", "ParseHttpStaticVerifyNo".PadRight(30), "成功", strResponse);
                try
                {
                    JSONConvert jsonConvert = new JSONConvert();
                    JSONObject json = jsonConvert.DeserializeObject(strResponse);
                    string code = json["returnCode"].ToString();
                    if (!string.IsNullOrEmpty(code) && code.Equals("0"))
                    {

                        ret = true;
                    }
                    else
                    {
                        strMsg = json["returnMsg"].ToString();
                    }
                }
                catch (Exception ex)
                {
                    strMsg = "exception";
                    CommonLogger.Logger.ERROR("ParseHttpStaticVerifyNo", "ParseHttpStaticVerifyNo".PadRight(30), ex.Message, ex.StackTrace);
                }

            }
            return ret;
        }
        #endregion

        #region 解析 验证管理号码
        /// <summary>
        /// Same "0" rule; on success keyValue holds the whole reply, and on failure it keeps the
        /// caller's value.
        /// </summary>
        public bool ParseHttpVerifyNo(string strResponse, ref string strMsg,ref Dictionary<string, object> keyValue)
        {
            bool ret = false;
            if (string.IsNullOrEmpty(strResponse))
            {
                CommonLogger.Logger.DEBUG("ParseHttpVerifyNo", "ParseHttpVerifyNo".PadRight(30), "为空", "");
                strMsg = "验证失败，返回值为空";
            }
            else
            {
                CommonLogger.Logger.DEBUG("ParseHttpVerifyNo", "ParseHttpVerifyNo".PadRight(30), "成功", strResponse);
                try
                {
                    JSONConvert jsonConvert = new JSONConvert();
                    JSONObject json = jsonConvert.DeserializeObject(strResponse);
                    string code = json["returnCode"].ToString();
                    if (!string.IsNullOrEmpty(code) && code.Equals("0"))
                    {
                        keyValue = json;
                        ret = true;
                    }
                    else
                    {
                        strMsg = json["returnMsg"].ToString();
                    }
                }
                catch (Exception ex)
                {
                    strMsg = "exception";
                    CommonLogger.Logger.ERROR("ParseHttpVerifyNo", "ParseHttpVerifyNo".PadRight(30), ex.Message, ex.StackTrace);
                }

            }
            return ret;

        }
        #endregion

        #region 解析 重置密码
        public bool ParseResetPassword(string strResponse, ref string strMsg,ref Dictionary<string, object> keyValue)
        {
            // strMsg keeps the caller's value on success, and keyValue keeps the caller's value on
            // failure; callers should read only the one that matches the returned bool.
            bool ret = false;
            if (string.IsNullOrEmpty(strResponse))
            {
                CommonLogger.Logger.DEBUG("ParseResetPassword", "ParseResetPassword".PadRight(30), "为空", "");
                strMsg = "重置密码失败，返回值为空";
            }
            else
            {
                CommonLogger.Logger.DEBUG("ParseResetPassword", "ParseResetPassword".PadRight(30), "成功", strResponse);
                try
                {
                    JSONConvert jsonConvert = new JSONConvert();
                    JSONObject json = jsonConvert.DeserializeObject(strResponse);
                    string code = json["returnCode"].ToString();
                    if (!string.IsNullOrEmpty(code) && code.Equals("0"))
                    {
                        keyValue = json;
                        ret = true;
                    }
                    else
                    {
                        strMsg = json["returnMsg"].ToString();
                    }
                }
                catch (Exception ex)
                {
                    strMsg = "exception";
                    CommonLogger.Logger.ERROR("ParseResetPassword", "ParseResetPassword".PadRight(30), ex.Message, ex.StackTrace);
                }

            }
            return ret;

        }
        #endregion

        #region 解析业务数据迁移
        public bool ParseMigrateData(string strResponse, ref string strMsg, ref Dictionary<string, object> keyValue)
        {
            // An empty reply and a parse that throws produce different messages: the first gets a
            // fixed text, the second "exception". A caller can therefore tell a silent server from
            // a malformed reply.
            bool ret = false;
            if (string.IsNullOrEmpty(strResponse))
            {
                CommonLogger.Logger.DEBUG("ParseMigrateData", "ParseMigrateData".PadRight(30), "为空", "");
                strMsg = "业务数据迁移失败，返回值为空";
            }
            else
            {
                CommonLogger.Logger.DEBUG("ParseMigrateData", "ParseMigrateData".PadRight(30), "成功", strResponse);
                try
                {
                    JSONConvert jsonConvert = new JSONConvert();
                    JSONObject json = jsonConvert.DeserializeObject(strResponse);
                    string code = json["returnCode"].ToString();
                    if (!string.IsNullOrEmpty(code) && code.Equals("0"))
                    {
                        keyValue = json;
                        ret = true;
                    }
                    else
                    {
                        strMsg = json["returnMsg"].ToString();
                    }
                }
                catch (Exception ex)
                {
                    strMsg = "exception";
                    CommonLogger.Logger.ERROR("ParseMigrateData", "ParseMigrateData".PadRight(30), ex.Message, ex.StackTrace);
                }

            }
            return ret;
        }
        #endregion

        #region 解析数据归并
        /// <summary>
        /// 解析数据归并
        /// </summary>
        /// <returns></returns>
        public bool ParseMerge(string strResponse,ref string strMsg)
        {
            // Merge replies carry nothing the client keeps; only returnCode and, on failure,
            // returnMsg are read.
            bool ret = false;
            if (string.IsNullOrEmpty(strResponse))
            {
                CommonLogger.Logger.DEBUG("ParseMerge", "ParseMerge".PadRight(30), "为空", "");
                strMsg = "数据归并请求失败，返回值为空";
            }
            else
            {
                CommonLogger.Logger.DEBUG("ParseMerge", "ParseMerge".PadRight(30), "成功", strResponse);
                try
                {
                    JSONConvert jsonConvert = new JSONConvert();
                    JSONObject json = jsonConvert.DeserializeObject(strResponse);
                    string code = json["returnCode"].ToString();
                    if (!string.IsNullOrEmpty(code) && code.Equals("0"))
                    {
                        ret = true;
                    }
                    else
                    {
                        strMsg = json["returnMsg"].ToString();
                    }
                }
                catch (Exception ex)
                {
                    strMsg = "exception";
                    CommonLogger.Logger.ERROR("ParseMerge", "ParseMerge".PadRight(30), ex.Message, ex.StackTrace);
                }

            }
            return ret;
        }
        #endregion

        #region 解析归并解锁
        /// <summary>
        /// 解析归并解锁
        /// </summary>
        /// <returns></returns>
        public bool ParseMergeDone(string strResponse,ref string strMsg)
        {
            // Status-only, like ParseMerge; the same returnCode "0" test decides the result.
            bool ret = false;
            if (string.IsNullOrEmpty(strResponse))
            {
                CommonLogger.Logger.DEBUG("ParseMergeDone", "ParseMergeDone".PadRight(30), "为空", "");
                strMsg = "归并解锁请求失败，返回值为空";
            }
            else
            {
                CommonLogger.Logger.DEBUG("ParseMergeDone", "ParseMergeDone".PadRight(30), "成功", strResponse);
                try
                {
                    JSONConvert jsonConvert = new JSONConvert();
                    JSONObject json = jsonConvert.DeserializeObject(strResponse);
                    string code = json["returnCode"].ToString();
                    if (!string.IsNullOrEmpty(code) && code.Equals("0"))
                    {
                        ret = true;
                    }
                    else
                    {
                        strMsg = json["returnMsg"].ToString();
                    }
                }
                catch (Exception ex)
                {
                    strMsg = "exception";
                    CommonLogger.Logger.ERROR("ParseMergeDone", "ParseMergeDone".PadRight(30), ex.Message, ex.StackTrace);
                }

            }
            return ret;
        }
        #endregion

        #region 解析获取业务数据迁移验证码
        /// <summary>
        /// 解析获取业务数据迁移验证码
        /// </summary>
        /// <returns></returns>
        public bool ParseGetValidateCode(string strResponse, ref string strMsg, ref Dictionary<string, object> keyValue)
        {
            // On "0" the whole reply goes to keyValue; the migration code itself stays inside that
            // object for the caller to pick out.
            bool ret = false;
            if (string.IsNullOrEmpty(strResponse))
            {
                CommonLogger.Logger.DEBUG("ParseGetValidateCode", "ParseGetValidateCode".PadRight(30), "为空", "");
                strMsg = "获取迁移码失败，返回值为空";
            }
            else
            {
                CommonLogger.Logger.DEBUG("ParseGetValidateCode", "ParseGetValidateCode".PadRight(30), "成功", strResponse);
                try
                {
                    JSONConvert jsonConvert = new JSONConvert();
                    JSONObject json = jsonConvert.DeserializeObject(strResponse);
                    string code = json["returnCode"].ToString();
                    // The test is on text, so a returnCode that serializes to the string "0"
                    // passes, and any other text fails and sends returnMsg to strMsg.
                    if (!string.IsNullOrEmpty(code) && code.Equals("0"))
                    {
                        keyValue = json;
                        ret = true;
                    }
                    else
                    {
                        strMsg = json["returnMsg"].ToString();
                    }
                }
                catch (Exception ex)
                {
                    strMsg = "exception";
                    CommonLogger.Logger.ERROR("ParseGetValidateCode", "ParseGetValidateCode".PadRight(30), ex.Message, ex.StackTrace);
                }

            }
            return ret;
        }
        #endregion

        #region 解析获取例外名单信息
        /// <summary>
        /// 解析获取例外名单信息
        /// </summary>
        /// <returns></returns>
        public bool ParseGetBlackList(string strResponse, ref string strMsg, ref Dictionary<string, object> keyValue)
        {
            // keyValue receives the reply object, with the list entries still inside it for the
            // caller to read.
            bool ret = false;
            if (string.IsNullOrEmpty(strResponse))
            {
                CommonLogger.Logger.DEBUG("ParseGetBlackList", "ParseGetBlackList".PadRight(30), "为空", "");
                strMsg = "获取例外名单失败，返回值为空";
            }
            else
            {
                CommonLogger.Logger.DEBUG("ParseGetBlackList", "ParseGetBlackList".PadRight(30), "成功", strResponse);
                try
                {
                    JSONConvert jsonConvert = new JSONConvert();
                    JSONObject json = jsonConvert.DeserializeObject(strResponse);
                    string code = json["returnCode"].ToString();
                    if (!string.IsNullOrEmpty(code) && code.Equals("0"))
                    {
                        keyValue = json;
                        ret = true;
                    }
                    else
                    {
                        strMsg = json["returnMsg"].ToString();
                    }
                }
                catch (Exception ex)
                {
                    strMsg = "exception";
                    CommonLogger.Logger.ERROR("ParseGetBlackList", "ParseGetBlackList".PadRight(30), ex.Message, ex.StackTrace);
                }

            }
            return ret;
        }
        #endregion

        #region 解析增加例外名单信息
        /// <summary>
        /// 解析增加例外名单信息
        /// </summary>
        /// <returns></returns>
        public bool ParseAddBlackList(string strResponse, ref string strMsg)
        {
            // Status only, like ParseMoveBlackList below: success is returnCode "0", and failure
            // passes returnMsg through.
            bool ret = false;
            if (string.IsNullOrEmpty(strResponse))
            {
                CommonLogger.Logger.DEBUG("ParseAddBlackList", "ParseAddBlackList".PadRight(30), "为空", "");
                strMsg = "添加例外名单失败，返回值为空";
            }
            else
            {
                CommonLogger.Logger.DEBUG("ParseAddBlackList", "ParseAddBlackList".PadRight(30), "成功", strResponse);
                try
                {
                    JSONConvert jsonConvert = new JSONConvert();
                    JSONObject json = jsonConvert.DeserializeObject(strResponse);
                    string code = json["returnCode"].ToString();
                    if (!string.IsNullOrEmpty(code) && code.Equals("0"))
                    {
                        ret = true;
                    }
                    else
                    {
                        strMsg = json["returnMsg"].ToString();
                    }
                }
                catch (Exception ex)
                {
                    strMsg = "exception";
                    CommonLogger.Logger.ERROR("ParseAddBlackList", "ParseAddBlackList".PadRight(30), ex.Message, ex.StackTrace);
                }

            }
            return ret;
        
        }
        #endregion

        #region 解析删除例外名单信息
        /// <summary>
        /// 解析删除例外名单信息
        /// </summary>
        /// <returns></returns>
        public bool ParseMoveBlackList(string strResponse, ref string strMsg)
        {
            // Any exception inside, whether from deserialization or from a null field value, is
            // caught and logged with its stack trace, so the method returns false instead of
            // throwing.
            bool ret = false;
            if (string.IsNullOrEmpty(strResponse))
            {
                CommonLogger.Logger.DEBUG("ParseMoveBlackList", "ParseMoveBlackList".PadRight(30), "为空", "");
                strMsg = "删除例外名单失败，返回值为空";
            }
            else
            {
                CommonLogger.Logger.DEBUG("ParseMoveBlackList", "ParseMoveBlackList".PadRight(30), "成功", strResponse);
                try
                {
                    JSONConvert jsonConvert = new JSONConvert();
                    JSONObject json = jsonConvert.DeserializeObject(strResponse);
                    string code = json["returnCode"].ToString();
                    if (!string.IsNullOrEmpty(code) && code.Equals("0"))
                    {
                        ret = true;
                    }
                    else
                    {
                        strMsg = json["returnMsg"].ToString();
                    }
                }
                catch (Exception ex)
                {
                    strMsg = "exception";
                    CommonLogger.Logger.ERROR("ParseMoveBlackList", "ParseMoveBlackList".PadRight(30), ex.Message, ex.StackTrace);
                }

            }
            return ret;
        
        }
        #endregion
        #endregion
        #endregion

    }
}
