/*
 * Builds a grouped history list. Communication items are sorted into day groups by start time,
 * then into person groups keyed by person ID. RootGroup flattens the rows on show into NodeIndex.
 * Each item is also loaded into the All group, which the root creates up front and which
 * LoadCommunicationItemList does not flatten. After loading, expanding or collapsing a group
 * inserts or removes its child rows in NodeIndex just after the group's own row, found through the
 * group's Index. DayGroup.IsExpand calls back into its root to edit those rows before changing its
 * own flag. The ListModel.Default settings choose the initial expansion and whether a person with
 * a single item shows only its own row.
 */
using System;
using System.Collections.Generic;
using System.Drawing;


namespace NSuite
{
    #region 历史记录结点定义

    /// <summary>
    /// A node for the Aga tree control that carries a description string alongside the base node's
    /// text and image.
    /// </summary>
    public class HistoryNode : Aga.Controls.Tree.Node
    {
        private string m_Describe;

        public HistoryNode(string text):this(text,string.Empty)
        {

        }

        public HistoryNode(string text, string describe) : this(text, describe, null)
        {

        }

        /// <summary>
        /// The two shorter constructors end here with an empty description and a null image; Image
        /// and Text are set on the inherited node.
        /// </summary>
        public HistoryNode(string text, string describe, Image image)
        {
            Describe = describe;

            base.Image = image;

            Text = text;
        }

        public string Describe
        {
            get
            {
                return m_Describe;
            }
            set
            {
                m_Describe = value;
            }
        }
    }
    #endregion
    #region 日期分组

    //日期分组
    public class DayGroup : IDayGroup, INode
    {
        /// <summary>
        /// Display labels that Name returns for each EnumDayGroup value.
        /// </summary>
        private const string TODAY = "今天";
        private const string YESTERDAY = "昨天";
        private const string THEDAYBEFOREYESTERDAY = "前天";
        private const string LONGTIMEAGO = "两周前";
        private const string ALLDAY = "所有";
        #region IDayGroup 成员

        public IRootGroup Parent
        {
            get
            {
                return m_Parent;
            }
            set
            {
                m_Parent = value;
            }
        }

        public string ID
        {
            get
            {
                return m_ID;
            }
            set
            {
                m_ID = value;
            }
        }

        public string Name
        {
            get
            {
                // Recomputed from GroupName on every read and cached in m_Name; the setter
                // discards what is assigned. A value matched by no case leaves m_Name as it was,
                // which is null at first.
                switch (m_GroupName)
                {
                    case (EnumDayGroup.Today):
                        m_Name = TODAY; break;

                    case (EnumDayGroup.Yesterday):
                        m_Name = YESTERDAY; break;

                    case (EnumDayGroup.TheDayBeforeYesterday):
                        m_Name = THEDAYBEFOREYESTERDAY; break;

                    case (EnumDayGroup.LongTimeAgo):
                        m_Name = LONGTIMEAGO; break;

                    case (EnumDayGroup.AllDay):
                        m_Name = ALLDAY; break;
                }
                return m_Name;
            }
            set
            {
            }
        }

        /// <summary>
        /// Fixed to DayGroup; RootGroup reads it to pick which CollapsedNode and ExpandedNode
        /// overload to call.
        /// </summary>
        public NodeType NodeType
        {
            get
            {
                return m_NodeType;
            }
        }

        public int Index
        {
            get
            {
                // This group's row position in the parent's NodeIndex, matched by reference
                // through PredicateMatch. FindIndex gives -1 when the row is absent. With no
                // parent the exception is swallowed and the last found value is returned, which is
                // -1 at first.
                try
                {
                    m_Index = Parent.NodeIndex.FindIndex(PredicateMatch);
                }
                catch { }

                return m_Index;
            }
        }

        public bool IsExpand
        {
            get 
            {
                return m_IsExpand;
            }
            set
            {
                // m_flag starts true, so with no parent, or when the state already matches, the
                // flag is stored directly. Otherwise the root edits NodeIndex first and the flag
                // moves only if that call returns true. The order matters because the root's
                // methods refuse a group whose flag already shows the new state.
                bool m_flag = true;
                if (value)
                {
                    if (Parent != null && !m_IsExpand)
                    {
                        m_flag = Parent.ExpandedNode(this);
                    }
                }
                else
                {
                    if (Parent != null && m_IsExpand)
                    {
                        m_flag = Parent.CollapsedNode(this);
                    }
                }
                if(m_flag)    
                    m_IsExpand = value;
            }
        }

        /// <summary>
        /// Reference-identity test used by Index, so only this exact object matches, never an
        /// equal-looking one.
        /// </summary>
        public bool PredicateMatch(INode node)
        {
            bool result = false;

            if (ReferenceEquals(node, this))
            {
                result = true;
            }
            return result;
        }
        #endregion

        public EnumDayGroup GroupName
        {
            get
            {
                return m_GroupName;
            }
        }

        public DayGroup(string id, EnumDayGroup groupName)
            : this(null, id, groupName)
        {
        }

        public DayGroup(IRootGroup parent, string id, EnumDayGroup groupName)
            : this(parent, id, groupName,true)
        {
        }

        private IRootGroup m_Parent = null;

        private string m_ID = null;

        private string m_Name = null;

        private NodeType m_NodeType = NodeType.DayGroup;

        private int m_Index = -1;

        private bool m_IsExpand = true;

        private EnumDayGroup m_GroupName = EnumDayGroup.LongTimeAgo;

        /// <summary>
        /// Person groups under this day, keyed by CommunicationItem.PersonID, with one entry per
        /// distinct ID.
        /// </summary>
        private Dictionary<string, PersonGroup> m_DictionaryPersonGroup = null;

        public DayGroup(IRootGroup parent, string id, EnumDayGroup groupName, bool isExpand)
        {
            m_Parent = parent;
            m_ID = id;
            m_GroupName = groupName;
            m_IsExpand = isExpand;
            m_DictionaryPersonGroup = new Dictionary<string, PersonGroup>();
        }

        public Dictionary<string, PersonGroup> DictionaryPersonGroup
        {
            get
            {
                return m_DictionaryPersonGroup;
            }
        }

        public PersonGroup[] PersonGroups
        {
            get
            {
                // A copy of the dictionary values. Childs, AllChildsCount and AllChilds all
                // enumerate through this, so their counts and row positions line up.
                PersonGroup[] personGroups = new PersonGroup[m_DictionaryPersonGroup.Values.Count];

                m_DictionaryPersonGroup.Values.CopyTo(personGroups, 0);

                return personGroups;
            }
        }

        public INode[] Childs
        {
            get
            {
                PersonGroup[] personGroups = PersonGroups;

                Array.ConvertAll<PersonGroup, INode>(personGroups, ItemToNode);

                return personGroups;
            }
        }

        public int ChildsCount
        {
            get
            {
                return m_DictionaryPersonGroup.Values.Count;
            }
        }

        public INode ItemToNode(PersonGroup pg)
        {
            return pg as INode;
        }

        public int AllChildsCount
        {
            get
            {
                // Counts the rows shown below this day's row when it is expanded. That is one per
                // person, plus each expanded person's items, except that under the new rule a
                // one-item person adds nothing beyond its own row. Example: expanded persons with
                // 3 and 1 items give 2 + 3 = 5 under the new rule and 2 + 3 + 1 = 6 without it.
                int result = ChildsCount;

                foreach (PersonGroup child in PersonGroups)
                {
                    if (child.IsExpand)
                    {
                        if (ListModel.Default.IsNewRule && child.ChildsCount == 1)
                        { }
                        else
                        {
                            result += child.ChildsCount;
                        }
                    }
                }
                return result;
            }
        }

        public INode[] AllChilds
        {
            get
            {
                // Sized by AllChildsCount and filled under the same rule, with each person
                // followed by its items, so i ends exactly at the array length. The two must stay
                // in step or the copy overruns or leaves null slots.
                INode[] nodes = new INode[AllChildsCount];

                PersonGroup[] childs = PersonGroups;

                int i = 0;

                foreach (PersonGroup child in childs)
                {
                    nodes[i] = child;

                    i++;

                    if (child.IsExpand)
                    {
                        if (ListModel.Default.IsNewRule && child.ChildsCount == 1)
                        { }
                        else
                        {
                            // Copies the person's item nodes right after its row, then moves i
                            // past them.
                            child.Childs.CopyTo(nodes, i);

                            i += child.ChildsCount;
                        }
                    }
                }
                return nodes;
            }
        }

        public bool LoadCommunicationItem(CommunicationItem communicationItem)
        {
            bool result = false;

            try
            {
                // The first item for a person ID creates its PersonGroup, named from that item;
                // later items with the same ID reuse it whatever their Name.
                if (!m_DictionaryPersonGroup.ContainsKey(communicationItem.PersonID))
                {
                    PersonGroup pg = null;

                    pg = new PersonGroup(this, communicationItem.PersonID, communicationItem.Name);

                    m_DictionaryPersonGroup.Add(communicationItem.PersonID, pg);
                }

                m_DictionaryPersonGroup[communicationItem.PersonID].LoadCommunicationItem(communicationItem);

                result = true;
            }
            catch (Exception ex)
            {
                // Any exception, such as from a null item or a null PersonID key, is printed and
                // the method returns false.
                Console.WriteLine(ex.Message);
            }

            return result;
        }

        public override string ToString()
        {
            // m_Name is filled only by the Name getter, so before Name is read this gives a tab
            // followed by the ID.
            return m_Name + "\t" + m_ID;
        }
    }
    #endregion
    #region 根分组

    //根分组
    public sealed class RootGroup : IRootGroup
    {
        #region IRootGroup 成员

        public DayGroup TodayGroup
        {
            get
            {
                return m_TodayGroup;
            }
        }

        public DayGroup YesterdayGroup
        {
            get
            {
                return m_YesterdayGroup;
            }
        }

        public DayGroup TheDayBeforeYesterdayGroup
        {
            get
            {
                return m_TheDayBeforeYesterdayGroup;
            }
        }

        public DayGroup LongTimeAgoGroup
        {
            get
            {
                return m_LongTimeAgoGroup;
            }
        }

        public DayGroup AllDayGroup
        {
            get
            {
                return m_AllDayGroup;
            }
        }

        public Dictionary<string, DayGroup> DictionaryDayGroup
        {
            get
            {
                return m_DictionaryDayGroup;
            }
        }

        public DayGroup[] DayGroups
        {
            get
            {
                DayGroup[] dayGroups = new DayGroup[m_DictionaryDayGroup.Values.Count];

                m_DictionaryDayGroup.Values.CopyTo(dayGroups, 0);

                return dayGroups;
            }
        }

        /// <summary>
        /// Each day bucket stays null until LoadCommunicationItem meets its first item for that
        /// day; only the All group exists from construction.
        /// </summary>
        private DayGroup m_TodayGroup = null;

        private DayGroup m_YesterdayGroup = null;

        private DayGroup m_TheDayBeforeYesterdayGroup = null;

        private DayGroup m_LongTimeAgoGroup = null;

        private DayGroup m_AllDayGroup = null;

        /// <summary>
        /// Every created day group, keyed by its ID, which is the EnumDayGroup name from ToString.
        /// </summary>
        private Dictionary<string, DayGroup> m_DictionaryDayGroup = null;

        /// <summary>
        /// Flat list of displayed rows in order: day group, its person groups, then their items.
        /// Index values and all expand and collapse edits are positions in this list.
        /// </summary>
        private List<INode> m_NodeIndex;

        private List<INode> m_VisiableNodeIndex;

        /// <summary>
        /// The list last passed to LoadCommunicationItemList, held by reference; null until then.
        /// </summary>
        private List<CommunicationItem> m_CommunicationItem;

        public int FirstRow = 0;//菜单列表当前第一行



        public RootGroup()
        {
            // The All group is created and registered here, so every loaded item has a group even
            // when no day bucket is chosen for it.
            m_DictionaryDayGroup = new Dictionary<string, DayGroup>();

            m_AllDayGroup = new DayGroup(this, EnumDayGroup.AllDay.ToString(), EnumDayGroup.AllDay);

            m_DictionaryDayGroup.Add(m_AllDayGroup.ID, AllDayGroup);

            m_NodeIndex = new List<INode>();

            m_VisiableNodeIndex = new List<INode>();

        }

        public List<INode> NodeIndex
        {
            get
            {
                return m_NodeIndex;
            }
        }

        public List<INode> VisiableNodeIndex
        {
            get
            {
                return m_VisiableNodeIndex;
            }
        }

        public List<CommunicationItem> ListCommunicationItem
        {
            get
            {
                return m_CommunicationItem;
            }
        }

        public bool LoadCommunicationItemList(List<CommunicationItem> communicationItemList)
        {
            bool result = false;

            // Returns true only if every item loaded. Loading stops at the first failure, and an
            // empty list returns false.
            m_CommunicationItem = communicationItemList;

            foreach (CommunicationItem ci in m_CommunicationItem)
            {
                result = LoadCommunicationItem(ci);
                if (!result) { break; }
            }

            // Rows are flattened in the fixed order Today, Yesterday, the day before, then long
            // ago. Null or empty buckets add no rows, so this has to follow loading.
            UpdateNodeIndex(m_TodayGroup,ListModel.Default.IsDayGroupExpend,ListModel.Default.IsPersonGroupExpend,ListModel.Default.IsNewRule);

            UpdateNodeIndex(m_YesterdayGroup, ListModel.Default.IsDayGroupExpend, ListModel.Default.IsPersonGroupExpend, ListModel.Default.IsNewRule);

            UpdateNodeIndex(m_TheDayBeforeYesterdayGroup, ListModel.Default.IsDayGroupExpend, ListModel.Default.IsPersonGroupExpend, ListModel.Default.IsNewRule);

            UpdateNodeIndex(m_LongTimeAgoGroup, ListModel.Default.IsDayGroupExpend, ListModel.Default.IsPersonGroupExpend, ListModel.Default.IsNewRule);

            return result;
        }

        private void UpdateNodeIndex(DayGroup daygroup)
        {
            // Appends a day group's rows using the flags the groups already hold, without applying
            // the single-item rule.
            if (daygroup == null || daygroup.ChildsCount == 0) return;
            m_NodeIndex.Add(daygroup);
            if (daygroup.IsExpand && daygroup.ChildsCount > 0)
            {
                foreach (PersonGroup personGroup in daygroup.PersonGroups)
                {
                    m_NodeIndex.Add(personGroup);
                    if (personGroup.IsExpand && personGroup.ChildsCount > 0)
                    {
                        foreach (CommunicationItem cItem in personGroup.ListCommunicationItem)
                        {
                            m_NodeIndex.Add(cItem);
                        }
                    }
                }
            }
        }

        private void UpdateNodeIndex(DayGroup daygroup,bool IsDayGroupExpend,bool IsPersonGroupExpend,bool isNewRule)
        {
            if (daygroup == null || daygroup.ChildsCount == 0) return;
            // Runs before the groups are in the row list, so the parent is detached while the flags are set.
            IRootGroup parent = daygroup.Parent;
            daygroup.Parent = null;
            // With Parent null the IsExpand setter only stores the flag. With it set, a change
            // would call ExpandedNode or CollapsedNode while the group has no row yet and Index is
            // -1.
            daygroup.IsExpand = IsDayGroupExpend;
            m_NodeIndex.Add(daygroup);
            if (daygroup.IsExpand && daygroup.ChildsCount > 0)
            {
                foreach (PersonGroup personGroup in daygroup.PersonGroups)
                {
                    personGroup.IsExpand = IsPersonGroupExpend;
                    m_NodeIndex.Add(personGroup);
                    // Under the new rule, a person with exactly one item shows only its own row
                    // whatever its flag, matching AllChildsCount and AllChilds.
                    if (isNewRule)
                    {
                        if (personGroup.ChildsCount == 1)
                        {
                            continue;
                        }
                        else
                        {
                            if (personGroup.IsExpand && personGroup.ChildsCount > 0)
                            {
                                foreach (CommunicationItem ci in personGroup.ListCommunicationItem)
                                {
                                    INode cItem = ci as INode;
                                    m_NodeIndex.Add(cItem);

                                }
                            }
                        }
                    }
                    else
                    {
                        if (personGroup.IsExpand && personGroup.ChildsCount > 0)
                        {
                            foreach (CommunicationItem ci in personGroup.ListCommunicationItem)
                            {
                                INode cItem = ci as INode;
                                m_NodeIndex.Add(cItem);

                            }
                        }
                    }
                    

                }
            }
            // Restores the parent so later IsExpand changes edit NodeIndex.
            daygroup.Parent = parent;
        }

        public bool LoadCommunicationItem(CommunicationItem communicationItem)
        {
            bool result = false;

            // The bucket comes from the item's BoundStartTime via DateTimeHelper. AllDay, or any
            // value without a case, falls to default, which only prints and loads no day bucket.
            switch (DateTimeHelper.GetEnumDayGroupFromDateTime(communicationItem.BoundStartTime))
            {
                case (EnumDayGroup.Today):
                    if (m_TodayGroup == null)
                    {
                        m_TodayGroup = new DayGroup(this, EnumDayGroup.Today.ToString(), EnumDayGroup.Today);
                        m_DictionaryDayGroup.Add(m_TodayGroup.ID, m_TodayGroup);
                    }

                    result = m_TodayGroup.LoadCommunicationItem(communicationItem); 
                    break;

                case (EnumDayGroup.Yesterday):
                    if (m_YesterdayGroup == null)
                    {
                        m_YesterdayGroup = new DayGroup(this, EnumDayGroup.Yesterday.ToString(), EnumDayGroup.Yesterday);
                        m_DictionaryDayGroup.Add(m_YesterdayGroup.ID, m_YesterdayGroup);
                    }
                
                        result = m_YesterdayGroup.LoadCommunicationItem(communicationItem);
                    break;

                case (EnumDayGroup.TheDayBeforeYesterday):
                    if (m_TheDayBeforeYesterdayGroup == null)
                    {
                        m_TheDayBeforeYesterdayGroup = new DayGroup(this, EnumDayGroup.TheDayBeforeYesterday.ToString(), EnumDayGroup.TheDayBeforeYesterday);
                        m_DictionaryDayGroup.Add(m_TheDayBeforeYesterdayGroup.ID, m_TheDayBeforeYesterdayGroup);
                    }

                    result = m_TheDayBeforeYesterdayGroup.LoadCommunicationItem(communicationItem);
                    break;

                case (EnumDayGroup.LongTimeAgo):
                    if (m_LongTimeAgoGroup == null)
                    {
                        m_LongTimeAgoGroup = new DayGroup(this, EnumDayGroup.LongTimeAgo.ToString(), EnumDayGroup.LongTimeAgo);
                        m_DictionaryDayGroup.Add(m_LongTimeAgoGroup.ID, m_LongTimeAgoGroup);
                    }

                    result = m_LongTimeAgoGroup.LoadCommunicationItem(communicationItem);
                    break;

                default:
                    Console.WriteLine("Into default");
                    break;
            }

            // Every item also goes into the All group whatever the switch did, and that result
            // becomes the return value.
            result = m_AllDayGroup.LoadCommunicationItem(communicationItem);

            return result;
        }

        /// <summary>
        /// 关闭节点
        /// </summary>
        /// <param name="index">节点索引</param>
        /// <returns></returns>
        public bool CollapsedNode(int index)
        {
            bool result = false;

            // Out-of-range indexes and rows already collapsed return false with no change.
            if (index < 0 || index > NodeIndex.Count - 1) return result;

            INode node = NodeIndex[index];

            if (node == null) return result;

            if (!node.IsExpand) return result;

            result = CollapsedNode(node);

            return result;
        }
        /// <summary>
        /// 关闭节点
        /// </summary>
        /// <param name="node">节点</param>
        /// <returns></returns>
        public bool CollapsedNode(INode node)
        {
            bool result = false;

            // Item rows cannot collapse, and group rows go to their own overloads. These methods
            // only edit NodeIndex and leave IsExpand unchanged, so the flag must still show the
            // old state and the caller sets it afterwards.
            if (!node.IsExpand) return result;

            if (node.NodeType == NodeType.CommunicationItem) return result;

            if (node.NodeType == NodeType.DayGroup)
            {
                DayGroup dg = node as DayGroup;

                if (dg == null) return result;

                result = CollapsedNode(dg);
            }
            else if (node.NodeType == NodeType.PersonGroup)
            {
                PersonGroup pg = node as PersonGroup;

                if (pg == null) return result;

                result = CollapsedNode(pg);
            }
            return result;
        }

        public bool CollapsedNode(DayGroup dg)
        {
            bool result = false;

            if (!dg.IsExpand) return result;

            // Removes the AllChildsCount rows right after the group's row. Example: a group at row
            // 4 with 5 child rows loses rows 5 through 9. The count uses the current person flags,
            // so these must match the flags used when the rows were inserted.
            NodeIndex.RemoveRange(dg.Index + 1, dg.AllChildsCount);

            result = true;

            return result;
        }

        public bool CollapsedNode(PersonGroup pg)
        {
            bool result = false;

            if (!pg.IsExpand) return result;

            // A new-rule single-item person has no item rows to remove, yet still returns true so
            // its flag can change.
            if (!(ListModel.Default.IsNewRule && pg.ChildsCount == 1))
                NodeIndex.RemoveRange(pg.Index + 1, pg.ChildsCount);

            result = true;

            return result;
        }
        
        public bool ExpandedNode(int index)
        {
            bool result = false;

            // Mirrors CollapsedNode(int): bad indexes and rows already expanded return false.
            if (index < 0 || index > NodeIndex.Count - 1) return result;

            INode node = NodeIndex[index];

            if (node == null) return result;

            if (node.IsExpand) return result;

            result = ExpandedNode(node);

            return result;
        }

        public bool ExpandedNode(INode node)
        {
            bool result = false;

            if (node.IsExpand) return result;

            if (node.NodeType == NodeType.CommunicationItem) return result;

            if (node.NodeType == NodeType.DayGroup)
            {
                DayGroup dg = node as DayGroup;

                if (dg == null) return result;

                result = ExpandedNode(dg);
            }
            else if (node.NodeType == NodeType.PersonGroup)
            {
                PersonGroup pg = node as PersonGroup;

                if (pg == null) return result;

                result = ExpandedNode(pg);
            }
            return result;
        }

        public bool ExpandedNode(DayGroup dg)
        {
            bool result = false;

            if (dg.IsExpand) return result;

            // Inserts every child row right after the group's row. The group must already be in
            // NodeIndex; otherwise Index is -1 and the rows land at the top.
            NodeIndex.InsertRange(dg.Index + 1, dg.AllChilds);

            result = true;

            return result;
        }

        public bool ExpandedNode(PersonGroup pg)
        {
            bool result = false;

            if (pg.IsExpand) return result;

            // Inserts all of the person's items after its row. The new-rule single-item case is
            // skipped here, matching AllChildsCount.
            if (!(ListModel.Default.IsNewRule && pg.ChildsCount == 1))
                NodeIndex.InsertRange(pg.Index + 1, pg.Childs);

            // Returns true even when nothing was inserted, so the caller may still flip the flag.
            result = true;

            return result;
        }

        #endregion
    }

    #endregion
}
