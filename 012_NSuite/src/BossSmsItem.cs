/*
 * One boss SMS setting, held as strings plus an on/off flag; every string starts empty rather than
 * null.
 */
namespace NSuite
{
    /// <summary>
    /// 管理短信(老板短信)的设置
    /// </summary>
    public class BossSmsItem
    {
        private string m_Tel = string.Empty;
        private bool m_Enable;
        private string m_TriggerClock = string.Empty;
        private string m_Type = string.Empty;
        private string m_Day = string.Empty;
        private string m_Content = string.Empty;

        /// <summary>接收号码, 逗号分隔</summary>
        public string Tel { get { return m_Tel; } set { m_Tel = value; } }
        /// <summary>
        /// False by default, so a new item stays off until it is enabled.
        /// </summary>
        public bool Enable { get { return m_Enable; } set { m_Enable = value; } }
        /// <summary>发送时刻</summary>
        public string TriggerClock { get { return m_TriggerClock; } set { m_TriggerClock = value; } }
        /// <summary>发送周期; "2" 为每周, 此时 Day 为星期几</summary>
        public string Type { get { return m_Type; } set { m_Type = value; } }
        /// <summary>
        /// Stored as a plain string; neither this nor Tel nor TriggerClock is parsed or checked
        /// here.
        /// </summary>
        public string Day { get { return m_Day; } set { m_Day = value; } }
        public string Content { get { return m_Content; } set { m_Content = value; } }
    }
}
