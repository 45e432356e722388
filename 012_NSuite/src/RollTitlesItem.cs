/*
 * Pairs a title kind, fixed at construction, with a count that callers may change later. The text
 * is rebuilt from both on each read, so a new count shows up the next time RollTitleToString is
 * asked for.
 */
namespace NSuite
{
    /// <summary>
    /// 悬浮窗的一条滚动标题: 种类和条数
    /// </summary>
    public class RollTitlesItem
    {
        private EnumRollTitle m_EnumRollTitle;
        private int m_ItemCount;

        public RollTitlesItem(EnumRollTitle enumRollTitle, int itemCount)
        {
            m_EnumRollTitle = enumRollTitle;
            m_ItemCount = itemCount;
        }

        public EnumRollTitle EnumRollTitle
        {
            get { return m_EnumRollTitle; }
        }

        public int ItemCount
        {
            get { return m_ItemCount; }
            set { m_ItemCount = value; }
        }

        /// <summary>
        /// 滚动显示的文字
        /// </summary>
        public string RollTitleToString
        {
            get
            {
                // Each of the three listed kinds puts the current count into its own sentence. Any
                // other kind ignores the count and gives the welcome text with the main title.
                switch (m_EnumRollTitle)
                {
                    case EnumRollTitle.InboundNoAnswer:
                        return "您有" + m_ItemCount + "个未接来电";
                    case EnumRollTitle.SMSNoRead:
                        return "您有" + m_ItemCount + "条未读短信";
                    case EnumRollTitle.TaskNoProcess:
                        return "您有" + m_ItemCount + "个待办任务";
                    default:
                        return "欢迎使用" + ConstContent.MAINTITLE;
                }
            }
        }
    }
}
