/*
 * Sends an administrator check and then a password reset as HTTP form posts to a login server, and
 * reports each outcome through events. The server's base address comes from ConfigManager once,
 * when the single shared instance is built. VerifyAdminNo returns a VertifySuccessItem on success,
 * and its EntId and LoginName are the values ResetPassword later posts along with the admin
 * number. Both requests go through a proxy only when proxy settings are enabled and the proxy IP
 * and port are valid; otherwise they go direct. Failures never throw to the caller: they raise a
 * failure event with a message and return null or false.
 */
using System;
using ElraTra.Common.JSON;
using CommonLogger;
using System.Collections.Specialized;

namespace NSuite
{
    public class ResetPwdBySmsManager
    {
        /// <summary>
        /// Built by the static initializer, so the constructor and its ConfigManager read run once,
        /// the first time the type is used; later changes to loginIp or loginPort do not reach
        /// APPPATH.
        /// </summary>
        private static ResetPwdBySmsManager _instance = new ResetPwdBySmsManager();
        public static ResetPwdBySmsManager Instance
        {
            get
            {
                return _instance;
            }
        }
        /// <summary>
        /// Relative action paths, appended to APPPATH to form the full request URLs.
        /// </summary>
        private const string VERTIFY_ADMIN = "sdm/verify/verifyAdminNo.action";
        private const string UPDATE_PWD = "sdm/verify/resetPassword.action";

        private string APPPATH = "";

        private ResetPwdBySmsManager()
        { 
            APPPATH= "http://"+ConfigManager.Instance.loginIp+":"+ConfigManager.Instance.loginPort+"/";
        }

        public void InitCurrentState()
        {
            
        }

        /// <summary>
        /// Only raises GiveUped when it has subscribers; no request or state change happens here.
        /// </summary>
        public void GiveUp()
        {
            if (null != GiveUped)
                GiveUped();
        }
        /// <summary>
        /// Returns a result only when the server's returnCode is "0"; on every other path it
        /// returns null, so callers must check for null. Codes "1" to "4", an empty response, an
        /// empty code, unparsable JSON, a failed send or any exception raise VertifyAdminFailed
        /// first. A returnCode outside "0" to "4" returns null with no event at all.
        /// </summary>
        public VertifySuccessItem VerifyAdminNo(string adminNo, string tel, string ext)
        {
            bool success = false;
            string response = string.Empty;
            try
            {
                string url = APPPATH +
                    VERTIFY_ADMIN;

                // Form field names must match what the verify action reads on the server.
                NameValueCollection values = new NameValueCollection();
                values.Add("adminNo", adminNo);
                values.Add("tel", tel);
                values.Add("ext", ext);

                // All three checks must pass for the proxy overload to be used; a bad IP or port
                // quietly falls back to a direct request rather than failing.
                if (ProxyConfiguration.Instance.IsProxyEnabled && UtilityHelper.IsValidIP(ProxyConfiguration.Instance.ProxyIP)
                    && UtilityHelper.IsValidPort(ProxyConfiguration.Instance.ProxyPort))
                    success = HttpHelper.SendHttpRequest_POST(url, values
                        , 5000,
                        HttpHelper.CreateProxy(@"http://" + ProxyConfiguration.Instance.ProxyIP + ":" + ProxyConfiguration.Instance.ProxyPort, ProxyConfiguration.Instance.ProxyUser, ProxyConfiguration.Instance.ProxyPassword),
                        ref response);
                else
                    success = HttpHelper.SendHttpRequest_POST(url, values
                        , 5000, ref response);

                // A false result means the send itself failed; the response text is not examined
                // in that case.
                if (success)
                {
                    if (string.IsNullOrEmpty(response))
                    {
                        if (null != VertifyAdminFailed)
                            VertifyAdminFailed("验证失败，返回值为空");
                    }
                    else
                    {
                        Logger.DEBUG("VerifyAdminNo", "VerifyAdminNo".PadRight(30), "成功", response);
                        // Any exception thrown while parsing or reading fields from js is caught
                        // by the handler below and reported as a generic verification failure.
                        JSONObject js = new JSONConvert().DeserializeObject(response);

                        if (null != js)
                        {
                            string returnCode = js["returnCode"].ToString();
                            if (string.IsNullOrEmpty(returnCode))
                            {
                                if (null != VertifyAdminFailed)
                                    VertifyAdminFailed("验证失败。返回值为空");
                            }
                            else
                            {
                                // Codes "1" to "4" each map to their own failure message; codes
                                // are compared as strings, so "01" would match none of them.
                                if (returnCode.Equals("1"))
                                {
                                    if (null != VertifyAdminFailed)
                                        VertifyAdminFailed("验证失败。未找到老板手机号码");
                                }
                                else if (returnCode.Equals("2"))
                                {
                                    if (null != VertifyAdminFailed)
                                        VertifyAdminFailed("验证失败。\r\n根据电话找到唯一企业，但老板手机号码校验失败");
                                }
                                else if (returnCode.Equals("3"))
                                {
                                    if (null != VertifyAdminFailed)
                                        VertifyAdminFailed("验证失败。\r\n根据电话号码未能找到唯一企业");
                                }
                                else if (returnCode.Equals("4"))
                                {
                                    if (null != VertifyAdminFailed)
                                        VertifyAdminFailed("验证失败。\r\n根据电话号码未能找到企业");
                                }
                                else if (returnCode.Equals("0"))
                                {
                                    // EntId and LoginName come from the response, but AminNo is
                                    // the adminNo argument echoed back, not a server value.
                                    return new VertifySuccessItem()
                                    {
                                        EntId = js["entId"].ToString(),
                                        LoginName = js["loginName"].ToString(),
                                        AminNo=adminNo
                                    };
                                }
                            }
                        }
                        else
                        {
                            if (null != VertifyAdminFailed)
                                VertifyAdminFailed("验证失败。");
                        }
                    }
                }
                else
                {
                    if (null != VertifyAdminFailed)
                        VertifyAdminFailed("验证失败。提交失败");
                }
            }
            catch (Exception)
            {
                // Swallows every exception, so network or JSON errors reach the caller only as
                // this event plus the null return below.
                if (null != VertifyAdminFailed)
                    VertifyAdminFailed("验证失败。");
            }
            return null;
        }
        /// <summary>
        /// Returns true only when returnCode is "0", after raising ResetPwdSuccessed. Code "1"
        /// raises ResetPwdFailed with the server's returnMsg appended. Empty responses, empty
        /// codes, unparsable JSON, failed sends and exceptions also raise ResetPwdFailed. Any other
        /// code returns false without raising an event.
        /// </summary>
        public bool ResetPassword(string adminNo,string entId,string loginName,string cellNos)
        {
            bool success = false;
            string response = string.Empty;
            try
            {
                string url = APPPATH +
                    UPDATE_PWD;

                // entId and loginName are expected to be the values taken from VerifyAdminNo's
                // VertifySuccessItem; cellNos is posted unchanged.
                NameValueCollection values = new NameValueCollection();
                values.Add("adminNo", adminNo);
                values.Add("entId", entId);
                values.Add("loginName", loginName);
                values.Add("cellNos", cellNos);

                // Same proxy choice as VerifyAdminNo: the proxy is used only when enabled and its
                // IP and port are both valid.
                if (ProxyConfiguration.Instance.IsProxyEnabled && UtilityHelper.IsValidIP(ProxyConfiguration.Instance.ProxyIP)
                    && UtilityHelper.IsValidPort(ProxyConfiguration.Instance.ProxyPort))
                    success = HttpHelper.SendHttpRequest_POST(url, values
                        , 5000,
                        HttpHelper.CreateProxy(@"http://" + ProxyConfiguration.Instance.ProxyIP + ":" + ProxyConfiguration.Instance.ProxyPort, ProxyConfiguration.Instance.ProxyUser, ProxyConfiguration.Instance.ProxyPassword),
                        ref response);
                else
                    success = HttpHelper.SendHttpRequest_POST(url, values
                        , 5000, ref response);

                if (success)
                {
                    if (string.IsNullOrEmpty(response))
                    {
                        if (null != ResetPwdFailed)
                            ResetPwdFailed("重置密码失败，返回值为空");
                    }
                    else
                    {
                        Logger.DEBUG("ResetPassword", "ResetPassword".PadRight(30), "成功", response);
                        JSONObject js = new JSONConvert().DeserializeObject(response);

                        if (null != js)
                        {
                            string returnCode = js["returnCode"].ToString();
                            if (string.IsNullOrEmpty(returnCode))
                            {
                                if (null != ResetPwdFailed)
                                    ResetPwdFailed("重置密码失败。返回值为空");
                            }
                            else
                            {
                                // The success event fires before the method returns true, so
                                // handlers run while the caller is still waiting on this call.
                                if (returnCode.Equals("0"))
                                {
                                    if (null != ResetPwdSuccessed)
                                        ResetPwdSuccessed();
                                    return true;
                                }
                                else if (returnCode.Equals("1"))
                                {
                                    // Reading returnMsg can throw if the field is absent; that is
                                    // caught below and reported as the generic failure message.
                                    if (null != ResetPwdFailed)
                                        ResetPwdFailed("重置密码失败。"+js["returnMsg"].ToString());
                                }
                            }
                        }
                        else
                        {
                            if (null != ResetPwdFailed)
                                ResetPwdFailed("重置密码失败。");
                        }
                    }
                }
                else
                {
                    if (null != ResetPwdFailed)
                        ResetPwdFailed("重置密码失败");
                }
            }
            catch (Exception)
            {
                if (null != ResetPwdFailed)
                    ResetPwdFailed("重置密码失败。");
            }
            return false;
        }
        public delegate void VertifyAdminSuccessEventHandler();
        public delegate void VertifyAdminFailEventHandler(string info);
        public delegate void ResetPwdSuccessEventHandler();
        public delegate void ResetPwdFailEventHandler(string info);
        public delegate void GiveUpEventHandler();

        public event VertifyAdminSuccessEventHandler VertifyAdminSuccessed;
        public event VertifyAdminFailEventHandler VertifyAdminFailed;
        public event ResetPwdSuccessEventHandler ResetPwdSuccessed;
        public event ResetPwdFailEventHandler ResetPwdFailed;
        public event GiveUpEventHandler GiveUped;
    }
    /// <summary>
    /// Carries a successful verification result from VerifyAdminNo to the caller; the AminNo
    /// property is backed by _adminNo.
    /// </summary>
    public class VertifySuccessItem
    {
        private string _entId;

        public string EntId
        {
            get { return _entId; }
            set { _entId = value; }
        }

        private string _loginName;

        public string LoginName
        {
            get { return _loginName; }
            set { _loginName = value; }
        }
        private string _adminNo;

        public string AminNo
        {
            get { return _adminNo; }
            set { _adminNo = value; }
        }
    }
}
