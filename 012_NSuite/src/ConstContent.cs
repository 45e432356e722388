/*
 * Holds the program's fixed Chinese display text (login progress and failure messages, call-log
 * labels, task-management choices, tooltips, report titles and setup prompts) along with a few
 * settings such as area ID lists, helper tool file names and product IDs. Every member is const or
 * static and is read through the type name, so no instance, setup or call order is involved. Const
 * strings are copied into each calling assembly when it is compiled. IsShowUnAcceptStatus and
 * PRODID_JIANGXITY are ordinary static fields that can change at runtime and are shared by the
 * whole process.
 */
namespace NSuite
{
    /// <summary>
    /// 常量内容
    /// </summary>
    public sealed class ConstContent
    {
        #region Login Page(winLoginHandler)
        /// <summary>
        /// Login Adreess
        /// </summary>
        public const string SDM_LOGINREQUESTING = "正在查找服务器......";
        /// <summary>
        /// Each login stage here (finding the server, parsing its reply, help-desk login,
        /// push-server login, parsing the login result) has its own in-progress, success and
        /// failure strings.
        /// </summary>
        public const string SDM_LOGINREQUESTSUCCESS = "查找服务器成功.";
        public const string SDM_LOGINREQUESTFAIL = "查找服务器失败.";


        /// <summary>
        /// Parse Login Result
        /// </summary>
        public const string SDM_PARSING = "正在解析服务器信息......";
        public const string SDM_PARSESUCCESS = "解析服务器信息成功.";
        public const string SDM_PARSEFAIL = "解析服务器信息失败.";

        /// <summary>
        /// Select Phone Number
        /// </summary>
        public const string PHONEWAPPER_INVALID = "注册的电话号码无效.";
        public const string PHONEWAPPER_SPECIFYING = "正在选择电话号码.";
        /// <summary>
        /// ONLYONE and SPECIFIED hold identical text, so the displayed message alone does not tell
        /// the two cases apart.
        /// </summary>
        public const string PHONEWAPPER_ONLYONE = "获取已注册的号码成功.";
        public const string PHONEWAPPER_SPECIFIED = "获取已注册的号码成功.";
        public const string PHONEWAPPER_ABNEGATED = "请点击登录按钮进入系统.";

        /// <summary>
        /// HelpDesk Login
        /// </summary>
        public const string HELPDESK_LOGINREQUESTING = "正在登录到服务器......";
        public const string HELPDESK_LOGINREQUESTSUCCESS = "成功登录到服务器.";
        public const string HELPDESK_LOGINREQUESTFAIL = "登录失败.";

        /// <summary>
        /// PushServer Login
        /// </summary>
        public const string PUSHSERVER_LOGINREQUESTING = "正在登录到电话服务......";
        /// <summary>
        /// PUSHSERVER_LOGINREQUESTFAIL has the same text as HELPDESK_LOGINREQUESTFAIL but is a
        /// separate constant, so changing one leaves the other as it is.
        /// </summary>
        public const string PUSHSERVER_LOGINREQUESTSUCCESS = "登录成功,进入主界面......";
        public const string PUSHSERVER_LOGINREQUESTFAIL = "登录失败.";

        /// <summary>
        /// Parse HelpDesk Result
        /// </summary>
        public const string HELPDESK_PARSING = "正在解析登录信息......";
        public const string HELPDESK_PARSESUCCESS = "解析登录信息成功.";
        /// <summary>
        /// PARSESUCCESS2 differs from PARSESUCCESS only by adding that the main screen is being
        /// entered.
        /// </summary>
        public const string HELPDESK_PARSESUCCESS2 = "解析登录信息成功,进入主界面......";
        public const string HELPDESK_PARSEFAIL = "解析登录信息失败.";
        /// <summary>
        /// Login Faild Information
        /// </summary>
        public const string SDM_PARSEFAIL_NETNOTAVAILABLE = "服务目前不可访问.";
        /// <summary>
        /// The SDM_PARSEFAIL_* strings give one message for each reason a server lookup can be
        /// rejected; this class only holds the text and does no mapping from reply codes to
        /// messages.
        /// </summary>
        public const string SDM_PARSEFAIL_DISPATCHERROR = "接口发生异常.";
        public const string SDM_PARSEFAIL_TENANTNOEXIST = "企业不存在或者已被注销.";
        public const string SDM_PARSEFAIL_USERNOTEXIST = "用户不存在.";
        public const string SDM_PARSEFAIL_PASSWORDNOTRIGHT = "用户密码不正确.";
        public const string SDM_PARSEFAIL_SERVICEEXPIRED = "企业已经超过服务有效期.";
        public const string SDM_PARSEFAIL_LICENCEFULL = "企业登录许可已达上限.";
        public const string SDM_PARSEFAIL_NOLAUNCHED = "企业尚未到达服务开通日期";
        public const string SDM_PARSEFAIL_ARGUMENTERROR = "参数不正确.";
        public const string SDM_PARSEFAIL_INFOFORMATERROR = "返回的登录信息格式不正确.";
        /// <summary>
        /// Unlike most neighbouring messages, which end with an ASCII period, this one uses
        /// full-width Chinese punctuation.
        /// </summary>
        public const string SDM_APPTYPE_ERROR = "登录失败，未在新版本开户。";
        /// <summary>
        /// 多个用户对应一个登录名
        /// </summary>
        public const string SDM_PARSEFAIL_FIXMOREENTERPRISE = "该登录信息对应多个企业";
        /// <summary>
        /// 多个企业对应一个登录名
        /// </summary>
        public const string SDM_PARSEFAIL_FIXMOREUSER = "该登录信息对应多个用户";
        /// <summary>
        /// 账号被暂停
        /// </summary>
        public const string SDM_PARSEFIAL_INVALID = "此电话号码已被暂停.";

        /// <summary>
        /// Parse HelpDesk Login Result
        /// </summary>
        public const string HELPDESK_PARSERESULT_NETNOTAVAILABLE = "服务目前不可访问.";
        /// <summary>
        /// The HELPDESK_PARSERESULT_* set repeats the SDM_PARSEFAIL_* texts for an unavailable
        /// service and for wrong arguments as separate constants, so each set can be edited without
        /// affecting the other.
        /// </summary>
        public const string HELPDESK_PARSERESULT_LOGINSUCCESS = "登录成功.";
        /// <summary>
        /// 其它异常
        /// </summary>
        public const string HELPDESK_PARSERESULT_SERVEREXCEPTION = "服务器异常.";
        public const string HELPDESK_PARSERESULT_INVALIDUSER = "该用户为非法用户.";
        public const string HELPDESK_PARSERESULT_KILLSAMEUSERFAIL = "踢出相同用户失败.";
        public const string HELPDESK_PARSERESULT_TARGETNOACTIVED = "该企业尚未激活.";
        public const string HELPDESK_PARSERESULT_ARGUMENTERROR = "参数不正确.";

        /// <summary>
        /// 网络未连接FOR Login
        /// </summary>
        public const string LOGIN_NETNOTAVAILABLE = "请检查您的网络是否已正确连接.";
        #endregion

        /// <summary>
        /// Labels for call records: read state, called back, and answered or unanswered calls in
        /// each direction; ALLBOUND names the choice that covers every call.
        /// </summary>
        public const string NOCONTACTNAME = "未知姓名";
        public const string ISREAD = "已读";
        public const string NOREAD = "未读";
        public const string CALLBACK = "已回呼";
        public const string INBOUNDNOANSWER = "未接来电";
        public const string INBOUNDANSWER = "已接来电";
        public const string OUTBOUNDNOANSWER = "呼出未接电话";
        public const string OUTBOUNDANSWER = "呼出电话";
        public const string ALLBOUND = "所有通话";

        #region 任务管理
        /// <summary>
        /// 今日完成
        /// </summary>
        public const string TODAY = "今日完成";
        /// <summary>
        /// 明日完成
        /// </summary>
        public const string TOMORROW = "明日完成";
        /// <summary>
        /// 本周完成
        /// </summary>
        public const string THISWEEK = "本周完成";
        /// <summary>
        /// 下周完成
        /// </summary>
        public const string NEXTWEEK = "下周完成";
        /// <summary>
        /// 自定义
        /// </summary>
        public const string CUSTOM = "自定义";

        /// <summary>
        /// FINISH, DELETE and VIEW label actions taken on a task, as distinct from the due-date
        /// choices above them.
        /// </summary>
        public const string FINISH = "已经完成";
        public const string DELETE = "删除任务";
        public const string VIEW = "查看任务";
        /// <summary>
        /// Unlike its neighbours, this is a writable static field and not a constant. Any code may
        /// change it at runtime, and every reader in the process then sees the new value. It starts
        /// as true.
        /// </summary>
        public static bool IsShowUnAcceptStatus = true;

        #region Tooltips

        /// <summary>
        /// Short tooltip texts for the delete, edit and send-SMS actions.
        /// </summary>
        public const string TOOLTIPS_DELETED = "删除";
        public const string TOOLTIPS_EDIT = "修改";
        public const string TOOLTIPS_SENDSMS = "发送短信";

        #endregion

        #endregion

        public const string NEEDNEXTWORK = "需后续工作";
        public const string YELLOWPAGEINFO = "数据来自号码百事通";

        /// <summary>
        ///MainForm 中标题
        /// </summary>
        public const string MAINTITLE = "旺铺助手";

        public const string WebSiteAddr = "http://shophelper.example/";
        public const string OFFLINE = "脱机";

        /// <summary>
        /// 机电报表直接导出功能增加,用于选择数据导出工具
        /// </summary>
        public const string IMPORTTOOLFOREXCEL = "DataImportForExcel.exe";
        /// <summary>
        /// IMPORTTOOLFOREXCEL and EXPORTTOOLFOREXCEL are bare executable file names with no
        /// directory part, so where the files are found depends on how the caller starts them.
        /// </summary>
        public const string EXPORTTOOLFOREXCEL = "DataExportForExcel.exe";
        /// <summary>
        /// The value is identical to the constant's name, so it reads as an identifier rather than
        /// as display text.
        /// </summary>
        public const string NOTIFYIMPORTFINISH = "NOTIFYIMPORTFINISH";

        #region 报表预览标题
        /// <summary>
        /// Titles for report previews: sales totals, product and customer sales rankings, and call
        /// statistics.
        /// </summary>
        public const string REPORTFORSALE = "销售额统计";
        public const string REPORTFORPRODUCT = "产品销售排行";
        public const string REPORTFORCUSTOMER = "客户销售排行";
        public const string REPORTFORBOUND = "通话统计";
        #endregion

        /// <summary>
        /// 当找不到联系人时需要添加的remarkId
        /// </summary>
        #region 地区
        /// <summary>
        /// 安徽地区
        /// </summary>
        public const string ADIDFORAREA_ANHUI = "8";
        /// <summary>
        /// 电信上海
        /// </summary>
        public const string ADIDFORAREA_SHANGHAI = "7";
        /// <summary>
        /// 电信江西对应的地区
        /// </summary>
        public const string ADID_JIANGXI = "10,61,74,80,82,92,93,94,95,96,97,99";

        /// <summary>
        /// 恢复短信发送提示功能的地区
        /// </summary>
        public const string AREAFORAREA_SMSPROMPT = "0591,0592,0593,0594,0595,0596,0597,0598,0599";
        #endregion

        /// <summary>
        /// 要添加评分信息的产品ID
        /// </summary>
        public static string[] PRODID_JIANGXITY = new string[] { "JXTY_B_10","JXTY_B_30","JXTY_B_50","JXTY_B_20" };

        /// <summary>
        /// Nested static class holding prompts for password recovery, single- or multi-user mode,
        /// special numbers and setup steps; its members are reached as
        /// ConstContent.ConstInfoInMay.Name.
        /// </summary>
        public static class ConstInfoInMay
        {
            /// <summary>
            /// The embedded \r\n splits this prompt over two lines in any control that honours line
            /// breaks.
            /// </summary>
            public const string REGETPASSINFO = "如果您忘记密码，请点击此处获\r\n取短信密码进行登录";
            public const string REPWD_PLSINPUT = "请输入您的登录电话号码和老板手机号码";

            public const string SINGLE_MODLE = "进入普通模式";
            public const string MUILITY_MODEL = "进入多用户模式";
            /// <summary>
            /// The full-width brackets are part of these values themselves, so any text built from
            /// them already includes the brackets.
            /// </summary>
            public const string SPECIAL_NO_MANAGE = "【管理手机号】";
            public const string SPECIAL_NO_BIND = "【开户号码绑定号码】";
            public const string SPECIAL_MOBILE_APPNAME = "电信号码";

            public const string SPECIAL_MANAGERNO = "经营短信";

            /// <summary>
            /// Step titles for confirming and configuring the business SMS number and for importing
            /// the contact list.
            /// </summary>
            public const string STEP_ADMIN_1 = "确认经营短信号码";
            public const string STEP_ADMIN_2 = "配置经营短信号码";
            public const string STEP_Import = "导入联系人名单";

            /// <summary>
            /// These flags are const, so their values are compiled into each caller and any test of
            /// them is settled at build time; changing them requires rebuilding every assembly that
            /// reads them.
            /// </summary>
            public const bool TestControlSingle = true;
            public const bool APPLICATIONTEST = false;
        }
    }
}
