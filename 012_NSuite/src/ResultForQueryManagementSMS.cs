/*
 * Holds the result of a query for the boss SMS settings. ExtendParse, an override of the base
 * class hook, reads one JSON object into the typed properties. It then fills a BossSmsItem from
 * the same JSON keys. The Category and Description attributes label each property for a property
 * grid, and none of them adds logic.
 */
using System;
using System.Collections.Generic;
using ElraTra.Common.JSON;

namespace NSuite
{
    /// <summary>
    /// 老板短信查询结果结构
    /// </summary>
    public class ResultForQueryManagementSMS : ResultBase
    {       
        /// <summary>
        /// target tels
        /// </summary>
        private List<string> m_Tels;

        [System.ComponentModel.Category("ExReturnInfo")]
        [System.ComponentModel.Description("老板短信的目标号码，为手机号码，可空，可为多个，多个时以半角逗号分隔.")]
        public List<string> Tels
        {
            get { return m_Tels; }
            set { m_Tels = value; }
        }

        /// <summary>
        /// 是否启用.
        /// </summary>
        private bool m_Enabled = false;
        [System.ComponentModel.Category("ExReturnInfo")]
        [System.ComponentModel.Description("老板短信目前是否启用.")]
        public bool Enabled
        {
            get { return m_Enabled; }
            set { m_Enabled = value; }
        }

        /// <summary>
        /// 统计类型 取值范围：1为每日统计，2为每周统计
        /// </summary>
        private string m_TriggerType=string.Empty;
        [System.ComponentModel.Category("ExReturnInfo")]
        [System.ComponentModel.Description("统计周期类型取值范围：1为每日统计，2为每周统计.")]
        public string TriggerType
        {
            get { return m_TriggerType; }
            set { m_TriggerType = value; }
        }

        /// <summary>
        /// 统计具体为周几，当type为1时本属性无用，当type为2事取值范围为1-7，分别代表周一至周日
        /// </summary>
        private string m_TriggerForDayOfWeek=string.Empty;
        [System.ComponentModel.Description("统计日期，当type为1时本属性无用，当type为2事取值范围为1-7，分别代表周一至周日.")]
        [System.ComponentModel.Category("ExReturnInfo")]
        public string TriggerForDayOfWeek
        {
            get { return m_TriggerForDayOfWeek; }
            set { m_TriggerForDayOfWeek = value; }
        }

        /// <summary>
        /// 短信自动触发的整点时间 用24小时制 晚上7点就写19
        /// </summary>
        private string m_TriggerTime=string.Empty;
        [System.ComponentModel.Category("ExReturnInfo")]
        [System.ComponentModel.Description("老板短信统计及发送的整点时间，用24小时制的小时数表示，如晚上7点为”19”.")]
        public string TriggerTime
        {
            get { return m_TriggerTime; }
            set { m_TriggerTime = value; }
        }

        /// <summary>
        /// 内容
        /// </summary>
        private string m_Content=string.Empty;
        [System.ComponentModel.Description("发送内容.")]
        [System.ComponentModel.Category("ExReturnInfo")]
        public string Content
        {
            get { return m_Content; }
            set { m_Content = value; }
        }

        /// <summary>
        /// 老板短信内容
        /// </summary>
        private BossSmsItem m_BossSmsItem;
        public BossSmsItem BossSMSItem
        {
            // The getter creates an empty item on first read, so it never returns null, even
            // before any parse.
            get { if (m_BossSmsItem == null) m_BossSmsItem = new BossSmsItem(); return m_BossSmsItem; }
            set { m_BossSmsItem = value; }
        }



        /// <summary>
        /// 方法接口扩展原有的方法并替下原有的方法实现
        /// </summary>
        public override bool ExtendParse(JSONObject jsonObject)
        {
            // rt becomes true only after every step succeeds. The catch swallows any exception,
            // such as a missing key, and leaves the properties assigned before that point in
            // place.
            bool rt = false;
            try
            {
                string str = jsonObject["tel"].ToString();
                // An empty tel gives an empty list. Split keeps empty pieces and does not trim, so
                // "a,,b" gives three entries and "a, b" keeps the space in " b".
                if (string.IsNullOrEmpty(str))
                {
                    this.Tels = new List<string>();
                }
                else
                {
                    this.Tels = new List<string>(str.Split(new char[] { ',' }));
                }
                bool result = false;
                // If TryParse fails, result is false, so only "true" in any letter case enables
                // the SMS; "1" does not.
                bool.TryParse(jsonObject["enabled"].ToString(), out result);
                this.Enabled = result;
                this.TriggerTime = jsonObject["triggerClock"].ToString();
                this.TriggerType = jsonObject["type"].ToString();

                // The string must match "2" exactly. Otherwise TriggerForDayOfWeek is not touched
                // and keeps its earlier value, which starts as empty.
                if (this.TriggerType == "2")
                    this.TriggerForDayOfWeek = jsonObject["day"].ToString();

                this.Content = jsonObject["content"].ToString();

                // The item is rebuilt from the raw JSON rather than from the properties, so its
                // Tel keeps the unsplit comma-separated string.
                m_BossSmsItem = new BossSmsItem();                
                m_BossSmsItem.Tel = jsonObject["tel"].ToString();
                m_BossSmsItem.Enable = this.Enabled;
                m_BossSmsItem.TriggerClock = jsonObject["triggerClock"].ToString();
                m_BossSmsItem.Type = jsonObject["type"].ToString();
                if (m_BossSmsItem.Type == "2") m_BossSmsItem.Day = jsonObject["day"].ToString();
                m_BossSmsItem.Content = jsonObject["content"].ToString();

                // This sets the field to the object it already holds, so the line changes nothing.
                this.BossSMSItem = m_BossSmsItem;

                rt = true;
           
            }
            catch
            {
            }
            return rt;
        }
    }
}
