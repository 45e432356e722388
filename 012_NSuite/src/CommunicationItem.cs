using System;
using ElraTra.NSuite.Common.Global;

namespace NSuite
{
    /// <summary>
    /// 通讯记录树的一条记录 (一次通话), 挂在某个联系人分组下
    /// </summary>
    public class CommunicationItem : ICommunicationItem, INode
    {
        #region 字段

        private IPersonGroup m_Parent = null;
        private string m_ID;
        private string m_Name;
        private string m_PersonID;
        private string m_Phone;
        private DateTime m_BoundStartTime;
        private DateTime m_BoundEndTime;
        private EnumBoundType m_BoundType;
        private string m_Description;
        private bool m_IsExpand = false;

        #endregion

        public CommunicationItem(string id, string name, string personID, string phone, DateTime boundStartTime, DateTime boundEndTime, EnumBoundType boundType, string description)
        {
            m_ID = id;
            m_Name = name;
            m_PersonID = personID;
            m_Phone = phone;
            m_BoundStartTime = boundStartTime;
            m_BoundEndTime = boundEndTime;
            m_BoundType = boundType;
            m_Description = description;
        }

        #region ICommunicationItem 成员

        public IPersonGroup Parent { get { return m_Parent; } set { m_Parent = value; } }
        public string PersonID { get { return m_PersonID; } set { m_PersonID = value; } }
        public string Phone { get { return m_Phone; } set { m_Phone = value; } }
        public DateTime BoundStartTime { get { return m_BoundStartTime; } set { m_BoundStartTime = value; } }
        public DateTime BoundEndTime { get { return m_BoundEndTime; } set { m_BoundEndTime = value; } }

        public TimeSpan BoundTimespan
        {
            get { return m_BoundEndTime > m_BoundStartTime ? m_BoundEndTime - m_BoundStartTime : TimeSpan.Zero; }
        }

        public EnumBoundType BoundType { get { return m_BoundType; } set { m_BoundType = value; } }
        public string Description { get { return m_Description; } set { m_Description = value; } }

        #endregion

        #region INode 成员

        public string ID { get { return m_ID; } set { m_ID = value; } }
        public string Name { get { return m_Name; } set { m_Name = value; } }

        public NodeType NodeType
        {
            get { return NodeType.CommunicationItem; }
        }

        /// <summary>
        /// Row of this item in the root's row list, -1 when it is not shown.
        /// </summary>
        public int Index
        {
            get
            {
                if (m_Parent == null || m_Parent.Parent == null || m_Parent.Parent.Parent == null)
                    return -1;
                return m_Parent.Parent.Parent.NodeIndex.FindIndex(delegate(INode node) { return ReferenceEquals(node, this); });
            }
        }

        /// <summary>
        /// A single record has nothing under it; the flag is kept only for the row views.
        /// </summary>
        public bool IsExpand { get { return m_IsExpand; } set { m_IsExpand = value; } }

        #endregion

        public override string ToString()
        {
            return m_Name + "\t" + m_ID;
        }
    }
}
