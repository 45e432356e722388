/*
 * Contracts for a call-history tree, note lists, navigation, configuration, color theming and
 * owner-drawn views. The history tree has three levels: IRootGroup holds DayGroup objects, each
 * IDayGroup holds PersonGroup objects, and each IPersonGroup holds CommunicationItem objects.
 * Parent properties point back up one level. Each level declares a bool LoadCommunicationItem that
 * takes one CommunicationItem, and the root also takes a whole list. The IItem family of tag, note
 * and event items is separate from INode.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ElraTra.NSuite.Common.Global;

namespace NSuite
{
    /// <summary>
    /// 通讯记录节点
    /// </summary>
    public interface ICommunicationItem : INode
    {
        IPersonGroup Parent { get; set; }
        string PersonID { get; set; }
        string Phone { get; set; }
        DateTime BoundStartTime { get; set; }
        DateTime BoundEndTime { get; set; }
        /// <summary>
        /// Declared get-only, unlike the start and end times beside it, so callers can read it but
        /// not assign it through this interface.
        /// </summary>
        TimeSpan BoundTimespan { get; }
        EnumBoundType BoundType { get; set; }
        string Description { get; set; }
    }

    public interface IConfiguration
    {
        System.Configuration.Configuration Configuration { get; set; }
    }

    public interface ICustomControl
    {
        void IniColorTable(BuiltInColorTable instance);
    }

    /// <summary>
    /// 按日期分组的节点
    /// </summary>
    public interface IDayGroup : INode
    {
        IRootGroup Parent { get; set; }
        /// <summary>
        /// Person groups are reachable both as a string-keyed dictionary and as the PersonGroups
        /// array below.
        /// </summary>
        Dictionary<string, PersonGroup> DictionaryPersonGroup { get; }
        PersonGroup[] PersonGroups { get; }
        bool LoadCommunicationItem(CommunicationItem communicationItem);
    }

    public interface IEventItem : IItem
    {
        DateTime StartTime { get; set; }
        DateTime EndTime { get; set; }
        DateTime FireTime { get; set; }
        string ShowContent { get; set; }
    }

    public interface IItem
    {
        string ID { get; set; }
        FilterType HostType { get; set; }
        ItemType ItemType { get; }
    }

    public interface INavigation
    {
        /// <summary>
        /// Navigation items are Aga.Controls.Tree.Node objects. Selection can be set by index or by
        /// name and is read back as a string through GetSelectedNode.
        /// </summary>
        Aga.Controls.Tree.Node[] NavigateItemGroup { get; }
        void SetFirstSelectedNode();
        void RefreshSelectedNode();
        void SetSelectedNode(int index);
        void SetSelectedNode(string name);
        string GetSelectedNode();
        bool SelectedNodeNoChange(string orgNode, string curNode);
    }

    public interface INode
    {
        string ID { get; set; }
        string Name { get; set; }
        NodeType NodeType { get; }
        int Index { get; }
        bool IsExpand { get; set; }
    }

    public interface INoteItem : IItem
    {
        string Content { get; set; }
    }

    public interface INoteItemJ : INode
    {
        string Content { get; set; }
        string RelatedID { get; set; }
        string NoteType { get; set; }
        string CreatorID { get; set; }
        DateTime CreatedTime { get; set; }
        DateTime LastModifiedTime { get; set; }
        int Status { get; set; }
    }

    /// <summary>
    /// 按联系人分组的节点
    /// </summary>
    public interface IPersonGroup : INode
    {
        IDayGroup Parent { get; set; }
        string TimeContent { get; set; }
        string LastDescription { get; set; }
        string TimeSpanContent { get; }
        List<CommunicationItem> ListCommunicationItem { get; }
        CommunicationItem[] CommunicationItems { get; }
        bool LoadCommunicationItem(CommunicationItem communicationItem);
    }

    public interface IRootGroup
    {
        DayGroup TodayGroup { get; }
        DayGroup YesterdayGroup { get; }
        DayGroup TheDayBeforeYesterdayGroup { get; }
        DayGroup LongTimeAgoGroup { get; }
        List<CommunicationItem> ListCommunicationItem { get; }
        /// <summary>
        /// Two flattened node lists, typed as INode, so either can hold day, person or
        /// communication nodes.
        /// </summary>
        List<INode> NodeIndex { get; }
        List<INode> VisiableNodeIndex { get; }
        Dictionary<string, DayGroup> DictionaryDayGroup { get; }
        DayGroup[] DayGroups { get; }
        /// <summary>
        /// Expand and collapse each come in four overloads, taking a row index, any INode, or a
        /// concrete DayGroup or PersonGroup, and each reports its result as a bool.
        /// </summary>
        bool ExpandedNode(int index);
        bool ExpandedNode(INode node);
        bool ExpandedNode(DayGroup dg);
        bool ExpandedNode(PersonGroup pg);
        bool CollapsedNode(int index);
        bool CollapsedNode(INode node);
        bool CollapsedNode(DayGroup dg);
        bool CollapsedNode(PersonGroup pg);
        bool LoadCommunicationItem(CommunicationItem communicationItem);
        bool LoadCommunicationItemList(List<CommunicationItem> communicationItemList);
    }

    public interface IRootGroupNote
    {
        List<NoteItemJ> ItemList { get; }
        List<INode> NodeIndex { get; }
        List<INode> VisiableNodeIndex { get; }
    }

    public interface ITagItem : IItem
    {
        string Name { get; set; }
    }

    /// <summary>
    /// Owner-drawn view contract. It has five Draw methods, one per visual state, each painting
    /// onto a supplied Graphics, plus mouse hit tests that return bool or ClickType.
    /// </summary>
    public interface IView
    {
        ViewType ViewType { get; set; }
        Rectangle RectangleBound { get; }
        void DrawDisabled(Graphics gr);
        void DrawHover(Graphics gr);
        void DrawNormal(Graphics gr);
        void DrawSelected(Graphics gr);
        void DrawSelectedAndHover(Graphics gr);
        bool MouseMoveDetece(MouseEventArgs e);
        ClickType MouseClickDetece(MouseEventArgs e);
        ClickType MouseDoubleClickDetece(MouseEventArgs e);
    }

    public interface IViewNote
    {
        ViewTypeNote ViewType { get; set; }
        Rectangle RectangleBound { get; }
        void DrawDisabled(Graphics gr);
        void DrawHover(Graphics gr);
        void DrawNormal(Graphics gr);
        void DrawSelected(Graphics gr);
        void DrawSelectedAndHover(Graphics gr);
        /// <summary>
        /// Spelled Detect here but Detece in IView, so a class implementing both must provide each
        /// spelling separately.
        /// </summary>
        bool MouseMoveDetect(MouseEventArgs e);
        ClickType MouseClickDetect(MouseEventArgs e);
        ClickType MouseDoubleClickDetect(MouseEventArgs e);
    }
}
