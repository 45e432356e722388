/*
 * Holds process-wide settings as one set of public static fields that any code in the assembly can
 * read or assign. The groups cover session values, help-desk account and product values, SMS
 * gateway and upgrade settings, enterprise configuration, bulletin texts and a few flags. Every
 * string starts as string.Empty and every flag has a fixed default, so a read before any
 * assignment yields those values rather than null. Nothing here loads, validates or synchronizes
 * the values; they change only when other code assigns them.
 */
namespace NSuite
{
    /// <summary>
    /// Creating an instance gains nothing, because every member except the constructor is static or
    /// const and instances carry no state.
    /// </summary>
    public class ConstUnite
    {
        /// <summary>
        /// As a const, the value is copied into each referencing assembly at compile time, so a
        /// change reaches that assembly only after it is rebuilt.
        /// </summary>
        public   const string WebSiteAddr = "http://wp.portal.example/";

        /// <summary>
        /// Empty public constructor, so the class can still be created with new even though it
        /// holds no instance data.
        /// </summary>
        public ConstUnite()
        {
            
        }


        /// <summary>
        /// The sdm_ fields form one group. A test with string.IsNullOrEmpty treats an unset field
        /// and one deliberately set to empty the same way.
        /// </summary>
        public static string sdm_appType = string.Empty;
        public static string sdm_entId = string.Empty;
        public static string sdm_loginName = string.Empty;
        public static string sdm_agentTel = string.Empty;
        public static string sdm_tokenId = string.Empty;
        public static string sdm_sessionIdOfSameUser = string.Empty;
        public static string sdm_nodeUrlOfSameUser = string.Empty;
        public static string sdm_appNodeUrl = string.Empty;
        public static string sdm_pushNodeUrl = string.Empty;
        
        /// <summary>
        /// The helpdesk_ fields share some names with sdm_ ones (entId, loginName, agentTel) but
        /// are separate storage, so assigning one leaves the other unchanged.
        /// </summary>
        public static string helpdesk_entId = string.Empty;
        public static string helpdesk_entName = string.Empty;
        public static string helpdesk_entAlias = string.Empty;
        public static string helpdesk_entShortName = string.Empty;
        public static string helpdesk_entType = string.Empty;
        public static string helpdesk_sdId = string.Empty;
        public static string helpdesk_adId = string.Empty;
        public static string helpdesk_areaCode = string.Empty;
        public static string helpdesk_telCode = string.Empty;
        public static string helpdesk_weatherCode = string.Empty;
        public static string helpdesk_agentTel = string.Empty;
        /// <summary>
        /// This is a count kept as text, so consumers must parse it, and int.Parse on the initial
        /// string.Empty throws FormatException.
        /// </summary>
        public static string helpdesk_agentTelCount = string.Empty;
        public static string helpdesk_bindingTels = string.Empty;
        public static string helpdesk_terminalType = string.Empty;
        public static string helpdesk_loginName = string.Empty;
        public static string helpdesk_userId = string.Empty;
        public static string helpdesk_userRole = string.Empty;
        
        /// <summary>
        /// Enterprise product settings; these four fields mirror the helpdesk_telProd_ group one
        /// for one.
        /// </summary>
        public static string helpdesk_entProd_prodId = string.Empty;
        public static string helpdesk_entProd_smsFreeAmount = string.Empty;
        public static string helpdesk_entProd_smsSendLimit = string.Empty; 
        public static string helpdesk_entProd_funcs = string.Empty;
        
        /// <summary>
        /// The same four settings as the entProd group, held separately.
        /// </summary>
        public static string helpdesk_telProd_prodId = string.Empty;
        public static string helpdesk_telProd_smsFreeAmount = string.Empty;
        public static string helpdesk_telProd_smsSendLimit = string.Empty;
        public static string helpdesk_telProd_funcs = string.Empty;
        
        //-sysconfig
        public static string sysconfig_telProdEnabled = string.Empty;
        /// <summary>
        /// The sysconfig_ switches are strings rather than bools, so what they mean depends on how
        /// consumers compare the text.
        /// </summary>
        public static string sysconfig_smsOnAdmin = string.Empty;
        public static string sysconfig_outboundOnAdmin = string.Empty;
        public static string sysconfig_needValidateSmsFuncs = string.Empty;
        /// <summary>
        /// The defaultSmsgw fields describe one gateway: name, URL, signature, split settings and
        /// send limits.
        /// </summary>
        public static string sysconfig_defaultSmsgw = string.Empty;
        public static string sysconfig_defaultSmsgw_url = string.Empty;
        public static string sysconfig_defaultSmsgw_signature = string.Empty;
        /// <summary>
        /// Split settings come as one set of four per name suffix: length, encoding, multiAttached
        /// and attachedContent. Lengths and limits are numbers stored as text.
        /// </summary>
        public static string sysconfig_defaultSmsgw_splitConfig_chinaMobile_length = string.Empty;
        public static string sysconfig_defaultSmsgw_splitConfig_chinaMobile_encoding = string.Empty;
        public static string sysconfig_defaultSmsgw_splitConfig_chinaMobile_multiAttached = string.Empty;
        public static string sysconfig_defaultSmsgw_splitConfig_chinaMobile_attachedContent = string.Empty;
        public static string sysconfig_defaultSmsgw_splitConfig_chinaUnicom_length = string.Empty;
        public static string sysconfig_defaultSmsgw_splitConfig_chinaUnicom_encoding = string.Empty;
        public static string sysconfig_defaultSmsgw_splitConfig_chinaUnicom_multiAttached = string.Empty;
        public static string sysconfig_defaultSmsgw_splitConfig_chinaUnicom_attachedContent = string.Empty;
        /// <summary>
        /// Each send limit pairs a limit with a message, for three periods: a month, a day and one
        /// send.
        /// </summary>
        public static string sysconfig_defaultSmsgw_sendLimit_aMonth_limit = string.Empty;
        public static string sysconfig_defaultSmsgw_sendLimit_aMonth_message = string.Empty;
        public static string sysconfig_defaultSmsgw_sendLimit_aDay_limit = string.Empty;
        public static string sysconfig_defaultSmsgw_sendLimit__aDay_message = string.Empty;
        public static string sysconfig_defaultSmsgw_sendLimit_oneTime_limit = string.Empty;
        public static string sysconfig_defaultSmsgw_sendLimit_oneTime_message = string.Empty;
        /// <summary>
        /// This block repeats the defaultSmsgw layout field for field, so code that reads both
        /// finds the same suffixes under each prefix.
        /// </summary>
        public static string sysconfig_packageSmsgw = string.Empty;
        public static string sysconfig_packageSmsgw_url = string.Empty;
        public static string sysconfig_packageSmsgw_signature = string.Empty;
        public static string sysconfig_packageSmsgw_splitConfig_chinaMobile_length = string.Empty;
        public static string sysconfig_packageSmsgw_splitConfig_chinaMobile_encoding = string.Empty;
        public static string sysconfig_packageSmsgw_splitConfig_chinaMobile_multiAttached = string.Empty;
        public static string sysconfig_packageSmsgw_splitConfig_chinaMobile_attachedContent = string.Empty;
        public static string sysconfig_packageSmsgw_splitConfig_chinaUnicom_length = string.Empty;
        public static string sysconfig_packageSmsgw_splitConfig_chinaUnicom_encoding = string.Empty;
        public static string sysconfig_packageSmsgw_splitConfig_chinaUnicom_multiAttached = string.Empty;
        public static string sysconfig_packageSmsgw_splitConfig_chinaUnicom_attachedContent = string.Empty;
        public static string sysconfig_packageSmsgw_sendLimit_aMonth_limit = string.Empty;
        public static string sysconfig_packageSmsgw_sendLimit_aMonth_message = string.Empty;
        public static string sysconfig_packageSmsgw_sendLimit_aDay_limit = string.Empty;
        public static string sysconfig_packageSmsgw_sendLimit__aDay_message = string.Empty;
        public static string sysconfig_packageSmsgw_sendLimit_oneTime_limit = string.Empty;
        public static string sysconfig_packageSmsgw_sendLimit_oneTime_message = string.Empty;
        
        /// <summary>
        /// Four upgrade settings: a URL plus product, terminal and area values.
        /// </summary>
        public static string sysconfig_clientUpgrade_url = string.Empty;
        public static string sysconfig_clientUpgrade_product = string.Empty;
        public static string sysconfig_clientUpgrade_terminal = string.Empty;
        public static string sysconfig_clientUpgrade_area = string.Empty;

        /// <summary>
        /// Each entconfig_ strategy has a parent field followed by its sub-fields, and nothing here
        /// keeps parent and children consistent.
        /// </summary>
        public static string entconfig_smsSignature = string.Empty;
        
        public static string entconfig_telSmsStrategy = string.Empty;
        public static string entconfig_telSmsStrategy_tel = string.Empty;
        public static string entconfig_telSmsStrategy_remindNumber = string.Empty;
        public static string entconfig_telSmsStrategy_remindRule = string.Empty;
        public static string entconfig_telSmsStrategy_limitNumber = string.Empty;
        
        /// <summary>
        /// The sub-fields split into a monthly limit pair and a remind triple of number, rule and
        /// message.
        /// </summary>
        public static string entconfig_entSmsStrategy = string.Empty;
        public static string entconfig_entSmsStrategy_limit_aMonth_number = string.Empty;
        public static string entconfig_entSmsStrategy_limit_aMonth_message = string.Empty;
        public static string entconfig_entSmsStrategy_remind_number = string.Empty;
        public static string entconfig_entSmsStrategy_remind_rule = string.Empty;
        public static string entconfig_entSmsStrategy_remind_message = string.Empty;
        //-entInfo
        public static string entInfo_linkTel = string.Empty;
        public static string entInfo_bindingTel = string.Empty;
        public static string entInfo_adminNo = string.Empty;
        
        // --entInfo_prod
        public static string entInfo_prod = string.Empty;
        /// <summary>
        /// These are the detail fields of entInfo_prod. Assigning entInfo_prod does not fill them;
        /// they stay string.Empty until set on their own.
        /// </summary>
        public static string entInfo_prod_prodId = string.Empty;
        public static string entInfo_prod_funcs = string.Empty;
        //--merger
        public static string entInfo_merger = string.Empty;
        public static string entInfo_merger_merged = string.Empty;
        public static string entInfo_merger_isMergedEnt = string.Empty;
        public static string entInfo_merger_mergedEntId = string.Empty;
        public static string entInfo_merger_mergedEntCatalog = string.Empty;
        //--funcInfo
        public static string entInfo_funcInfo = string.Empty;
        public static string entInfo_funcExt = string.Empty;
        
        
        //--prebulletin
        public static string prebulletin_bulletin = string.Empty;
        /// <summary>
        /// The pre- and post-bulletin groups use the same four suffixes and are stored
        /// independently of each other.
        /// </summary>
        public static string prebulletin_action = string.Empty;
        public static string prebulletin_popup = string.Empty;
        public static string prebulletin_rolling = string.Empty;
        //--postbulletin
        public static string postbulletin_bulletin = string.Empty;
        public static string postbulletin_action = string.Empty;
        public static string postbulletin_popup = string.Empty;
        public static string postbulletin_rolling = string.Empty;


        /// <summary>
        /// Two flags start true and three start false. As static initializers, these defaults hold
        /// from first use of the class until some code assigns them.
        /// </summary>
        public static bool IsCanOutBound = false;
        public static bool IsShowOutBoundLog = true;
        public static bool IsShowUnAcceptStatus = true;
        public static bool IsSwitchboard = false;
        public static bool IsAdminEnableSms = false;




    }
}
