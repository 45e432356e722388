/*
 * Holds the fields of an SDM authentication reply, filled by the decode methods and read through
 * properties. DecodeExtInfo copies each field from extraInfo as text and counts the reply as good
 * only when an app node URL is present. DecodeAuthResult runs the base Decode first and then also
 * looks for telList, either at the top level or under extraInfo. The same-user values and telList
 * have no public setter, so only decoding sets them.
 */
using System;
using ElraTra.Common.JSON;

namespace NSuite.Login
{
    /// <summary>
    /// SDM 认证(authAndRouteNew.action、loginByToken.action)的返回: 企业、登录名、分配的应用节点和推送节点
    /// </summary>
    public class AuthResult : BaseHttpResult
    {
        #region 字段

        /// <summary>
        /// Every string starts empty, so properties read before decoding return empty strings, not
        /// null.
        /// </summary>
        private string entId = string.Empty;
        private string loginName = string.Empty;
        private string agentTel = string.Empty;
        private string appNodeUrl = string.Empty;
        private string pushNodeUrl = string.Empty;
        private string appType = string.Empty;
        private bool isDefaultPwd = false;
        private string sessionIdOfSameUser = string.Empty;
        private string nodeUrlOfSameUser = string.Empty;
        private string telList = string.Empty;

        #endregion

        #region 属性

        public string EntId { get { return entId; } set { entId = value; } }
        public string LoginName { get { return loginName; } set { loginName = value; } }
        /// <summary>默认工作号码</summary>
        public string AgentTel { get { return agentTel; } set { agentTel = value; } }
        /// <summary>应用节点地址, 其后的请求都发往这里</summary>
        public string AppNodeUrl { get { return appNodeUrl; } set { appNodeUrl = value; } }
        /// <summary>推送服务器, "ip:port"</summary>
        public string PushNodeUrl { get { return pushNodeUrl; } set { pushNodeUrl = value; } }
        /// <summary>账户类型; "1" 为 5.0 账户</summary>
        public string AppType { get { return appType; } set { appType = value; } }
        /// <summary>密码是否仍是初始密码</summary>
        public bool IsDefaultPwd { get { return isDefaultPwd; } set { isDefaultPwd = value; } }
        /// <summary>同一用户已在别处登录时, 那次登录的会话</summary>
        public string SessionIdOfSameUser { get { return sessionIdOfSameUser; } }
        /// <summary>同一用户已在别处登录时, 那次登录的节点</summary>
        public string NodeUrlOfSameUser { get { return nodeUrlOfSameUser; } }
        /// <summary>返回码 22 时可选的企业, 逗号分隔</summary>
        public string TelList { get { return telList; } }

        #endregion

        /// <summary>
        /// 统一认证(UDB)的返回: 与 Decode 相同, 另外无论返回码如何都读出可选企业列表 telList
        /// </summary>
        public bool DecodeAuthResult(JSONObject jsonResult)
        {
            // When the base Decode fails, telList is not read and false is returned.
            if (!Decode(jsonResult))
                return false;

            JSONObject source = jsonResult;
            // A top-level telList wins; otherwise extraInfo is used, and if that is not a
            // JSONObject the lookup is skipped.
            if (!jsonResult.ContainsKey("telList") && jsonResult.ContainsKey("extraInfo"))
                source = jsonResult["extraInfo"] as JSONObject;
            if (source != null && source.ContainsKey("telList") && source["telList"] != null)
                telList = source["telList"].ToString();
            return true;
        }

        /// <summary>
        /// 返回码为 "00" 时的 extraInfo
        /// </summary>
        protected override bool DecodeExtInfo(JSONObject extInfo)
        {
            // A missing extraInfo fails without touching any field.
            if (extInfo == null)
                return false;

            entId = Text(extInfo, "entId");
            loginName = Text(extInfo, "loginName");
            agentTel = Text(extInfo, "agentTel");
            appNodeUrl = Text(extInfo, "appNodeUrl");
            pushNodeUrl = Text(extInfo, "pushNodeUrl");
            appType = Text(extInfo, "appType");
            sessionIdOfSameUser = Text(extInfo, "sessionIdOfSameUser");
            nodeUrlOfSameUser = Text(extInfo, "nodeUrlOfSameUser");
            telList = Text(extInfo, "telList");
            string defaultPwd = Text(extInfo, "isDefaultPwd");
            // Text turns a JSON true into "True" and a JSON 1 into "1", so both count as true;
            // "0", "false" or a missing key give false.
            isDefaultPwd = defaultPwd == "1" || defaultPwd.Equals("true", StringComparison.OrdinalIgnoreCase);
            // An empty appNodeUrl fails the decode even when the other fields were read.
            return !string.IsNullOrEmpty(appNodeUrl);
        }

        private static string Text(JSONObject json, string key)
        {
            // Missing keys and JSON nulls both become an empty string, so callers never get null.
            return json.ContainsKey(key) && json[key] != null ? json[key].ToString() : string.Empty;
        }
    }
}
