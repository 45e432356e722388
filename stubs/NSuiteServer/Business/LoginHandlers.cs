// Stand-in for the product's business server, sign-in area: SDM authentication (password, boss
// number, carrier single sign-on token), the client login on the application node, the settings read
// at login, heartbeat and logout, and the plain carrier sign-on page.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security;
using Newtonsoft.Json.Linq;

namespace NSuiteServer.Business
{
    /// <summary>
    /// Sign-in paths. Codes and messages are those the client knows (ConstContent SDM_PARSEFAIL_*,
    /// HELPDESK_PARSERESULT_*).
    /// </summary>
    public class LoginHandlers
    {
        #region Private values
        private readonly BusinessServer m_Server;

        /// <summary>
        /// Carrier sign-on tokens: the enterprises the signed-in account reaches, and the one chosen.
        /// </summary>
        private readonly Dictionary<string, List<string>> m_Tokens = new Dictionary<string, List<string>>();
        private readonly Dictionary<string, string> m_TokenChoice = new Dictionary<string, string>();

        /// <summary>
        /// Enterprise fields handed to the client as they are stored.
        /// </summary>
        private static readonly string[] ClientFields = { "entId", "entName", "entAlias", "entShortName", "entType", "sdId", "adId", "areaCode", "telCode", "weatherCode", "terminalType" };
        #endregion

        public LoginHandlers(BusinessServer server)
        {
            m_Server = server;
        }

        private Store Store
        {
            get { return m_Server.Store; }
        }

        public void Register(IDictionary<string, Handler> routes)
        {
            routes["/sdm/authAndRouteNew.action"] = Auth;
            routes["/sdm/loginByToken.action"] = LoginByToken;
            foreach (string size in new[] { "S", "M", "L" })
                routes["/Logon/UDBCommon/" + size + "/PassportLogin.aspx"] = PassportLogin;
            routes["/privilege/clientLogin3.action"] = ClientLogin;
            routes["/privilege/UDBclientLogin.action"] = TokenClientLogin;
            routes["/privilege/logout.action"] = Logout;
            routes["/doHeartbeat.action"] = Heartbeat;
            routes["/privilege/getSysConfigSupportLimit.action"] = SysConfig;
            routes["/business/getEntConfig.action"] = EntConfig;
            routes["/business/queryEntInfo.action"] = EntInfo;
            routes["/tenant/query.action"] = EntInfo;
            routes["/business/saveSmsSignature.action"] = SaveSmsSignature;
        }

        #region SDM
        /// <summary>
        /// lv (enterprise number, bound phone or boss number), ln (user; empty for the administrator),
        /// pw, adminNo (the boss number, when lv is the enterprise picked after a "22").
        /// </summary>
        private void Auth(Call call)
        {
            string lv = call["lv"], ln = call["ln"], pw = call["pw"], adminNo = call["adminNo"];
            if (lv.Length == 0 || pw.Length == 0)
            {
                call.Json(BusinessServer.Result("20", "参数不正确."));
                return;
            }
            List<JObject> ents = Store.EntsByNumber(lv);
            if (ents.Count == 0)
            {
                // A boss number signs in as the administrator of the enterprises it manages.
                ents = Store.EntsOfAdminNo(lv);
                adminNo = lv;
                ln = string.Empty;
            }
            if (ents.Count == 0)
            {
                call.Json(BusinessServer.Result("10", "企业不存在或者已被注销."));
                return;
            }
            if (ents.Count > 1)
            {
                JObject many = BusinessServer.Result("22", "该登录信息对应多个企业");
                many["telList"] = string.Join(",", ents.Select(e => (string)e["entId"]));
                call.Json(many);
                return;
            }
            JObject ent = ents[0];
            if (adminNo.Length > 0 && (string)ent["adminNo"] != adminNo)
            {
                call.Json(BusinessServer.Result("10", "企业不存在或者已被注销."));
                return;
            }
            JObject user = ln.Length == 0 ? Store.AdminOf(ent) : Store.FindUser((string)ent["entId"], ln);
            if (user == null)
            {
                call.Json(BusinessServer.Result("11", "用户不存在."));
                return;
            }
            // With the boss number the boss password is asked, else the user's own.
            if (pw != (string)(adminNo.Length > 0 ? ent["adminPwd"] : user["password"]))
            {
                call.Json(BusinessServer.Result("12", "用户密码不正确."));
                return;
            }
            call.Json(AuthSuccess(ent, user));
        }

        private JObject AuthSuccess(JObject ent, JObject user)
        {
            Session same = m_Server.SessionOf((string)ent["entId"], (string)user["loginName"]);
            JObject info = new JObject();
            info["entId"] = ent["entId"];
            info["loginName"] = user["loginName"];
            info["agentTel"] = Store.AgentTelOf(ent, user);
            info["appType"] = ent["appType"];
            info["appNodeUrl"] = m_Server.AppNodeUrl;
            info["pushNodeUrl"] = "127.0.0.1:" + m_Server.PushPort;
            info["sessionIdOfSameUser"] = same == null ? string.Empty : same.Id;
            info["nodeUrlOfSameUser"] = same == null ? string.Empty : m_Server.AppNodeUrl;
            info["telList"] = string.Empty;
            info["isDefaultPwd"] = (bool?)user["defaultPwd"] == true ? "1" : "0";
            return BusinessServer.Result("00", "认证成功", info);
        }

        /// <summary>
        /// Carrier sign-on: tokenId from the sign-on page, lv the enterprise picked after a "22".
        /// </summary>
        private void LoginByToken(Call call)
        {
            List<string> entIds;
            string lv = call["lv"];
            if (!m_Tokens.TryGetValue(call["tokenId"], out entIds) || (lv.Length > 0 && !entIds.Contains(lv)))
            {
                call.Json(BusinessServer.Result("10", "企业不存在或者已被注销."));
                return;
            }
            if (lv.Length == 0 && entIds.Count > 1)
            {
                JObject many = BusinessServer.Result("22", "该登录信息对应多个企业");
                many["telList"] = string.Join(",", entIds);
                call.Json(many);
                return;
            }
            JObject ent = Store.FindEnt(lv.Length > 0 ? lv : entIds[0]);
            m_TokenChoice[call["tokenId"]] = (string)ent["entId"];
            call.Json(AuthSuccess(ent, Store.AdminOf(ent)));
        }

        /// <summary>
        /// The plain carrier sign-on page: the account is an enterprise number, a bound phone or a boss
        /// number, with the administrator's (or boss) password. The answer page carries returnCode,
        /// returnMsg and tokenId, which the client's browser window reads.
        /// </summary>
        private void PassportLogin(Call call)
        {
            string account = call["account"], password = call["password"];
            if (call.Form["account"] == null)
            {
                call.Html("电信通行证", "<form method=\"post\"><p>账号 <input name=\"account\"></p><p>密码 <input name=\"password\" type=\"password\"></p><input type=\"submit\" value=\"登录\"></form>");
                return;
            }
            List<string> entIds = Store.EntsByNumber(account).Where(e => Store.AdminOf(e) != null && (string)Store.AdminOf(e)["password"] == password)
                .Concat(Store.EntsOfAdminNo(account).Where(e => (string)e["adminPwd"] == password)).Select(e => (string)e["entId"]).Distinct().ToList();
            string token = string.Empty, code = "12", msg = "用户密码不正确.";
            if (entIds.Count > 0)
            {
                token = Guid.NewGuid().ToString("N");
                m_Tokens[token] = entIds;
                code = "00";
                msg = "认证成功";
            }
            call.Html("电信通行证", msg + Field("returnCode", code) + Field("returnMsg", msg) + Field("tokenId", token));
        }

        private static string Field(string name, string value)
        {
            return "<input type=\"hidden\" id=\"" + name + "\" name=\"" + name + "\" value=\"" + SecurityElement.Escape(value) + "\">";
        }
        #endregion

        #region Application node
        /// <summary>
        /// tenantId, loginName, password; opens the session (ending the user's older one).
        /// </summary>
        private void ClientLogin(Call call)
        {
            JObject ent = Store.FindEnt(call["tenantId"]);
            JObject user = ent == null ? null : Store.FindUser((string)ent["entId"], call["loginName"]);
            string pw = call["password"];
            bool boss = user != null && (string)user["userRole"] == "0" && pw == (string)ent["adminPwd"];
            if (user == null || (pw != (string)user["password"] && !boss))
            {
                call.Json(BusinessServer.Result("10", "该用户为非法用户."));
                return;
            }
            ClientLoginReply(call, ent, user);
        }

        /// <summary>
        /// Client login of carrier sign-on: the administrator of the enterprise chosen with the token.
        /// </summary>
        private void TokenClientLogin(Call call)
        {
            string entId;
            if (!m_TokenChoice.TryGetValue(call["tokenId"], out entId))
            {
                call.Json(BusinessServer.Result("10", "该用户为非法用户."));
                return;
            }
            m_Tokens.Remove(call["tokenId"]);
            m_TokenChoice.Remove(call["tokenId"]);
            JObject ent = Store.FindEnt(entId);
            ClientLoginReply(call, ent, Store.AdminOf(ent));
        }

        private void ClientLoginReply(Call call, JObject ent, JObject user)
        {
            if ((string)ent["appType"] != "1")
            {
                call.Json(BusinessServer.Result("12", "该企业尚未激活."));
                return;
            }
            Session s = m_Server.OpenSession((string)ent["entId"], (string)user["loginName"]);
            call.SetSessionCookie(s);
            JObject info = new JObject();
            foreach (string field in ClientFields)
                info[field] = (string)ent[field] ?? string.Empty;
            string agentTel = Store.AgentTelOf(ent, user);
            info["agentTel"] = agentTel;
            info["agentTelCount"] = Store.BoundTels(ent).Count.ToString();
            info["loginName"] = user["loginName"];
            info["userId"] = user["userId"];
            info["userRole"] = user["userRole"];
            // The administrator works with every bound phone, others with their own number.
            info["bindingTels"] = (string)user["userRole"] == "0" ? string.Join(",", Store.BoundTels(ent)) : agentTel;
            info["entProd"] = Store.Setting(ent, "entProd");
            info["telProd"] = Store.Setting(ent, "telProd");
            call.Json(BusinessServer.Result("00", "登录成功.", info));
        }

        private void Logout(Call call)
        {
            call.Text(call.Session != null && m_Server.CloseSession(call.Session.Id) ? "00" : "10");
        }

        /// <summary>
        /// "00" while the session lives, "11" when it is unknown, timed out or ended.
        /// </summary>
        private void Heartbeat(Call call)
        {
            call.Text(call.Session != null ? "00" : "11");
        }

        private void SysConfig(Call call)
        {
            JObject ent = m_Server.EntOf(call);
            if (ent != null)
                call.Json(BusinessServer.Result("00", string.Empty, Store.Setting(ent, "sysConfig")));
        }

        /// <summary>
        /// key: the comma-separated settings asked for.
        /// </summary>
        private void EntConfig(Call call)
        {
            JObject ent = m_Server.EntOf(call);
            if (ent == null)
                return;
            JObject config = Store.Setting(ent, "entConfig"), info = new JObject();
            foreach (string key in call["key"].Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
                info[key] = config[key];
            call.Json(BusinessServer.Result("00", string.Empty, info));
        }

        /// <summary>
        /// The enterprise's numbers, boss number, product, merge state and mode. queryEntInfo answers
        /// in extraInfo, tenant/query at the top level.
        /// </summary>
        private void EntInfo(Call call)
        {
            JObject ent = m_Server.EntOf(call);
            if (ent == null)
                return;
            JObject prod = Store.Setting(ent, "entProd"), info = new JObject();
            info["linkTel"] = (string)ent["linkTel"] ?? string.Empty;
            info["adminNo"] = (string)ent["adminNo"] ?? string.Empty;
            info["bindingTel"] = new JArray(Store.BoundTels(ent));
            info["funcInfo"] = ent["funcInfo"] ?? new JObject();
            info["funcExt"] = ent["funcExt"] ?? new JObject();
            info["opened"] = (bool?)ent["opened"] == true;
            info["merger"] = ent["merger"] ?? new JObject(new JProperty("merged", false), new JProperty("isMergedEnt", false),
                new JProperty("mergedEntId", string.Empty), new JProperty("mergedEntCatalog", string.Empty));
            info["prod"] = new JObject(new JProperty("prodId", prod["prodId"]), new JProperty("funcs", prod["funcs"] ?? new JArray()));
            if (call.Route.StartsWith("/tenant/"))
            {
                JObject top = BusinessServer.Result("00");
                top.Merge(info);
                call.Json(top);
            }
            else
                call.Json(BusinessServer.Result("00", string.Empty, info));
        }

        /// <summary>
        /// smsSignatureEnabled, smsSignature_bz: stored in the enterprise settings and echoed.
        /// </summary>
        private void SaveSmsSignature(Call call)
        {
            JObject ent = m_Server.EntOf(call);
            if (ent == null)
                return;
            JObject signature = new JObject(new JProperty("smsSignatureEnabled", call["smsSignatureEnabled"]), new JProperty("smsSignature_bz", call["smsSignature_bz"]));
            Store.Setting(ent, "entConfig", true)["smsSignature"] = signature;
            Store.Changed("enterprises");
            call.Json(BusinessServer.Result("00", string.Empty, (JObject)signature.DeepClone()));
        }
        #endregion
    }
}
