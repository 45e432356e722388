/*
 * Reads the reply that lists all hang-up SMS configurations. ExtendParse stores the "total" value
 * as text in Total. It copies each object in the "hangupSmsConfigs" array into a HangUpsmsConfig
 * in HangUpsmsConfigs. Total is kept as sent and is not checked against the number of entries
 * read.
 */
using System;
using System.Collections.Generic;
using ElraTra.Common.JSON;

namespace NSuite
{
    /// <summary>
    /// hangupSms/getAll.action 的返回: 挂机短信配置列表
    /// </summary>
    public class ResultForGetAll : ResultBase
    {
        private string m_Total = string.Empty;
        private List<HangUpsmsConfig> m_HangUpsmsConfigs = new List<HangUpsmsConfig>();

        #region 字段
        [System.ComponentModel.Category("ExReturnInfo")]
        [System.ComponentModel.Description("配置总数.")]
        public string Total
        {
            get { return m_Total; }
        }

        [System.ComponentModel.Category("ExReturnInfo")]
        [System.ComponentModel.Description("挂机短信配置.")]
        public List<HangUpsmsConfig> HangUpsmsConfigs
        {
            get { return m_HangUpsmsConfigs; }
        }
        #endregion

        public override bool ExtendParse(JSONObject jsonObject)
        {
            bool isParse = false;
            try
            {
                m_HangUpsmsConfigs.Clear();
                // This is read before the array. If it throws, the list stays empty after the
                // clear above, and Total keeps its earlier value.
                m_Total = jsonObject["total"].ToString();
                JSONArray configs = jsonObject["hangupSmsConfigs"] as JSONArray;
                if (configs != null)
                {
                    foreach (object item in configs)
                    {
                        JSONObject jo = item as JSONObject;
                        // Items that are not JSON objects are skipped silently.
                        if (jo == null)
                            continue;
                        HangUpsmsConfig config = new HangUpsmsConfig();
                        config.Id = jo["id"].ToString();
                        config.AgentTel = jo["agentTel"].ToString();
                        // The keys "begin" and "end" map to BeginTime and EndTime.
                        config.BeginTime = jo["begin"].ToString();
                        config.EndTime = jo["end"].ToString();
                        config.SmsType = jo["smsType"].ToString();
                        config.SmsPolicy = jo["smsPolicy"].ToString();
                        config.Content = jo["content"].ToString();
                        m_HangUpsmsConfigs.Add(config);
                    }
                }
                // A missing "hangupSmsConfigs" array still returns true with an empty list. Any
                // exception returns false after a console message.
                isParse = true;
            }
            catch (Exception ex)
            {
                Console.WriteLine("--------------{0}", ex.Message);
            }
            return isParse;
        }
    }
}
