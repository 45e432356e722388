// Stand-in for the product's business server, account area: password change and reset by SMS to
// the boss phone, migration of old-version accounts, verification codes, the boss number and boss
// password, and the merge of enterprises that share a boss number.
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace NSuiteServer.Business
{
    /// <summary>
    /// Account paths; each answers with the codes its caller in the client tells apart.
    /// </summary>
    public class AccountHandlers
    {
        private readonly BusinessServer m_Server;

        /// <summary>
        /// A verification code is good this long.
        /// </summary>
        public static readonly TimeSpan CodeLifetime = TimeSpan.FromMinutes(10);

        public AccountHandlers(BusinessServer server)
        {
            m_Server = server;
        }

        private Store Store
        {
            get { return m_Server.Store; }
        }

        public void Register(IDictionary<string, Handler> routes)
        {
            routes["/updatePassword.action"] = UpdatePassword;
            routes["/sdm/verify/verifyAdminNo.action"] = VerifyAdminNo;
            routes["/sdm/verify/resetPassword.action"] = ResetPassword;
            routes["/sdm/selfMigration!getSelfMigrationCode.action"] = MigrationCode;
            routes["/sdm/selfMigration.action"] = Migrate;
            routes["/vCode/generateCode.action"] = GenerateCode;
            routes["/vCode/verifyCode.action"] = VerifyCode;
            routes["/tenant/updateAdminNo.action"] = UpdateAdminNo;
            routes["/initAdminPwd.action"] = InitAdminPwd;
            routes["/tenant/merge.action"] = Merge;
            routes["/tenant/mergeDone.action"] = MergeDone;
        }

        #region Passwords
        /// <summary>
        /// tid, ln, pw (old), opLn (who changes it), newPw. Plain answer: 00 changed, 10 no such user,
        /// 11 old password wrong, 12 operator may not, 20 fields missing.
        /// </summary>
        private void UpdatePassword(Call call)
        {
            if (call["tid"].Length == 0 || call["ln"].Length == 0 || call["newPw"].Length == 0)
            {
                call.Text("20");
                return;
            }
            JObject user = Store.FindUser(call["tid"], call["ln"]);
            JObject op = Store.FindUser(call["tid"], call["opLn"]);
            if (user == null)
                call.Text("10");
            else if (op == null || (op != user && (string)op["userRole"] != "0"))
                call.Text("12");
            else if (call["pw"] != (string)user["password"])
                call.Text("11");
            else
            {
                user["password"] = call["newPw"];
                user["defaultPwd"] = false;
                Store.Changed("users");
                call.Text("00");
            }
        }

        /// <summary>
        /// adminNo, tel (enterprise number), ext (user; empty for the administrator). returnCode 0 with
        /// entId and loginName; 1 no boss number; 2 boss number wrong; 3 several enterprises; 4 none.
        /// </summary>
        private void VerifyAdminNo(Call call)
        {
            List<JObject> ents = Store.EntsByNumber(call["tel"]);
            string code = ents.Count == 0 ? "4" : ents.Count > 1 ? "3"
                : string.IsNullOrEmpty((string)ents[0]["adminNo"]) ? "1" : (string)ents[0]["adminNo"] != call["adminNo"] ? "2" : "0";
            JObject user = code != "0" ? null : call["ext"].Length > 0 ? Store.FindUser((string)ents[0]["entId"], call["ext"]) : Store.AdminOf(ents[0]);
            if (code == "0" && user == null)
                code = "4";
            JObject result = BusinessServer.Result(code);
            if (user != null)
            {
                result["entId"] = ents[0]["entId"];
                result["loginName"] = user["loginName"];
            }
            call.Json(result);
        }

        /// <summary>
        /// adminNo, entId, loginName, cellNos: a new password, sent by SMS to the numbers (the boss
        /// phone when none). It counts as a default password, so the next login asks to change it.
        /// </summary>
        private void ResetPassword(Call call)
        {
            JObject ent = Store.FindEnt(call["entId"]);
            JObject user = ent == null ? null : Store.FindUser(call["entId"], call["loginName"]);
            if (user == null || call["adminNo"].Length == 0 || (string)ent["adminNo"] != call["adminNo"])
            {
                call.Json(BusinessServer.Result("1", "账户信息与老板手机号码不符"));
                return;
            }
            string password = Store.RandomDigits(6);
            user["password"] = password;
            user["defaultPwd"] = true;
            Store.Changed("users");
            string[] numbers = call["cellNos"].Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            foreach (string number in numbers.Length > 0 ? numbers : new[] { call["adminNo"] })
                Store.AddSms((string)ent["entId"], (string)ent["entId"], number.Trim(), "账户" + user["loginName"] + "的密码已重置为" + password + "，请登录后修改。", DateTime.Now, false, true);
            call.Json(BusinessServer.Result("0"));
        }
        #endregion

        #region Migration
        /// <summary>
        /// entId, ln, pwd of an old-version (appType not "1") account: returnCode 00 and the
        /// migrationCode to open selfMigration.action with.
        /// </summary>
        private void MigrationCode(Call call)
        {
            JObject ent = Store.FindEnt(call["entId"]);
            JObject user = ent == null ? null : Store.FindUser(call["entId"], call["ln"]) ?? (call["ln"].Length == 0 ? Store.AdminOf(ent) : null);
            if (user == null || call["pwd"] != (string)user["password"])
                call.Json(BusinessServer.Result("12", "用户密码不正确."));
            else if ((string)ent["appType"] == "1")
                call.Json(BusinessServer.Result("01", "账户已是新版本"));
            else
            {
                ent["migrationCode"] = Store.RandomDigits(6);
                Store.Changed("enterprises");
                JObject result = BusinessServer.Result("00");
                result["migrationCode"] = ent["migrationCode"];
                call.Json(result);
            }
        }

        /// <summary>
        /// The page the client opens in the browser (entId, ln, migrationCode): the account becomes a
        /// new-version one.
        /// </summary>
        private void Migrate(Call call)
        {
            JObject ent = Store.FindEnt(call["entId"]);
            if (ent == null || call["migrationCode"].Length == 0 || (string)ent["migrationCode"] != call["migrationCode"])
            {
                call.Html("迁移", "迁移码无效，请重新登录以获取新的迁移码。");
                return;
            }
            ent["appType"] = "1";
            ent.Remove("migrationCode");
            Store.Changed("enterprises");
            call.Html("迁移", "企业 " + ent["entId"] + " 的数据已迁移到新版本，请重新登录。");
        }
        #endregion

        #region Verification codes and boss number
        /// <summary>
        /// no (a China Telecom mobile), action, extInfo: a code "sent" to the number, printed on the
        /// console and kept in vcodes.json. returnCode 0 sent, 1 not a China Telecom mobile.
        /// </summary>
        private void GenerateCode(Call call)
        {
            if (!Store.TelecomNumber.IsMatch(call["no"]))
            {
                call.Json(BusinessServer.Result("1", "非电信手机号码"));
                return;
            }
            JArray codes = Store.List("vcodes");
            foreach (JToken old in codes.Where(c => (string)c["no"] == call["no"] && (string)c["action"] == call["action"]).ToList())
                old.Remove();
            string code = Store.RandomDigits(6);
            codes.Add(new JObject(new JProperty("no", call["no"]), new JProperty("action", call["action"]), new JProperty("code", code),
                new JProperty("time", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"))));
            Store.Changed("vcodes");
            BusinessServer.Log("vcode", "code for " + call["no"] + " (action " + call["action"] + "): " + code);
            call.Json(BusinessServer.Result("0"));
        }

        /// <summary>
        /// no, code, action. returnCode 0 right (the code is used up), 1 wrong, 2 none or expired.
        /// </summary>
        private void VerifyCode(Call call)
        {
            JToken sent = Store.List("vcodes").FirstOrDefault(c => (string)c["no"] == call["no"] && (string)c["action"] == call["action"]
                && DateTime.Now - DateTime.Parse((string)c["time"]) < CodeLifetime);
            if (sent == null)
                call.Json(BusinessServer.Result("2", "校验码不存在或已过期"));
            else if ((string)sent["code"] != call["code"])
                call.Json(BusinessServer.Result("1", "校验码不匹配"));
            else
            {
                sent.Remove();
                Store.Changed("vcodes");
                call.Json(BusinessServer.Result("0"));
            }
        }

        /// <summary>
        /// adminNo (empty clears it). returnCode 0 set; 1 set, and another enterprise has the same boss
        /// number (mainTenantId); -1 locked; 13 not a China Telecom mobile.
        /// </summary>
        private void UpdateAdminNo(Call call)
        {
            JObject ent = m_Server.EntOf(call);
            if (ent == null)
                return;
            string adminNo = call["adminNo"];
            if ((bool?)ent["adminNoLocked"] == true)
            {
                call.Json(BusinessServer.Result("-1", "老板手机号已被锁定"));
                return;
            }
            if (adminNo.Length > 0 && !Store.TelecomNumber.IsMatch(adminNo))
            {
                call.Json(BusinessServer.Result("13", "非电信手机号码"));
                return;
            }
            ent["adminNo"] = adminNo;
            Store.Changed("enterprises");
            JObject main = Store.EntsOfAdminNo(adminNo).FirstOrDefault(e => e != ent);
            JObject result = BusinessServer.Result(main == null ? "0" : "1");
            result["mainTenantId"] = main == null ? string.Empty : (string)main["entId"];
            call.Json(result);
        }

        /// <summary>
        /// pwd, sendNoticeSms: the boss password (for signing in with the boss number). Plain answer:
        /// 0 set, 1 not logged in, 2 no password.
        /// </summary>
        private void InitAdminPwd(Call call)
        {
            JObject ent = call.Session == null ? null : Store.FindEnt(call.Session.EntId);
            if (ent == null || call["pwd"].Length == 0)
            {
                call.Text(ent == null ? "1" : "2");
                return;
            }
            ent["adminPwd"] = call["pwd"];
            Store.Changed("enterprises");
            if (call["sendNoticeSms"] == "1" && !string.IsNullOrEmpty((string)ent["adminNo"]))
                Store.AddSms((string)ent["entId"], (string)ent["entId"], (string)ent["adminNo"], "您已成为" + ent["entName"] + "的老板号码，可用本号码和所设密码登录。", DateTime.Now, false, true);
            call.Text("0");
        }

        /// <summary>
        /// mainTenantId: this enterprise joins the one with the same boss number.
        /// </summary>
        private void Merge(Call call)
        {
            JObject ent = m_Server.EntOf(call);
            if (ent == null)
                return;
            JObject main = Store.FindEnt(call["mainTenantId"]);
            if (main == null || main == ent || string.IsNullOrEmpty((string)ent["adminNo"]) || (string)main["adminNo"] != (string)ent["adminNo"])
            {
                call.Json(BusinessServer.Result("1", "老板号码不同，不能归并"));
                return;
            }
            ent["merger"] = new JObject(new JProperty("merged", false), new JProperty("isMergedEnt", true),
                new JProperty("mergedEntId", main["entId"]), new JProperty("mergedEntCatalog", main["entId"]), new JProperty("done", false));
            main["merger"] = new JObject(new JProperty("merged", true), new JProperty("isMergedEnt", false),
                new JProperty("mergedEntId", main["entId"]), new JProperty("mergedEntCatalog", main["entId"]));
            Store.Changed("enterprises");
            call.Json(BusinessServer.Result("0"));
        }

        private void MergeDone(Call call)
        {
            JObject ent = m_Server.EntOf(call);
            if (ent == null)
                return;
            JObject merger = ent["merger"] as JObject;
            if (merger == null || (string)merger["mergedEntId"] != call["mainTenantId"])
            {
                call.Json(BusinessServer.Result("1", "未开始归并"));
                return;
            }
            merger["done"] = true;
            Store.Changed("enterprises");
            call.Json(BusinessServer.Result("0"));
        }
        #endregion
    }
}
