/*
 * Takes the default hang-up SMS template text from the "content" key into Content.
 */
using System;
using ElraTra.Common.JSON;

namespace NSuite
{
    /// <summary>
    /// hangupSms/getDefaultTemplate.action 的返回: 挂机短信默认模板
    /// </summary>
    public class ResultForGetDefaultTemplate : ResultBase
    {
        private string m_Content = string.Empty;

        [System.ComponentModel.Category("ExReturnInfo")]
        [System.ComponentModel.Description("默认模板内容.")]
        public string Content
        {
            get { return m_Content; }
        }

        public override bool ExtendParse(JSONObject jsonObject)
        {
            // Without the key it returns false, and Content keeps its previous value, which is
            // empty on a new instance.
            if (!jsonObject.ContainsKey("content"))
                return false;
            m_Content = jsonObject["content"].ToString();
            return true;
        }
    }
}
