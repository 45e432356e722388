using Newtonsoft.Json;

namespace ElraTra.Common.JSON
{
    /// <summary>
    /// JSON 公共方法
    /// </summary>
    public static class Global
    {
        /// <summary>
        /// 转义字符串，使之可直接写在 JSON 的双引号之间
        /// </summary>
        public static string EscapeEncode(string text)
        {
            string quoted = JsonConvert.ToString(text ?? string.Empty);
            return quoted.Substring(1, quoted.Length - 2);
        }
    }
}
