/*
 * Sends tenant-administration requests to the application node and parses each reply into a result
 * object that callers read afterwards. A single shared instance, built on first use, forms all
 * endpoint URLs once from UserData.Instance.AppNodeUrl plus fixed action paths. Each public method
 * fills a NameValueCollection, posts it through the base class's DoRequest, and hands any reply to
 * the Parse method of the matching lazily created result property, returning Parse's verdict. The
 * verification-code methods work in pairs: a Generate call and a Verify call share an integer
 * action value taken from EnumForGenerateVerifyCode, and thin wrappers fix that value for each
 * feature. Every request method catches and logs exceptions and returns false instead of throwing.
 */
using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Drawing.Design;
using NSuite.User;
using CommonLogger;
using NSuite.DataCombine;

namespace NSuite
{
    public class ControllerForSetupBossPhoneNumber : ControllerBase
    {
        /// <summary>
        /// Created by the static field initializer when the class is first used, so the private
        /// constructor reads AppNodeUrl at that moment. All callers share this instance and
        /// therefore share its result objects.
        /// </summary>
        private static ControllerForSetupBossPhoneNumber m_Instance = new ControllerForSetupBossPhoneNumber();
        /// <summary>
        /// 获取ControllerForSetupBossPhoneNumber的实例.
        /// </summary>
        public static ControllerForSetupBossPhoneNumber Instance
        {
            get
            {
                return m_Instance;
            }
        }

        /// <summary>
        /// Relative action paths. Each one is joined to AppNodeUrl by plain concatenation with no
        /// separator added, so AppNodeUrl itself has to end where these paths expect to begin.
        /// </summary>
        private string PASSWORD_INIT = "initAdminPwd.action";
        private string VCODE_GENERATEVERTIFYCODE = "vCode/generateCode.action";
        private string VCODE_VERTIFYCODE = "vCode/verifyCode.action";
        private string TENANT_UPDATEADMINNO = "tenant/updateAdminNo.action";
        private string TENANT_DATACOMBINEACTION = "tenant/merge.action";
        private string TENANT_DATACOMBINEDONE = "tenant/mergeDone.action";

        /// <summary>
        /// Full endpoint URLs, assigned once in the constructor and never rebuilt. A change to
        /// UserData.Instance.AppNodeUrl after the class is first used does not reach these values.
        /// </summary>
        private readonly string URL_PASSWORD_INIT = string.Empty;
        private readonly string URL_GENERATEVERTIFYCODE = string.Empty;
        private readonly string URL_VERTIFYCODE = string.Empty;
        private readonly string URL_UPDATEADMINNO = string.Empty;
        private readonly string URL_MERGE = string.Empty;
        private readonly string URL_MERGEDONE = string.Empty;

        /// <summary>
        /// Each result field is filled lazily by its property getter and reused by every later
        /// request of its kind. It therefore reflects only the most recent call, and concurrent
        /// callers of the same method share it.
        /// </summary>
        private ResultForBossPhoneNumberInitPassword m_ResultForBossPhoneNumberInitPassword;//初始化管理员密码返回结果.
        private ResultForGenerateVerifyCode m_ResultForGenerateVerifyCode;//生成校验码返回结果
        private ResultForVerifyCode m_ResultForVerifyCode;//校验校验码返回结果
        private ResultForUpdateAdminNumber m_ResultForUpdateAdminNumber;//绑定老板号码返回结果
        private ResultForMerge m_ResultForMerge;//进行归并数据返回结果.
        private ResultForMergeDone m_ResultForMergeDone;//完成归并数据返回结果

        /// <summary>
        /// Private, so m_Instance is the only instance. Example: if AppNodeUrl is some base ending
        /// in a slash, URL_MERGE becomes that base followed by tenant/merge.action.
        /// </summary>
        private ControllerForSetupBossPhoneNumber()
        {
            URL_PASSWORD_INIT = UserData.Instance.AppNodeUrl + PASSWORD_INIT;
            URL_GENERATEVERTIFYCODE = UserData.Instance.AppNodeUrl + VCODE_GENERATEVERTIFYCODE;
            URL_VERTIFYCODE = UserData.Instance.AppNodeUrl + VCODE_VERTIFYCODE;
            URL_UPDATEADMINNO = UserData.Instance.AppNodeUrl + TENANT_UPDATEADMINNO;
            URL_MERGE = UserData.Instance.AppNodeUrl + TENANT_DATACOMBINEACTION;
            URL_MERGEDONE = UserData.Instance.AppNodeUrl + TENANT_DATACOMBINEDONE;
        }

        [Description("初始化管理员密码返回结果.")]
        [Category("Result")]
        public ResultForBossPhoneNumberInitPassword ResultForBossPhoneNumberInitPassword
        {
            get
            {
                // The getter never returns null. Assigning null through the setter only means the
                // next read creates a fresh, empty result object, and all five other result
                // properties follow the same pattern.
                if (this.m_ResultForBossPhoneNumberInitPassword == null)
                    this.m_ResultForBossPhoneNumberInitPassword = new ResultForBossPhoneNumberInitPassword();
                return this.m_ResultForBossPhoneNumberInitPassword;
            }
            set
            {
                this.m_ResultForBossPhoneNumberInitPassword = value;
            }
        }

        [Description("获取验证码返回结果.")]
        [Category("Result")]
        public ResultForGenerateVerifyCode ResultForGenerateVerifyCode
        {
            get
            {
                if (this.m_ResultForGenerateVerifyCode == null)
                    this.m_ResultForGenerateVerifyCode = new ResultForGenerateVerifyCode();
                return this.m_ResultForGenerateVerifyCode;
            }
            set
            {
                this.m_ResultForGenerateVerifyCode = value;
            }
        }

        [Description("校验校验码返回结果.")]
        [Category("Result")]
        public ResultForVerifyCode ResultForVerifyCode
        {
            get
            {
                if (this.m_ResultForVerifyCode == null)
                    this.m_ResultForVerifyCode = new ResultForVerifyCode();
                return this.m_ResultForVerifyCode;
            }
            set
            {
                this.m_ResultForVerifyCode = value;
            }
        }

        [Description("绑定老板号码返回结果.")]
        [Category("Result")]
        public ResultForUpdateAdminNumber ResultForUpdateAdminNumber
        {
            get
            {
                if (this.m_ResultForUpdateAdminNumber == null)
                    this.m_ResultForUpdateAdminNumber = new ResultForUpdateAdminNumber();
                return this.m_ResultForUpdateAdminNumber;
            }
            set
            {
                this.m_ResultForUpdateAdminNumber = value;
            }
        }

        [Description("进行归并数据返回结果.")]
        [Category("Result")]
        public ResultForMerge ResultForMerge
        {
            get
            {
                if (this.m_ResultForMerge == null)
                    this.m_ResultForMerge = new ResultForMerge();
                return this.m_ResultForMerge;
            }
            set
            {
                this.m_ResultForMerge = value;
            }
        }

        [Description("完成归并数据返回结果.")]
        [Category("Result")]
        public ResultForMergeDone ResultForMergeDone
        {
            get
            {
                if (this.m_ResultForMergeDone == null)
                    this.m_ResultForMergeDone = new ResultForMergeDone();
                return this.m_ResultForMergeDone;
            }
            set
            {
                this.m_ResultForMergeDone = value;
            }
        }



        #region 二次授权

        /// <summary>
        /// 生成导出联系人验证码
        /// </summary>
        public bool GenerateExportContactVerifyCode(string orgAdminNumber, string extInfo)
        {
            // These four wrappers differ only in the enum value they pass. All of them hit one
            // endpoint and write into the one shared ResultForGenerateVerifyCode.
            return GenerateVerifyCode(orgAdminNumber, EnumForGenerateVerifyCode.ExportContact, extInfo);
        }
        /// <summary>
        /// 生成设置老板手机号校验码
        /// </summary>
        public bool GenerateSetupBossPhoneNumberVerifyCode(string orgAdminNumber, string extInfo)
        {
            return GenerateVerifyCode(orgAdminNumber, EnumForGenerateVerifyCode.SetupBossPhoneNumber, extInfo);
        }
        /// <summary>
        /// 生成设置挂机短信校验码
        /// </summary>
        public bool GenerateSetupHangupSMSVerifyCode(string orgAdminNumber, string extInfo)
        {
            return GenerateVerifyCode(orgAdminNumber, EnumForGenerateVerifyCode.SetupHangupSMS, extInfo);
        }
        /// <summary>
        /// 生成设置管理员操作短信通知校验码
        /// </summary>
        public bool GenerateSetupManagementSMSVerifyCode(string orgAdminNumber, string extInfo)
        {
            return GenerateVerifyCode(orgAdminNumber, EnumForGenerateVerifyCode.SetupManagementSMS, extInfo);
        }
        /// <summary>
        /// 生成校验码操作
        /// </summary>
        public bool GenerateVerifyCode(string orgAdminNumber, EnumForGenerateVerifyCode generateType, string extInfo)
        {
            // Stays false unless a reply arrives and Parse accepts it. An exception from the
            // request or from parsing is logged and also gives false, so a false return does not
            // say which step failed.
            bool result = false;
            try
            {
                NameValueCollection paramList = new NameValueCollection();
                paramList.Add("no", orgAdminNumber);
                // The enum is sent as its integer value in text form, so renumbering
                // EnumForGenerateVerifyCode changes what the server receives.
                paramList.Add("action", ((int)generateType).ToString());
                paramList.Add("extInfo", extInfo);
                // When DoRequest returns null, Parse is not called: result stays false and
                // ResultForGenerateVerifyCode keeps whatever the previous call left in it.
                ElraTra.Common.JSON.JSONObject returnValue = DoRequest(URL_GENERATEVERTIFYCODE, paramList);
                if (returnValue != null)
                {
                    result = this.ResultForGenerateVerifyCode.Parse(returnValue);
                }
            }
            catch (Exception error)
            {
                Logger.ERROR("ControllerForSetupBossPhoneNumber", "GenerateVerifyCode".PadRight(30), error.Message, error.StackTrace);
            }
            return result;
        }

        /// <summary>
        /// The verify wrappers mirror the generate wrappers. A code should be checked with the same
        /// orgAdminNumber and the same enum value used to generate it, because both are sent along
        /// with the code.
        /// </summary>
        public bool VerifyExportContactVerifyCode(string orgAdminNumber, string verifyCode)
        {
            return VerifyCode(orgAdminNumber, EnumForGenerateVerifyCode.ExportContact, verifyCode);
        }
        public bool VerifySetupBossPhoneNumberVerifyCode(string orgAdminNumber, string verifyCode)
        {
            return VerifyCode(orgAdminNumber, EnumForGenerateVerifyCode.SetupBossPhoneNumber, verifyCode);
        }
        public bool VerifySetupHangupSMSVerifyCode(string orgAdminNumber, string verifyCode)
        {
            return VerifyCode(orgAdminNumber, EnumForGenerateVerifyCode.SetupHangupSMS, verifyCode);
        }
        public bool VerifySetupManagementSMSVerifyCode(string orgAdminNumber, string verifyCode)
        {
            return VerifyCode(orgAdminNumber, EnumForGenerateVerifyCode.SetupManagementSMS, verifyCode);
        }
        public bool VerifyCode(string orgAdminNumber, EnumForGenerateVerifyCode generateType, string verifyCode)
        {
            // Same flow as GenerateVerifyCode against the verify endpoint, with the user's code
            // added under "code". The outcome is also stored in ResultForVerifyCode.
            bool result = false;
            try
            {
                NameValueCollection paramList = new NameValueCollection();
                paramList.Add("no", orgAdminNumber);
                paramList.Add("code", verifyCode);
                paramList.Add("action", ((int)generateType).ToString());

                ElraTra.Common.JSON.JSONObject returnValue = DoRequest(URL_VERTIFYCODE, paramList);
                if (returnValue != null)
                {
                    result = this.ResultForVerifyCode.Parse(returnValue);
                }
            }
            catch (Exception error)
            {
                Logger.ERROR("ControllerForSetupBossPhoneNumber", "AuthAndRoVerifyCodeute".PadRight(30), error.Message, error.StackTrace);
            }
            return result;
        }

        #endregion

        public bool UpdateAdminNumber(string newAdminNumber)
        {
            // Only the new number is posted, under "adminNo", and no verification code goes with
            // it. Any earlier VerifyCode result has no effect on this request as far as this
            // method is concerned.
            bool result = false;
            try
            {
                NameValueCollection paramList = new NameValueCollection();
                paramList.Add("adminNo", newAdminNumber);
                ElraTra.Common.JSON.JSONObject returnValue = DoRequest(URL_UPDATEADMINNO, paramList);
                if (returnValue != null)
                {
                    result = this.ResultForUpdateAdminNumber.Parse(returnValue);
                }
            }
            catch (Exception error)
            {
                Logger.ERROR("ControllerForSetupBossPhoneNumber", "AuthAndRoVerifyCodeute".PadRight(30), error.Message, error.StackTrace);
            }
            return result;
        }

        /// <summary>
        /// 初始化密码.
        /// </summary>
        public bool InitAdminPassword(string initPassword,bool isSendNoticeSms)
        {
            // Uses the DoRequest overload that reports transport success as a bool and returns the
            // raw reply text through an out parameter. Parse is then given that string rather than
            // a JSON object, and only when the request succeeded.
            bool result = false;
            try
            {
                string returnValue = string.Empty;
                NameValueCollection paramList = new NameValueCollection();
                paramList.Add("pwd", initPassword);
                // The notice flag is encoded as "1" for true and "0" for false.
                paramList.Add("sendNoticeSms", isSendNoticeSms?"1":"0");
                result = DoRequest(URL_PASSWORD_INIT, paramList, out returnValue);
                if (result)
                {
                    result = this.ResultForBossPhoneNumberInitPassword.Parse(returnValue);
                }
            }
            catch (Exception error)
            {
                Logger.ERROR("ControllerForModifyPassword", "InitAdminPassword".PadRight(30), error.Message, error.StackTrace);
            }
            return result;
        }

        public bool Merge(string mainTenantID)
        {
            // Posts mainTenantId to the merge endpoint and stores the parsed outcome in
            // ResultForMerge. The return rules are the same as the other request methods: false on
            // a null reply or any exception.
            bool result = false;
            try
            {
                NameValueCollection paramList = new NameValueCollection();
                paramList.Add("mainTenantId", mainTenantID);
                ElraTra.Common.JSON.JSONObject returnValue = DoRequest(URL_MERGE, paramList);
                if (returnValue != null)
                {
                    result = this.ResultForMerge.Parse(returnValue);
                }
            }
            catch (Exception error)
            {
                Logger.ERROR("ControllerForSetupBossPhoneNumber", "AuthAndRoVerifyCodeute".PadRight(30), error.Message, error.StackTrace);
            }
            return result;
        }

        public bool MergeDone(string mainTenantID)
        {
            // Same single parameter as Merge, but sent to the merge-done endpoint, with the
            // outcome stored separately in ResultForMergeDone.
            bool result = false;
            try
            {
                NameValueCollection paramList = new NameValueCollection();
                paramList.Add("mainTenantId", mainTenantID);
                ElraTra.Common.JSON.JSONObject returnValue = DoRequest(URL_MERGEDONE, paramList);
                if (returnValue != null)
                {
                    result = this.ResultForMergeDone.Parse(returnValue);
                }
            }
            catch (Exception error)
            {
                Logger.ERROR("ControllerForSetupBossPhoneNumber", "AuthAndRoVerifyCodeute".PadRight(30), error.Message, error.StackTrace);
            }
            return result;
        }
    }
}
