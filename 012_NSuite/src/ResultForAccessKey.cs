/*
 * Result type that reads the accessKey field of the JSON reply into the read-only AccessKey
 * property.
 */
using ElraTra.Common.JSON;

namespace NSuite
{
    /// <summary>
    /// third/getVsoftAccessKey.action 的返回: 打开挂机短信门户用的 AccessKey
    /// </summary>
    public class ResultForAccessKey : ResultBase
    {
        private string m_AccessKey = string.Empty;

        [System.ComponentModel.Category("ExReturnInfo")]
        [System.ComponentModel.Description("访问门户的密钥.")]
        public string AccessKey
        {
            get { return m_AccessKey; }
        }

        public override bool ExtendParse(JSONObject jsonObject)
        {
            // A missing accessKey yields an empty string, and parsing still reports success by
            // returning true.
            m_AccessKey = jsonObject.ContainsKey("accessKey") ? jsonObject["accessKey"].ToString() : string.Empty;
            return true;
        }
    }
}
