/*
 * Turns the JSON reply that holds per-extension settings into a list of HangUpSmsPeriod entries,
 * exposed through Configs. ExtendParse clears that list, then fills it from the "configs" array
 * and copies each field as text.
 */
using System;
using System.Collections.Generic;
using ElraTra.Common.JSON;

namespace NSuite
{
    /// <summary>
    /// hangupSms/getAgentTelConfigs.action 的返回: 各分机的挂机短信控制策略
    /// </summary>
    public class ResultForGetAgentTelConfigs : ResultBase
    {
        private List<HangUpSmsPeriod> m_Configs = new List<HangUpSmsPeriod>();

        [System.ComponentModel.Category("ExReturnInfo")]
        [System.ComponentModel.Description("挂机短信控制策略.")]
        public List<HangUpSmsPeriod> Configs
        {
            get { return m_Configs; }
        }

        public override bool ExtendParse(JSONObject jsonObject)
        {
            bool isParse = false;
            try
            {
                // Clearing first keeps a reused instance from mixing old and new entries. A
                // missing or non-array "configs" leaves the list empty but still counts as parsed.
                m_Configs.Clear();
                JSONArray configs = jsonObject["configs"] as JSONArray;
                if (configs != null)
                {
                    foreach (object item in configs)
                    {
                        JSONObject jo = item as JSONObject;
                        if (jo == null)
                            continue;
                        HangUpSmsPeriod period = new HangUpSmsPeriod();
                        // Every field is read with ToString. Any exception here ends the loop, and
                        // the entries already added stay in the list.
                        period.AgentTel = jo["agentTel"].ToString();
                        period.BeginDate = jo["beginDate"].ToString();
                        period.EndDate = jo["endDate"].ToString();
                        period.MonthlyLimit = jo["monthlyLimit"].ToString();
                        m_Configs.Add(period);
                    }
                }
                isParse = true;
            }
            catch (Exception ex)
            {
                // Failures are only written to the console and reported as false.
                Console.WriteLine("--------------{0}", ex.Message);
            }
            return isParse;
        }
    }
}
