/*
 * Talks to a remote service over HTTP POST to generate SMS verification codes, check a code the
 * user enters, and update an administrator number. Each call builds a URL from
 * UserData.Instance.AppNodeUrl plus a fixed action path and posts form fields through HttpHelper,
 * going through the ProxyConfiguration proxy when it is usable. The JSON reply's returnCode then
 * decides the outcome. The two static methods report through their return value and a ref message,
 * while HttpUpdateAdminNo reports only by raising events and, on success, stores the number in
 * BindMobileNoManager.
 */
using System;
using CommonLogger;
using System.Collections.Specialized;
using ElraTra.Common.JSON;
using NSuite.User;
using NSuite;
using ElraTra.Common;

namespace NSuite
{
   public class VertifyNoBySmsManager
    {
        /// <summary>
        /// Action paths are joined to AppNodeUrl by plain concatenation, so the node URL needs a
        /// trailing slash for a valid address.
        /// </summary>
        private static string SENDVERTIFYNO = "vCode/generateCode.action";
        private static string VERTIFYACTION = "vCode/verifyCode.action";
         private static string UPDATECTION = "tenant/updateAdminNo.action";
        /// <summary>
        /// This one timeout value is handed to HttpHelper for all three requests.
        /// </summary>
        private static int REQ_TIMEOUT = 10000;
        private static object lockObj = new object();
        private static VertifyNoBySmsManager _instance = new VertifyNoBySmsManager();
        public delegate void SendVertifyNoSuccessEventHandler();
        public event SendVertifyNoSuccessEventHandler SendVertifyNoSuccessed;

        public delegate void SendVertifyNoFailEventHandler(string info);
        public event SendVertifyNoFailEventHandler SendVertifyNoFailed;

        public delegate void VertifyNoSuccessEventHandler();
        public event VertifyNoSuccessEventHandler VertifyNoSuccessed;

        public delegate void VertifyNoFailEventHandler(string info);
        public event VertifyNoFailEventHandler VertifyNoFailed;

        /// <summary>
        /// UpdateAdminNoSuccessed receives the number that was posted. UpdateAdminNoExist receives
        /// the reply's mainTenantId, or an empty string when the reply lacks it.
        /// </summary>
        public delegate void UpdateAdminNoSuccessEventHandler(string No);
        public event UpdateAdminNoSuccessEventHandler UpdateAdminNoSuccessed;

        public delegate void UpdateAdminNoFailEventHandler(string info);
        public event UpdateAdminNoFailEventHandler UpdateAdminNoFailed;

        public delegate void UpdateAdminNoExistEventHandler(string tenantID);
        public event UpdateAdminNoExistEventHandler UpdateAdminNoExist;

        #region 属性

        /// <summary>>
        /// 公共实例
        /// </summary>
        public static VertifyNoBySmsManager Instance
        {
            get
            {
                // The instance is created eagerly by the static initializer and nothing in this
                // class reassigns it, so the lock only guards a read of a fixed reference.
                lock (lockObj)
                {
                    return _instance;
                }
            }
        }

        #endregion


        /// <summary>
        /// Checks an entered code by posting no, code and action to the verify endpoint. It returns
        /// true only when the reply's returnCode is "0"; otherwise it returns false and puts a
        /// reason in vertifyInfo.
        /// </summary>
        public static bool HttpStaticVertifyNo(string code, string tel,string actived, ref string vertifyInfo)
        {
            // Cleared first so that no message from an earlier call survives into the success
            // path.
            vertifyInfo = ""; 
            // Empty code or number is rejected before any network call is made.
            if (string.IsNullOrEmpty(code))
            {
                vertifyInfo = "验证码不能为空";
                return false;
            }
            if (string.IsNullOrEmpty(tel))
            {
                vertifyInfo = "老板手机号码不能为空";
                return false;
            }
 
            try
            {
                bool success = false;

                string result = string.Empty;

                string url = UserData.Instance.AppNodeUrl + VERTIFYACTION;
                NameValueCollection nvc = new NameValueCollection();
                nvc.Add("no", tel);
                nvc.Add("code", code);
                // actived is sent as given; only code and tel are checked for empty.
                nvc.Add("action", actived);


                // The proxy is used only when it is enabled and both IP and port pass validation;
                // otherwise the request goes direct instead of failing.
                if (ProxyConfiguration.Instance.IsProxyEnabled && UtilityHelper.IsValidIP(ProxyConfiguration.Instance.ProxyIP)
                    && UtilityHelper.IsValidPort(ProxyConfiguration.Instance.ProxyPort))
                {
                    success = HttpHelper.SendHttpRequest_POST(url,
                                                    nvc,
                                                    REQ_TIMEOUT,
                                                    HttpHelper.CreateProxy("http://" + ProxyConfiguration.Instance.ProxyIP + ":" + ProxyConfiguration.Instance.ProxyPort,
                                                                            ProxyConfiguration.Instance.ProxyUser,
                                                                            ProxyConfiguration.Instance.ProxyPassword),
                                                    ref result);

                }
                else
                    success = HttpHelper.SendHttpRequest_POST(url,
                                                   nvc,
                                                   REQ_TIMEOUT,
                                                    ref result);




                // When the send fails, the method stops here with a generic message and never
                // looks at result.
                if (!success)
                {

                    vertifyInfo = "验证失败";

                    CommonLogger.Logger.DEBUG("VertifyNoFailed", "VertifyNoFailed".PadRight(30),
                        "验证码验证失败", "");

                    return false;
                }



                if (string.IsNullOrEmpty(result))
                {

                    CommonLogger.Logger.DEBUG("HttpVertifyNo", "HttpVertifyNo".PadRight(30),
                        "验证码验证失败,为空", "");
                    vertifyInfo = "提交结果返回值为空";
                    return false;
                }

                CommonLogger.Logger.DEBUG("HttpVertifyNo", "HttpVertifyNo".PadRight(30),
                    "VertifyNoFailed成功", result);

                // If deserialization returns null or returnCode is empty, control reaches the
                // final return false with vertifyInfo still empty, so a false result can carry no
                // message.
                JSONObject jsonObject = new JSONConvert().DeserializeObject(result);
                if (null != jsonObject)
                {
                    string returnCode = jsonObject["returnCode"].ToString();
                    string returnMsg = jsonObject["returnMsg"].ToString();


                    if (!string.IsNullOrEmpty(returnCode))
                    {
                        // returnCode "0" succeeds, "1" and "2" get specific messages, and any
                        // other code gets a generic one. For example, "2" returns false with the
                        // message for a possibly expired code.
                        if (returnCode.Equals("0"))
                        {
                            return true;
                        }

                        if (returnCode.Equals("1"))
                        {
                            vertifyInfo = "验证码不匹配"; 
                        }
                        else if (returnCode.Equals("2"))
                        {
                            vertifyInfo = "有可能验证码过期了"; 
                        }
                        else
                        {
                            vertifyInfo = "未知错误"; 
                        }

                    }

                }


            }
            catch (System.Exception ex)
            {
                // Any exception yields false, with the exception message appended to the failure
                // text and the stack trace logged.
                vertifyInfo = "验证失败" + ex.Message; 
                CommonLogger.Logger.DEBUG("VertifyNoFailed", "VertifyNoFailed".PadRight(30),
                    ex.Message, ex.StackTrace);

            }
            return false;
        }


        /// <summary>
        /// Asks the service to generate a code for number no, posting no, action and extInfo. It
        /// returns an item with Code, ReturnCode and Tel filled when returnCode is "0" and a code
        /// came back; in every other case it returns null, with msg giving a reason where one is
        /// known.
        /// </summary>
        public static VertyfyNoItem HttpStaticGetVertyfyNo(string no,string actived, string extExt, ref string msg)
        {

            try
            {
                // msg is assigned at the start of the try, so it is set on every path, including
                // exceptions.
                msg = "";

                bool success = false;

                string result = string.Empty;

                string url = UserData.Instance.AppNodeUrl + SENDVERTIFYNO;
                    NameValueCollection nvc = new NameValueCollection();
                    nvc.Add("no", no);
                    nvc.Add("action", actived);
                nvc.Add("extInfo", extExt);


                    if (ProxyConfiguration.Instance.IsProxyEnabled && UtilityHelper.IsValidIP(ProxyConfiguration.Instance.ProxyIP)
                        && UtilityHelper.IsValidPort(ProxyConfiguration.Instance.ProxyPort))
                    {
                        success = HttpHelper.SendHttpRequest_POST(url,
                                                        nvc,
                                                        REQ_TIMEOUT,
                                                        HttpHelper.CreateProxy("http://" + ProxyConfiguration.Instance.ProxyIP + ":" + ProxyConfiguration.Instance.ProxyPort,
                                                                                ProxyConfiguration.Instance.ProxyUser,
                                                                                ProxyConfiguration.Instance.ProxyPassword),
                                                        ref result);

                    }
                    else
                        success = HttpHelper.SendHttpRequest_POST(url,
                                                       nvc,
                                                       REQ_TIMEOUT,
                                                        ref result);

               

                // A failed send leaves msg empty. An unparsed reply or an empty returnCode also
                // gives null with an empty msg, so msg alone cannot tell these cases apart.
                if (!success)
                {
                  
                        CommonLogger.Logger.DEBUG("HttpSendVertyfyNo", "HttpSendVertyfyNo".PadRight(30), 
                            "发送验证码失败", "超时");

                        msg = "";
                    
                    return null;
                }
            
                 

                if (string.IsNullOrEmpty(result))
                {

                    CommonLogger.Logger.DEBUG("HttpSendVertyfyNo", "HttpSendVertyfyNo".PadRight(30), 
                        "发送验证码失败", "返回值为空");
                   
                    msg = "返回值为空";
              
                    return null;
                }

                CommonLogger.Logger.DEBUG("HttpSendVertyfyNo", "HttpSendVertyfyNo".PadRight(30), 
                    "发送验证码成功", "");

                JSONObject jsonObject = new JSONConvert().DeserializeObject(result);
                if (null != jsonObject)
                {
                    string returnCode = jsonObject["returnCode"].ToString();
                    string returnMsg = jsonObject["returnMsg"].ToString();

                    if (!string.IsNullOrEmpty(returnCode))
                    {
                        if (returnCode.Equals("0"))
                        {
                            VertyfyNoItem item = new VertyfyNoItem();
                            // Success also requires a non-empty code field; returnCode "0" with an
                            // empty code still returns null.
                            string codeId = jsonObject["code"].ToString();
                            if (string.IsNullOrEmpty(codeId))
                            {
                                msg = "生成的验证码为空";
                                return null;
                            }
                            // ReturnMsg is left unset on the returned item.
                            item.Code =codeId;
                            item.ReturnCode = returnCode;
                            item.Tel = no;
                            return item;
                        }

                        // Codes "1" and "14" both map to a fixed message asking for a number from
                        // a particular carrier. Any other code passes the server's returnMsg
                        // through unchanged.
                        if (returnCode.Equals("1") || returnCode.Equals("14"))
                        {
                              msg = "您好，请输入中国电信的手机号码。";
                        }
                        else
                        {
                            msg = returnMsg;
                        }
                    }

                }


            }
            catch (System.Exception ex)
            {
                CommonLogger.Logger.DEBUG("HttpSendVertyfyNo", "HttpSendVertyfyNo".PadRight(30), ex.Message, ex.StackTrace);
                // The exception text becomes msg and the method falls through to return null.
                msg = "" + ex.Message;

            }

            return null;
        }




      

        public void HttpSetOpened()
        {
 
         }

        /// <summary>
        /// 重置管理手机号码。
        /// </summary>
        public void HttpUpdateAdminNo(string adminNo)
        {
            // Runs synchronously on the caller's thread, posts only adminNo, and reports solely
            // through events, so with no subscribers the outcome is not visible to the caller.
            try
            {
                bool success = false;

                string result = string.Empty;

                string url = UserData.Instance.AppNodeUrl  + UPDATECTION;

                NameValueCollection nvc = new NameValueCollection();
                
                nvc.Add("adminNo",adminNo);


                if (ProxyConfiguration.Instance.IsProxyEnabled && UtilityHelper.IsValidIP(ProxyConfiguration.Instance.ProxyIP)
                    && UtilityHelper.IsValidPort(ProxyConfiguration.Instance.ProxyPort))
                {
                    success = HttpHelper.SendHttpRequest_POST(url,
                                                    nvc,
                                                    REQ_TIMEOUT,
                                                    HttpHelper.CreateProxy("http://" + ProxyConfiguration.Instance.ProxyIP + ":" + ProxyConfiguration.Instance.ProxyPort,
                                                                            ProxyConfiguration.Instance.ProxyUser,
                                                                            ProxyConfiguration.Instance.ProxyPassword),
                                                    ref result);

                }
                else
                    success = HttpHelper.SendHttpRequest_POST(url,
                                                   nvc,
                                                   REQ_TIMEOUT,
                                                    ref result);




                // A transport failure and an empty reply each raise UpdateAdminNoFailed with their
                // own message and then return.
                if (!success)
                {

                    //重置失败
                    if (null != UpdateAdminNoFailed)
                        this.UpdateAdminNoFailed("重置失败");

                    CommonLogger.Logger.DEBUG("HttpUpdateAdminNo", "HttpUpdateAdminNo".PadRight(30),
                        "重置失败失败", "");

                    return;
                }



                if (string.IsNullOrEmpty(result))
                {

                    CommonLogger.Logger.DEBUG("HttpUpdateAdminNo", "HttpUpdateAdminNo".PadRight(30),
                        "重置管理号码验证失败,为空", "");

                    if (null != UpdateAdminNoFailed)
                        this.UpdateAdminNoFailed("修改失败");


                    return;
                }

                CommonLogger.Logger.DEBUG("HttpUpdateAdminNo", "HttpUpdateAdminNo".PadRight(30),
                    "HttpUpdateAdminNo成功", result);

                JSONObject jsonObject = new JSONConvert().DeserializeObject(result);
                if (null != jsonObject)
                {
                    string returnCode = jsonObject["returnCode"].ToString();
                    string returnMsg = jsonObject["returnMsg"].ToString();

                    string tenantId = String.Empty;
                    // mainTenantId is optional in the reply; when it is absent, tenantId stays
                    // empty.
                    if (jsonObject.ContainsKey("mainTenantId"))
                    {
                        tenantId = jsonObject["mainTenantId"].ToString();
                    }

                    // "0" stores the number and raises Successed. "1" stores it, raises Exist with
                    // the tenant id and then Successed, so a subscriber to both sees two events in
                    // that order. "-1" raises Failed with a locked-number message, and any other
                    // code raises Failed with returnMsg.
                    if (!string.IsNullOrEmpty(returnCode))
                    {
                        if (returnCode.Equals("0"))
                        {
                            // The number is written to AdminManageNoItem before the event fires,
                            // so handlers already see the new value there.
                            BindMobileNoManager.Instance.AdminManageNoItem.BingManagerNo = adminNo;
                            if (null != UpdateAdminNoSuccessed)
                                this.UpdateAdminNoSuccessed(adminNo);
                        }
                        else if (returnCode.Equals("1"))
                        {
                            BindMobileNoManager.Instance.AdminManageNoItem.BingManagerNo = adminNo;
                            if(UpdateAdminNoExist!=null)
                                this.UpdateAdminNoExist(tenantId);

                            if (null != UpdateAdminNoSuccessed)
                                this.UpdateAdminNoSuccessed(adminNo);
                        }
                        else if (returnCode.Equals("-1"))
                        {
                            if (UpdateAdminNoFailed != null)
                                this.UpdateAdminNoFailed("号码被锁定，其他用户在执行数据归并操作");

                        }
                        else
                        {
                            if (null != UpdateAdminNoFailed)
                                this.UpdateAdminNoFailed(returnMsg);
                        }

                    }
                    else
                    {
                        // An empty returnCode raises Failed, whereas a null parse result raises no
                        // event at all.
                        if (null != UpdateAdminNoFailed)
                            this.UpdateAdminNoFailed("修改失败");

                    }

                }


            }
            catch (System.Exception ex)
            {

                // An exception thrown by a subscriber inside the try, including a Successed
                // handler, also lands here, so Failed can follow Successed. The exception text
                // goes only to the log.
                if (null != UpdateAdminNoFailed)
                    this.UpdateAdminNoFailed("重置失败");

                CommonLogger.Logger.DEBUG("HttpUpdateAdminNo", "HttpUpdateAdminNo".PadRight(30),
                    ex.Message, ex.StackTrace);

            }
        }
        
    }
}
