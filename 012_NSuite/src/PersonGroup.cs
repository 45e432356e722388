/*
 * Holds one contact's communication records under a day group and exposes them as a tree node.
 * LoadCommunicationItem attaches a record, then rescans the whole list so that the row's time and
 * note follow the newest start time. TimeSpanContent sums the durations again on each read. Index
 * and IsExpand both reach the root through the day group's Parent. A group not yet attached to a
 * day that has a root reports -1 and changes its flag without asking the root.
 */
using System;
using System.Collections.Generic;

namespace NSuite
{
    /// <summary>
    /// 通讯记录树中一个联系人的分组, 挂在日期分组下, 收纳该联系人的通讯记录
    /// </summary>
    public class PersonGroup : IPersonGroup, INode
    {
        #region 字段

        private IDayGroup m_Parent = null;
        private string m_ID;
        private string m_Name;
        private string m_TimeContent = string.Empty;
        private string m_LastDescription = string.Empty;
        private bool m_IsExpand = true;
        /// <summary>
        /// Records stay in load order, not time order; Childs and CommunicationItems return them in
        /// that order.
        /// </summary>
        private List<CommunicationItem> m_ListCommunicationItem = new List<CommunicationItem>();

        #endregion

        public PersonGroup(DayGroup parent, string id, string name)
        {
            m_Parent = parent;
            m_ID = id;
            m_Name = name;
        }

        #region IPersonGroup 成员

        public IDayGroup Parent { get { return m_Parent; } set { m_Parent = value; } }

        /// <summary>最近一次通讯的时间</summary>
        public string TimeContent { get { return m_TimeContent; } set { m_TimeContent = value; } }

        /// <summary>最近一次通讯的便笺</summary>
        public string LastDescription { get { return m_LastDescription; } set { m_LastDescription = value; } }

        /// <summary>
        /// 各次通讯的总时长, 如 "00:03:25"
        /// </summary>
        public string TimeSpanContent
        {
            get
            {
                TimeSpan total = TimeSpan.Zero;
                foreach (CommunicationItem item in m_ListCommunicationItem)
                    total += item.BoundTimespan;
                // Hours come from TotalHours, so whole days are not dropped. Records of 20 h and 6
                // h 30 min 5 s give "26:30:05", and an empty list gives "00:00:00".
                return string.Format("{0:00}:{1:00}:{2:00}", (int)total.TotalHours, total.Minutes, total.Seconds);
            }
        }

        /// <summary>
        /// Returns the live list. Adding through it skips setting Parent and leaves TimeContent and
        /// LastDescription as they were.
        /// </summary>
        public List<CommunicationItem> ListCommunicationItem
        {
            get { return m_ListCommunicationItem; }
        }

        public CommunicationItem[] CommunicationItems
        {
            get { return m_ListCommunicationItem.ToArray(); }
        }

        /// <summary>
        /// Adds the record under this person; the latest record gives the time and note shown on
        /// the person row.
        /// </summary>
        public bool LoadCommunicationItem(CommunicationItem communicationItem)
        {
            if (communicationItem == null)
                return false;

            communicationItem.Parent = this;
            m_ListCommunicationItem.Add(communicationItem);

            // The strict > keeps the earlier-loaded record on a tie: if two records both start at
            // 09:00, the first one's note becomes LastDescription.
            CommunicationItem latest = m_ListCommunicationItem[0];
            foreach (CommunicationItem item in m_ListCommunicationItem)
            {
                if (item.BoundStartTime > latest.BoundStartTime)
                    latest = item;
            }
            m_TimeContent = latest.BoundStartTime.ToString("yyyy-MM-dd HH:mm");
            m_LastDescription = latest.Description;
            return true;
        }

        #endregion

        #region INode 成员

        public string ID { get { return m_ID; } set { m_ID = value; } }
        public string Name { get { return m_Name; } set { m_Name = value; } }

        public NodeType NodeType
        {
            get { return NodeType.PersonGroup; }
        }

        /// <summary>
        /// Row of this group in the root's row list, -1 when it is not shown.
        /// </summary>
        public int Index
        {
            get
            {
                if (m_Parent == null || m_Parent.Parent == null)
                    return -1;
                // Matches by reference, so an equal but distinct node is not found. FindIndex
                // returns -1 when the group is absent from NodeIndex.
                return m_Parent.Parent.NodeIndex.FindIndex(delegate(INode node) { return ReferenceEquals(node, this); });
            }
        }

        /// <summary>
        /// As in DayGroup: the root splices the rows while the flag still holds the old state, and
        /// the flag changes only when it reports success.
        /// </summary>
        public bool IsExpand
        {
            get { return m_IsExpand; }
            set
            {
                bool flag = true;
                IRootGroup root = m_Parent == null ? null : m_Parent.Parent;
                // The root is asked only when the value really changes. With no root, or with the
                // same value, flag stays true and the field is simply set.
                if (root != null && value != m_IsExpand)
                    flag = value ? root.ExpandedNode(this) : root.CollapsedNode(this);
                if (flag)
                    m_IsExpand = value;
            }
        }

        #endregion

        public INode[] Childs
        {
            // Each read builds a new array.
            get { return m_ListCommunicationItem.ConvertAll<INode>(delegate(CommunicationItem item) { return item; }).ToArray(); }
        }

        public int ChildsCount
        {
            get { return m_ListCommunicationItem.Count; }
        }

        public override string ToString()
        {
            return m_Name + "\t" + m_ID;
        }
    }
}
