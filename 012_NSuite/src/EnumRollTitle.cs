/*
 * The four kinds of scrolling title the floating window shows.
 */
namespace NSuite
{
    /// <summary>
    /// 悬浮窗滚动标题的种类
    /// </summary>
    public enum EnumRollTitle
    {
        WelcomeHelpdesk,
        InboundNoAnswer,
        SMSNoRead,
        TaskNoProcess,
    }
}
