// Stand-in for the product's business server: the state it keeps (enterprises, users, SMS sent,
// templates, bulletins, settings, sync data), one JSON file per collection in the data folder.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace NSuiteServer.Business
{
    /// <summary>
    /// The collections of the business server, loaded on first use from &lt;name&gt;.json and written
    /// back after each request that changed them.
    /// </summary>
    public class Store
    {
        #region Private values
        private readonly Dictionary<string, JToken> m_Collections = new Dictionary<string, JToken>();
        private readonly HashSet<string> m_Changed = new HashSet<string>();
        private static readonly Random m_Random = new Random();
        #endregion

        /// <summary>
        /// China Telecom mobile numbers, as the client tells them apart (SmsCountService.PhoneExpCT).
        /// </summary>
        public static readonly Regex TelecomNumber = new Regex(@"^0?(133|153|180|189)\d{8}$");

        /// <summary>
        /// Numbers an SMS can reach.
        /// </summary>
        public static readonly Regex PhoneNumber = new Regex(@"^\+?\d{5,20}$");

        public Store(string folder)
        {
            Folder = Path.GetFullPath(folder);
            Directory.CreateDirectory(Folder);
        }

        /// <summary>
        /// The data folder.
        /// </summary>
        public string Folder { get; private set; }

        #region Collections
        /// <summary>
        /// A collection that is a JSON array (enterprises, users, sms, ...).
        /// </summary>
        public JArray List(string name)
        {
            return (JArray)Get(name, "[]");
        }

        /// <summary>
        /// A collection that is a JSON object (defaults, sync, ...).
        /// </summary>
        public JObject Map(string name)
        {
            return (JObject)Get(name, "{}");
        }

        private JToken Get(string name, string empty)
        {
            JToken token;
            if (!m_Collections.TryGetValue(name, out token))
            {
                string path = Path.Combine(Folder, name + ".json");
                token = Parse(File.Exists(path) ? File.ReadAllText(path, Encoding.UTF8) : empty);
                m_Collections[name] = token;
            }
            return token;
        }

        /// <summary>
        /// Marks a collection to be written by <see cref="SaveChanged"/>.
        /// </summary>
        public void Changed(string name)
        {
            m_Changed.Add(name);
        }

        /// <summary>
        /// Writes the changed collections (through a temporary file, so a crash leaves the old one).
        /// </summary>
        public void SaveChanged()
        {
            foreach (string name in m_Changed)
            {
                string path = Path.Combine(Folder, name + ".json");
                File.WriteAllText(path + ".tmp", m_Collections[name].ToString(Formatting.Indented), new UTF8Encoding(false));
                if (File.Exists(path))
                    File.Delete(path);
                File.Move(path + ".tmp", path);
            }
            m_Changed.Clear();
        }

        /// <summary>
        /// Parses JSON text, keeping date-like strings as they are.
        /// </summary>
        public static JToken Parse(string text)
        {
            using (JsonTextReader reader = new JsonTextReader(new StringReader(text)) { DateParseHandling = DateParseHandling.None })
                return JToken.ReadFrom(reader);
        }
        #endregion

        #region Enterprises and users
        /// <summary>
        /// The enterprise with this ID, or null.
        /// </summary>
        public JObject FindEnt(string entId)
        {
            return List("enterprises").OfType<JObject>().FirstOrDefault(e => (string)e["entId"] == entId);
        }

        /// <summary>
        /// Enterprises reached by a number: their ID, link number or one of their bound phones.
        /// </summary>
        public List<JObject> EntsByNumber(string number)
        {
            return List("enterprises").OfType<JObject>().Where(e => number.Length > 0 && ((string)e["entId"] == number
                || (string)e["linkTel"] == number || BoundTels(e).Contains(number))).ToList();
        }

        /// <summary>
        /// Enterprises whose boss mobile number is <paramref name="adminNo"/>.
        /// </summary>
        public List<JObject> EntsOfAdminNo(string adminNo)
        {
            return List("enterprises").OfType<JObject>().Where(e => adminNo.Length > 0 && (string)e["adminNo"] == adminNo).ToList();
        }

        /// <summary>
        /// The phone numbers bound to an enterprise.
        /// </summary>
        public static List<string> BoundTels(JObject ent)
        {
            JArray tels = ent["bindingTels"] as JArray;
            return tels == null ? new List<string>() : tels.Select(t => (string)t).ToList();
        }

        /// <summary>
        /// A setting of an enterprise (sysConfig, entConfig, entProd, telProd), or the server default.
        /// With <paramref name="forWrite"/> the default is first copied into the enterprise.
        /// </summary>
        public JObject Setting(JObject ent, string key, bool forWrite = false)
        {
            JObject value = ent[key] as JObject;
            if (value == null)
            {
                value = (JObject)(Map("defaults")[key] ?? new JObject()).DeepClone();
                if (forWrite)
                    ent[key] = value;
            }
            return value;
        }

        public JObject FindUser(string entId, string loginName)
        {
            return List("users").OfType<JObject>().FirstOrDefault(u => (string)u["entId"] == entId && (string)u["loginName"] == loginName);
        }

        /// <summary>
        /// The administrator (userRole "0") of an enterprise.
        /// </summary>
        public JObject AdminOf(JObject ent)
        {
            return List("users").OfType<JObject>().FirstOrDefault(u => (string)u["entId"] == (string)ent["entId"] && (string)u["userRole"] == "0");
        }

        /// <summary>
        /// The work number of a user: its own, else the first bound phone, else the enterprise ID.
        /// </summary>
        public static string AgentTelOf(JObject ent, JObject user)
        {
            string tel = (string)user["agentTel"];
            if (!string.IsNullOrEmpty(tel))
                return tel;
            List<string> tels = BoundTels(ent);
            return tels.Count > 0 ? tels[0] : (string)ent["entId"];
        }
        #endregion

        #region SMS
        /// <summary>
        /// Records an SMS handed to the gateway; it is delivered (or fails, for a number no SMS can
        /// reach) <see cref="DeliveryDelay"/> after <paramref name="due"/>.
        /// </summary>
        public JObject AddSms(string entId, string sender, string receiver, string content, DateTime due, bool scheduled, bool system)
        {
            JObject sms = new JObject();
            sms["uuid"] = Guid.NewGuid().ToString("N");
            sms["entId"] = entId;
            sms["sender"] = sender ?? string.Empty;
            sms["receiver"] = receiver ?? string.Empty;
            sms["content"] = content ?? string.Empty;
            sms["parts"] = Parts(content);
            sms["created"] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            sms["due"] = due.ToString("yyyy-MM-dd HH:mm:ss");
            sms["scheduled"] = scheduled;
            sms["system"] = system;
            sms["state"] = "pending";
            List("sms").Add(sms);
            Changed("sms");
            BusinessServer.Log("sms", "to " + receiver + (scheduled ? " at " + sms["due"] : string.Empty) + ": " + content);
            return sms;
        }

        /// <summary>
        /// Time from an SMS's due time to its delivery report.
        /// </summary>
        public static readonly TimeSpan DeliveryDelay = TimeSpan.FromSeconds(2);

        /// <summary>
        /// The state of an SMS now: pending, delivered, failed or cancelled.
        /// </summary>
        public string SmsState(JObject sms)
        {
            if ((string)sms["state"] == "pending" && DateTime.Now >= DateTime.Parse((string)sms["due"]) + DeliveryDelay)
            {
                sms["state"] = PhoneNumber.IsMatch((string)sms["receiver"]) ? "delivered" : "failed";
                Changed("sms");
            }
            return (string)sms["state"];
        }

        /// <summary>
        /// Number of SMS parts of a text: 70 characters alone, 67 each when split.
        /// </summary>
        public static int Parts(string content)
        {
            int length = (content ?? string.Empty).Length;
            return length <= 70 ? 1 : (length + 66) / 67;
        }

        /// <summary>
        /// A random code of <paramref name="digits"/> digits.
        /// </summary>
        public static string RandomDigits(int digits)
        {
            lock (m_Random)
                return m_Random.Next((int)Math.Pow(10, digits - 1), (int)Math.Pow(10, digits)).ToString();
        }
        #endregion
    }
}
