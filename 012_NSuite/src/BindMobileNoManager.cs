/*
 * Keeps one process-wide record of the tenant's admin number, contact mobile, open flag and merger
 * status, and fills it by posting a query to the tenant service. HttpGetAdminNo sends the request
 * and parses the JSON reply. It writes the values into the shared AdminManageNoItem and MergerInfo
 * under lockObj2 and copies the product id into OnlineRunInfoHelper.RunInfo. It then raises
 * AdminNoGetSuccess or AdminNoGetFailed and sets AlreadyGet. Readers go through Instance and the
 * AdminNo, SingleBossNo and IsMerged properties, which give an empty string or false until a
 * successful query has filled the data.
 */
using System;
using ElraTra.Common.JSON;
using System.Collections.Specialized;

namespace NSuite
{
    public class BindMobileNoManager
    {
        private BindMobileNoManager()
        {
        }

        /// <summary>
        /// Created eagerly during type initialisation, so Instance never returns null, and the
        /// private constructor stops any second instance from being made.
        /// </summary>
        private static BindMobileNoManager _instance = new BindMobileNoManager();
        /// <summary>
        /// Static lock taken by the Instance and AdminManageNoItem getters; it guards only the
        /// reads of those references, not the contents of the item.
        /// </summary>
        private static object lockObj = new object();
        /// <summary>
        /// Appended to AppNodeUrl with no separator inserted, so AppNodeUrl must already end with
        /// one.
        /// </summary>
        private string GETTENANTINFO_ACTION = "tenant/query.action";
        private string GETADMINNO_PARAM = "adminNo";
        /// <summary>
        /// Per-instance lock guarding _alreadyGet and the writes HttpGetAdminNo makes to
        /// _adminManageNoItem; AdminNo and SingleBossNo read under it, so they don't see an item
        /// that is only partly filled.
        /// </summary>
        private object lockObj2 = new object();
        //自数据库中获取的数据保存的AdminManage对象
        private AdminManageNoItem _adminManageNoItem = new AdminManageNoItem();
        private string _adminNo = "";
        /// <summary>
        /// Replaced with a new object only when a reply carries a non-empty merger object;
        /// otherwise the previous value stays, and at first all its strings are empty.
        /// </summary>
        private MergerInfo mergerInfo = new MergerInfo();
        private bool _alreadyGet = false;

        /// <summary>
        /// 如果Timer执行，则判断此属性是否是True,如果是则不执行GetAdminNo,而是直接返回
        /// 如果在判断此属性是否是True时设置为true,可能会导致两次查询管理号码接口情况出现
        /// 此属性的设置在查询完管理号码接口后执行
        /// 因此将此属性的设置放入Instance.HttpGetAdminNo()方法中
        /// </summary>
        public bool AlreadyGet
        {
            get 
            {
                lock (lockObj2)
                {
                    return _alreadyGet;
                }
            }
            set
            {
                lock (lockObj2)
                {
                    _alreadyGet = value;
                }
            }
        }

        /// <summary>
        /// Returns BingManagerNo from the last successful query, or an empty string while that
        /// value is null or empty.
        /// </summary>
        public string AdminNo
        {
            get 
            { 
                lock(lockObj2) 
                {
                    if (null != Instance.AdminManageNoItem && !string.IsNullOrEmpty(Instance.AdminManageNoItem.BingManagerNo))
                    {
                        return Instance.AdminManageNoItem.BingManagerNo;
                    }
                    return "";
                }
            }
        }

        /// <summary>
        /// True only when Merged is exactly the string "true"; the comparison is ordinal and
        /// case-sensitive, so "True", "false" or an empty value all give false.
        /// </summary>
        public bool IsMerged
        {
            get
            {
                if (null == mergerInfo)
                    return false;
                else if (string.IsNullOrEmpty(mergerInfo.Merged))
                    return false;
                else if (mergerInfo.Merged.Equals("true"))
                    return true;
                else
                    return false;
            }

        }

        /// <summary>
        /// 管理号码
        /// </summary>
        public string SingleBossNo
        {
            // Prefers the admin number and falls back to the contact mobile. With BingManagerNo
            // empty and LinkTel "12345" it returns "12345"; with neither set it returns an empty
            // string.
            get 
            {
                lock(lockObj2) 
                {
                    if (null != Instance.AdminManageNoItem)
                    {
                        if (!string.IsNullOrEmpty(Instance.AdminNo))
                            return Instance.AdminNo;
                        if (!string.IsNullOrEmpty(Instance.AdminManageNoItem.LinkTel))
                            return Instance.AdminManageNoItem.LinkTel;
                    }
                    return "";
                }
            }
        }

        /// <summary>
        /// Returns the shared item itself, so callers see later updates and any change they make
        /// reaches every other reader.
        /// </summary>
        public AdminManageNoItem AdminManageNoItem
        {
            get
            {
                lock (lockObj)
                {
                    return _adminManageNoItem;
                }
            }
        }

        #region 实例

        public static BindMobileNoManager Instance
        {
            get
            { 
                lock (lockObj) 
                {
                    return _instance;
            	}
            }
        }

        #endregion

        #region public void HttpGetAdminNo()

        /// <summary>
        /// Of these events, HttpGetAdminNo raises only AdminNoGetSuccess and AdminNoGetFailed,
        /// synchronously on the calling thread.
        /// </summary>
        public event AdminNoGetSuccessEventHandler AdminNoGetSuccess;
        public event AdminNoGetFailEventHandler AdminNoGetFailed;
        public event AdminNoSetSuccessEventHandler AdminNoSetSuccess;
        public event AdminNoSetFailEventHandler AdminNoSetFail;
        public event AdminNoChangeEventHandler AdminNoChanged;

        /// <summary>
        /// 委托指向
        /// 1、查询管理号码成功
        /// 2、查询管理号码失败
        /// 3、设置管理号码成功
        /// 4、设置管理号码失败
        /// </summary>
        public delegate void AdminNoGetSuccessEventHandler();
        public delegate void AdminNoGetFailEventHandler();
        public delegate void AdminNoSetSuccessEventHandler();
        public delegate void AdminNoSetFailEventHandler(string info);
        public delegate void AdminNoChangeEventHandler();

        /// <summary>
        /// 登录成功后执行查询接口
        /// </summary>
        public void HttpGetAdminNo() 
        {
            // Any exception thrown below, including one from an AdminNoGetSuccess handler, lands
            // in the final catch, which raises AdminNoGetFailed and clears AlreadyGet.
            try
            {
                //1、清空服务器地址池等数据
                OnlineRunInfoHelper.RunInfo.Init();

                bool result = false;
                string returnInfo = string.Empty;
                string url = User.UserData.Instance.AppNodeUrl + this.GETTENANTINFO_ACTION;
                NameValueCollection queryDic = new NameValueCollection();

                // Asks for these five fields in one call; the reply keys adminNo, opened, linkTel,
                // prod and merger are read below.
                queryDic.Add("param", "adminNo,opened,linkTel,prod,merger");

                // The proxy is used only when it is enabled and both its IP and port pass
                // validation; otherwise the request goes direct. Both paths pass the same 5000
                // timeout value and return the body through returnInfo.
                if (ProxyConfiguration.Instance.IsProxyEnabled && UtilityHelper.IsValidIP(ProxyConfiguration.Instance.ProxyIP) && UtilityHelper.IsValidPort(ProxyConfiguration.Instance.ProxyPort))
                    result = HttpHelper.SendHttpRequest_POST(url, queryDic, 5000, HttpHelper.CreateProxy("http://" + ProxyConfiguration.Instance.ProxyIP + ":" + ProxyConfiguration.Instance.ProxyPort, ProxyConfiguration.Instance.ProxyUser, ProxyConfiguration.Instance.ProxyPassword), ref returnInfo);
                else
                    result = HttpHelper.SendHttpRequest_POST(url, queryDic, 5000, ref returnInfo);

                if (result)
                {
                    // A request that succeeds but returns an empty body is treated as a failure.
                    if (string.IsNullOrEmpty(returnInfo))
                    {
                        CommonLogger.Logger.DEBUG("HttpGetAdminNo", "HttpGetAdminNo".PadRight(30), "查询管理号码失败,为空", "");
                        AlreadyGet = false;
                        if(null != AdminNoGetFailed)
                            AdminNoGetFailed();
                    }
                    else
                    {
                        CommonLogger.Logger.DEBUG("HttpGetAdminNo", "HttpGetAdminNo".PadRight(30), "查询管理号码成功", returnInfo);
                        JSONObject retData = new JSONConvert().DeserializeObject(returnInfo);
                        if (null != retData)
                        {
                            var retcode = retData["returnCode"].ToString();
                            // Only returnCode "0" counts as success. A null parse result or any
                            // other code raises no event and leaves AlreadyGet at its previous
                            // value.
                            if (!string.IsNullOrEmpty(retcode) && retcode.Equals("0"))
                            {
                                bool opened = false;
                                lock (lockObj2)
                                {
                                    // If opened can't be parsed as a boolean, TryParse leaves it
                                    // false, so the item reads as not opened.
                                    bool.TryParse(retData["opened"].ToString(), out opened);
                                    _adminManageNoItem.Opened = opened;
                                    _adminManageNoItem.BingManagerNo = retData["adminNo"].ToString();
                                    
                                    try
                                    {

                                        //存储关于 联系电话 信息　2011年12月15日
                                        var linkTel = retData["linkTel"].ToString() ;
                                       
                                        // Only a value accepted by UtilityHelper.IsMobileNum is
                                        // stored; anything else clears LinkTel to an empty string,
                                        // so SingleBossNo won't fall back to it.
                                        if (!string.IsNullOrEmpty(linkTel) && UtilityHelper.IsMobileNum(linkTel))
                                        {
                                            _adminManageNoItem.LinkTel = linkTel;
                                        }
                                        else
                                        {
                                            _adminManageNoItem.LinkTel = "";
                                        }

                                        //2014新增获取并解析"合并"字段100504109
                                        if (retData.ContainsKey("merger"))
                                        {
                                            if (!string.IsNullOrEmpty(retData["merger"].ToString()))
                                            {
                                                JSONObject mergerData = (JSONObject)retData["merger"];
                                                if (null != mergerData)
                                                {
                                                    mergerInfo = new MergerInfo();

                                                    // Each field is kept as the raw string from the
                                                    // reply, so IsMerged depends on the service sending
                                                    // exactly "true".
                                                    string merged = mergerData["merged"].ToString();
                                                    string isMergedEnt = mergerData["isMergedEnt"].ToString();
                                                    string mergedEntId = mergerData["mergedEntId"].ToString();
                                                    string mergedEntCatalog = mergerData["mergedEntCatalog"].ToString();

                                                    mergerInfo.Merged = merged;
                                                    mergerInfo.IsMergedEnt = isMergedEnt;
                                                    mergerInfo.MergedEntId = mergedEntId;
                                                    mergerInfo.MergedCatalog = mergedEntCatalog;
                                                }
                                            }
                                        }
                                    }
                                    catch
                                    {

                                    }
                                    // Has its own empty catch, so a bad prod section is skipped
                                    // without stopping the success event.
                                    try
                                    {
                                        if (retData.ContainsKey("prod"))
                                        {
                                            JSONObject prodObj = (JSONObject)retData["prod"];
                                            if (null != prodObj)
                                            {
                                                if (prodObj.ContainsKey("prodId"))
                                                    OnlineRunInfoHelper.RunInfo.S_BASIC_NAME = prodObj["prodId"].ToString();
                                                if (prodObj.ContainsKey("funcs"))
                                                {
                                                    string funcs = prodObj["funcs"].ToString() ;
                                                    if (!string.IsNullOrEmpty(funcs))
                                                    {
                                                        string[] funcsArray = funcs.Split(new char[]{','});
                                                        foreach (var item in funcsArray)
                                                        {
                                                            if (item.Equals("smsHangup"))
                                                            {
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    catch
                                    {

                                    }
                                }

                                // Handlers run after lockObj2 has been released but before
                                // AlreadyGet becomes true, so a handler that reads AlreadyGet
                                // still sees the earlier value.
                                if (null != AdminNoGetSuccess)
                                    AdminNoGetSuccess();
                                AlreadyGet = true;
                            }
                        }
                    }
                }
                else
                {
                    // Here the failure event fires before AlreadyGet is cleared, which is the
                    // reverse of the empty-body branch above.
                    if (null != AdminNoGetFailed)
                        AdminNoGetFailed();
                    CommonLogger.Logger.DEBUG("HttpGetAdminNo", "HttpGetAdminNo".PadRight(30), "查询管理号码失败", "");
                    AlreadyGet = false;
                }
            }
            catch (Exception e)
            {
                if (null != AdminNoGetFailed)
                    AdminNoGetFailed();
                CommonLogger.Logger.DEBUG("HttpGetAdminNo", "HttpGetAdminNo".PadRight(30), e.Message, e.StackTrace);
                AlreadyGet = false;
            }
        } 

        #endregion
    }

    /// <summary>
    /// Plain holder filled by HttpGetAdminNo: BingManagerNo comes from adminNo, Opened from opened,
    /// and LinkTel only when it passes the mobile check. Its values stay null and false until the
    /// first successful query.
    /// </summary>
    public class AdminManageNoItem
    {
      private string _bingManagerNo;

        public string BingManagerNo
        {
            get { return _bingManagerNo; }
            set { _bingManagerNo = value; }
        }
        private bool _opened;

        public bool Opened
        {
            get { return _opened; }
            set { _opened = value; }
        }
        private string _linkTel;

        public string LinkTel
        {
            get { return _linkTel; }
            set { _linkTel = value; }
        }
    }

    /// <summary>
    /// Carries the merger flags as strings straight from the reply; every field starts as an empty
    /// string, so an instance that was never filled reads as not merged.
    /// </summary>
    public class MergerInfo
    {
        /// <summary>
        /// merged,true/false。如果此值为true，说明企业是已经合并企业
        /// </summary>
        public string Merged
        {
            get { return merged; }
            set { merged = value; }
        }

        /// <summary>
        /// isMergedEnt,true/false。如果此值为true,说明企业是某个已经合并企业中的子企业
        /// </summary>
        public string IsMergedEnt
        {
            get { return isMergedEnt; }
            set { isMergedEnt = value; }
        }

        /// <summary>
        /// mergedEntId,如果isMergedEnt值为true，则有效
        /// </summary>
        public string MergedEntId
        {
            get { return mergedEntId; }
            set { mergedEntId = value; }
        }

        /// <summary>
        /// mergedEntCatalog,如果isMergedEnt为true，则有效
        /// </summary>
        public string MergedCatalog
        {
            get { return mergedCatalog; }
            set { mergedCatalog = value; }
        }

        private string merged = string.Empty;
        private string isMergedEnt = string.Empty;
        private string mergedEntId = string.Empty;
        private string mergedCatalog = string.Empty;
    }
}
