// Stand-in for the product's business server, data sync area: SyncData.do, which keeps each
// enterprise's rows per table with increasing versions (sync.json).
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace NSuiteServer.Business
{
    /// <summary>
    /// SyncData.do. Upload (no "download"): data = {"table":[rows]}, each row with its id (or labelid
    /// and relatedid) and the version it was last synced at. A row the server holds at a higher
    /// version is a conflict and is sent back; the others are kept at one new version. Answer:
    /// "version {"table":[conflicts]}". Download (download=1): version = the client's last,
    /// data = {"startIndex":n,"pageSize":n,"table":[]}. Answer: "version {"dataSize":n,"table":[rows]}"
    /// with the page of rows above that version, oldest first. Without a session: "-2".
    /// </summary>
    public class SyncHandlers
    {
        private readonly BusinessServer m_Server;

        public SyncHandlers(BusinessServer server)
        {
            m_Server = server;
        }

        public void Register(IDictionary<string, Handler> routes)
        {
            routes["/SyncData.do"] = Sync;
        }

        private void Sync(Call call)
        {
            if (call.Session == null)
            {
                call.Text("-2");
                return;
            }
            JObject data = (JObject)Store.Parse(call["data"]);
            JProperty table = data.Properties().First(p => p.Name != "startIndex" && p.Name != "pageSize");
            JObject all = m_Server.Store.Map("sync");
            JObject mine = all[call.Session.EntId] as JObject;
            if (mine == null)
                all[call.Session.EntId] = mine = new JObject(new JProperty("version", 0), new JProperty("tables", new JObject()));
            JArray rows = mine["tables"][table.Name] as JArray;
            if (rows == null)
                mine["tables"][table.Name] = rows = new JArray();
            long version = (long)mine["version"];
            JObject reply = new JObject();
            if (call["download"] == "1")
            {
                long since;
                long.TryParse(call["version"], out since);
                List<JToken> newer = rows.Where(r => Version(r) > since).OrderBy(Version).ToList();
                reply["dataSize"] = newer.Count;
                reply[table.Name] = new JArray(newer.Skip((int?)data["startIndex"] ?? 0).Take((int?)data["pageSize"] ?? 200));
            }
            else
            {
                JArray conflicts = new JArray();
                long next = version + 1;
                foreach (JObject row in ((JArray)table.Value).OfType<JObject>())
                {
                    JToken held = rows.FirstOrDefault(r => Key(r) == Key(row));
                    if (held != null && Version(held) > Version(row))
                    {
                        conflicts.Add(held.DeepClone());
                        continue;
                    }
                    if (held != null)
                        held.Remove();
                    row["version"] = next.ToString();
                    rows.Add(row);
                    version = next;
                }
                mine["version"] = version;
                reply[table.Name] = conflicts;
                m_Server.Store.Changed("sync");
            }
            call.Text(version + " " + reply.ToString(Formatting.None));
        }

        /// <summary>
        /// A row's identity: id, or labelid and relatedid for t_labellinkmanrelation.
        /// </summary>
        private static string Key(JToken row)
        {
            return row["id"] != null ? (string)row["id"] : (string)row["labelid"] + "|" + (string)row["relatedid"];
        }

        private static long Version(JToken row)
        {
            long v;
            long.TryParse((string)row["version"], out v);
            return v;
        }
    }
}
