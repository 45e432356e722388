/*
 * Provides a navigation panel made of a TreeViewAdv bound to a TreeModel that holds a single group
 * node, built by SetupAllGroups from both constructors after InitializeComponent. When the tree's
 * selection changes to a node, SelectedChanged is raised with the string of that node's Tag.
 * SetSelectedNode selects a group either by its index in m_NodeItemGroups or by matching its Text,
 * and finds the tree row with FindNodeByTag. Node text is drawn in blue with a 9-point font, and
 * each node's tooltip comes from ToolTipProviderA.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Aga.Controls.Tree;
using Aga.Controls.Tree.NodeControls;

namespace NSuite.PointExchange
{
    public class NavigationExchangePoints : UserControl, INavigation
    {
        /// <summary>
        /// Set only by the second constructor; the explicit cast throws InvalidCastException for
        /// any form that is not an NSuiteFormEx, while null stays null.
        /// </summary>
        private NSuiteFormEx m_HostForm = null;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 构造函数
        /// </summary>
        public NavigationExchangePoints()
        {
            InitializeComponent();
            SetupAllGroups();
        }

        /// <param name="hostForm"></param>
        public NavigationExchangePoints(Form hostForm)
        {
            InitializeComponent();
            SetupAllGroups();
            m_HostForm = (NSuiteFormEx)hostForm;
        }

        public void SetupAllGroups()
        {
            treeViewAdv.BeginUpdate();

            ntbMenuNode.ToolTipProvider = new ToolTipProviderA();
            ntbMenuNode.DrawText += new EventHandler<DrawEventArgs>(ntbMenuNode_DrawText);
            
            m_GroupFont = new Font(treeViewAdv.Font.FontFamily, 9, FontStyle.Regular);
            m_TreeModel = new TreeModel();
            treeViewAdv.Model = m_TreeModel;

            // Index 0 is the group that SetFirstSelectedNode selects; SetSelectedNode(int) accepts
            // only indexes inside this array.
            m_NodeItemGroups = new Node[1];
            m_NodeItemGroups[0] = new HistoryNode("联系人", "显示有积分的联系人");

            m_TreeModel.Nodes.Add(m_NodeItemGroups[0]);

            treeViewAdv.ExpandAll();
            treeViewAdv.EndUpdate();
        }

        private void ntbMenuNode_DrawText(object sender, DrawEventArgs e)
        {
            e.TextColor = Color.Blue;
            e.Font = m_GroupFont;
        }

        public delegate void ExchangePointsChangedEventHandler(object sender, string param);
        public event ExchangePointsChangedEventHandler SelectedChanged;

        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void treeViewAdv_SelectionChanged(object sender, EventArgs e)
        {
            if (null != SelectedChanged)
            {
                // Clearing the selection raises nothing, so subscribers only hear about a node
                // being chosen.
                if (null != treeViewAdv.SelectedNode)
                {
                    SelectedChanged(this, treeViewAdv.SelectedNode.Tag.ToString());
                }
            }
        }

        public Node[] NavigateItemGroup
        {
            get
            {
                return m_NodeItemGroups;
            }
        }

        public void SetFirstSelectedNode()
        {
            SetSelectedNode(0);
        }

        public void RefreshSelectedNode()
        {
            if (treeViewAdv.SelectedNode != null)
            {
                // Passes the Tag's string to the by-name overload, which compares it with each
                // group's Text, so nothing is reselected unless those two agree.
                SetSelectedNode(treeViewAdv.SelectedNode.Tag.ToString());
            }
        }

        public void SetSelectedNode(int index)
        {
            // Clearing first means the assignment below always goes from no selection to the node,
            // even when that node was already selected.
            treeViewAdv.SelectedNode = null;
            // An index outside the array throws IndexOutOfRangeException; FindNodeByTag finds the
            // tree row whose Tag is that model node.
            treeViewAdv.SelectedNode = treeViewAdv.FindNodeByTag(m_NodeItemGroups[index]);
        }

        public void SetSelectedNode(string name)
        {
            // A name that matches no group's Text leaves the current selection untouched.
            for (int i = 0; i < m_NodeItemGroups.GetLength(0); i++)
            {
                if (m_NodeItemGroups[i].Text == name)
                {
                    SetSelectedNode(i);
                    return;
                }
            }
        }

        public string GetSelectedNode()
        {
            // Needs a selected node: with none, SelectedNode is null and this throws
            // NullReferenceException.
            return treeViewAdv.SelectedNode.Tag.ToString();
        }

        /// <summary>
        /// 判断当前选择的菜单节点是否发生变化
        /// </summary>
        /// <param name="orgNode"></param>
        /// <param name="curNode"></param>
        /// <returns></returns>
        public bool SelectedNodeNoChange(String orgNode, String curNode)
        {
            return (orgNode == curNode);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.treeViewAdv = new Aga.Controls.Tree.TreeViewAdv();
            this.niMenuNode = new Aga.Controls.Tree.NodeControls.NodeIcon();
            this.ntbMenuNode = new Aga.Controls.Tree.NodeControls.NodeTextBox();
            this.SuspendLayout();
            // 
            // treeViewAdv
            // 
            this.treeViewAdv.AllowDrop = true;
            this.treeViewAdv.AutoRowHeight = true;
            this.treeViewAdv.BackColor = System.Drawing.SystemColors.Window;
            this.treeViewAdv.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.treeViewAdv.DefaultToolTipProvider = null;
            this.treeViewAdv.DisplayDraggingNodes = true;
            this.treeViewAdv.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeViewAdv.DragDropMarkColor = System.Drawing.Color.DimGray;
            this.treeViewAdv.FullRowSelect = true;
            this.treeViewAdv.LinearGradientEndColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(238)))), ((int)(((byte)(248)))));
            this.treeViewAdv.LinearGradientStartColor = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(254)))), ((int)(((byte)(255)))));
            this.treeViewAdv.LineColor = System.Drawing.SystemColors.ControlDark;
            this.treeViewAdv.LoadOnDemand = true;
            this.treeViewAdv.Location = new System.Drawing.Point(0, 0);
            this.treeViewAdv.Model = null;
            this.treeViewAdv.Name = "treeViewAdv";
            this.treeViewAdv.NodeControls.Add(this.niMenuNode);
            this.treeViewAdv.NodeControls.Add(this.ntbMenuNode);
            this.treeViewAdv.SelectedNode = null;
            this.treeViewAdv.ShowLines = false;
            this.treeViewAdv.ShowNodeToolTips = true;
            this.treeViewAdv.Size = new System.Drawing.Size(200, 200);
            this.treeViewAdv.TabIndex = 0;
            this.treeViewAdv.Text = "treeViewAdv1";
            this.treeViewAdv.SelectionChanged += new System.EventHandler(this.treeViewAdv_SelectionChanged);
            // 
            // niMenuNode
            // 
            this.niMenuNode.DataPropertyName = "Image";
            this.niMenuNode.LeftMargin = 1;
            this.niMenuNode.ParentColumn = null;
            this.niMenuNode.ScaleMode = Aga.Controls.Tree.ImageScaleMode.ShrinkOnly;
            // 
            // ntbMenuNode
            // 
            this.ntbMenuNode.DataPropertyName = "Text";
            this.ntbMenuNode.IncrementalSearchEnabled = true;
            this.ntbMenuNode.LeftMargin = 3;
            this.ntbMenuNode.ParentColumn = null;
            // 
            // NavigationExchangePoints
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.treeViewAdv);
            this.Name = "NavigationExchangePoints";
            this.Size = new System.Drawing.Size(200, 200);
            this.ResumeLayout(false);

        }

        private class ToolTipProviderA : IToolTipProvider
        {

            #region IToolTipProvider Members

            public string GetToolTip(TreeNodeAdv node, NodeControl nodeControl)
            {
                // For the group built in SetupAllGroups this yields its Text, a colon, then its
                // Describe; rows whose Tag is not a HistoryNode fall back to node.ToString().
                HistoryNode itemNode = node.Tag as HistoryNode;
                if (itemNode != null)
                    return itemNode.Text + ":" + itemNode.Describe;
                return node.ToString();
            }

            #endregion
        }
        #endregion

        private Font m_GroupFont;

        private TreeModel m_TreeModel;

        /// <summary>
        /// 导航条
        /// </summary>
        private Node[] m_NodeItemGroups;

        private TreeViewAdv treeViewAdv;
        private NodeTextBox ntbMenuNode;
        private NodeIcon niMenuNode;
    }
}
