/*
 * Fixed groups of the contact tree; values run 0 to 5 in declaration order.
 */
namespace AdvTree.Controls.Tree
{
    /// <summary>
    /// 联系人导航树的固定分组
    /// </summary>
    public enum DefaultContactTag
    {
        AllContacts,
        Recentlinks,
        RecentModify,
        NoGroupContacts,
        RecentBirthday,
        CommomContacts,
    }
}
