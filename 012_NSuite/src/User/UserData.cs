/*
 * Holds the logged-in user's account, enterprise, product and SMS-gateway settings in one
 * process-wide instance reached through Instance. After login, InitUserData stores the password
 * and then runs four loaders in a fixed order: LoadAuthResult, LoadClientLoginResult, LoadEntInfo,
 * then LoadSysConfig. LoadSysConfig derives the feature switches from the enterprise and telephone
 * product records and the system configuration. The later loaders read fields the earlier ones
 * set, such as the product records, user role, binding numbers, enterprise ID and phone number, so
 * the order matters. The rest of the class exposes these values through properties, several of
 * which compute their result from the stored fields on each read.
 */
using System;
using System.Collections.Generic;
using System.Text;
using NSuite.Login;
using ElraTra.Common.JSON;
using NSuite.SmsManage;

namespace NSuite.User
{
    /// <summary>
    /// A lazily created singleton; the private constructor leaves every field at its initializer
    /// until the loaders run, so properties read before login return null, false, zero or an empty
    /// string.
    /// </summary>
    class UserData
    {
        /// <summary>
        /// Created on the first read of Instance and kept for the rest of the process; a second
        /// InitUserData call overwrites the same object's fields in place.
        /// </summary>
        private static UserData instance = null;
        private static readonly object syncRoot = new object();
        private string agentTel = null;
        /// <summary>
        /// Enterprise product record; LoadSysConfig always dereferences it, and reads product
        /// values from it whenever telProdEnabled is false.
        /// </summary>
        private ProdInfo entProd;
        /// <summary>
        /// Telephone product record; LoadSysConfig and the private feature checks dereference it
        /// only when telProdEnabled is true.
        /// </summary>
        private ProdInfo telProd;
        private JSONArray loginNameAndBindingTels = null;
        private string prodId = null;
        private bool hangupSmsBlackListEnabled;
        /// <summary>
        /// Rebuilt from bindingTels on each LoadSysConfig call and null before the first one.
        /// </summary>
        private List<string> outboundCallerList = null;
        private string outboundDefaultCallbackNumber = null;
        private string entAlias = null;
        private bool isHangupSmsEnabled;
        private string smsTariffRemind = null;
        /// <summary>
        /// A single string searched by substring in GetFuncIsNeedValidate; null or empty means
        /// every non-empty function name needs validation.
        /// </summary>
        private string needValidateSmsFuncs = null;
        private string adminNumber = null;
        private string linkTel = null;
        private bool opened = false;
        private string[] bindingTels = null;
        private string areaCode = null;
        private bool merged = false;
        /// <summary>
        /// Kept as text; only the exact value "1" can make IsSingleEnterprise true, and only when
        /// merged is false.
        /// </summary>
        private string agentTelCount = null;
        private UserRole userRole;
        private bool smsOnAdmin = false;
        private bool outboundOnAdmin = false;
        private string userID = null;
        private string loginUserName = null;
        private string entID = null;
        private string appNodeUrl = null;
        private string entName = null;
        private string smsCaller = null;
        private string sdId = null;
        private string userDatabasePath = null;
        private string funcExt = null; 
        private bool isSmsEnabled = false;
        private bool isOutboundEnabled = false;
        private bool isOutboundShowRemind = false;
        private bool isSmsSignatureCanShow = false;
        private string outboundRemindMsg = null;
        /// <summary>
        /// When true, LoadSysConfig and the two private feature checks take every product-derived
        /// value from telProd instead of entProd, so it must be set before those checks run.
        /// </summary>
        private bool telProdEnabled = false;
        /// <summary>
        /// The SmsSignature getter may overwrite this with entName the first time it is read while
        /// empty.
        /// </summary>
        private string smsSignature;
        private string phoneNumber = null;
        private string password = null;
        private PhoneWapper[] phoneWapperList;
        /// <summary>
        /// Must be assigned through SpecifyPhoneWapper before LoadAuthResult runs, because that
        /// method reads its PhoneNumber.
        /// </summary>
        private PhoneWapper m_PhoneWapper = null;
        private bool isDefaultPwd = false;
        private string adId = null;
        private string userDataFolder = null;
        private EntType entType;
        private bool callLogClassification = false;
        private bool isUDBLogin = false;
        private string smsOutSideProdInfoEnabled = null;
        private int smsFreeAmount = 0;
        private string smsFreeAmountMessage = null;
        private int smsSendLimit;
        private int outboundDisplayNumbeCronfig = 0;
        private int outboundCallbackNumberConfig = 0;
        private bool outboundCallbackNumberFilterCells = false;

        /// <summary>
        /// The gateway URL and the limit and message pairs below come from the system
        /// configuration's default SMS gateway; only the once-per-commit pair comes from
        /// SmsCommitOnceLimit instead.
        /// </summary>
        private string smsGwUrl = null;
        private int smsOnceLimit;
        private string smsOnceLimitMessage;
        private int smsDailyLimit;
        private string smsDailyLimitMessage;
        private int smsMonthlyLimit;
        private string smsMonthlyLimitMessage;
        private int smsHourLimit;
        private string smsHourLimitMessage;
        private int smsLimitNotCTMonth;
        private string smsLimitNotCTMonthMessage;
        private int smsLimitNotCTDaily;
        private string smsLimitNotCTDailyMessage;
        private int smsLimitNotCTInHour;
        private string smsLimitNotCTInHourMessage;

        private bool isSmsSignatureEnabled;
        /// <summary>
        /// Per-carrier long-message split settings, one group each for mobile, unicom and telecom,
        /// filled from the matching split blocks of the default gateway; they stay empty, false and
        /// zero until LoadSysConfig runs.
        /// </summary>
        private string smsSplitChinaMobileAttachedContent = string.Empty;
        private string smsSplitChinaMobileEncoding = string.Empty;
        private string smsSplitChinaMobileAttachRule = string.Empty;
        private bool smsSplitChinaMobileMultiAttached = false;
        private int smsSplitChinaMobileSmsLength = 0;
        //unicom
        private string smsSplitChinaUnicomAttachedContent = string.Empty;
        private string smsSplitChinaUnicomEncoding = string.Empty;
        private string smsSplitChinaUnicomAttachRule = string.Empty;
        private bool smsSplitChinaUnicomMultiAttached = false;
        private int smsSplitChinaUnicomSmsLength = 0;

        private string smsSplitChinaTelecomAttachedContent = string.Empty;
        private string smsSplitChinaTelecomEncoding = string.Empty;
        private string smsSplitChinaTelecomAttachRule = string.Empty;
        private bool smsSplitChinaTelecomMultiAttached = false;
        private int smsSplitChinaTelecomSmsLength = 0;

        /// <summary>
        /// Private, so the Instance property is the only way to obtain an object.
        /// </summary>
        private UserData() { }

        /// <summary>
        /// 获取Account实例(唯一)
        /// </summary>
        public static UserData Instance
        {
            // Double-checked locking: the outer test skips the lock once the instance exists, and
            // the inner test under syncRoot stops two threads that both saw null from each
            // constructing one.
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null)
                            instance = new UserData();
                    }
                }
                return instance;
            }
        }

        /// <summary>
        /// 登录成功后初始化账户数据
        /// </summary>
        /// <param name="authResult">代表用户认证的请求返回结果</param>
        /// <param name="clientLoginResult">代表用户当前登录的请求返回结果</param>
        /// <param name="entInfoResult">代表当前用户所在企业信息的请求返回结果</param>
        public void InitUserData(AuthResult authResult, ClientLoginResult clientLoginResult, QueryEntInfoResult entInfoResult, GetSysConfigResult sysConfigResult, string password)
        {
            // None of the four result objects carries the password, so it is passed in and stored
            // directly.
            this.password = password;
            // Keep this order: LoadSysConfig uses entProd, telProd, userRole, bindingTels and
            // entID from LoadClientLoginResult and phoneNumber from LoadAuthResult, and reordering
            // would leave those null or default when it reads them.
            LoadAuthResult(authResult);
            LoadClientLoginResult(clientLoginResult);
            LoadEntInfo(entInfoResult);
            LoadSysConfig(sysConfigResult);
        }

        
        /// <summary>
        /// 用户认证成功后从AuthResult中读取登录成功后返回的数据加载到UserData
        /// </summary>
        /// <param name="authResult">代表用户认证的请求返回结果</param>
        /// <seealso cref="UserManager"/>
        public void LoadAuthResult(AuthResult authResult)
        {
            appNodeUrl = authResult.AppNodeUrl;          
            // The phone number comes from the currently selected phone wrapper, not from
            // authResult, so SpecifyPhoneWapper must be set before this call or the read fails on
            // null.
            phoneNumber = SpecifyPhoneWapper.PhoneNumber;
            isDefaultPwd = authResult.IsDefaultPwd;
            agentTel = authResult.AgentTel;
        }

        /// <summary>
        /// 登录成功带出的默认工作号码
        /// </summary>
        public string AgentTel
        {
            get { return agentTel; }
            set { agentTel = value; }
        }

        /// <summary>
        /// 是否是安徽用户。安徽独有的功能插件等等，以后考虑在这里进行最基本的判断控制。
        /// </summary> 
        public bool IsAnhui
        {
            // Compares the province ID with a fixed code; AdId is null until LoadClientLoginResult
            // runs, and calling Equals on null throws, so this is valid only after login data is
            // loaded.
            get { return AdId.Equals("8"); }
        }

        /// <summary>
        /// 只用短信功能的版本(不显示通话记录和拨号), 即安徽版
        /// </summary>
        public bool IsDortavik
        {
            // Returns the same value as IsAnhui; both names share one test.
            get { return IsAnhui; }
        }

        /// <summary>
        /// 是否是上海用户。
        /// </summary> 
        public bool IsShanghai
        {
            // Same precondition as IsAnhui: AdId must already be loaded.
            get { return AdId.Equals("7"); }
        }

        /// <summary>
        /// 套餐信息
        /// </summary> 
        public ProdInfo EntProd
        {
            get { return entProd; }
        }

        /// <summary>
        /// WBS外呼显示号码集与号码绑定关系
        /// </summary> 
        public JSONArray LoginNameAndBindingTels
        {
            get { return loginNameAndBindingTels; }
        }

        /// <summary>
        /// 用户的客户端版本信息登录之后从ClientLoginResult中读取登录成功后返回的数据加载到UserData
        /// </summary> 
        /// <param name="clientLoginResult">代表用户当前登录的请求返回结果</param>
        /// <seealso cref="UserManager"/>
        public void LoadClientLoginResult(ClientLoginResult clientLoginResult)
        {
            adId = clientLoginResult.AdId;
            areaCode = clientLoginResult.AreaCode;
            agentTelCount = clientLoginResult.AgentTelCount;
            userRole = clientLoginResult.UserRole;
            entAlias = clientLoginResult.EntAlias;
            userID = clientLoginResult.UserId;
            loginUserName = clientLoginResult.LoginName;
            entID = clientLoginResult.EntId;
            entName = clientLoginResult.EntName;
            sdId = clientLoginResult.SdId;
            bindingTels = clientLoginResult.BindingTels;
            // Stored here but first used in LoadSysConfig, which always needs entProd and needs
            // telProd whenever telProdEnabled is true.
            entProd = clientLoginResult.EntProd;
            telProd = clientLoginResult.TelProd;

            // Only the exact text "1" maps to Normal; any other value, including an empty string,
            // maps to SwitchBoard, while a null EntType throws here.
            if (clientLoginResult.EntType.Equals("1"))
            {
                entType = EntType.Normal;
            }
            else
            {
                entType = EntType.SwitchBoard;
            }
        }

        /// <summary>
        /// 用户的企业信息登录之后从QueryEntInfoResult中读取登录成功后返回的数据加载到UserData
        /// </summary>
        /// <param name="entInfoResult">代表当前用户所在企业信息的请求返回结果</param>
        public void LoadEntInfo(QueryEntInfoResult entInfoResult)
        {
            // merged feeds IsSingleEnterprise, where a merged enterprise is never single
            // regardless of agentTelCount.
            merged = entInfoResult.Merged;
            funcExt = entInfoResult.FuncExt;
            adminNumber = entInfoResult.AdminNo;
            linkTel = entInfoResult.LinkTel;
            opened = entInfoResult.Opened;
            loginNameAndBindingTels = entInfoResult.BindingTel;
        }


        /// <summary>
        /// 用户的系统配置信息登录之后从GetSysConfigResult中读取登录成功后返回的数据加载到UserData
        /// </summary>
        /// <param name="sysConfigResult">当前用户系统配置信息的请求返回结果</param>
        public void LoadSysConfig(GetSysConfigResult sysConfigResult)
        {
            // These two flags matter only for admins: further down they cap the SMS and outbound
            // switches when IsAdmin is true.
            smsOnAdmin = sysConfigResult.SmsOnAdmin;
            outboundOnAdmin = sysConfigResult.OutboundOnAdmin;

            // Set before anything else in the method because the rest of it, and
            // GetHangupSmsEnable and GetSmsSignatureCanShow, branch on it.
            telProdEnabled = sysConfigResult.TelProdEnabled;
            // Takes the enterprise product's tariff reminder when non-empty, then replaces it with
            // the telephone product's when that product is in force and has one; if neither has
            // text, the previous value (null on the first load) is kept.
            if (!string.IsNullOrEmpty(entProd.SmsTariffRemind)) smsTariffRemind = entProd.SmsTariffRemind;
            if (telProdEnabled && !string.IsNullOrEmpty(telProd.SmsTariffRemind))
            {
                smsTariffRemind = telProd.SmsTariffRemind;
            }
            // The telephone product's answer replaces the enterprise product's rather than adding
            // to it: with telProdEnabled true, an enterprise product listing the marker but a
            // telephone product without it gives false.
            isSmsEnabled = (entProd.Funcs != null) && entProd.Funcs.Contains("baseFunction_bz");
            if (telProdEnabled) isSmsEnabled = (telProd.Funcs != null) && telProd.Funcs.Contains("baseFunction_bz");

 
            if (telProdEnabled)
            {
                this.SmsOutSideProdInfoEnabled = telProd.SmsOutSideProdInfoEnabled;
                // Show-remind holds only when the product turns outbound off but asks for a
                // reminder, and outbound counts as enabled in either case. Example:
                // OutboundEnabled false with OutboundShowRemind true gives both flags true;
                // OutboundEnabled true gives isOutboundShowRemind false whatever the reminder flag
                // says.
                isOutboundShowRemind = !telProd.OutboundEnabled && telProd.OutboundShowRemind;
                isOutboundEnabled = telProd.OutboundEnabled || isOutboundShowRemind;
                outboundRemindMsg = telProd.OutboundRemind;
                this.SmsSendLimit = telProd.SmsSendLimit;
                this.SmsFreeAmount = telProd.SmsFreeAmount;
                this.SmsFreeAmountMessage = telProd.SmsFreeAmountMessage;
                prodId = telProd.ProdId;
            }
            else
            {
                // Same derivation as the telephone branch, reading the enterprise product instead.
                isOutboundShowRemind = !entProd.OutboundEnabled && entProd.OutboundShowRemind;
                isOutboundEnabled = entProd.OutboundEnabled || isOutboundShowRemind;
                outboundRemindMsg = entProd.OutboundRemind;
                this.SmsOutSideProdInfoEnabled = entProd.SmsOutSideProdInfoEnabled;
                this.SmsSendLimit = entProd.SmsSendLimit;
                this.SmsFreeAmount = entProd.SmsFreeAmount;
                this.SmsFreeAmountMessage = entProd.SmsFreeAmountMessage;
                prodId = entProd.ProdId;
            }
            // For admins the product switches can only be narrowed: SMS becomes smsOnAdmin, and
            // outbound becomes outboundOnAdmin unless the reminder case holds. Example: an admin
            // whose product has OutboundEnabled true and outboundOnAdmin false ends with
            // isOutboundEnabled false, while a non-admin in the same case keeps true.
            if (IsAdmin && isSmsEnabled) isSmsEnabled = smsOnAdmin;
            if (IsAdmin && isOutboundEnabled) isOutboundEnabled = outboundOnAdmin || isOutboundShowRemind;

            // Both helpers read telProdEnabled, which is already set at this point, and follow the
            // same replace-not-combine rule as isSmsEnabled.
            isHangupSmsEnabled = GetHangupSmsEnable(entProd, telProd);
            isSmsSignatureCanShow = GetSmsSignatureCanShow(entProd, telProd);
          
            hangupSmsBlackListEnabled = sysConfigResult.HangupSmsBlackListEnabled;
            outboundDisplayNumbeCronfig = sysConfigResult.DisplayNumberConfig;
            outboundCallbackNumberConfig = sysConfigResult.CallbackNumberConfig;
            outboundCallbackNumberFilterCells = sysConfigResult.CallbackNumberFilterCellNumbers;

            // DefaultSmsGw, SmsCommitOnceLimit and each carrier split block are dereferenced
            // directly, so the configuration must supply all of them.
            SmsGwConfig defaultSmsGwConfig = sysConfigResult.DefaultSmsGw;
            SmsCommitLimit com = sysConfigResult.SmsCommitOnceLimit;
            smsOnceLimit = com.Limit;
            smsOnceLimitMessage = com.Message;
            smsGwUrl = defaultSmsGwConfig.SmsGwUrl;
            smsDailyLimit = defaultSmsGwConfig.SmsLimitDaily;
            smsMonthlyLimit = defaultSmsGwConfig.SmsLimitThisMonth;
            smsHourLimit = defaultSmsGwConfig.SmsLimitRecentHour;
            smsDailyLimitMessage = defaultSmsGwConfig.SmsLimitDailyMessage;
            smsMonthlyLimitMessage = defaultSmsGwConfig.SmsLimitThisMonthMessage;
            smsHourLimitMessage = defaultSmsGwConfig.SmsLimitRecentHourMessage;
            smsLimitNotCTDaily = defaultSmsGwConfig.SmsLimitNotCTDaily;
            smsLimitNotCTDailyMessage = defaultSmsGwConfig.SmsLimitNotCTDailyMessage;
            smsLimitNotCTInHour = defaultSmsGwConfig.SmsLimitNotCTInHour;
            smsLimitNotCTInHourMessage = defaultSmsGwConfig.SmsLimitNotCTInHourMessage;
            smsLimitNotCTMonth = defaultSmsGwConfig.SmsLimitNotCTMonth;
            smsLimitNotCTMonthMessage = defaultSmsGwConfig.SmsLimitNotCTMonthMessage;
            smsSplitChinaMobileAttachedContent = defaultSmsGwConfig.ChinaMobileSplit.AttachedContent;
            smsSplitChinaMobileAttachRule = defaultSmsGwConfig.ChinaMobileSplit.AttachedRule;
            smsSplitChinaMobileEncoding = defaultSmsGwConfig.ChinaMobileSplit.Encoding;
            smsSplitChinaMobileMultiAttached = defaultSmsGwConfig.ChinaMobileSplit.MultiAttached;
            smsSplitChinaMobileSmsLength = defaultSmsGwConfig.ChinaMobileSplit.Length;
            // The telecom fields are filled from the ChinaTelecomeSplit block.
            smsSplitChinaTelecomAttachedContent = defaultSmsGwConfig.ChinaTelecomeSplit.AttachedContent;
            smsSplitChinaTelecomAttachRule = defaultSmsGwConfig.ChinaTelecomeSplit.AttachedRule;
            smsSplitChinaTelecomEncoding = defaultSmsGwConfig.ChinaTelecomeSplit.Encoding;
            smsSplitChinaTelecomMultiAttached = defaultSmsGwConfig.ChinaTelecomeSplit.MultiAttached;
            smsSplitChinaTelecomSmsLength = defaultSmsGwConfig.ChinaTelecomeSplit.Length;
            smsSplitChinaUnicomAttachedContent = defaultSmsGwConfig.ChinaUnicomSplit.AttachedContent;
            smsSplitChinaUnicomAttachRule = defaultSmsGwConfig.ChinaUnicomSplit.AttachedRule;
            smsSplitChinaUnicomEncoding = defaultSmsGwConfig.ChinaUnicomSplit.Encoding;
            smsSplitChinaUnicomMultiAttached = defaultSmsGwConfig.ChinaUnicomSplit.MultiAttached;
            smsSplitChinaUnicomSmsLength = defaultSmsGwConfig.ChinaUnicomSplit.Length;

            needValidateSmsFuncs = sysConfigResult.NeedValidateSmsFuncs;

            // The configured flag is forced off when prodId equals any entry of
            // ConstContent.PRODID_JIANGXITY; the loop does not stop at the first match, which
            // gives the same result, and a null prodId matches nothing.
            callLogClassification = sysConfigResult.CallLogClassification;
            //对指定产品禁用通话记录的分类功能
            foreach (string p in ConstContent.PRODID_JIANGXITY)
            {
                if (p.Equals(prodId))
                {
                    callLogClassification = false;
                }
            }

            CallerConfig callerConfig = sysConfigResult.SmsCaller;
            // Depends on entID and phoneNumber, which the earlier loaders set.
            smsCaller = GetSmsCaller(callerConfig);

            // A fresh list on each call, so repeated loads do not pile up numbers; order follows
            // bindingTels, duplicates are kept, and bindingTels must be non-null here.
            outboundCallerList = new List<string>();
            foreach (string entTel in bindingTels)
            {
                // With filtering on, only numbers that MobileNumberHelper classifies as
                // MobileType.Other are kept; with it off, every binding number is kept.
                if (outboundCallbackNumberFilterCells)
                {
                    if (MobileNumberHelper.GetMobileTypeByNumber(entTel) == MobileType.Other)
                    {
                        outboundCallerList.Add(entTel);
                    }
                }
                else
                {
                    outboundCallerList.Add(entTel);
                }
            }
        }

        /// <summary>
        /// Not called by InitUserData; a null or empty signature is stored as given and replaced
        /// with entName only when SmsSignature is read.
        /// </summary>
        public void LoadSmsSignatureConfig(string smsSignature, bool isEnabled)
        {
            this.smsSignature = smsSignature;
            this.isSmsSignatureEnabled = isEnabled;
        }

        /// <summary>
        /// 默认回拨号码
        /// </summary>
        public string OutboundDefaultCallbackNumber
        {
            get { return outboundDefaultCallbackNumber; }
            set { outboundDefaultCallbackNumber = value; }
        }

        /// <summary>
        /// LoadSysConfig writes this property and the next three through their setters, from
        /// whichever product is in force; values set by other callers are overwritten on the next
        /// load.
        /// </summary>
        public string SmsOutSideProdInfoEnabled
        {
            get { return smsOutSideProdInfoEnabled; }
            set { smsOutSideProdInfoEnabled = value; }
        }

        public int SmsFreeAmount
        {
            get { return smsFreeAmount; }
            set { smsFreeAmount = value; }
        }

        public string SmsFreeAmountMessage
        {
            get { return smsFreeAmountMessage; }
            set { smsFreeAmountMessage = value; }
        }

        public int SmsSendLimit
        {
            get { return smsSendLimit; }
            set { smsSendLimit = value; }
        }

        /// <summary>
        /// This property and the next two are copied unchanged from the system configuration by
        /// LoadSysConfig.
        /// </summary>
        public int OutboundDisplayNumbeCronfig
        {
            get { return outboundDisplayNumbeCronfig; }
            set { outboundDisplayNumbeCronfig = value; }
        }

        public int OutboundCallbackNumberConfig
        {
            get { return outboundCallbackNumberConfig; }
            set { outboundCallbackNumberConfig = value; }
        }

        public bool OutboundCallbackNumberFilterCells
        {
            get { return outboundCallbackNumberFilterCells; }
            set { outboundCallbackNumberFilterCells = value; }
        }

        /// <summary>
        /// No loader in this class sets it, so it keeps whatever a caller last assigned.
        /// </summary>
        public bool IsUDBLogin
        {
            get { return isUDBLogin; }
            set { isUDBLogin = value; }
        }

        /// <summary>
        /// LoadSysConfig has already cleared this for the products listed in
        /// ConstContent.PRODID_JIANGXITY.
        /// </summary>
        public bool CallLogClassification
        {
            get { return callLogClassification; }
        }

        public EntType EntType
        {
            get { return entType; }
        }

        /// <summary>
        /// 用户数据文件夹地址
        /// </summary>
        public string UserDataFolder
        {
            // No loader here sets this folder or UserDatabasePath; both keep what callers assign.
            get { return userDataFolder; }
            set { userDataFolder = value; }
        }

        /// <summary>
        /// 省份ID
        /// </summary>
        public string AdId
        {
            // Read-only; only LoadClientLoginResult sets it.
            get { return adId; }
        }

        /// <summary>
        /// 管理员是否有权限打开外呼
        /// </summary>
        public bool OutboundOnAdmin
        {
            get { return outboundOnAdmin; }
        }

        /// <summary>
        /// 是否是默认密码
        /// </summary>
        public bool IsDefaultPwd
        {
            get { return isDefaultPwd; }
            set { isDefaultPwd = value; }
        }
    
        /// <summary>
        /// 中国移动发送短信长信息时，附带的信息
        /// </summary>
        public string SmsSplitChinaMobileAttachedContent
        {
            get { return smsSplitChinaMobileAttachedContent; }
        }

        /// <summary>
        /// 中国移动发送短信长信息时，附带信息的编码格式
        /// </summary>
        public string SmsSplitChinaMobileEncoding
        {
            get { return smsSplitChinaMobileEncoding; }
        }

        /// <summary>
        /// The split settings are read-only and hold the values from the last LoadSysConfig call;
        /// until that call they are zero, false and empty strings.
        /// </summary>
        public string SmsSplitChinaMobileAttachRule
        {
            get
            {
                return smsSplitChinaMobileAttachRule;
            }
        }
        public bool SmsSplitChinaMobileMultiAttached
        {
            get
            {
                return smsSplitChinaMobileMultiAttached;
            }
        }
        public int SmsSplitChinaMobileSmsLength
        {
            get
            {
                return smsSplitChinaMobileSmsLength;
            }
        }
        public string SmsSplitChinaUnicomAttachedContent
        {
            get { return smsSplitChinaUnicomAttachedContent; }
        }

        public string SmsSplitChinaUnicomEncoding
        {
            get { return smsSplitChinaUnicomEncoding; }
        }

        public string SmsSplitChinaUnicomAttachRule
        {
            get
            {
                return smsSplitChinaUnicomAttachRule;
            }
        }
        public bool SmsSplitChinaUnicomMultiAttached
        {
            get
            {
                return smsSplitChinaUnicomMultiAttached;
            }
        }
        public int SmsSplitChinaUnicomSmsLength
        {
            get
            {
                return smsSplitChinaUnicomSmsLength;
            }
        }
        public string SmsSplitChinaTelecomAttachedContent
        {
            get { return smsSplitChinaTelecomAttachedContent; }
        }

        public string SmsSplitChinaTelecomEncoding
        {
            get { return smsSplitChinaTelecomEncoding; }
        }

        public string SmsSplitChinaTelecomAttachRule
        {
            get
            {
                return smsSplitChinaTelecomAttachRule;
            }
        }
        public bool SmsSplitChinaTelecomMultiAttached
        {
            get
            {
                return smsSplitChinaTelecomMultiAttached;
            }
        }
        public int SmsSplitChinaTelecomSmsLength
        {
            get
            {
                return smsSplitChinaTelecomSmsLength;
            }
        }
        //挂机短信黑名单
        public bool HangupSmsBlackListEnabled
        {
            get { return hangupSmsBlackListEnabled; }
        }

        /// <summary>
        /// Null until LoadSysConfig runs; the getter returns the stored list itself, so a caller
        /// that modifies it changes what every other reader sees.
        /// </summary>
        public List<string> OutboundCallerList
        {
            get { return outboundCallerList; }
        }

        public string EntAlias
        {
            get { return entAlias; }
        }


        /// <summary>
        /// Derived from the product Funcs by GetHangupSmsEnable.
        /// </summary>
        public bool IsHangupSmsEnabled
        {
            get { return isHangupSmsEnabled; }
        }

        /// <summary>
        /// Can stay null when neither product carries a tariff reminder.
        /// </summary>
        public string SmsTariffRemind
        {
            get { return smsTariffRemind; }
        }



        /// <summary>
        /// 企业管理员手机号
        /// </summary> 
        public string AdminNumber
        {
            get { return adminNumber; }
            set { adminNumber = value; }
        }
        /// <summary>
        /// 企业短信联系人手机号码
        /// </summary> 
        public string LinkTel
        {
            get { return linkTel; }
            set { linkTel = value; }
        }
        /// <summary>
        /// 当前企业是否已开通
        /// </summary> 
        public bool Opened
        {
            get
            {
                return opened;
            }
            set { opened = value; }
        }

        /// <summary>
        /// The gateway URL and the limits below reflect the last LoadSysConfig call; those with
        /// setters can be changed afterwards until the next load replaces them.
        /// </summary>
        public string SmsGwUrl
        {
            get { return smsGwUrl; }
        }

        public string SmsOnceLimitMessage
        {
            get { return this.smsOnceLimitMessage; }
            set { smsOnceLimitMessage = value; }
        }
        public int SmsOnceLimit
        {
            get
            {
                return this.smsOnceLimit;
            }
        }

        public string SmsDailyLimitMessage
        {
            get { return this.smsDailyLimitMessage; }
            set { this.smsDailyLimitMessage = value; }
        }
        public int SmsDailyLimit
        {
            get
            {
                return this.smsDailyLimit;
            }
        }

        public int SmsMonthlyLimit
        {
            get { return this.smsMonthlyLimit; }
            set { this.smsMonthlyLimit = value; }
        }

        public string SmsMonthlyLimitMessage
        {
            get { return this.smsMonthlyLimitMessage; }
            set { this.smsMonthlyLimitMessage = value; }
        }

        public int SmsHourLimit
        {
            get { return this.smsHourLimit; }
            set { this.smsHourLimit = value; }
        }

        public string SmsHourLimitMessage
        {
            get { return this.smsHourLimitMessage; }
            set { this.smsHourLimitMessage = value; }
        }

        /// <summary>
        /// The NotCT limits are separate monthly, daily and hourly counters with their own
        /// messages, copied from the default gateway alongside the general limits.
        /// </summary>
        public int SmsLimitNotCTMonth
        {
            get { return this.smsLimitNotCTMonth; }
            set { this.smsLimitNotCTMonth = value; }
        }

        public string SmsLimitNotCTMonthMessage
        {
            get { return this.smsLimitNotCTMonthMessage; }
            set { this.smsLimitNotCTMonthMessage = value; }
        }

        public int SmsLimitNotCTDaily
        {
            get { return this.smsLimitNotCTDaily; }
            set { this.smsLimitNotCTDaily = value; }
        }

        public string SmsLimitNotCTDailyMessage
        {
            get { return this.smsLimitNotCTDailyMessage; }
            set { this.smsLimitNotCTDailyMessage = value; }
        }

        public int SmsLimitNotCTInHour
        {
            get { return this.smsLimitNotCTInHour; }
            set { this.smsLimitNotCTInHour = value; }
        }

        public string SmsLimitNotCTInHourMessage
        {
            get { return this.smsLimitNotCTInHourMessage; }
            set { this.smsLimitNotCTInHourMessage = value; }
        }

        /// <summary>
        /// Whether the product in force permits a signature, as opposed to IsSmsSignatureEnabled,
        /// which comes from LoadSmsSignatureConfig.
        /// </summary>
        public bool IsSmsSignatureCanShow
        {
            get { return isSmsSignatureCanShow; }
        }

        /// <summary>
        /// True only when outbound is off in the product in force but a reminder is requested;
        /// OutboundRemindMsg holds the text for that case.
        /// </summary>
        public bool IsOutboundShowRemind
        {
            get { return isOutboundShowRemind; }
        }

        public string OutboundRemindMsg
        {
            get { return outboundRemindMsg; }
        }

        public bool IsSmsSignatureEnabled
        {
            get { return isSmsSignatureEnabled; }
        }

        public string SmsSignature
        {
            get
            {
                // The getter writes the fallback back into smsSignature, so once it has been read
                // while empty it keeps returning that enterprise name even if entName changes
                // later; only LoadSmsSignatureConfig replaces it.
                if (string.IsNullOrEmpty(smsSignature))
                {
                    smsSignature = entName;//如果空则使用企业名称
                }
                return smsSignature;
            }
        }



        /// <summary>
        /// 个性化扩展字段
        /// 如UMP需在%%之间的字典在outlook显示
        /// </summary> 
        public string FuncExt
        {
            get { return funcExt; }
            set { funcExt = value; }
        }

        /// <summary>
        /// 用户数据库地址
        /// </summary> 
        public string UserDatabasePath
        {
            get { return userDatabasePath; }
            set { userDatabasePath = value; }
        }
        /// <summary>
        /// 经销商ID
        /// </summary> 
        public string SdId
        {
            get { return sdId; }
            set { sdId = value; }

        }
        /// <summary>
        /// 短信主叫号码配置情况
        /// </summary> 
        public string SmsCaller
        {
            get { return smsCaller; }
            set { smsCaller = value; }
        
        }
        /// <summary>
        /// 企业是否绑定供绑定外呼时查询历史记录时查询本机的的号码
        /// </summary>
        public bool BoundHisShowMyNumber
        {
            // The exact negation of IsSingleEnterprise, so it is true for merged enterprises and
            // for any agentTelCount other than "1".
            get
            {
                return !IsSingleEnterprise;
            }
        }
        /// <summary>
        /// 该用户所在的企业名称
        /// </summary> 
        public string EntName
        {
            get { return entName; }
            set { entName = value; }
        }

        /// <summary>
        /// 应用节点URL
        /// </summary> 
        public string AppNodeUrl
        {
            get { return appNodeUrl; }
            set { appNodeUrl = value; }
        }

        /// <summary>
        /// 该用户所在的企业ID
        /// </summary> 
        public string EntID
        {
            get { return entID; }
            set { entID = value; }
        }
        /// <summary>
        /// 该用户在企业内的软件电话号码
        /// </summary> 
        public string PhoneNumber
        {
            get { return phoneNumber; }
            set { phoneNumber = value; }
        }
        /// <summary>
        /// 该用户的登录密码
        /// </summary>
        public string Password
        {
            get { return password; }
            set { password = value; }
        }
        /// <summary>
        /// 该用户的登录名
        /// </summary>  
        public string LoginUserName
        {
            get { return loginUserName; }
            set { loginUserName = value; }
        }

        /// <summary>
        /// 该用户在企业内的ID
        /// </summary> 
        public string UserID
        {
            get { return userID; }
            set { userID = value; }
        }

        /// <summary>
        /// 开关：外呼是否打开
        /// </summary>
        public bool IsOutboundEnabled
        {
            get { return isOutboundEnabled; }
        }

        /// <summary>
        /// 开关：是否启用短信发送功能
        /// </summary> 
        public bool IsSmsEnabled
        {
            get { return isSmsEnabled; }
        }

        /// <summary>
        /// 这个用户是否有管理员权限
        /// </summary> 
        public bool IsAdmin
        {
            get
            {
                // Only UserRole.Admin counts; LoadSysConfig uses this, so userRole must already be
                // loaded.
                if (userRole == UserRole.Admin) return true;
                else return false;
            }
        }

        /// <summary>
        /// 该地区的区号
        /// </summary> 
        public string AreaCode
        {
            get { return areaCode; }
            set { areaCode = value; }

        }

        /// <summary>
        /// 是否是单个企业类型的用户
        /// </summary>
        /// <returns>是否是单个企业</returns> 
        public bool IsSingleEnterprise
        {
            get
            {
                // Example: merged false with agentTelCount "1" gives true; merged true gives false
                // for any count; a null, empty or "2" count gives false.
                if (merged) return false;//合并协议用户不属于独有企业
                else if (!string.IsNullOrEmpty(agentTelCount) && agentTelCount.Equals("1")) return true;
                else return false;

            }
        }

        /// <summary>
        /// 电话通信器列表
        /// </summary>
        public PhoneWapper[] PhoneWapperList
        {
            get { return phoneWapperList; }
            set { phoneWapperList = value; }
        }

        /// <summary>
        /// 设置或获取指定的电话通信器（根据坐席工号）
        /// </summary>
       public PhoneWapper SpecifyPhoneWapper
        {
            get { return m_PhoneWapper; }
            set { m_PhoneWapper = value; }

        }


       /// <summary>
       /// 该功能是否需要验证
       /// </summary>
       /// <param name="funcName">功能名</param>
       public bool GetFuncIsNeedValidate(string funcName)
       {
           // An empty funcName never needs validation; an empty configured list means every named
           // function does; otherwise the name is searched as a substring, so with the list
           // "smsSend,smsHangup" both "smsHangup" and the fragment "smsH" return true.
           if (string.IsNullOrEmpty(funcName))
               return false;
           else if (string.IsNullOrEmpty(needValidateSmsFuncs))
               return true;
           else if (needValidateSmsFuncs.IndexOf(funcName) >= 0)
               return true;
           else
               return false;
       }
       #region private

       /// <summary>
       /// Returns entID in every case but one: when caller selection is disabled and the default
       /// caller is "telNo" or "cellNo", it returns phoneNumber. Example: SelectEnabled true with
       /// DefaultCaller "telNo" still gives entID; SelectEnabled false with any other DefaultCaller
       /// falls through to entID.
       /// </summary>
       private string GetSmsCaller(CallerConfig scConfig)
       {
           if (!scConfig.SelectEnabled)
           {
               if (string.IsNullOrEmpty(scConfig.DefaultCaller))
               {
                   return this.entID;
               }
               else if (scConfig.DefaultCaller.Equals("accessNo"))
               {
                   return this.entID;
               }
               else if (scConfig.DefaultCaller.Equals("telNo") || scConfig.DefaultCaller.Equals("cellNo"))
               {
                   return this.phoneNumber;
               }
           }
           return this.entID;
       }

       /// <summary>
       /// When telProdEnabled is true the telephone product's answer replaces the enterprise
       /// product's, matching how LoadSysConfig derives isSmsEnabled; a null Funcs counts as not
       /// containing the marker.
       /// </summary>
       private bool GetHangupSmsEnable(ProdInfo entProd, ProdInfo telProd)
       {
           bool isEnabled = (entProd.Funcs != null) && entProd.Funcs.Contains("smsHangup_bz");
           if (telProdEnabled) isEnabled = (telProd.Funcs != null) && telProd.Funcs.Contains("smsHangup_bz");
           return isEnabled;
       }

       /// <summary>
       /// Same rule as GetHangupSmsEnable, testing a different function marker.
       /// </summary>
       private bool GetSmsSignatureCanShow(ProdInfo entProd, ProdInfo telProd)
       {
           bool isEnabled = (entProd.Funcs != null) && entProd.Funcs.Contains("smsSignature_bz");
           if (telProdEnabled) isEnabled = (telProd.Funcs != null) && telProd.Funcs.Contains("smsSignature_bz");
           return isEnabled;
       }
      
       
       #endregion
    }
}
