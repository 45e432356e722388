// Stand-in for the product's business server, settings area: hang-up SMS policies and per-line
// monthly limits, the exception list (blacklist), business SMS to the boss, and the access key with
// the plain hang-up SMS portal page it opens.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security;
using System.Text.RegularExpressions;
using Newtonsoft.Json.Linq;

namespace NSuiteServer.Business
{
    /// <summary>
    /// Settings paths; all but the portal page work on the enterprise of the session.
    /// </summary>
    public class SettingsHandlers
    {
        private readonly BusinessServer m_Server;

        /// <summary>
        /// Access keys for the portal page and the enterprise each opens.
        /// </summary>
        private readonly Dictionary<string, string> m_AccessKeys = new Dictionary<string, string>();

        public SettingsHandlers(BusinessServer server)
        {
            m_Server = server;
        }

        private Store Store
        {
            get { return m_Server.Store; }
        }

        public void Register(IDictionary<string, Handler> routes)
        {
            routes["/hangupSms/getAll.action"] = GetAll;
            routes["/hangupSms/getDefaultTemplate.action"] = DefaultTemplate;
            routes["/hangupSms/saveConfig.action"] = SaveConfig;
            routes["/hangupSms/deleteConfig.action"] = DeleteConfig;
            routes["/hangupSms/getAgentTels.action"] = AgentTels;
            routes["/hangupSms/getAgentTelConfigs.action"] = AgentTelConfigs;
            routes["/hangupSms/saveAgentTelConfigs.action"] = SaveAgentTelConfig;
            routes["/blackList/getAll.action"] = Blacklist;
            routes["/blackList/add.action"] = Blacklist;
            routes["/blackList/delete.action"] = Blacklist;
            routes["/bossSms/query.action"] = BossSms;
            routes["/bossSms/update.action"] = BossSms;
            routes["/third/getVsoftAccessKey.action"] = AccessKey;
            routes["/hangupSms/index.action"] = Portal;
        }

        private static readonly string[] ConfigFields = { "id", "agentTel", "begin", "end", "smsType", "smsPolicy", "content" };
        private static readonly string[] LimitFields = { "agentTel", "beginDate", "endDate", "monthlyLimit" };

        private IEnumerable<JObject> Of(string collection, JObject ent)
        {
            return Store.List(collection).OfType<JObject>().Where(x => (string)x["entId"] == (string)ent["entId"]);
        }

        private static JObject Pick(JObject item, string[] fields)
        {
            return new JObject(fields.Select(f => new JProperty(f, (string)item[f] ?? string.Empty)));
        }

        #region Hang-up SMS
        private void GetAll(Call call)
        {
            JObject ent = m_Server.EntOf(call);
            if (ent == null)
                return;
            JArray configs = new JArray(Of("hangupSms", ent).Select(c => Pick(c, ConfigFields)));
            JObject result = BusinessServer.Result("0");
            result["total"] = configs.Count.ToString();
            result["hangupSmsConfigs"] = configs;
            call.Json(result);
        }

        private void DefaultTemplate(Call call)
        {
            JObject ent = m_Server.EntOf(call);
            if (ent == null)
                return;
            JObject result = BusinessServer.Result("0");
            result["content"] = (string)ent["hangupSmsTemplate"] ?? string.Empty;
            call.Json(result);
        }

        /// <summary>
        /// hangupSms.id (empty for a new policy), .agentTel (a bound phone), .begin, .end, .smsType,
        /// .smsPolicy, .content.
        /// </summary>
        private void SaveConfig(Call call)
        {
            JObject ent = m_Server.EntOf(call);
            if (ent == null)
                return;
            JObject config = new JObject(ConfigFields.Select(f => new JProperty(f, call["hangupSms." + f])));
            if (!Store.BoundTels(ent).Contains((string)config["agentTel"]) || ((string)config["content"]).Trim().Length == 0)
            {
                call.Json(BusinessServer.Result("2", "号码不属于本企业或内容为空"));
                return;
            }
            JArray list = Store.List("hangupSms");
            JObject old = Of("hangupSms", ent).FirstOrDefault(c => (string)c["id"] == (string)config["id"]);
            if (old == null && ((string)config["id"]).Length > 0)
            {
                call.Json(BusinessServer.Result("1", "策略不存在"));
                return;
            }
            if (old != null)
                old.Remove();
            else
                config["id"] = (list.OfType<JObject>().Select(c => int.Parse((string)c["id"])).DefaultIfEmpty(0).Max() + 1).ToString();
            config["entId"] = ent["entId"];
            list.Add(config);
            Store.Changed("hangupSms");
            call.Json(BusinessServer.Result("0"));
        }

        private void DeleteConfig(Call call)
        {
            JObject ent = m_Server.EntOf(call);
            if (ent == null)
                return;
            JObject old = Of("hangupSms", ent).FirstOrDefault(c => (string)c["id"] == call["hangupSms.id"]);
            if (old != null)
            {
                old.Remove();
                Store.Changed("hangupSms");
            }
            call.Json(BusinessServer.Result(old != null ? "0" : "1", old != null ? string.Empty : "策略不存在"));
        }

        /// <summary>
        /// Plain text: the enterprise's bound phones, comma-separated.
        /// </summary>
        private void AgentTels(Call call)
        {
            JObject ent = call.Session == null ? null : Store.FindEnt(call.Session.EntId);
            call.Text(ent == null ? string.Empty : string.Join(",", Store.BoundTels(ent)));
        }

        /// <summary>
        /// agentTel (empty for all): the monthly limit of each bound phone; an unset one has no dates
        /// and limit -1 (no cap).
        /// </summary>
        private void AgentTelConfigs(Call call)
        {
            JObject ent = m_Server.EntOf(call);
            if (ent == null)
                return;
            JArray configs = new JArray();
            foreach (string tel in Store.BoundTels(ent).Where(t => call["agentTel"].Length == 0 || t == call["agentTel"]))
            {
                JObject saved = Of("hangupLimits", ent).FirstOrDefault(c => (string)c["agentTel"] == tel);
                configs.Add(saved != null ? Pick(saved, LimitFields) : new JObject(new JProperty("agentTel", tel), new JProperty("beginDate", string.Empty),
                    new JProperty("endDate", string.Empty), new JProperty("monthlyLimit", "-1")));
            }
            JObject result = BusinessServer.Result("0");
            result["configs"] = configs;
            call.Json(result);
        }

        /// <summary>
        /// agentTel (a bound phone), beginDate, endDate, monthlyLimit (a whole number, -1 for no cap); echoed back.
        /// </summary>
        private void SaveAgentTelConfig(Call call)
        {
            JObject ent = m_Server.EntOf(call);
            if (ent == null)
                return;
            int limit;
            if (!Store.BoundTels(ent).Contains(call["agentTel"]) || !int.TryParse(call["monthlyLimit"], out limit) || limit < -1)
            {
                call.Json(BusinessServer.Result("2", "号码不属于本企业或条数不正确"));
                return;
            }
            JObject saved = Of("hangupLimits", ent).FirstOrDefault(c => (string)c["agentTel"] == call["agentTel"]);
            if (saved != null)
                saved.Remove();
            saved = new JObject(LimitFields.Select(f => new JProperty(f, call[f])));
            JObject result = BusinessServer.Result("0");
            result.Merge(saved);
            saved["entId"] = ent["entId"];
            Store.List("hangupLimits").Add(saved);
            Store.Changed("hangupLimits");
            call.Json(result);
        }

        /// <summary>
        /// type (list kind, e.g. hangupsms), and for add/delete content (a phone number).
        /// </summary>
        private void Blacklist(Call call)
        {
            JObject ent = m_Server.EntOf(call);
            if (ent == null)
                return;
            string type = call["type"], content = call["content"].Trim();
            JObject entry = Of("blacklist", ent).FirstOrDefault(b => (string)b["type"] == type && (string)b["content"] == content);
            JObject result = BusinessServer.Result("0");
            if (call.Route.EndsWith("/add.action"))
            {
                if (!Store.PhoneNumber.IsMatch(content) || entry != null)
                    result = BusinessServer.Result("1", entry != null ? "号码已在名单中" : "号码不正确");
                else
                    Store.List("blacklist").Add(new JObject(new JProperty("entId", ent["entId"]), new JProperty("type", type), new JProperty("content", content)));
            }
            else if (call.Route.EndsWith("/delete.action"))
            {
                if (entry == null)
                    result = BusinessServer.Result("1", "号码不在名单中");
                else
                    entry.Remove();
            }
            else
            {
                result["type"] = type;
                result["blackList"] = new JArray(Of("blacklist", ent).Where(b => (string)b["type"] == type).Select(b => (string)b["content"]));
                call.Json(result);
                return;
            }
            Store.Changed("blacklist");
            call.Json(result);
        }
        #endregion

        #region Business SMS to the boss
        /// <summary>
        /// query: tel, enabled, triggerClock (the hour, 0-23), type (1 daily, 2 weekly), day, and the
        /// content the boss would get now. update: the same fields but content.
        /// </summary>
        private void BossSms(Call call)
        {
            JObject ent = m_Server.EntOf(call);
            if (ent == null)
                return;
            JObject boss = ent["bossSms"] as JObject ?? new JObject(new JProperty("tel", (string)ent["adminNo"] ?? string.Empty),
                new JProperty("enabled", "false"), new JProperty("triggerClock", "19"), new JProperty("type", "1"), new JProperty("day", string.Empty));
            if (call.Route.EndsWith("/update.action"))
            {
                bool enabled;
                if (!Regex.IsMatch(call["triggerClock"], @"^([01]?\d|2[0-3])$") || (call["type"] != "1" && call["type"] != "2")
                    || !bool.TryParse(call["enabled"], out enabled) || call["tel"].Split(',').Any(t => t.Length > 0 && !Store.PhoneNumber.IsMatch(t)))
                {
                    call.Json(BusinessServer.Result("2", "参数不正确"));
                    return;
                }
                foreach (string field in new[] { "tel", "enabled", "triggerClock", "type", "day" })
                    boss[field] = call[field];
                ent["bossSms"] = boss;
                Store.Changed("enterprises");
                call.Json(BusinessServer.Result("0"));
                return;
            }
            JObject result = BusinessServer.Result("0");
            result.Merge(boss);
            string today = DateTime.Now.ToString("yyyy-MM-dd");
            int sent = Store.List("sms").OfType<JObject>().Count(s => (string)s["entId"] == (string)ent["entId"] && !(bool)s["system"]
                && ((string)s["due"]).StartsWith(today) && Store.SmsState(s) == "delivered");
            result["content"] = ent["entName"] + "经营简报：" + today + "共发出短信" + sent + "条。";
            call.Json(result);
        }
        #endregion

        #region Portal
        private void AccessKey(Call call)
        {
            JObject ent = m_Server.EntOf(call);
            if (ent == null)
                return;
            string key = Guid.NewGuid().ToString("N");
            m_AccessKeys[key] = (string)ent["entId"];
            JObject result = BusinessServer.Result("0");
            result["accessKey"] = key;
            call.Json(result);
        }

        /// <summary>
        /// The hang-up SMS portal (System.config SMSServiceURL), opened with ?AccessKey=...: a plain
        /// list of the enterprise's policies.
        /// </summary>
        private void Portal(Call call)
        {
            string entId;
            if (!m_AccessKeys.TryGetValue(call["AccessKey"], out entId))
            {
                call.Html("挂机短信", "访问密钥无效。");
                return;
            }
            JObject ent = Store.FindEnt(entId);
            string rows = string.Concat(Of("hangupSms", ent).Select(c => "<tr>" + string.Concat(ConfigFields.Skip(1).Select(f => "<td>" + SecurityElement.Escape((string)c[f]) + "</td>")) + "</tr>"));
            call.Html("挂机短信", "<h3>" + SecurityElement.Escape((string)ent["entName"]) + " 挂机短信</h3><table border=\"1\"><tr><th>号码</th><th>开始</th><th>结束</th><th>类型</th><th>策略</th><th>内容</th></tr>" + rows + "</table>");
        }
        #endregion
    }
}
