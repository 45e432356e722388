/*
 * Shows the call-history groups as a flat tree and reports which group the user picks.
 * SetupAllGroup reads two UserData flags to decide which group nodes exist and in what order,
 * keeps them in m_NodeItemGroups and adds them to a fresh TreeModel. Selection goes through
 * SetSelectedNode, which finds a tree node by its tag; when the selection changes,
 * HistoryTree_SelectionChanged maps the selected tag's string to an EnumBoundType and raises
 * HistoryChanged. Group titles are the shared keys: the same strings build the nodes, select by
 * name and pick the bound type.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Runtime.CompilerServices;
using Aga.Controls.Tree;
using Aga.Controls.Tree.NodeControls;
using NSuite.Properties;
using NSuite;
using NSuite.User;
using ElraTra.NSuite.Common.Global;
using NSuite.Task;

namespace NSuite
{
    /// <summary>
    /// 树结构组件, 显示通话记录分组
    /// </summary>
    public class NavigationBoundHistory : UserControl, INavigation
    {
        #region 变量声明
        private NSuiteFormEx m_HostForm = null;
        private ResultFormBoundHistoryEx m_WorkForm = null;

        private Font m_GroupFont;
        private TreeModel m_TreeModel;
        /// <summary>
        /// Group nodes in display order; the length and the meaning of each index depend on the
        /// flags read in SetupAllGroup.
        /// </summary>
        private Node[] m_NodeItemGroups;

        private NodeCheckBox _nodeCheckBox;
        private NodeStateIcon _nodeStateIcon;
        private NodeTextBox _nodeTextBox;
        public TreeViewAdv m_Tree;
        private NodeTextBox NTBHistoryGroup;
        private NodeIcon NIHistoryGroup;

        #endregion

        #region 事件声明
        public delegate void HistoryChangedEventHandler(System.Object sender, EnumBoundType param);
        /// <summary>
        /// Backing delegate for HistoryChanged; null while nobody is subscribed.
        /// </summary>
        private event HistoryChangedEventHandler gl = null;
        public event HistoryChangedEventHandler HistoryChanged
        {
            // Synchronized locks the instance, so concurrent subscribe and unsubscribe calls do
            // not lose handlers.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                gl += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                gl -= value;
            }
        }

        #endregion

        #region 属性

        public Node[] NavigateItemGroup
        {
            get { return m_NodeItemGroups; }
        }

        public TreeViewAdv Tree
        {
            get
            {
                return m_Tree;
            }
        }

        public ResultFormBoundHistoryEx WorkForm
        {

            get
            {
                return m_WorkForm;
            }
            set
            {
                m_WorkForm = value;
            }
        }

        #endregion


        /// <summary>
        /// 无参构造函数
        /// </summary>
        public NavigationBoundHistory()
        {
            InitializeComponent();
            SetupAllGroup();
        }

        /// <summary>
        /// 带窗体参数的构造函数
        /// </summary>
        /// <param name="hostForm"></param>
        public NavigationBoundHistory(Form hostForm)
        {
            InitializeComponent();
            SetupAllGroup();
            // The cast throws InvalidCastException unless hostForm is an NSuiteFormEx; the tree is
            // already built by then.
            m_HostForm = (NSuiteFormEx)hostForm;
        }

        //初始化树形图
        public void SetupAllGroup()
        {
            // Batches all node additions so the tree repaints once at EndUpdate.
            m_Tree.BeginUpdate();

            NTBHistoryGroup.ToolTipProvider = new ToolTipProviderA();

             m_GroupFont = new Font(m_Tree.Font.FontFamily, 9F, FontStyle.Regular);
            NTBHistoryGroup.DrawText += new EventHandler<DrawEventArgs>(NTBHistoryGroup_DrawText);

            m_TreeModel = new TreeModel();
            m_Tree.Model = m_TreeModel;

            // Four layouts: without classification, one node (incoming) or two (incoming,
            // outgoing) depending on outbound; with classification, three (all, missed, answered)
            // or four (plus outgoing). For example, classification on and outbound off gives index
            // 2 = answered calls.
            if (!UserData.Instance.CallLogClassification)
            {
                if (!UserData.Instance.IsOutboundEnabled)
                {
                    m_NodeItemGroups = new Node[1];
                    m_NodeItemGroups[0] = new HistoryNode("来话记录", "显示当前用户所有来电", Resources.received_call);
                    m_TreeModel.Nodes.Add(m_NodeItemGroups[0]);

                }else
                {
                    m_NodeItemGroups = new Node[2];
                    m_NodeItemGroups[0] = new HistoryNode("来话记录", "显示当前用户所有来电", Resources.received_call);
                    m_NodeItemGroups[1] = new HistoryNode("呼出电话", "显示当前用户所有呼出电话", Resources.out_call);
                    m_TreeModel.Nodes.Add(m_NodeItemGroups[0]);
                    m_TreeModel.Nodes.Add(m_NodeItemGroups[1]);
                }             
            }
            else
            {
                if (UserData.Instance.IsOutboundEnabled)
                {
                    m_NodeItemGroups = new Node[4];
                    m_NodeItemGroups[0] = new HistoryNode("所有通话", "显示当前用户所有电话(包括所有呼入及呼出电话)", Resources.allcall);
                    m_NodeItemGroups[1] = new HistoryNode("未接来电", "显示当前用户所有未接电话", Resources.missed_call);
                    m_NodeItemGroups[2] = new HistoryNode("已接来电", "显示当前用户所有已接电话", Resources.received_call);
                    m_NodeItemGroups[3] = new HistoryNode("呼出电话", "显示当前用户所有呼出电话(包括已接电话及未接电话)", Resources.out_call);
                    m_TreeModel.Nodes.Add(m_NodeItemGroups[0]);
                    m_TreeModel.Nodes.Add(m_NodeItemGroups[1]);
                    m_TreeModel.Nodes.Add(m_NodeItemGroups[2]);
                    m_TreeModel.Nodes.Add(m_NodeItemGroups[3]);
                }
                else
                {
                    m_NodeItemGroups = new Node[3];
                    m_NodeItemGroups[0] = new HistoryNode("所有通话", "显示当前用户所有电话(包括所有呼入及呼出电话)", Resources.allcall);
                    m_NodeItemGroups[1] = new HistoryNode("未接来电", "显示当前用户所有未接电话", Resources.missed_call);
                    m_NodeItemGroups[2] = new HistoryNode("已接来电", "显示当前用户所有已接电话", Resources.received_call);
                    m_TreeModel.Nodes.Add(m_NodeItemGroups[0]);
                    m_TreeModel.Nodes.Add(m_NodeItemGroups[1]);
                    m_TreeModel.Nodes.Add(m_NodeItemGroups[2]);
                }
            }
            //菜单刷新
            m_Tree.ExpandAll();
            m_Tree.EndUpdate();
        }

        class ToolTipProviderA : IToolTipProvider
        {
            public string GetToolTip(TreeNodeAdv node, NodeControl nodeControl)
            {
                // Tooltip reads "title:description" for history nodes and falls back to the node's
                // own string otherwise.
                HistoryNode bb = node.Tag as HistoryNode;
                if (bb != null) return bb.Text + ":" + bb.Describe;
                else return node.ToString();
            }
        }

        /// <summary>
        /// 默认选中第一个值
        /// </summary>
        public void SetFirstSelectedNode()
        {
            SetSelectedNode(0);
        }

        public void RefreshSelectedNode()
        {
            if(m_Tree.SelectedNode != null)
            {
                // Re-selects the group whose title equals the current tag's string, which goes
                // through the clear-then-set path below.
                SetSelectedNode(m_Tree.SelectedNode.Tag.ToString());
            }
        }

        /// <summary>
        /// 据索引值设置为选中值
        /// </summary>
        /// <param name="index"></param>
        public void SetSelectedNode(int index)
        {
            // Clearing first makes the next assignment a real change even when the same node was
            // already selected. An index outside m_NodeItemGroups throws IndexOutOfRangeException.
            m_Tree.SelectedNode = null;
            m_Tree.SelectedNode = m_Tree.FindNodeByTag(m_NodeItemGroups[index]);
        }

        /// <summary>
        /// 根据分组名称选择
        /// </summary>
        /// <param name="name"></param>
        public void SetSelectedNode(string name)
        {
            for (int i = 0; i < m_NodeItemGroups.GetLength(0); i++)
            {
                // Titles are compared exactly; if none matches, the selection is left as it was.
                if (m_NodeItemGroups[i].Text == name)
                {
                    SetSelectedNode(i);
                    return;
                }
            }
        }

        /// <summary>
        /// 获取当前被选中的节点信息
        /// </summary>
        /// <returns></returns>
        public string GetSelectedNode()
        {
            // Throws NullReferenceException when nothing is selected.
            return m_Tree.SelectedNode.Tag.ToString();
        }

        /// <summary>
        /// 判断当前的节点和选中的节点是是否发生变化
        /// </summary>
        /// <param name="orgNode">原先被选中的节点</param>
        /// <param name="curNode">当前选中的节点</param>
        /// <returns>true表示被选节点没有发生变化</returns>
        public bool SelectedNodeNoChange(string orgNode, string curNode)
        {
            // Plain ordinal string equality; two nulls count as unchanged.
            return ((orgNode == curNode) ? true : false);
        }

        /// <summary>
        /// 设置节点文字的颜色和字体
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void NTBHistoryGroup_DrawText(object sender, DrawEventArgs e)
        {

            // Both branches pick blue, so every group text is drawn blue in the 9 pt m_GroupFont
            // regardless of selection.
            if (e.Node == m_Tree.SelectedNode)
            {
                e.TextColor = System.Drawing.Color.Blue;
            }
            else
            {
                e.TextColor = System.Drawing.Color.Blue;
            }
            e.Font = m_GroupFont;
        }

        /// <summary>
        /// 通知历史绑定窗体节点发生了改变。
        /// </summary>
        private void HistoryTree_SelectionChanged(object sender, EventArgs e )
        {
            // Nothing is raised without subscribers or while the selection is empty, as happens
            // during SetSelectedNode's clearing step.
            if((gl != null) && (m_Tree.SelectedNode != null) )
            {
                EnumBoundType p = EnumBoundType.All;
                string msg = m_Tree.SelectedNode.Tag.ToString();

                // Unknown titles keep the default All. Example: "来话记录", the single node of the
                // unclassified layout, maps to Accept just like "已接来电".
                if (msg == "未接来电")
                {
                    p = EnumBoundType.UnAccept;
                }
                else if (msg == "已接来电" || msg == "来话记录")
                {
                    p = EnumBoundType.Accept;
                }
                else if (msg == "呼出电话")
                {
                    p = EnumBoundType.OB;
                }
                else if (msg == "所有通话")
                {
                    p = EnumBoundType.All;
                }
                gl(this, p);

            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                // The group font is created in SetupAllGroup rather than by the designer, so it is
                // released here alongside the components.
                m_GroupFont.Dispose();
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private System.ComponentModel.IContainer components = null;

        #region 代码
        /// <summary>
        /// Wires two node controls into m_Tree: an icon bound to each node's Image property and a
        /// text box bound to Text; the tree's SelectionChanged event is hooked to
        /// HistoryTree_SelectionChanged here.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_Tree = new Aga.Controls.Tree.TreeViewAdv();
            this.NIHistoryGroup = new Aga.Controls.Tree.NodeControls.NodeIcon();
            this.NTBHistoryGroup = new Aga.Controls.Tree.NodeControls.NodeTextBox();
            this._nodeCheckBox = new Aga.Controls.Tree.NodeControls.NodeCheckBox();
            this._nodeStateIcon = new Aga.Controls.Tree.NodeControls.NodeStateIcon();
            this._nodeTextBox = new Aga.Controls.Tree.NodeControls.NodeTextBox();
            this.SuspendLayout();
            // 
            // m_Tree
            // 
            this.m_Tree.AccessibleName = "";
            this.m_Tree.AllowDrop = true;
            this.m_Tree.AutoRowHeight = true;
            this.m_Tree.BackColor = System.Drawing.SystemColors.Window;
            this.m_Tree.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.m_Tree.Cursor = System.Windows.Forms.Cursors.Default;
            this.m_Tree.DefaultToolTipProvider = null;
            this.m_Tree.DisplayDraggingNodes = true;
            this.m_Tree.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_Tree.DragDropMarkColor = System.Drawing.Color.DimGray;
            this.m_Tree.FullRowSelect = true;
            this.m_Tree.LinearGradientEndColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(238)))), ((int)(((byte)(248)))));
            this.m_Tree.LinearGradientStartColor = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(254)))), ((int)(((byte)(255)))));
            this.m_Tree.LineColor = System.Drawing.SystemColors.ControlDark;
            this.m_Tree.LoadOnDemand = true;
            this.m_Tree.Location = new System.Drawing.Point(0, 0);
            this.m_Tree.Model = null;
            this.m_Tree.Name = "m_Tree";
            this.m_Tree.NodeControls.Add(this.NIHistoryGroup);
            this.m_Tree.NodeControls.Add(this.NTBHistoryGroup);
            this.m_Tree.SelectedNode = null;
            this.m_Tree.SelectionMode = Aga.Controls.Tree.TreeSelectionMode.Single;
            this.m_Tree.ShowLines = false;
            this.m_Tree.ShowNodeToolTips = true;
            this.m_Tree.Size = new System.Drawing.Size(200, 200);
            this.m_Tree.TabIndex = 11;
            this.m_Tree.SelectionChanged += new System.EventHandler(this.HistoryTree_SelectionChanged);
            // 
            // NIHistoryGroup
            // 
            this.NIHistoryGroup.DataPropertyName = "Image";
            this.NIHistoryGroup.LeftMargin = 1;
            this.NIHistoryGroup.ParentColumn = null;
            this.NIHistoryGroup.ScaleMode = Aga.Controls.Tree.ImageScaleMode.Clip;
            // 
            // NTBHistoryGroup
            // 
            this.NTBHistoryGroup.DataPropertyName = "Text";
            this.NTBHistoryGroup.IncrementalSearchEnabled = true;
            this.NTBHistoryGroup.LeftMargin = 3;
            this.NTBHistoryGroup.ParentColumn = null;
            // 
            // _nodeCheckBox
            // 
            this._nodeCheckBox.DataPropertyName = "CheckState";
            this._nodeCheckBox.EditEnabled = true;
            this._nodeCheckBox.LeftMargin = 0;
            this._nodeCheckBox.ParentColumn = null;
            this._nodeCheckBox.ThreeState = true;
            // 
            // _nodeStateIcon
            // 
            this._nodeStateIcon.LeftMargin = 1;
            this._nodeStateIcon.ParentColumn = null;
            this._nodeStateIcon.ScaleMode = Aga.Controls.Tree.ImageScaleMode.Clip;
            // 
            // _nodeTextBox
            // 
            this._nodeTextBox.DataPropertyName = "Text";
            this._nodeTextBox.EditEnabled = true;
            this._nodeTextBox.IncrementalSearchEnabled = true;
            this._nodeTextBox.LeftMargin = 3;
            this._nodeTextBox.ParentColumn = null;
            // 
            // NavigationBoundHistory
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.Controls.Add(this.m_Tree);
            this.Name = "NavigationBoundHistory";
            this.Size = new System.Drawing.Size(200, 200);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
