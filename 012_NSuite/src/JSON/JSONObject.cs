using System.Collections.Generic;

namespace ElraTra.Common.JSON
{
    /// <summary>
    /// JSON 对象：键为字符串的字典，值为 string、bool、long、double、JSONObject、JSONArray 或 null
    /// </summary>
    public class JSONObject : Dictionary<string, object>
    {
    }
}
