/*
 * Converts JSON text into nested JSONObject and JSONArray values through Newtonsoft's JToken tree,
 * and writes them back as compact text. DeserializeObject parses once, then Convert walks the tree
 * recursively. SerializeObject hands the value straight to Newtonsoft.
 */
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace ElraTra.Common.JSON
{
    /// <summary>
    /// JSON 文本与 JSONObject / JSONArray 之间的转换（解析与书写交给 Newtonsoft.Json）
    /// </summary>
    public class JSONConvert
    {
        /// <summary>
        /// DateParseHandling.None keeps date-like strings as plain strings instead of turning them
        /// into DateTime values.
        /// </summary>
        private static readonly JsonSerializerSettings m_Settings = new JsonSerializerSettings { DateParseHandling = DateParseHandling.None };

        /// <summary>
        /// 把 JSON 对象文本解析为 JSONObject；文本不是合法的 JSON 对象时抛出 JsonException
        /// </summary>
        public JSONObject DeserializeObject(string text)
        {
            JToken token = JsonConvert.DeserializeObject<JToken>(text, m_Settings);
            // A top-level array, scalar or null is not a JObject, so it is rejected below.
            JObject obj = token as JObject;
            if (obj == null)
                throw new JsonReaderException("JSON text is not an object");
            return (JSONObject)Convert(obj);
        }

        /// <summary>
        /// 把 JSONObject 写为 JSON 文本
        /// </summary>
        public string SerializeObject(object value)
        {
            return JsonConvert.SerializeObject(value, Formatting.None);
        }

        private static object Convert(JToken token)
        {
            switch (token.Type)
            {
                case JTokenType.Object:
                    JSONObject obj = new JSONObject();
                    foreach (JProperty property in ((JObject)token).Properties())
                        obj[property.Name] = Convert(property.Value);
                    return obj;
                case JTokenType.Array:
                    JSONArray array = new JSONArray();
                    // Elements are converted first, then the compact text of the whole array is
                    // stored, so RawContent can return it without serializing again.
                    array.AddRange(token.Select(Convert));
                    array.RawContent = token.ToString(Formatting.None);
                    return array;
                case JTokenType.Null:
                case JTokenType.Undefined:
                    return null;
                default:
                    // Remaining scalars return the JValue's own value, such as a string, bool,
                    // long or double.
                    return ((JValue)token).Value;
            }
        }
    }
}
