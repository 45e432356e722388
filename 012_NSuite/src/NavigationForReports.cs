/*
 * Shows a docked navigation tree of four fixed report groups and raises SelectChanged with the
 * selected node's tag string when the tree selection changes to a node. Construction runs
 * InitializeComponent to create m_Tree and its node controls, then SetupAllGroups to build a
 * TreeModel holding the four HistoryNode entries, so the designer step must come first. Selection
 * can be driven by index or by group text. The tree, the group array and an associated history
 * form are exposed to the owner through properties.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Aga.Controls.Tree;
using NSuite.Properties;
using ElraTra.NSuite.Tools;
using ElraTra.NSuite.Common.Global;
using Aga.Controls.Tree.NodeControls;

namespace NSuite
{
    public class NavigationForReports : UserControl, INavigation
    {
        /// <summary>
        /// Raised only when a handler is attached and the tree has a selected node.
        /// </summary>
        public event ReportChangedEventHandler SelectChanged;
        #region --dispose node--
        //覆盖基类的dispose以释放资源
        protected override void Dispose(Boolean disposing)
        {
            if (disposing && (components != null))
            {
                // The group font created in SetupAllGroups is released here together with the
                // component container.
                m_GroupFont.Dispose();
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
        private System.ComponentModel.IContainer components = null; //组件容器

        private NSuiteFormEx m_HostForm = null;
        // 关联历史信息翻页窗体
        private ResultFormBoundHistoryEx m_WorkForm = null;
        private NodeCheckBox _nodeCheckBox;
        private NodeStateIcon _nodeStateIcon;
        private NodeTextBox _nodeTextBox;

        /// <summary>
        /// Public and also returned by Tree; although the tree allows multiple selection, every
        /// method here reads only SelectedNode.
        /// </summary>
        public Aga.Controls.Tree.TreeViewAdv m_Tree;
        #region --Node Node Icon--

        private NodeTextBox NTBHistoryGroup;
        private NodeIcon NIHistoryGroup;

        #endregion
        // 报表查询参数的改变事件

        #region --sets--

        /// <summary>
        ///设置窗体组件的数据
        /// </summary>
        public void SetupAllGroups()
        {
            // BeginUpdate pairs with the EndUpdate at the end, so the tree does not redraw while
            // the model is replaced and filled.
            m_Tree.BeginUpdate();

            //ToolTip 代替第一项
            NTBHistoryGroup.ToolTipProvider = new ToolTipProviderA();

            // 缺省字体
            m_GroupFont = new Font(m_Tree.Font.FontFamily, 9, FontStyle.Regular);

            // update DrawText event
            NTBHistoryGroup.DrawText += new EventHandler<DrawEventArgs>(NTBHistoryGroup_DrawText);

            // NOTE: assing new model
            m_TreeModel = new TreeModel();
            // The tree shows whatever this model holds, so the nodes added below appear once
            // EndUpdate runs.
            m_Tree.Model = m_TreeModel;

            // Group for file station information
            m_NodeItemGroups = new Node[4];
            m_NodeItemGroups[0] = new HistoryNode("销售额统计", "显示销量情况统计报表信息", Resources.Sales);
            m_NodeItemGroups[1] = new HistoryNode("产品销售排行", "显示产品销售排行报表信息", Resources.products);
            m_NodeItemGroups[2] = new HistoryNode("客户销售排行", "显示客户销售排行报表信息", Resources.customers);
            m_NodeItemGroups[3] = new HistoryNode("通话统计", "显示通话情况统计报表信息", Resources.tel_sales);

            // Adding in array order keeps tree order the same as the indexes SetSelectedNode(int)
            // takes, 0 to 3.
            for (int i = 0; i < m_NodeItemGroups.GetLength(0); i++)
            {
                m_TreeModel.Nodes.Add(m_NodeItemGroups[i]);
            }
            m_Tree.ExpandAll();
            m_Tree.EndUpdate();
        }

        public Aga.Controls.Tree.Node[] NavigateItemGroup
        {
            get
            {
                return m_NodeItemGroups;
            }
        }

        private TreeModel m_TreeModel;
        private Node[] m_NodeItemGroups;

        //设置整个窗体组件选中第一个
        public void SetFirstSelectedNode()
        {
            SetSelectedNode(0);
        }
        //刷新当前被选中的选项
        public void RefreshSelectedNode()
        {
            // With no selection there is nothing to refresh; otherwise the node is found again
            // through its text and reselected, which raises SelectChanged again.
            if (m_Tree.SelectedNode == null) return;

            this.SetSelectedNode(m_Tree.SelectedNode.Tag.ToString());
        }

        public void SetSelectedNode(int index)
        {
            // Clearing first makes the next assignment a change from no selection, so
            // SelectionChanged fires even if that node was already selected. An index outside 0 to
            // 3 throws.
            m_Tree.SelectedNode = null;
            m_Tree.SelectedNode = m_Tree.FindNodeByTag(m_NodeItemGroups[index]);
        }

        public void SetSelectedNode(string name)
        {
            // Linear search by Text where the first match wins; a name matching no group leaves
            // the selection unchanged.
            for (int i = 0; i < m_NodeItemGroups.GetLength(0); i++)
            {
                if (m_NodeItemGroups[i].Text == name)
                {
                    this.SetSelectedNode(i);
                    break;
                }
            }
        }

        public string GetSelectedNode()
        {
            // Expects a selected node; with none, SelectedNode is null and this throws.
            return m_Tree.SelectedNode.Tag.ToString();
        }

        public bool SelectedNodeNoChange(string orgNode, string curNode)
        {
            // Compares the two strings by value, so two null arguments also count as unchanged.
            return (orgNode == curNode);
        }

        #endregion

        /// <summary>
        /// Paints every node text drawn by NTBHistoryGroup in blue with the 9-point group font.
        /// </summary>
        public void NTBHistoryGroup_DrawText(object sender, DrawEventArgs e)
        {
            e.TextColor = Color.Blue;
            e.Font = m_GroupFont;
        }

        private Font m_GroupFont;
        public TreeViewAdv Tree
        {
            get { return m_Tree; }
        }
        public delegate void ReportChangedEventHandler(object sender, string param);

        /// <summary>
        /// Stored and returned as given; the setter accepts null.
        /// </summary>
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
        #region --Constructor--

        public NavigationForReports()
        {
            InitializeComponent();
            this.SetupAllGroups();
        }
        /// <summary>
        /// A form that is not an NSuiteFormEx makes the cast below throw; a null form is stored as
        /// null.
        /// </summary>
        public NavigationForReports(Form hostForm)
        {
            InitializeComponent();
            this.SetupAllGroups();
            this.m_HostForm = (NSuiteFormEx)hostForm;
        }

        #endregion

        #region --Designer Code--

        /// <summary>
        /// Creates m_Tree and the node controls that SetupAllGroups sets up, leaving the tree's
        /// Model null until that method assigns one.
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
            this.m_Tree.SelectionMode = Aga.Controls.Tree.TreeSelectionMode.Multi;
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
            // NavigationForReports
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.Controls.Add(this.m_Tree);
            this.Name = "NavigationForReports";
            this.Size = new System.Drawing.Size(200, 200);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// ToolTip
        /// </summary>
        class ToolTipProviderA : IToolTipProvider
        {
            public string GetToolTip(TreeNodeAdv node, NodeControl nodeControl)
            {
                // Group nodes show Text and Describe joined by a colon, so Text "A" with Describe
                // "B" gives "A:B"; any other tag falls back to the tree node's own ToString().
                HistoryNode nodeA = node.Tag as HistoryNode;
                if (nodeA != null) return nodeA.Text + ":" + nodeA.Describe;
                else return node.ToString();
            }
        }

        #endregion

        #region Call --Tree--

        /// <summary>
        /// Also runs when SetSelectedNode(int) clears the selection; the null check then skips the
        /// event, so listeners only see real nodes.
        /// </summary>
        private void HistoryTree_SelectionChanged(object sender, EventArgs e)
        {
            if (null != SelectChanged && null != m_Tree.SelectedNode)  // 不为空,通知
                this.SelectChanged(this, m_Tree.SelectedNode.Tag.ToString());
        }

        #endregion


    }
}
