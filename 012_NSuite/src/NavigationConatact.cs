/*
 * Builds and runs one shared WinForms panel that shows contacts as a tree: five fixed groups, then
 * user-defined groups, with separator rows between them. GetAllGroupAndPerson rebuilds the whole
 * model from LinkmanManager. It calls SaveTreeModel first to record the selected row and the
 * expanded groups, and calls SetPreModel afterwards to restore them. Deleting contacts or groups
 * first moves the selection to a neighbouring row, then rebuilds. ChangeSelect turns each
 * selection into LinkManFlag values and a GroupClicked or ContactClicked event. Right-click menus
 * on group rows dispatch on item text to editing, deletion and group SMS.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using NSuite.ContactEdit;

using System.Media;
using SMSApplication;
using NSuite;
using ElraTra.Common.UI;

using CommonLogger;
using NSuite.LinkmanManage;
using NSuite.ConsumeManage;
using NSuite.User;
using System.Web.Services.Configuration;
using ElraTra.NSuite.Tools;
using SmsManager = SMSApplication.SmsManager;


namespace NSuite
{
    /// <summary>
    /// The constructor is private, so Instance is the only way to get this control, and all state
    /// below belongs to one shared panel. pmSys.bTreeModelType switches between two layouts. When
    /// true, contacts are listed as children of each group row. When false, only group rows are
    /// shown, and the contact list reaches listeners through GroupClicked.
    /// </summary>
    public class NavigationConatact : UserControl
    {
        /// <summary>
        /// Lock object for the double-checked creation in Instance.
        /// </summary>
        private static readonly object synRoot = new object();
        #region 构造函数
        
        #region 全局变量/字体
        /// <summary>
        /// Raised by ChangeSelect when a group row is selected, with the contacts loaded for that
        /// group, its Gid and its display text.
        /// </summary>
        public delegate void GroupClickedEventHandler(object sender, List<Linkman> LinkmanList, string groupID, string groupName);
        public event GroupClickedEventHandler GroupClicked;

        /// <summary>
        /// Raised by ChangeSelect for a contact row with the node's _Id and _Gid.
        /// Instance_LabelConfigChanged also raises it in group-only layout to announce again the
        /// contact that was selected before a rebuild.
        /// </summary>
        public delegate void ContactClickedEventHandler(object sender, string ContactId, string gid);
        public event ContactClickedEventHandler ContactClicked;

        /// <summary>
        /// Raised whenever the mouse enters the tree; listeners get no arguments.
        /// </summary>
        public delegate void MouseEnterEventHandler();
        public event MouseEnterEventHandler TreeMouseEnter;

        private static NavigationConatact instance = null;
        /// <summary>
        /// Double-checked lock: the outer null test avoids locking on every read, and the inner
        /// test stops a thread that waited on synRoot from building a second panel.
        /// </summary>
        public static NavigationConatact Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (synRoot)
                    {
                       if(instance==null)
                       {
                           instance = new NavigationConatact();
                       }

                    }
                }
                return instance;
            }
        }

        /// <summary>
        /// Icon given to every contact row built in GetAllGroupAndPerson.
        /// </summary>
        Image mImage = Properties.Resources.Menu_Contactor_20;
        /// <summary>
        /// Contacts of the group row last selected; only ChangeSelect sets it. The right-click menu
        /// disables its remove and delete items when this is null or empty. DelOnlyInGroup_Click
        /// passes it to DBQuery.DeleteGroupLinkman, so it must belong to the selected group before
        /// those actions run.
        /// </summary>
        List<Linkman> globalListLinkman = null;

        private AdvTree.Controls.Tree.TreeModel navigationTreeModel;

        private Font _childFont;
        private Font _childFont1;
        private Font _GroupFont;
       
        private Font _FixFont;

        /// <summary>
        /// Expansion state of one root group row, captured by SaveTreeModel; id holds the group's
        /// Gid.
        /// </summary>
        public struct RootMemory
        {
            public string id;
            public bool isExpaned;
        }

        /// <summary>
        /// The row selected before a rebuild. A group row is stored as type 0 with an empty id. A
        /// contact row is stored as type 1 with its LinkmanID. In both cases gid is the node's Gid.
        /// </summary>
        public struct SelectNodeMemory
        {
            public int type;
            public string id;
            public string gid;
        }

        /// <summary>
        /// Filled by SaveTreeModel in root-row order, with one entry per group row, and read back
        /// by position in SetPreModel. An empty list is how SetPreModel recognises the first load.
        /// </summary>
        List<RootMemory> dataMemory = new List<RootMemory>();
        SelectNodeMemory mySelectNodeMemory = new SelectNodeMemory();

        /// <summary>
        /// Captions of the fixed groups, keyed by their tag. It is static and public, and the
        /// constructor replaces it with a fresh dictionary each time it runs; through Instance that
        /// happens once.
        /// </summary>
        public static Dictionary<AdvTree.Controls.Tree.DefaultContactTag, string> FixContactDic;

        TxContextMenu m_ContextMenu;

        private AdvTree.Controls.Tree.NodeControls.NodeCheckBox _nodeCheckBox;
        private AdvTree.Controls.Tree.NodeControls.NodeStateIcon _nodeStateIcon;
        private AdvTree.Controls.Tree.NodeControls.NodeTextBox _nodeTextBox;
        private AdvTree.Controls.Tree.NodeControls.NodeTextBox nodeTextBox1;
        private AdvTree.Controls.Tree.NodeControls.NodeTextBox nodeTextBox2;
        private AdvTree.Controls.Tree.NodeControls.NodeIcon nodeIcon1;
        private AdvTree.Controls.Tree.TreeViewAdv navigationTree;
        private NotScrollWhenFocusPanel panel3;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The fonts are built after InitializeComponent because they take their family from
        /// navigationTree.Font. The model must be assigned before any rebuild, since
        /// GetAllGroupAndPerson fills navigationTreeModel directly.
        /// </summary>
        NavigationConatact()
        {
            this.InitializeComponent();

            _GroupFont = new Font(navigationTree.Font.FontFamily, 9, FontStyle.Regular);
            _childFont = new Font(navigationTree.Font.FontFamily, 9,FontStyle.Regular);
            _childFont1 = new Font(navigationTree.Font.FontFamily, 9,FontStyle.Regular);
            _FixFont = new Font(navigationTree.Font.FontFamily, 9,FontStyle.Regular);

            // nodeTextBox1 draws the Text property of each row; its handler recolours every row
            // blue in _GroupFont, groups and contacts alike.
            nodeTextBox1.DrawText += new EventHandler<AdvTree.Controls.Tree.NodeControls.DrawEventArgs>(nodeTextBox1_DrawText);
            nodeTextBox2.DrawText += new EventHandler<AdvTree.Controls.Tree.NodeControls.DrawEventArgs>(nodeTextBox2_DrawText);

            navigationTreeModel = new AdvTree.Controls.Tree.TreeModel();
            this.navigationTree.Model = this.navigationTreeModel;
            FixContactDic = new Dictionary<AdvTree.Controls.Tree.DefaultContactTag, string>();
            // These texts become the captions of the fixed group rows in GetAllGroupAndPerson,
            // which indexes this dictionary directly; a missing key there would throw
            // KeyNotFoundException.
            FixContactDic.Add(AdvTree.Controls.Tree.DefaultContactTag.AllContacts, "所有联系人");
            FixContactDic.Add(AdvTree.Controls.Tree.DefaultContactTag.Recentlinks, "最近通话联系人");
            FixContactDic.Add(AdvTree.Controls.Tree.DefaultContactTag.RecentModify, "最近修改联系人");
            FixContactDic.Add(AdvTree.Controls.Tree.DefaultContactTag.NoGroupContacts, "未分组联系人");
            FixContactDic.Add(AdvTree.Controls.Tree.DefaultContactTag.RecentBirthday, "最近生日");
             //换皮肤时右键菜单颜色
             ToolStripManager.Renderer = new MyRender();
        }

      
        #endregion
        #endregion

        #region 初始化树目录
        /// <summary>
        ///  获取所有联系人，和所有分组
        /// </summary>
        public void GetAllGroupAndPerson()
        {
            // Order matters here. SaveTreeModel reads the old selection and expansion before
            // Nodes.Clear drops them, and SetPreModel reapplies them once the new rows exist.
            // Fixed groups get fixed Gid strings: all contacts '0', recent calls '1', recently
            // modified '2', ungrouped '3' and recent birthdays '6'. Groupmenu_ItemClicked and
            // OpenBirthday match the same strings. The root order is all contacts, birthdays,
            // recent calls, recently modified and ungrouped, then a NodeSplit, the custom groups
            // and the closing NodeSplit rows.
            try
            {

                SaveTreeModel();              
                AdvTree.Controls.Tree.ContactGroupTreeNode myNode = null;
                List<LinkmanNode> list = null;

                // BeginUpdate holds repainting until EndUpdate, so the clear-and-refill shows as
                // one change.
                this.navigationTree.BeginUpdate();
                navigationTreeModel.Nodes.Clear();

                #region 所有联系人
                myNode = new AdvTree.Controls.Tree.ContactGroupTreeNode(AdvTree.Controls.Tree.DefaultContactTag.AllContacts, FixContactDic[AdvTree.Controls.Tree.DefaultContactTag.AllContacts], 0.ToString(), Properties.Resources.all);
                navigationTreeModel.Nodes.Add(myNode);

                // Contact children are only loaded in tree layout; in group-only layout the fixed
                // group rows stay empty.
                if (pmSys.bTreeModelType)
                {
                    list = LinkmanManager.GetLinkManIDAndNameByFilter("");
                    foreach (LinkmanNode rd in list)
                    {
                        // A blank name is shown as '未知', so the row still has text.
                        if (string.IsNullOrEmpty(rd.name))
                        {
                            rd.name = "未知";
                        }
                        // Each contact row carries its LinkmanID and a Gid, here '0'.
                        // SaveTreeModel later remembers both, and SetSelectedNodeByID matches that
                        // Gid against the group rows.
                        AdvTree.Controls.Tree.ContactTreeNode node1 = new AdvTree.Controls.Tree.ContactTreeNode(rd.name, mImage, rd.linkmanID,0.ToString(), false, AdvTree.Controls.Tree.TagType.FixNode, "0");
                        myNode.Nodes.Add(node1);
                    }
                }
                #endregion
              
                #region 最近生日
                myNode = new AdvTree.Controls.Tree.ContactGroupTreeNode(AdvTree.Controls.Tree.DefaultContactTag.RecentBirthday, FixContactDic[AdvTree.Controls.Tree.DefaultContactTag.RecentBirthday], 6.ToString(), Properties.Resources.分组联系人公用);
                navigationTreeModel.Nodes.Add(myNode);
                
                if (pmSys.bTreeModelType)
                {
                    // The recent-birthday window comes from the user setting LinkmanRecentBirth,
                    // parsed as a day count and passed to the query.
                    string birthdayInterval = UserConfig.Instance.LinkmanRecentBirth;
                    int unShowDays = 3;
                    int.TryParse(birthdayInterval, out unShowDays);
                    list = LinkmanManager.GetRecentBirthdayLinkmanIDAndName(unShowDays);
                    foreach (LinkmanNode rd in list)
                    {
                        LinkmanNode tmpLinkmanNode = rd;
                        if (string.IsNullOrEmpty(tmpLinkmanNode.name))
                        {
                            tmpLinkmanNode.name = "未知";
                        }
                        AdvTree.Controls.Tree.ContactTreeNode node1 = new AdvTree.Controls.Tree.ContactTreeNode(tmpLinkmanNode.name, mImage, tmpLinkmanNode.linkmanID, 1.ToString(), false, AdvTree.Controls.Tree.TagType.FixNode, "0");
                        myNode.Nodes.Add(node1);
                    }
                }
                #endregion
              
                #region 最近通话联系人
                myNode = new AdvTree.Controls.Tree.ContactGroupTreeNode(AdvTree.Controls.Tree.DefaultContactTag.Recentlinks, FixContactDic[AdvTree.Controls.Tree.DefaultContactTag.Recentlinks], 1.ToString(), Properties.Resources.分组联系人公用);
                navigationTreeModel.Nodes.Add(myNode);
                
                if (pmSys.bTreeModelType)
                {
                    list = LinkmanManager.GetLatestLinkManIDAndName();
                    foreach (LinkmanNode rd in list)
                    {
                        LinkmanNode tmpLinkmanNode = rd;
                        if (string.IsNullOrEmpty(tmpLinkmanNode.name))
                        {
                            tmpLinkmanNode.name = "未知";
                        }
                        AdvTree.Controls.Tree.ContactTreeNode node1 = new AdvTree.Controls.Tree.ContactTreeNode(tmpLinkmanNode.name, mImage, tmpLinkmanNode.linkmanID, 1.ToString(), false, AdvTree.Controls.Tree.TagType.FixNode, "0");
                        myNode.Nodes.Add(node1);
                    }
                }
                #endregion
               
                #region 最近修改联系人
                myNode = new AdvTree.Controls.Tree.ContactGroupTreeNode(AdvTree.Controls.Tree.DefaultContactTag.RecentModify, FixContactDic[AdvTree.Controls.Tree.DefaultContactTag.RecentModify], 2.ToString(), Properties.Resources.edit_all);
                navigationTreeModel.Nodes.Add(myNode);
               
                if (pmSys.bTreeModelType)
                {
                    // SQL Server condition for contacts whose LastModifyTime is within one day of
                    // now, in either direction, because the day difference is taken as an absolute
                    // value. Example: modified yesterday gives datediff -1, abs 1, so the contact
                    // is listed; modified two days ago gives 2 and is left out.
                    list = LinkmanManager.GetLinkManIDAndNameByFilter("abs(datediff(day, LastModifyTime, getdate())) <= 1");
                    foreach (LinkmanNode rd in list)
                    {
                        LinkmanNode tmpLinkmanNode = rd;
                        if (string.IsNullOrEmpty(tmpLinkmanNode.name))
                        {
                            tmpLinkmanNode.name = "未知";
                        }

                        AdvTree.Controls.Tree.ContactTreeNode node1 = new AdvTree.Controls.Tree.ContactTreeNode(tmpLinkmanNode.name, mImage, tmpLinkmanNode.linkmanID, 2.ToString(), false, AdvTree.Controls.Tree.TagType.FixNode, "0");
                        myNode.Nodes.Add(node1);
                    }
                }
               #endregion
                
                #region 未分组联系人
                // Custom groups are fetched before the ungrouped row is built because their count
                // decides the separators. With at least one custom group, the ungrouped row and
                // its last contact are flagged IsSplit, and a bottom NodeSplit follows the groups.
                // Group-only layout asks for the groups without their members.
                List<LinkGroupNode> listGroupNode = null;
                
                if (pmSys.bTreeModelType)
                    listGroupNode = LinkmanManager.GetLinkGroupNode();
                else
                   listGroupNode = LinkmanManager.GetLinkGroupNodeWithoutGroupMembers();

                myNode = new AdvTree.Controls.Tree.ContactGroupTreeNode(AdvTree.Controls.Tree.DefaultContactTag.NoGroupContacts, FixContactDic[AdvTree.Controls.Tree.DefaultContactTag.NoGroupContacts], 3.ToString(), Properties.Resources.分组联系人公用);

                if (listGroupNode.Count > 0)
                    myNode.IsSplit = true;

                navigationTreeModel.Nodes.Add(myNode);
                
                if (pmSys.bTreeModelType)
                {
                    list = LinkmanManager.GetNoGroupLinkmanIDAndName();
                    // An index loop is used so the last ungrouped contact can be recognised.
                    // Example: three ungrouped contacts and two custom groups set IsSplit only on
                    // the third contact row.
                    for (int i = 0; i < list.Count; i++)
                    {
                        LinkmanNode rd = list[i];
                        if (string.IsNullOrEmpty(rd.name))
                        {
                            rd.name = "未知";
                        }
                        AdvTree.Controls.Tree.ContactTreeNode node1 = new AdvTree.Controls.Tree.ContactTreeNode(rd.name, mImage, rd.linkmanID, 3.ToString(), false, AdvTree.Controls.Tree.TagType.FixNode, "1");
                        
                        if (i == (list.Count - 1))
                        {
                            if (listGroupNode.Count > 0)
                                node1.IsSplit = true;
                        }
                        myNode.Nodes.Add(node1);
                    }
                }

                // This separator is added after the ungrouped row whether or not any custom groups
                // exist.
                AdvTree.Controls.Tree.NodeSplit nodeSplit1 = new AdvTree.Controls.Tree.NodeSplit(AdvTree.Controls.Tree.SplitNodeType.None);

                navigationTreeModel.Nodes.Add(nodeSplit1);
                #endregion

                #region 自定义组
                foreach (LinkGroupNode group in listGroupNode)
                {
                    // Custom group rows use their stored name and groupID. Their contacts are
                    // tagged CommonRoot and carry the group's ID as Gid, which UpdateContactNode
                    // compares against the contact's labels.
                    myNode = new AdvTree.Controls.Tree.ContactGroupTreeNode(AdvTree.Controls.Tree.DefaultContactTag.CommomContacts,group.groupName,group.groupID); 
                    navigationTreeModel.Nodes.Add(myNode);
                    // A group whose linkmans is null appears without children, even in tree
                    // layout.
                    if (pmSys.bTreeModelType && group.linkmans != null)
                    {
                        foreach (LinkmanNode rd in group.linkmans)
                        {
                            LinkmanNode tmp = rd;
                            AdvTree.Controls.Tree.ContactTreeNode node1 = new AdvTree.Controls.Tree.ContactTreeNode(tmp.name, mImage, tmp.linkmanID,group.groupID, false, AdvTree.Controls.Tree.TagType.CommonRoot, "0");
                            myNode.Nodes.Add(node1);
                        }
                    }
                }

                // With no custom groups, only the None and Top NodeSplit rows follow the ungrouped
                // row.
                if (listGroupNode.Count > 0)
                {
                    AdvTree.Controls.Tree.NodeSplit nodeSplit2 = new AdvTree.Controls.Tree.NodeSplit(AdvTree.Controls.Tree.SplitNodeType.Bottom);
                    navigationTreeModel.Nodes.Add(nodeSplit2);
                }

                AdvTree.Controls.Tree.NodeSplit nodeSplit = new AdvTree.Controls.Tree.NodeSplit(AdvTree.Controls.Tree.SplitNodeType.Top);

                navigationTreeModel.Nodes.Add(nodeSplit);
                #endregion

                // SetPreModel runs inside the update block, so the restored expansion and
                // selection are painted together with the new rows.
                SetPreModel();
                this.navigationTree.EndUpdate();
            }
            catch(Exception ex)
            {
                // Failures are logged with the class and method name and are not rethrown to the
                // caller.
                CommonLogger.Logger.ERROR("NavigationConatact", "GetAllGroupAndPerson", ex.ToString(),"");
            }
        }
        #endregion

        #region 设置展现方式
        /// <summary>
        /// Restores the state SaveTreeModel captured. On first load, when dataMemory is empty, it
        /// selects the all-contacts group '0' in either layout. Otherwise, tree layout re-expands
        /// root group rows whose entry at the same position was expanded. It then reselects the
        /// remembered contact, or the remembered group when no contact id was stored. Group-only
        /// layout reselects the remembered group, or '0' when none was stored.
        /// </summary>
        private void SetPreModel()
        {
            try
            {
                if (dataMemory.Count == 0)  //首次加载
                {
                    SetSelectedGroupNodeByID("0");
                    //不管什么模式 默认选中所有联系人
                    return;
                }
                if (pmSys.bTreeModelType)
                {
                    if (navigationTree.Root.Children.Count > 0)
                    {
                        for (int i = 0; i < navigationTree.Root.Children.Count; i++)
                        {
                            AdvTree.Controls.Tree.TreeNodeAdv rNode = navigationTree.Root.Children[i];
                            if (rNode.Tag is AdvTree.Controls.Tree.ContactGroupTreeNode)
                            {
                                AdvTree.Controls.Tree.ContactGroupTreeNode rootNode = (AdvTree.Controls.Tree.ContactGroupTreeNode)navigationTree.Root.Children[i].Tag;

                                // Matching is by position only. The bound check keeps it from
                                // reading past the saved entries when the new tree has more root
                                // rows than were recorded.
                                if (i < dataMemory.Count)
                                {
                                    if (dataMemory[i].isExpaned)
                                    {
                                        rNode.Expand();
                                    }
                                }
                            }
                        }
                    }
                }
               
                if (pmSys.bTreeModelType)
                {
                    //链接人树形结构 第一条记忆联系人 第二条记忆分组
                    if (string.IsNullOrEmpty(mySelectNodeMemory.id))
                    {
                        SetSelectedGroupNodeByID(mySelectNodeMemory.gid);
                    }
                    else
                    {
                        SetSelectedNodeByID(mySelectNodeMemory.id, mySelectNodeMemory.gid);
                    }
                }
                else
                {
                    //链接人树形结构 第一条记忆分组
                    if (!string.IsNullOrEmpty(mySelectNodeMemory.gid))
                    {
                        SetSelectedGroupNodeByID(mySelectNodeMemory.gid);
                    }
                    else
                    {
                        SetSelectedGroupNodeByID("0");
                    }
                }
            }
            catch(Exception ex)
            {
                CommonLogger.Logger.ERROR("NavigationConatact", "SetPreModel", ex.ToString(), "");
            }
        }
        #endregion

        #region 更新/设置节点
        /// <summary>
        /// Called after a contact is saved, through CallBack. If a contact row is selected under
        /// the ungrouped group '3' and linkmanInfo now has labels, the selection moves to the
        /// parent group before the rebuild. The same happens under a custom group whose Gid is no
        /// longer among linkmanInfo's labels. Either way, the rebuild does not try to reselect a
        /// row that no longer exists there.
        /// </summary>
        public void UpdateContactNode(Linkman linkmanInfo)
        {
            try
            {
                if (navigationTree.SelectedNode.Tag is AdvTree.Controls.Tree.ContactTreeNode)
                {
                    AdvTree.Controls.Tree.ContactTreeNode tCtNode = (AdvTree.Controls.Tree.ContactTreeNode)navigationTree.SelectedNode.Tag;
                    if (tCtNode.Gid == "3")
                    {
                        if (linkmanInfo.labels.Count > 0)
                        {
                            if(tCtNode.Parent!=null)
                            navigationTree.SelectedNode = navigationTree.FindNodeByTag(tCtNode.Parent);
                        }
                    }
                    //明细联系人不属于所选分组
                    if (tCtNode.Gid.Length > 3)
                    {
                        if (!linkmanInfo.HasLabel(tCtNode.Gid))
                        {
                            if (tCtNode.Parent != null)
                            navigationTree.SelectedNode = navigationTree.FindNodeByTag(tCtNode.Parent);
                        }
                    }
                }

                GetAllGroupAndPerson();
            }
            catch(Exception ex)
            {
                CommonLogger.Logger.ERROR("NavigationConatact", "UpdateContactNode", ex.ToString(),"");
            }
        }

        /// <summary>
        /// Returns true when gid is the ID of one of the selected items. Example: items A
        /// (selected) and B (not selected) give true for A's ID and false for B's.
        /// </summary>
        private bool bContainsCompare(List<TagItem> select, string gid)
        {
            bool bReturn = false;
            List<string> labels1 = new List<string>();
            foreach (TagItem item in select)
            {
                if (item.Selected)
                    labels1.Add(item.ID);
            }

            if (labels1.Contains(gid))
                bReturn = true;
            return bReturn;
        }
        /// <summary>
        /// Shows the new contact by rebuilding the whole tree from storage; the selection carries
        /// over through SaveTreeModel and SetPreModel.
        /// </summary>
        public void AddNewContact(string name, string id, List<TagItem> Items)
        {
            GetAllGroupAndPerson();
        }

        /// <summary>
        /// Moves the selection off the removed contact row before rebuilding, so SaveTreeModel
        /// records a row that still exists. It takes the previous sibling, else the next one, else
        /// the parent group. Example: deleting the only contact of a group selects the group
        /// itself.
        /// </summary>
        public void DeleteChildNodeByLinkmanId(string id)
        {
            try
            {
                if (navigationTree.SelectedNode.Tag is AdvTree.Controls.Tree.ContactTreeNode)
                {
                    AdvTree.Controls.Tree.ContactTreeNode tCtNode = (AdvTree.Controls.Tree.ContactTreeNode)navigationTree.SelectedNode.Tag;
                  
                    if (tCtNode.PreviousNode != null)
                        SetSelectedCommonNode(tCtNode.PreviousNode);
                    else if (tCtNode.NextNode != null)
                    {
                        SetSelectedCommonNode(tCtNode.NextNode);
                    }
                    else
                    {
                        SetSelectedCommonNode(tCtNode.Parent);
                    }
                }

                GetAllGroupAndPerson();
            }
            catch(Exception ex)
            {
                CommonLogger.Logger.ERROR("NavigationConatact", "DeleteChildNodeByLinkmanId".PadRight(30), ex.ToString(), "");
            }
        }

        /// <summary>
        /// Rebuilds the tree after group labels change; Instance_LabelConfigChanged calls it.
        /// </summary>
        public void UpdateTagNode()
        {
            try
            {
                GetAllGroupAndPerson();
            }
            catch(Exception ex)
            {
                CommonLogger.Logger.ERROR("NavigationConatact", "UpdateTagNode", ex.ToString(), "");
            }
        }

        /// <summary>
        /// Adds a placeholder group row with the new gid and selects it, so SaveTreeModel records
        /// that gid. The rebuild then replaces the placeholder with the stored group, and
        /// SetPreModel selects the stored group.
        /// </summary>
        public void AddNewTag(string gid)
        {
            try
            {
                AdvTree.Controls.Tree.ContactGroupTreeNode tNode = new AdvTree.Controls.Tree.ContactGroupTreeNode(AdvTree.Controls.Tree.DefaultContactTag.CommomContacts,"", gid);
                navigationTreeModel.Nodes.Add(tNode);
                navigationTree.SelectedNode = navigationTree.FindNodeByTag(tNode);
                GetAllGroupAndPerson();
            }
            catch(Exception ex)
            {
                CommonLogger.Logger.ERROR("NavigationConatact", "AddNewTag", ex.ToString(), "");
            }
        }

        /// <summary>
        /// Called after a group is deleted in storage. It picks a neighbour row to remember before
        /// rebuilding and steps over NodeSplit rows. Example: for the first custom group, the
        /// previous row is the separator after the ungrouped row. The row before that separator is
        /// the ungrouped group, which becomes selected.
        /// </summary>
        public void DeleteTag()
        {
            try
            {
                if (navigationTree.SelectedNode.Tag is AdvTree.Controls.Tree.ContactGroupTreeNode)
                {
                    AdvTree.Controls.Tree.ContactGroupTreeNode tNode = (AdvTree.Controls.Tree.ContactGroupTreeNode)navigationTree.SelectedNode.Tag;
                    if (tNode.PreviousNode != null && !(tNode.PreviousNode is AdvTree.Controls.Tree.NodeSplit))
                        SetSelectedCommonNode(tNode.PreviousNode);
                    else if (tNode.PreviousNode is AdvTree.Controls.Tree.NodeSplit)
                    {
                        SetSelectedCommonNode(tNode.PreviousNode.PreviousNode);
                    }
                    else if (tNode.NextNode != null && !(tNode.NextNode is AdvTree.Controls.Tree.NodeSplit))
                    {
                        SetSelectedCommonNode(tNode.NextNode);
                    }
                    else
                    {
                        SetSelectedCommonNode(tNode.Parent);
                    }

                }
                else if (navigationTree.SelectedNode.Tag is AdvTree.Controls.Tree.ContactTreeNode)
                {
                    AdvTree.Controls.Tree.ContactTreeNode tCtNode = (AdvTree.Controls.Tree.ContactTreeNode)navigationTree.SelectedNode.Tag;
                    if (tCtNode.PreviousNode != null)
                        SetSelectedCommonNode(tCtNode.PreviousNode);
                    else if (tCtNode.NextNode != null)
                    {
                        SetSelectedCommonNode(tCtNode.NextNode);
                    }
                    else
                    {
                        SetSelectedCommonNode(tCtNode.Parent);
                    }
                }

                GetAllGroupAndPerson();
            }
            catch(Exception ex)
            {
                CommonLogger.Logger.ERROR("NavigationConatact", "DeleteTag", ex.ToString(), "");
            }
        }
        #endregion

        #region 检查该群组中是否包含该节点ID

        /// <summary>
        /// Searches the model, not the view. For the root group whose Gid equals gid, it returns
        /// true at the first child whose LinkmanID equals id. In group-only layout groups have no
        /// children, so the result is false.
        /// </summary>
        public bool FindNodeIsInGroup(string id, string gid)
        {
            bool bReturn = false;

            foreach (AdvTree.Controls.Tree.Node node in navigationTreeModel.Nodes)
            {
                if (node is AdvTree.Controls.Tree.NodeSplit) continue;

                // In the model built by GetAllGroupAndPerson and AddNewTag, every root row other
                // than a NodeSplit is a ContactGroupTreeNode and every child of a group is a
                // ContactTreeNode, so both casts hold.
                AdvTree.Controls.Tree.ContactGroupTreeNode On = (AdvTree.Controls.Tree.ContactGroupTreeNode)node;
                if (On.Gid == gid)
                {
                    foreach (AdvTree.Controls.Tree.Node mn in On.Nodes)
                    {
                        AdvTree.Controls.Tree.ContactTreeNode ctn = (AdvTree.Controls.Tree.ContactTreeNode)mn;
                        if (ctn.LinkmanID == id)
                        {
                            bReturn = true;
                            return bReturn;
                        }
                    }

                }
            }
            return bReturn;
        }
        #endregion

        #region 检查该群组是否是选中群组
        /// <summary>
        /// True only for an item with this ID that is also selected; a null list gives false.
        /// </summary>
        private bool bContainsSelect(List<TagItem> select, string gid)
        {
            bool bReturn = false;
            if (select == null) return bReturn;
            foreach (TagItem it in select)
            {
                if (it.ID == gid && it.Selected)
                    return true;
            }
            return bReturn;
        }
        #endregion

        #region 是否有群组被选中
        /// <summary>
        /// True when any item is selected; a null or empty list gives false.
        /// </summary>
        private bool bContainsSelect(List<TagItem> select)
        {
            bool bReturn = false;

            if (select == null) return bReturn;
            foreach (TagItem it in select)
            {
                if (it.Selected)
                    return true;
            }
            return bReturn;
        }
        #endregion 

        #region 打开最近生日联系人
        /// <summary>
        /// '6' is the Gid given to the recent-birthday row in GetAllGroupAndPerson.
        /// </summary>
        public void OpenBirthday()
        {
            SetSelectedGroupNodeByID(6.ToString());
        }
        #endregion

        #region 设置选中的群组节点

        /// <summary>
        /// Selects each root group row whose Gid equals groupID, so the last match wins. If nothing
        /// is selected afterwards, it retries with the all-contacts Gid '0'.
        /// </summary>
        public void SetSelectedGroupNodeByID(string groupID)
        {
            try
            {
                foreach (AdvTree.Controls.Tree.Node node in navigationTreeModel.Nodes)
                {
                    if (node is AdvTree.Controls.Tree.NodeSplit) continue;

                    AdvTree.Controls.Tree.ContactGroupTreeNode On = (AdvTree.Controls.Tree.ContactGroupTreeNode)node;
                    if (On.Gid == groupID)
                    {
                        SetSelectedGroupNode(On);
                    }
                }

                if (navigationTree.SelectedNode == null)
                {
                    SetSelectedGroupNodeByID("0");
                }
            }
            catch(Exception ex)
            {
                CommonLogger.Logger.ERROR("NavigationConatact", "SetSelectedGroupNodeByID", ex.Message, ex.StackTrace);
            }
        }

        /// <summary>
        /// Clearing first makes the next assignment a change from null, even when the same group
        /// was already selected.
        /// </summary>
        private void SetSelectedGroupNode(AdvTree.Controls.Tree.ContactGroupTreeNode myNode)
        {
            try
            {
                navigationTree.SelectedNode = null;
                navigationTree.SelectedNode = navigationTree.FindNodeByTag(myNode);
                navigationTree.SelectedNode.Parent.Expand();
            }
            catch(Exception ex)
            {
                CommonLogger.Logger.ERROR("NavigationConatact", "SetSelectedGroupNode", ex.Message, ex.StackTrace);
            }
        }

        /// <summary>
        /// Selects the view row for a model node. In tree layout, if no row is found, it falls back
        /// to the group remembered in mySelectNodeMemory.
        /// </summary>
        private void SetSelectedCommonNode(AdvTree.Controls.Tree.Node myNode)
        {
            try
            {
                navigationTree.SelectedNode = navigationTree.FindNodeByTag(myNode);
                if (pmSys.bTreeModelType)
                {
                    if (navigationTree.SelectedNode != null)
                        navigationTree.SelectedNode.Parent.Expand();
                    else
                        SetSelectedGroupNodeByID(mySelectNodeMemory.gid);
                };
            }
            catch(Exception ex)
            {
                CommonLogger.Logger.ERROR("NavigationConatact", "SetSelectedCommonNode", ex.ToString(),"");
            }
        }

        /// <summary>
        /// Both IDs are needed because one contact can appear under several groups, for example
        /// under all contacts and under a custom group. Only the row under the group with Gid
        /// groupID is selected. Nothing is selected when that group has no such child, which is
        /// always the case in group-only layout.
        /// </summary>
        public void SetSelectedNodeByID(string linkmanID, string groupID)
        {
            try
            {
                foreach (AdvTree.Controls.Tree.Node node in navigationTreeModel.Nodes)
                {
                    if (node is AdvTree.Controls.Tree.NodeSplit) continue;

                    AdvTree.Controls.Tree.ContactGroupTreeNode On = (AdvTree.Controls.Tree.ContactGroupTreeNode)node;
                    if (On.Gid == groupID)
                    {
                        foreach (AdvTree.Controls.Tree.Node mn in On.Nodes)
                        {
                            AdvTree.Controls.Tree.ContactTreeNode ctn = (AdvTree.Controls.Tree.ContactTreeNode)mn;
                            if (ctn.LinkmanID == linkmanID)
                            {
                                SetSelectedNode(ctn);
                            }
                        }
                    }
                }
            }
            catch(Exception ex)
            {
                CommonLogger.Logger.ERROR("NavigationConatact", "FindNodeFromId", ex.ToString(), "");
            }
        }

        /// <summary>
        /// Expands the parent group so the selected contact row is visible.
        /// </summary>
        public void SetSelectedNode(AdvTree.Controls.Tree.ContactTreeNode myNode)
        {
            try
            {
                navigationTree.SelectedNode = navigationTree.FindNodeByTag(myNode);
                navigationTree.SelectedNode.Parent.Expand();
            }
            catch(Exception ex)
            {
                CommonLogger.Logger.ERROR("NavigationConatact", "SetSelectedNode", "  错误信息：" + ex.Message, ex.StackTrace);
            }
        }

        #endregion

        #region 文本重载
        /// <summary>
        /// Runs for every row nodeTextBox1 draws.
        /// </summary>
        private void nodeTextBox1_DrawText(object sender, AdvTree.Controls.Tree.NodeControls.DrawEventArgs e)
        {
            e.TextColor = Color.Blue;
            e.Font =  _GroupFont;
        }

        private void nodeTextBox2_DrawText(object sender, AdvTree.Controls.Tree.NodeControls.DrawEventArgs e)
        {
        }
        #endregion

        #region 验证节点
        /// <summary>
        /// Walks up from parent to the root and returns false if node is parent itself or any of
        /// its ancestors, and true otherwise. Example: for a contact row C under group G,
        /// CheckNodeParent(C, G) is false and CheckNodeParent(G, C) is true.
        /// </summary>
        private bool CheckNodeParent(AdvTree.Controls.Tree.TreeNodeAdv parent, AdvTree.Controls.Tree.TreeNodeAdv node)
        {
            while (parent != null)
            {
                if (node == parent)
                    return false;

                parent = parent.Parent;
            }

            return true;
        }
        #endregion

        #region 鼠标放在树上时
        /// <summary>
        /// Builds a fresh context menu on each right-click. It assumes the selected row is a group
        /// row, casts its Tag, and puts the clicked node's Tag on every item. Custom groups get the
        /// full set of items, all contacts gets new contact and new group, and the other fixed
        /// groups get only new group. The group SMS item is added whenever SMS is enabled.
        /// </summary>
        private void _tree2_NodeMouseClick(object sender, AdvTree.Controls.Tree.TreeNodeAdvMouseEventArgs e)
        {
            try
            {
                Type ss = e.Node.GetType();
                if (e.Button == MouseButtons.Right)
                {
                    AdvTree.Controls.Tree.ContactGroupTreeNode cgNode = (AdvTree.Controls.Tree.ContactGroupTreeNode)navigationTree.SelectedNode.Tag;
                    m_ContextMenu = new TxContextMenu();

                    ToolStripMenuItem menuSendSms = new ToolStripMenuItem();
                    menuSendSms.Text = "群发短信";
                    menuSendSms.Image = Properties.Resources.Contact_FSend;
                    menuSendSms.Tag = e.Node.Tag;

                    ToolStripMenuItem groupNewLinkman = new ToolStripMenuItem();
                    groupNewLinkman.Text = "新建联系人";
                    groupNewLinkman.Image = Properties.Resources.Contact_New_man;
                    groupNewLinkman.Tag = e.Node.Tag;

                    ToolStripMenuItem groupNewGroup = new ToolStripMenuItem();
                    groupNewGroup.Text = "增加分组";
                    groupNewGroup.Image = Properties.Resources.Contact_New_group;
                    groupNewGroup.Tag = e.Node.Tag;

                    ToolStripMenuItem groupGroupModify = new ToolStripMenuItem();
                    groupGroupModify.Text = "编辑分组";
                    groupGroupModify.Image = Properties.Resources.Contact_Edit;
                    groupGroupModify.Tag = e.Node.Tag;
                    
                    ToolStripMenuItem groupGroupDelete = new ToolStripMenuItem();
                    groupGroupDelete.Text = "删除分组";
                    groupGroupDelete.Image = Properties.Resources.KD_Table_Delete;
                    groupGroupDelete.Tag = e.Node.Tag;

                    ToolStripMenuItem groupMoveLinkman = new ToolStripMenuItem();
                    groupMoveLinkman.Text = "移除组内联系人";
                    groupMoveLinkman.Name = "MoveLinkman";
                    groupMoveLinkman.Tag = e.Node.Tag;

                    ToolStripMenuItem groupDeleteLinkman = new ToolStripMenuItem();
                    groupDeleteLinkman.Text = "删除组内联系人";
                    groupDeleteLinkman.Name = "DeleteGourpLinkman";
                    groupDeleteLinkman.Image = Properties.Resources.KD_Table_Delete;
                    groupDeleteLinkman.Tag = e.Node.Tag;

                    ToolStripMenuItem groupDeleteLinkmanOnlyInGroup = new ToolStripMenuItem();
                    groupDeleteLinkmanOnlyInGroup.Text = "删除只属于该组联系人";
                    groupDeleteLinkmanOnlyInGroup.Name = "DelOnlyInGroup";
                    groupDeleteLinkmanOnlyInGroup.Tag = e.Node.Tag;

                    ToolStripMenuItem groupDeleteLinkmanAll = new ToolStripMenuItem();
                    groupDeleteLinkmanAll.Text = "删除该组中所有联系人";
                    groupDeleteLinkmanAll.Name = "DelAll";
                    groupDeleteLinkmanAll.Tag = e.Node.Tag;
                    // Sub-items of a drop-down are not reported through the menu's ItemClicked, so
                    // both delete choices get their own Click handler and are told apart by Name.
                    groupDeleteLinkmanAll.Click += DelOnlyInGroup_Click;
                    groupDeleteLinkmanOnlyInGroup.Click += DelOnlyInGroup_Click;
                    groupDeleteLinkman.DropDownItems.AddRange(new ToolStripItem[] { groupDeleteLinkmanAll , groupDeleteLinkmanOnlyInGroup});

                    // The remove and delete items act on globalListLinkman, so they are disabled
                    // when the last loaded group list is null or empty.
                    if (globalListLinkman == null || globalListLinkman.Count == 0)
                    {
                        groupDeleteLinkmanAll.Enabled = false;
                        groupDeleteLinkmanOnlyInGroup.Enabled = false;
                        groupMoveLinkman.Enabled = false;
                    }

                    if (cgNode.Type == AdvTree.Controls.Tree.DefaultContactTag.CommomContacts)
                    {
                        m_ContextMenu.Items.Add(groupNewLinkman);
                        m_ContextMenu.Items.Add(groupNewGroup);
                        m_ContextMenu.Items.Add(groupGroupModify);
                        m_ContextMenu.Items.Add(groupGroupDelete);
                        m_ContextMenu.Items.Add(groupMoveLinkman);
                        m_ContextMenu.Items.Add(groupDeleteLinkman);
                    }
                    if (cgNode.Type == AdvTree.Controls.Tree.DefaultContactTag.AllContacts)
                    {
                        m_ContextMenu.Items.Add(groupNewLinkman);
                        m_ContextMenu.Items.Add(groupNewGroup);
                    }

                    if (cgNode.Type == AdvTree.Controls.Tree.DefaultContactTag.RecentBirthday || cgNode.Type == AdvTree.Controls.Tree.DefaultContactTag.Recentlinks || cgNode.Type == AdvTree.Controls.Tree.DefaultContactTag.RecentModify || cgNode.Type == AdvTree.Controls.Tree.DefaultContactTag.NoGroupContacts)
                    {
                        m_ContextMenu.Items.Add(groupNewGroup);
                    }
                    if (SmsManager.SmsManager.IsEnableSms)
                        m_ContextMenu.Items.Add(menuSendSms);
                    // Top-level clicks reach Groupmenu_ItemClicked, which dispatches on item text.
                    m_ContextMenu.ItemClicked += new ToolStripItemClickedEventHandler(Groupmenu_ItemClicked);
                    // Cursor.Position is in screen coordinates and the menu is shown relative to
                    // this control, so the point is converted first.
                    Point clientPoint = this.PointToClient(new Point(Cursor.Position.X, Cursor.Position.Y));

                    m_ContextMenu.Show(this, clientPoint);
                }
            }
            catch (Exception ex)
            {
                CommonLogger.Logger.ERROR("NavigationConatact", "_tree2_NodeMouseClick", ex.ToString(), "");
            }
        }

        /// <summary>
        /// Shared by both delete sub-items. Name 'DelAll' sets deleteAll; any other name deletes
        /// only contacts that belong to this group alone. After confirmation, the group's Gid and
        /// globalListLinkman go to DBQuery.DeleteGroupLinkman. On success ChangeSelect reloads the
        /// selected row, and when the call sets haveConsume, a message says contacts with
        /// consumption records need those records revoked first.
        /// </summary>
        private void DelOnlyInGroup_Click(object sender, EventArgs e)
        {
            AdvTree.Controls.Tree.ContactGroupTreeNode tGoupNode = (((ToolStripMenuItem)sender).Tag as AdvTree.Controls.Tree.ContactGroupTreeNode);
            string name = ((ToolStripMenuItem)sender).Name;
            string sPar = "";

            bool deleteAll = false;
            if (name == "DelAll")
            {
                sPar = "确定要删除该组中所有联系人";
                deleteAll = true;
            }
            else
                sPar = "确定删除只属于该组的联系人";

            if (DialogResult.Yes == MessageBox.Show(sPar, "删除提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
            {
                bool haveConsume = false;
                if (DBQuery.DeleteGroupLinkman(tGoupNode.Gid, globalListLinkman, deleteAll, ref haveConsume))
                {
                    CommonLogger.Logger.INFO(sPar + "成功");
                    ChangeSelect();
                    if (haveConsume)
                    {
                        MessageBox.Show("存在消费记录的联系人需先撤销消费记录然后才能删除。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
            }
        }


        /// <summary>
        /// Handles a contact-row menu and dispatches on item text. The contact is reloaded by the
        /// selected row's LinkmanID, and its enabled phones are read before the branch. Removal
        /// from a group uses the row's Gid. Calls and SMS go straight to the number when there is
        /// one phone, show a chooser when there are several, and show a message when there are
        /// none.
        /// </summary>
        private void LinkmanMenu_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            m_ContextMenu.Hide();
            m_ContextMenu.Dispose();
            string name = "";
            name = e.ClickedItem.Text;
            AdvTree.Controls.Tree.ContactTreeNode tGtNode = (AdvTree.Controls.Tree.ContactTreeNode)navigationTree.SelectedNode.Tag;

            Linkman linkmanInfo = LinkmanManager.GetLinkmanInfoByID(tGtNode.LinkmanID);
            Phone phone = linkmanInfo.phone;
            List<string> phones = phone.GetEnablePhone();

            if (e.ClickedItem.Tag is AdvTree.Controls.Tree.ContactTreeNode)
            {
                if (name == "编辑联系人")
                {
                    EditContactEx.OpenWindow(linkmanInfo.ID, null);
                }
                else if (name == "删除联系人")
                {
                    bool haveConsume = false;
                    Linkman findLinkman = linkmanInfo;
                    List<ConsumeRecord> consumeRecordList = ConsumeManager.GetConsumeRecordByLinkmanID(linkmanInfo.ID);
                    // A contact with any consumption record cannot be deleted. The message names
                    // the contact, and the method returns before asking for confirmation.
                    if (consumeRecordList != null && consumeRecordList.Count > 0)
                    {
                        haveConsume = true;
                    }
                    if (haveConsume)
                    {
                        MessageBox.Show("您选择的删除联系人 [" + findLinkman.Name + "] 存在未被撤销的消费记录，不允许被删除，请先撤销与此联系人关联的消费记录", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                    if (MessageBox.Show("确实要删除此联系人吗？", "删除联系人", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {

                        LinkmanManager.DeleteLinkmanByID(linkmanInfo.ID);
                        // DeleteChildNodeByLinkmanId moves the selection off the deleted row and
                        // rebuilds the tree.
                        Instance.DeleteChildNodeByLinkmanId(linkmanInfo.ID);
                    }
                }
                else if (name == "从分组中移除")
                {
                    LinkmanManager.DeleteLinkmanFromLabel(linkmanInfo.ID,tGtNode.Gid);
                    Instance.DeleteChildNodeByLinkmanId(linkmanInfo.ID);
                }
                else if (name == "拨打电话")
                {
                    // With several phones, UCItemSelect lets the user pick one, and the choice
                    // arrives in DP_BoundSpecialPhone.
                    if (phones.Count > 1)
                    {

                        UCItemSelect aUCItemSelectTransfer = new UCItemSelect();
                        aUCItemSelectTransfer.LinkMan = linkmanInfo;
                        aUCItemSelectTransfer.Popup(this, new Point(Control.MousePosition.X, Control.MousePosition.Y));
                        aUCItemSelectTransfer.BoundSpecialPhone += this.DP_BoundSpecialPhone;

                    }
                    else if (phones.Count == 1)
                    {
                         NSuite.Service.CallManagerForMultipleChannel.Instance.StartDail(linkmanInfo.Name, phones[0].ToString(), linkmanInfo.ID);
                    }
                    else
                    {
                        Functions.MsgBox("该联系人没有电话可供呼出！");
                    }
                }
                else if (name == "发送短信")
                {
                    if (phones.Count > 1)
                    {
                        UCItemSelect aUCItemSelectTransfer = new UCItemSelect();
                        aUCItemSelectTransfer.LinkMan = linkmanInfo;
                        aUCItemSelectTransfer.Popup(this, new Point(Control.MousePosition.X, Control.MousePosition.Y));
                        aUCItemSelectTransfer.BoundSpecialPhone += this.DPSms_BoundSpecialPhone;
                    }
                    else if (phones.Count == 1)
                    {
                        NSuite.Sms.SendSms.SendSmsController.Instance.ShowSmsSendForm(phones[0].ToString(), "", linkmanInfo.ID, linkmanInfo.Name, SMSApplication.SmsManager.SmsClass.Normal);
                    }
                    else
                    {
                        Functions.MsgBox("该联系人没有电话！");
                    }
                }
            }
        }

        /// <summary>
        /// Receives the number chosen in the chooser opened for SMS and opens the send form for it.
        /// </summary>
        void DPSms_BoundSpecialPhone(object sender, Linkman linkman, string boundPhone)
        {
            NSuite.Sms.SendSms.SendSmsController.Instance.ShowSmsSendForm(boundPhone, "", linkman.ID, linkman.Name, SMSApplication.SmsManager.SmsClass.Normal);
        }

        /// <summary>
        /// Receives the number chosen in the chooser opened for calling and starts the call.
        /// </summary>
        void DP_BoundSpecialPhone(object sender, Linkman linkman, string boundPhone)
        {
            NSuite.Service.CallManagerForMultipleChannel.Instance.StartDail( linkman.Name, boundPhone, linkman.ID);
        }



        /// <summary>
        /// Dispatches on the clicked item's Text, so these strings must match those set in
        /// _tree2_NodeMouseClick. gid is the selected group's Gid. Adding and editing groups open
        /// EditGroupMem with 'ADD' or 'EDIT'.
        /// </summary>
        private void Groupmenu_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            m_ContextMenu.Hide();
            m_ContextMenu.Dispose();
            string gid = "";
            string addAllName = "";
            addAllName = e.ClickedItem.Text;
            AdvTree.Controls.Tree.ContactGroupTreeNode _tGtNode = (AdvTree.Controls.Tree.ContactGroupTreeNode)navigationTree.SelectedNode.Tag;
            gid = _tGtNode.Gid;
            if (addAllName == "增加分组")
            {
                EditGroupMem.Open(gid, "ADD");
            }
            else if (addAllName == "编辑分组")
            {
                EditGroupMem.Open(gid, "EDIT");
            }
            else if (addAllName == "移除组内联系人")
            {
                // Removes the group's contacts from the group in storage. ChangeSelect then
                // reloads the selected group, so the list and globalListLinkman match the new
                // state.
                DBQuery.DeleteGroupLinkman(gid);
                ChangeSelect();
            }
            else if (addAllName == "删除分组")
            {
                if (MessageBox.Show("确实要删除此分组吗？", "删除分组", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {

                    // The group is deleted in storage first. DeleteTag then moves the selection to
                    // a neighbour and rebuilds, so the deleted row is not restored.
                    DBQuery.DeleteTag(gid);
                    Instance.DeleteTag();
                }
            }
            else if (addAllName == "新建联系人")
            {
                // The new-contact form starts with the selected group as its only label, and
                // CallBack refreshes the tree after a save. A new key from Functions.GetUniqueKey
                // is handed to the window.
                string groupid = "";
                List<TagItem> Items = new List<TagItem>();
                if (e.ClickedItem.Tag is AdvTree.Controls.Tree.ContactGroupTreeNode)
                {
                    AdvTree.Controls.Tree.ContactGroupTreeNode node = navigationTree.SelectedNode.Tag as AdvTree.Controls.Tree.ContactGroupTreeNode;
                    if (node != null)
                    {
                        TagItem items = new PersonTagItem(node.Gid, node.Text);
                        Items.Add(items);
                    }
                    groupid = node.Gid;
                }
                string key = Functions.GetUniqueKey();
                LinkmanEventHandler dosomething = new LinkmanEventHandler(this.CallBack);
                EditContactEx.OpenWindow(key, Items, dosomething);
            }
            else if (addAllName == "群发短信")
            {
                // Loads the recipients with the same Gid mapping as GetAllGroupAndPerson: '0' all,
                // '1' recent calls, '2' recently modified, '3' ungrouped and '6' recent birthdays.
                // Any other Gid is loaded as a custom group label.
                List<Linkman> lstLinkman = new List<Linkman>();
                if (gid == 0.ToString())
                {
                    lstLinkman =LinkmanManager.GetAllLinkman();
                }

                else if (gid == 1.ToString())
                {
                    lstLinkman = LinkmanManager.GetRecentLinksLinkman();
                }

                else if (gid == 2.ToString())
                {
                    lstLinkman = LinkmanManager.GetRecentModifiedLinkman();
                }

                else if (gid == 3.ToString())
                {
                    lstLinkman =LinkmanManager.GetNoGroupLinkman();
                }
                else if (gid == 6.ToString())
                {
                    lstLinkman = LinkmanManager.GetRecentBirthdayLinkman();
                }
                else
                {
                    lstLinkman =LinkmanManager.GetLinkmanByLabel(gid);
                }
                SendSms(lstLinkman);
            }
        }
        /// <summary>
        /// Passed to EditContactEx as the save callback; UpdateContactNode adjusts the selection
        /// and rebuilds.
        /// </summary>
        private void CallBack(Linkman linkmanInfo)
        {
            NavigationConatact.Instance.UpdateContactNode(linkmanInfo);
        }

        /// <summary>
        /// Opens the SMS form for several recipients at once, as normal-class messages.
        /// </summary>
        private void SendSms(List<Linkman> linkmanList)
        {
            string returnValue = string.Empty;
            NSuite.Sms.SendSms.SendSmsController.Instance.ShowSmsSendFormMultiple(linkmanList, returnValue, SMSApplication.SmsManager.SmsClass.Normal);
        }
           
        #endregion

        #region 当树发生变化时(单击)
        /// <summary>
        /// Forwards the tree's SelectionChanged to ChangeSelect.
        /// </summary>
        private void _tree2_SelectionChanged(object sender, EventArgs e)
        {
            ChangeSelect();
        }

        /// <summary>
        /// Publishes the selected row. A contact row writes LinkManFlag with IsLinkman true, its
        /// parent group's Gid and its LinkmanID, then raises ContactClicked. A group row writes
        /// IsLinkman false and its Gid, loads its contacts by group type into globalListLinkman,
        /// then raises GroupClicked. A null selection does nothing.
        /// </summary>
        public void ChangeSelect()
        {
            try
            {
                if (navigationTree.SelectedNode == null)
                    return;
                if (navigationTree.SelectedNode.Tag is AdvTree.Controls.Tree.ContactTreeNode)
                {
                    AdvTree.Controls.Tree.ContactTreeNode tCtNode = (AdvTree.Controls.Tree.ContactTreeNode)navigationTree.SelectedNode.Tag;
                    // Contact rows always hang under a group row in the built model, so the
                    // parent's Tag is a ContactGroupTreeNode.
                    AdvTree.Controls.Tree.ContactGroupTreeNode cgNode = (AdvTree.Controls.Tree.ContactGroupTreeNode)navigationTree.SelectedNode.Parent.Tag;

                    LinkManFlag.IsLinkman = true;
                    LinkManFlag.gid = cgNode.Gid;
                    LinkManFlag.id = tCtNode.LinkmanID;
                    if (ContactClicked != null)
                    {
                        ContactClicked(this, tCtNode._Id, tCtNode._Gid);
                    }
                }
                else if (navigationTree.SelectedNode.Tag is AdvTree.Controls.Tree.ContactGroupTreeNode)
                {
                    AdvTree.Controls.Tree.ContactGroupTreeNode tGtNode = (AdvTree.Controls.Tree.ContactGroupTreeNode)navigationTree.SelectedNode.Tag;

                    LinkManFlag.IsLinkman = false;
                    LinkManFlag.gid = tGtNode.Gid;
                    LinkManFlag.id = "";

                    List<Linkman> ma = new List<Linkman>();
                    // Each fixed type has its own loader, and custom groups load by their Gid as a
                    // label; a type not listed leaves the empty list.
                    switch (tGtNode.Type)
                    {
                        case AdvTree.Controls.Tree.DefaultContactTag.AllContacts:
                            ma=LinkmanManager.GetAllLinkman();
                            break;
                        case AdvTree.Controls.Tree.DefaultContactTag.NoGroupContacts:
                            ma = LinkmanManager.GetNoGroupLinkman();
                            break;
                        case AdvTree.Controls.Tree.DefaultContactTag.RecentModify:
                            ma =LinkmanManager.GetRecentModifiedLinkman();
                            break;
                        case AdvTree.Controls.Tree.DefaultContactTag.Recentlinks:
                            ma = LinkmanManager.GetRecentLinksLinkman();
                            break;
                        case AdvTree.Controls.Tree.DefaultContactTag.CommomContacts:
                            ma =LinkmanManager.GetLinkmanByLabel(tGtNode.Gid);
                            break;
                        case AdvTree.Controls.Tree.DefaultContactTag.RecentBirthday:
                            ma = LinkmanManager.GetRecentBirthdayLinkman();
                            break;

                    }
                    globalListLinkman = ma;
                    Console.WriteLine("globalListLinkman init");

                    if (GroupClicked != null) GroupClicked(this, ma, tGtNode.Gid, tGtNode.Text);
                }
            }
            catch(Exception ex)
            {
                CommonLogger.Logger.ERROR("NavigationConatact", "ChangeSelect", ex.ToString(),"");
            }
        }
        #endregion
              
        #region 记忆上一次模式(保存树)
        /// <summary>
        /// Records the selected row in mySelectNodeMemory, and for each root group row, in order,
        /// its Gid and whether it is expanded; NodeSplit rows are skipped. With no selection, the
        /// previous mySelectNodeMemory is kept. It must run before the model is cleared, as
        /// GetAllGroupAndPerson does.
        /// </summary>
        public void SaveTreeModel()
        {
            dataMemory.Clear();
            if (navigationTree.SelectedNode != null && navigationTree.SelectedNode.Tag is AdvTree.Controls.Tree.ContactGroupTreeNode)
            {
                AdvTree.Controls.Tree.ContactGroupTreeNode mNode = (AdvTree.Controls.Tree.ContactGroupTreeNode)navigationTree.SelectedNode.Tag;
                mySelectNodeMemory.type = 0;
                mySelectNodeMemory.gid = mNode.Gid;
                mySelectNodeMemory.id = "";
            }
            else if (navigationTree.SelectedNode != null && navigationTree.SelectedNode.Tag is AdvTree.Controls.Tree.ContactTreeNode)
            {
                AdvTree.Controls.Tree.ContactTreeNode mNode = (AdvTree.Controls.Tree.ContactTreeNode)navigationTree.SelectedNode.Tag;
                mySelectNodeMemory.type = 1;
                mySelectNodeMemory.gid = mNode.Gid;
                mySelectNodeMemory.id = mNode.LinkmanID;
            }

            if (navigationTree.Root.Children.Count > 0)
            {
                for (int i = 0; i < navigationTree.Root.Children.Count; i++)
                {
                    RootMemory rm = new RootMemory();
                    AdvTree.Controls.Tree.TreeNodeAdv rNode = navigationTree.Root.Children[i];

                    if (rNode.Tag is AdvTree.Controls.Tree.ContactGroupTreeNode)
                    {
                        AdvTree.Controls.Tree.ContactGroupTreeNode mNode = (AdvTree.Controls.Tree.ContactGroupTreeNode)navigationTree.Root.Children[i].Tag;

                        if (rNode.IsExpanded)
                        {
                            rm.isExpaned = true;
                        }
                        else
                        {
                            rm.isExpaned = false;
                        }
                        rm.id = mNode.Gid;
                        dataMemory.Add(rm);
                    }
                }
            }
        }

        #endregion

        #region 点击联系人展开介绍
        /// <summary>
        /// In tree layout, clicking a group row collapses every row and then expands the selected
        /// group, so only one group is open at a time. Group-only layout and contact rows are left
        /// as they are.
        /// </summary>
        private void _tree2_ClickItemExpanded(object sender, AdvTree.Controls.Tree.TreeViewAdvEventArgs e)
        {
            try
            {
                if (!pmSys.bTreeModelType) return;
                if (navigationTree.SelectedNode == null) return;
                if (navigationTree.SelectedNode.Tag is AdvTree.Controls.Tree.ContactGroupTreeNode)
                {
                    // CollapseAll closes the selected group as well, so the test below passes and
                    // the group is reopened.
                    navigationTree.CollapseAll();
                    if (!navigationTree.SelectedNode.IsExpanded)
                    {
                         navigationTree.SelectedNode.Expand();
                    }
                }
            }
            catch(Exception ex)
            {
                CommonLogger.Logger.ERROR("NavigationConatact", "_tree2_ClickItemExpanded", ex.ToString(), "收缩展开同步操作");
            }
        }
        #endregion

        #region 标签项
        /// <summary>
        /// Opens group management in the shared configuration form, with this control as owner.
        /// </summary>
        private void _tree2_TagManagerClick(object sender, AdvTree.Controls.Tree.TreeNodeAdvMouseEventArgs e)
        {
            ViewForConfig frmConfig = NSuiteFormEx.GetInstance().ConfigForm;
            frmConfig.Visible = false;
            frmConfig.Show(this);
            frmConfig.OpenContactGroupManage();
        }
        
        /// <summary>
        /// Copies LinkManFlag before rebuilding, because the rebuild can change the selection and
        /// ChangeSelect rewrites LinkManFlag. In group-only layout the previously selected contact
        /// is then announced again through ContactClicked, since the tree has no contact rows to
        /// reselect.
        /// </summary>
        private void Instance_LabelConfigChanged()
        {
            string id = "";
            string gid = "";
            bool isLinkman = false;
            if (LinkManFlag.IsLinkman)
            {
                isLinkman = true;
                id = LinkManFlag.id;
                gid = LinkManFlag.gid;
            }

            Instance.UpdateTagNode();
            if (!pmSys.bTreeModelType)
            {
                if (isLinkman)
                {
                    if (ContactClicked != null)
                    {
                        ContactClicked(this, id, gid);
                    }
                }
            }
        }

        #endregion

        #region 鼠标划入
        /// <summary>
        /// Forwards to TreeMouseEnter when anything is subscribed.
        /// </summary>
        private void _tree2_MouseEnter(object sender, EventArgs e)
        {
            if (TreeMouseEnter != null)
                TreeMouseEnter();
        }
        #endregion

        /// <summary>
        /// Disposes the designer component container before the base control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. navigationTree fills panel3 and draws each row with an icon bound to
        /// the node's Image property, text bound to Text, and a second text bound to Dest. The
        /// tree's selection, mouse, tag-manager, click and expand events are wired to the _tree2_
        /// handlers. Model stays null until the constructor assigns navigationTreeModel.
        /// </summary>
        private void InitializeComponent()
        {
            this.nodeIcon1 = new AdvTree.Controls.Tree.NodeControls.NodeIcon();
            this.nodeTextBox1 = new AdvTree.Controls.Tree.NodeControls.NodeTextBox();
            this.nodeTextBox2 = new AdvTree.Controls.Tree.NodeControls.NodeTextBox();
            this._nodeCheckBox = new AdvTree.Controls.Tree.NodeControls.NodeCheckBox();
            this._nodeStateIcon = new AdvTree.Controls.Tree.NodeControls.NodeStateIcon();
            this._nodeTextBox = new AdvTree.Controls.Tree.NodeControls.NodeTextBox();
            this.panel3 = new NotScrollWhenFocusPanel();
            this.navigationTree = new AdvTree.Controls.Tree.TreeViewAdv();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // nodeIcon1
            // 
            this.nodeIcon1.DataPropertyName = "Image";
            this.nodeIcon1.LeftMargin = 1;
            this.nodeIcon1.ParentColumn = null;
            this.nodeIcon1.ScaleMode = AdvTree.Controls.Tree.ImageScaleMode.Clip;
            // 
            // nodeTextBox1
            // 
            this.nodeTextBox1.DataPropertyName = "Text";
            this.nodeTextBox1.IncrementalSearchEnabled = true;
            this.nodeTextBox1.LeftMargin = 3;
            this.nodeTextBox1.ParentColumn = null;
            // 
            // nodeTextBox2
            // 
            this.nodeTextBox2.DataPropertyName = "Dest";
            this.nodeTextBox2.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.nodeTextBox2.IncrementalSearchEnabled = true;
            this.nodeTextBox2.LeftMargin = 0;
            this.nodeTextBox2.ParentColumn = null;
            // 
            // _nodeCheckBox
            // 
            this._nodeCheckBox.LeftMargin = 0;
            this._nodeCheckBox.ParentColumn = null;
            // 
            // _nodeStateIcon
            // 
            this._nodeStateIcon.LeftMargin = 1;
            this._nodeStateIcon.ParentColumn = null;
            this._nodeStateIcon.ScaleMode = AdvTree.Controls.Tree.ImageScaleMode.Clip;
            // 
            // _nodeTextBox
            // 
            this._nodeTextBox.IncrementalSearchEnabled = true;
            this._nodeTextBox.LeftMargin = 3;
            this._nodeTextBox.ParentColumn = null;
            // 
            // panel3
            // 
            this.panel3.AutoScroll = true;
            this.panel3.BackColor = System.Drawing.SystemColors.Window;
            this.panel3.Controls.Add(this.navigationTree);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(200, 200);
            this.panel3.TabIndex = 102;
            // 
            // navigationTree
            // 
            this.navigationTree.AccessibleName = "";
            this.navigationTree.AllowDrop = true;
            this.navigationTree.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.navigationTree.BackColor = System.Drawing.SystemColors.Window;
            this.navigationTree.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.navigationTree.Cursor = System.Windows.Forms.Cursors.Default;
            this.navigationTree.DefaultToolTipProvider = null;
            this.navigationTree.DisplayDraggingNodes = true;
            this.navigationTree.DragDropMarkColor = System.Drawing.Color.DimGray;
            this.navigationTree.FullRowSelect = true;
            this.navigationTree.Indent = 15;
            this.navigationTree.LinearGradientEndColor = System.Drawing.Color.FromArgb(230, 238, 248);
            this.navigationTree.LinearGradientStartColor = System.Drawing.Color.FromArgb(253, 254, 255);
            this.navigationTree.LineColor = System.Drawing.SystemColors.ControlDark;
            this.navigationTree.Location = new System.Drawing.Point(0, 0);
            this.navigationTree.Model = null;
            this.navigationTree.Name = "navigationTree";
            this.navigationTree.NodeControls.Add(this.nodeIcon1);
            this.navigationTree.NodeControls.Add(this.nodeTextBox1);
            this.navigationTree.NodeControls.Add(this.nodeTextBox2);
            this.navigationTree.RowHeight = 18;
            this.navigationTree.SelectedNode = null;
            this.navigationTree.ShowLines = false;
            this.navigationTree.ShowNodeToolTips = true;
            this.navigationTree.Size = new System.Drawing.Size(200, 200);
            this.navigationTree.TabIndex = 101;
            this.navigationTree.SelectionChanged += new System.EventHandler(this._tree2_SelectionChanged);
            this.navigationTree.MouseEnter += new System.EventHandler(this._tree2_MouseEnter);
            this.navigationTree.TagManagerClick += new System.EventHandler<AdvTree.Controls.Tree.TreeNodeAdvMouseEventArgs>(this._tree2_TagManagerClick);
            this.navigationTree.NodeMouseClick += new System.EventHandler<AdvTree.Controls.Tree.TreeNodeAdvMouseEventArgs>(this._tree2_NodeMouseClick);
            this.navigationTree.ClickItemExpanded += new System.EventHandler<AdvTree.Controls.Tree.TreeViewAdvEventArgs>(this._tree2_ClickItemExpanded);
            // 
            // NavigationConatact
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.panel3);
            this.Name = "NavigationConatact";
            this.Size = new System.Drawing.Size(200, 200);
            this.panel3.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
