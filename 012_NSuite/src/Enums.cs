/*
 * Shared enumerations for filters, item and node kinds, mouse events, phone fields, queries,
 * refreshes, reminders, tasks and views. Every member has an explicit value, numbered from 0 in
 * declaration order, so stored or cast integers depend on these numbers rather than on member
 * position. MouseOperate is internal, so only code in this assembly can use it.
 */
namespace NSuite
{
    /// <summary>
    /// Matches TaskType for values 0 to 3. After that, None is 4 and All is 5 here, while TaskType
    /// has All=4 and None=5, so an int cast between the two swaps them.
    /// </summary>
    public enum FilterType
    {
        Common = 0,
        Person = 1,
        BoundHistory = 2,
        SmsHistory = 3,
        None = 4,
        All = 5,
    }

    public enum ItemType
    {
        Tag = 0,
        Note = 1,
        Event = 2,
        None = 3,
    }

    public enum LabelStat
    {
        SHOW = 0,
        HIDE = 1,
    }

    internal enum MouseOperate
    {
        Move = 0,
        Down = 1,
        Up = 2,
        Leave = 3,
        Hover = 4,
    }

    public enum NodeType
    {
        DayGroup = 0,
        PersonGroup = 1,
        CommunicationItem = 2,
        NoteType = 3,
        NoteItem = 4,
    }

    /// <summary>
    /// The numbering differs from S_Phone's field order: OtherPhone is 3 here but is the tenth
    /// field there.
    /// </summary>
    public enum PhoneEditType
    {
        MobilePhone = 0,
        Homephone = 1,
        BussinisPhone = 2,
        OtherPhone = 3,
        Bussinis2 = 4,
        AssistPhone = 5,
        Bussinis_fax = 6,
        CarPhone = 7,
        HomePhone2 = 8,
        HomePhone_fax = 9,
        OtherFax = 10,
    }

    public enum QueryItemType
    {
        All = 0,
        Selected = 1,
        Modify = 2,
    }

    public enum RefreshType
    {
        Task = 0,
        Note = 1,
        CallBack = 2,
    }

    public enum ReminderType
    {
        Task = 0,
        Birthday = 1,
        Other = 2,
    }


    public enum TaskFlag
    {
        TaskDone = 0,
        Today = 1,
        Tomorrow = 2,
        ThisWeek = 3,
        NextWeek = 4,
        Other = 5,
        Expire = 6,
    }

    public enum TaskNeedRemind
    {
        Remind = 0,
        NoRemind = 1,
    }

    public enum TaskSearchType
    {
        UnDone = 0,
        All = 1,
        Expire = 2,
        Totay = 3,
        InSevenDay = 4,
    }

    public enum TaskStatus
    {
        Done = 0,
        Undone = 1,
    }

    public enum TaskType
    {
        Common = 0,
        Linkman = 1,
        BoundHistory = 2,
        SmsHistory = 3,
        All = 4,
        None = 5,
    }

    public enum ViewType
    {
        DayGroupView = 0,
        PersonGroupView = 1,
        CommunicationItemView = 2,
    }

    public enum ViewTypeNote
    {
        NoteTypeView = 0,
        NoteItemView = 1,
    }

    public enum enumCurrentStep
    {
        Vertify = 0,
        Update = 1,
    }
}
