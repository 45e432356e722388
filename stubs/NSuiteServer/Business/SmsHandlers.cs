// Stand-in for the product's business server, SMS area: the SOAP SMS service (sendSMS,
// cancelScheduledSMS), delivery reports, sent counts, the bundle mark, system SMS templates and
// bulletins.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security;
using System.Text;
using System.Xml;
using Newtonsoft.Json.Linq;

namespace NSuiteServer.Business
{
    /// <summary>
    /// SMS paths.
    /// </summary>
    public class SmsHandlers
    {
        private readonly BusinessServer m_Server;

        /// <summary>
        /// Receipt codes of sendSMS: accepted, refused (no such enterprise or number), quota reached.
        /// </summary>
        private const int ReceiptOk = 0, ReceiptRefused = 2, ReceiptQuota = 3;

        public SmsHandlers(BusinessServer server)
        {
            m_Server = server;
        }

        private Store Store
        {
            get { return m_Server.Store; }
        }

        public void Register(IDictionary<string, Handler> routes)
        {
            routes["/ws/SendSMSService"] = Soap;
            routes["/getSmsStatus.do"] = SmsStatus;
            routes["/sms/getSmsSentNum.action"] = SentNum;
            routes["/sms/getOutSideProdInfoMark.action"] = OutSideMark;
            routes["/sms/setOutSideProdInfoMark.action"] = OutSideMark;
            routes["/sysSmsTmpl/getSysSmsTmpls.action"] = Templates;
            routes["/bulletin/getBulletinsAfterLogin.action"] = Bulletins;
        }

        #region SOAP service
        /// <summary>
        /// A SOAP 1.1 call: the operation is the first element of the Body, read by local name; the
        /// reply wrapper takes the request's namespace.
        /// </summary>
        private void Soap(Call call)
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(call.Body);
            XmlElement body = Elements(doc.DocumentElement).First(e => e.LocalName == "Body");
            XmlElement op = Elements(body).First();
            XmlElement arg = Elements(op).FirstOrDefault() ?? op;
            StringBuilder reply = new StringBuilder();
            if (op.LocalName == "sendSMS")
                SendSms(arg, reply);
            else if (op.LocalName == "cancelScheduledSMS")
            {
                foreach (XmlElement uuid in Elements(arg).Where(e => e.LocalName == "uuids"))
                {
                    JObject sms = Store.List("sms").OfType<JObject>().FirstOrDefault(s => (string)s["uuid"] == uuid.InnerText.Trim());
                    if (sms != null && (bool)sms["scheduled"] && Store.SmsState(sms) == "pending" && DateTime.Parse((string)sms["due"]) > DateTime.Now)
                    {
                        sms["state"] = "cancelled";
                        Store.Changed("sms");
                        reply.Append("<return>" + SecurityElement.Escape((string)sms["uuid"]) + "</return>");
                    }
                }
                // Nothing cancelled is a fault, so the client keeps its row as it is.
                if (reply.Length == 0)
                {
                    call.Xml(SoapEnvelope("<soap:Fault><faultcode>soap:Server</faultcode><faultstring>没有可取消的定时短信</faultstring></soap:Fault>"), 500);
                    return;
                }
            }
            else
            {
                call.Status(500, "unknown operation " + op.LocalName);
                return;
            }
            call.Xml(SoapEnvelope("<ns:" + op.LocalName + "Response xmlns:ns=\"" + op.NamespaceURI + "\">" + reply + "</ns:" + op.LocalName + "Response>"));
        }

        private static string SoapEnvelope(string body)
        {
            return "<?xml version=\"1.0\" encoding=\"utf-8\"?><soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\"><soap:Body>" + body + "</soap:Body></soap:Envelope>";
        }

        /// <summary>
        /// SMSRequest: tenantId, tel, extInfo (JSON; "scht" is the time of a scheduled send) and
        /// smsPacks (localId, receiver, sender, content). Each pack gets a receipt (localId, uuid,
        /// returnCode); the enterprise's monthly limit (sysConfig defaultSmsgw.sendLimit.aMonth)
        /// counts SMS parts.
        /// </summary>
        private void SendSms(XmlElement request, StringBuilder reply)
        {
            JObject ent = Store.FindEnt(Text(request, "tenantId"));
            DateTime due = DateTime.Now, at;
            bool scheduled = false;
            try
            {
                string scht = (string)Store.Parse(Text(request, "extInfo"))["scht"];
                if (scht != null && (DateTime.TryParse(scht, out at) || DateTime.TryParseExact(scht, "yyyyMMddHHmmss", null, System.Globalization.DateTimeStyles.None, out at)))
                {
                    due = at;
                    scheduled = true;
                }
            }
            catch (Exception)
            {
                // extInfo is optional and need not be JSON.
            }
            int limit = ent == null ? 0 : (int?)Store.Setting(ent, "sysConfig").SelectToken("defaultSmsgw.sendLimit.aMonth.limit") ?? 0;
            int used = ent == null ? 0 : Sent(ent, "yyyy-MM", false);
            reply.Append("<return>");
            foreach (XmlElement pack in Elements(request).Where(e => e.LocalName == "smsPacks"))
            {
                string receiver = Text(pack, "receiver"), content = Text(pack, "content"), uuid = string.Empty;
                int parts = Store.Parts(content);
                int code = ent == null || receiver.Length == 0 ? ReceiptRefused : limit > 0 && used + parts > limit ? ReceiptQuota : ReceiptOk;
                if (code == ReceiptOk)
                {
                    string sender = Text(pack, "sender");
                    uuid = (string)Store.AddSms((string)ent["entId"], sender.Length > 0 ? sender : Text(request, "tel"), receiver, content, due, scheduled, false)["uuid"];
                    used += parts;
                }
                reply.Append("<receiptPacks><localId>" + SecurityElement.Escape(Text(pack, "localId")) + "</localId><returnCode>" + code
                    + "</returnCode><uuid>" + uuid + "</uuid></receiptPacks>");
            }
            reply.Append("</return>");
        }

        private static IEnumerable<XmlElement> Elements(XmlNode node)
        {
            return node.ChildNodes.OfType<XmlElement>();
        }

        private static string Text(XmlElement parent, string localName)
        {
            XmlElement e = Elements(parent).FirstOrDefault(x => x.LocalName == localName);
            return e == null ? string.Empty : e.InnerText;
        }
        #endregion

        #region Reports and counts
        /// <summary>
        /// uuid: "1" delivered, "0" failed or cancelled, "2" not yet, "-1" unknown.
        /// </summary>
        private void SmsStatus(Call call)
        {
            JObject sms = Store.List("sms").OfType<JObject>().FirstOrDefault(s => (string)s["uuid"] == call["uuid"]);
            string state = sms == null ? null : Store.SmsState(sms);
            call.Text(state == null ? "-1" : state == "delivered" ? "1" : state == "pending" ? "2" : "0");
        }

        /// <summary>
        /// SMS parts the enterprise sent (not failed, not cancelled, not system notices) in the same
        /// hour, day or month as now, given by <paramref name="period"/>; with
        /// <paramref name="otherNetworks"/> only those to numbers outside China Telecom.
        /// </summary>
        private int Sent(JObject ent, string period, bool otherNetworks)
        {
            string now = DateTime.Now.ToString(period);
            return Store.List("sms").OfType<JObject>().Where(s => (string)s["entId"] == (string)ent["entId"] && !(bool)s["system"]
                && DateTime.Parse((string)s["due"]).ToString(period) == now && Store.SmsState(s) != "failed" && Store.SmsState(s) != "cancelled"
                && (!otherNetworks || !Store.TelecomNumber.IsMatch((string)s["receiver"]))).Sum(s => (int)s["parts"]);
        }

        /// <summary>
        /// searchType "0,1,2" (this hour, today, this month): resultList of allSentNum and dnSentNum
        /// (to other networks).
        /// </summary>
        private void SentNum(Call call)
        {
            JObject ent = m_Server.EntOf(call);
            if (ent == null)
                return;
            string[] periods = { "yyyy-MM-dd HH", "yyyy-MM-dd", "yyyy-MM" };
            JArray list = new JArray();
            foreach (string type in call["searchType"].Split(','))
            {
                int i;
                if (int.TryParse(type, out i) && i >= 0 && i < periods.Length)
                    list.Add(new JObject(new JProperty("searchType", type), new JProperty("allSentNum", Sent(ent, periods[i], false).ToString()),
                        new JProperty("dnSentNum", Sent(ent, periods[i], true).ToString())));
            }
            JObject result = BusinessServer.Result("00");
            result["resultList"] = list;
            call.Json(result);
        }

        /// <summary>
        /// Whether the enterprise agreed to send beyond its bundle; the set path (mark) stores it.
        /// </summary>
        private void OutSideMark(Call call)
        {
            JObject ent = m_Server.EntOf(call);
            if (ent == null)
                return;
            if (call.Route.Contains("/setOutSide"))
            {
                ent["outSideProdInfoMark"] = call["mark"].Equals("true", StringComparison.OrdinalIgnoreCase) ? "true" : "false";
                Store.Changed("enterprises");
            }
            JObject result = BusinessServer.Result("00");
            result["mark"] = (string)ent["outSideProdInfoMark"] ?? "false";
            call.Json(result);
        }
        #endregion

        #region Templates and bulletins
        /// <summary>
        /// adId, version: the system templates of the area (or of all areas) with a higher sequence.
        /// </summary>
        private void Templates(Call call)
        {
            long version;
            long.TryParse(call["version"], out version);
            JArray list = new JArray(Store.List("templates").OfType<JObject>()
                .Where(t => (long)t["sequence"] > version && ForArea(t, call["adId"])).OrderBy(t => (long)t["sequence"]).Select(t => t.DeepClone()));
            JObject result = BusinessServer.Result("0");
            result["sysTmpls"] = list;
            call.Json(result);
        }

        /// <summary>
        /// adId, productId, timeStamp: bulletins of the area and product published after timeStamp,
        /// newest first, and the newest timeStamp.
        /// </summary>
        private void Bulletins(Call call)
        {
            long since;
            long.TryParse(call["timeStamp"], out since);
            List<JObject> list = Store.List("bulletins").OfType<JObject>().Where(b => (long)b["timeStamp"] > since && ForArea(b, call["adId"])
                && (string.IsNullOrEmpty((string)b["productId"]) || (string)b["productId"] == call["productId"])).OrderByDescending(b => (long)b["timeStamp"]).ToList();
            JObject result = BusinessServer.Result("0");
            result["timeStamp"] = (list.Count > 0 ? (long)list[0]["timeStamp"] : since).ToString();
            result["count"] = list.Count.ToString();
            result["bulletins"] = new JArray(list.Select(b => new JObject(new JProperty("id", b["id"]), new JProperty("title", b["title"]),
                new JProperty("content", b["content"]), new JProperty("url", b["url"]), new JProperty("reminderType", b["reminderType"]),
                new JProperty("showDetail", (bool?)b["showDetail"] == true), new JProperty("createTime", b["createTime"]))));
            call.Json(result);
        }

        private static bool ForArea(JObject item, string adId)
        {
            return string.IsNullOrEmpty((string)item["adId"]) || (string)item["adId"] == adId;
        }

        /// <summary>
        /// Publishes a bulletin for all areas and products (console command "bulletin").
        /// </summary>
        public static JObject AddBulletin(Store store, string title, string content)
        {
            JArray list = store.List("bulletins");
            DateTime now = DateTime.Now;
            JObject b = new JObject(new JProperty("id", (list.Count + 1).ToString()), new JProperty("title", title), new JProperty("content", content),
                new JProperty("url", string.Empty), new JProperty("reminderType", "1"), new JProperty("showDetail", true),
                new JProperty("createTime", now.ToString("yyyy-MM-dd HH:mm:ss")), new JProperty("timeStamp", (long)(now - new DateTime(1970, 1, 1)).TotalMilliseconds),
                new JProperty("adId", string.Empty), new JProperty("productId", string.Empty));
            list.Add(b);
            store.Changed("bulletins");
            return b;
        }
        #endregion
    }
}
