using System.Collections.Generic;

namespace ElraTra.Common.JSON
{
    /// <summary>
    /// JSON 数组：元素同 JSONObject 的值；RawContent 保存解析时数组的原始 JSON 文本
    /// </summary>
    public class JSONArray : List<object>
    {
        private string m_RawContent;

        /// <summary>
        /// 数组的原始 JSON 文本
        /// </summary>
        public string RawContent
        {
            get { return m_RawContent ?? new JSONConvert().SerializeObject(this); }
            internal set { m_RawContent = value; }
        }
    }
}
