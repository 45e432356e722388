/*
 * Shows a docked navigation tree of three fixed record groups and tells its owner which group is
 * picked through SelectedChanged. The constructor runs InitializeComponent, which creates the tree
 * and its icon and text node controls. It then runs SetupAllGroups, which builds a new TreeModel
 * holding the three HistoryNode entries; this order matters because SetupAllGroups uses controls
 * the designer code creates. Callers select a group by array index or by text, and a selection
 * change with a node selected raises SelectedChanged with the string form of that node's tag.
 */
#region Using

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Aga.Controls.Tree;
using NSuite.Properties;
using ElraTra.NSuite.Tools;
using Aga.Controls.Tree.NodeControls;

#endregion

namespace NSuite.Navigation
{
    public class NavigationConsumeRecord : UserControl, INavigation
    {
        /// <summary>
        /// Raised only when a handler is attached and a node is selected; the string argument is
        /// the selected node's Tag.ToString().
        /// </summary>
        public event ConsumeChangedEventHandler SelectedChanged;

        private NSuiteFormEx m_HostForm = null;
        private System.ComponentModel.IContainer components = null; //组件容器

        #region --Constructors--

        public NavigationConsumeRecord()
        {
            InitializeComponent();
            this.SetupAllGroups();
        }
        /// <summary>
        /// A form that is not an NSuiteFormEx makes the cast below throw; a null form is stored as
        /// null.
        /// </summary>
        public NavigationConsumeRecord(Form hostForm)
        {
            InitializeComponent();
            this.SetupAllGroups();
            this.m_HostForm = (NSuiteFormEx)hostForm;
        }

        #endregion

        #region --sets--

        /// <summary>
        ///设置窗体组件的数据
        /// </summary>
        public void SetupAllGroups()
        {
            // BeginUpdate pairs with the EndUpdate at the end, so the tree does not redraw while
            // the model is replaced and filled.
            treeViewAdv.BeginUpdate();

            ntbMenuNode.ToolTipProvider = new ToolTipProviderA();
            ntbMenuNode.DrawText += new EventHandler<DrawEventArgs>(ntbMenuNode_DrawText);
            // Only the font family comes from the tree; the size is fixed at 9 points and is
            // applied to every node text in the DrawText handler.
            m_GroupFont = new Font(treeViewAdv.Font.FontFamily, 9, FontStyle.Regular);            
            // NOTE: assing new model
            m_TreeModel = new TreeModel();
            treeViewAdv.Model = m_TreeModel;

            // Group for file station information
            m_NodeItemGroups = new Node[3];
            m_NodeItemGroups[0] = new HistoryNode("消费记录", "显示消费记录", Resources.Consumption);
            m_NodeItemGroups[1] = new HistoryNode("撤销记录", "显示消费撤销记录", Resources.back);
            m_NodeItemGroups[2] = new HistoryNode("积分管理", "显示积分兑换记录", Resources.Integral);
            
            m_TreeModel.Nodes.Add(m_NodeItemGroups[0]);
            m_TreeModel.Nodes.Add(m_NodeItemGroups[1]);
            m_TreeModel.Nodes.Add(m_NodeItemGroups[2]);
            treeViewAdv.ExpandAll();
            treeViewAdv.EndUpdate();
        }

        #endregion

        #region Call --Tree--

        /// <summary>
        /// Also runs when the selection is cleared, as SetSelectedNode(int) does first; the null
        /// check then skips the event, so listeners only see real nodes.
        /// </summary>
        private void treeViewAdv_SelectionChanged(object sender, EventArgs e)
        {
            if (null != SelectedChanged && null != treeViewAdv.SelectedNode)  // 不为空,通知
                this.SelectedChanged(this, treeViewAdv.SelectedNode.Tag.ToString());
        }

        #endregion

        #region Tree DrawText
        private void ntbMenuNode_DrawText(object sender, DrawEventArgs e)
        {
            e.TextColor = Color.Blue;
            e.Font = m_GroupFont;
        }

        #endregion

        public void SetFirstSelectedNode()
        {
            SetSelectedNode(0);
        }

        public void RefreshSelectedNode()
        {
            // With no selection there is nothing to refresh; otherwise the node is found again
            // through its text and reselected, which raises SelectedChanged again.
            if (null == treeViewAdv.SelectedNode) return;

            this.SetSelectedNode(treeViewAdv.SelectedNode.Tag.ToString());
        }

        public void SetSelectedNode(int index)
        {
            // Clearing first makes the next assignment a change from no selection, so
            // SelectionChanged fires even if that node was already selected. An index outside 0 to
            // 2 throws.
            treeViewAdv.SelectedNode = null;
            treeViewAdv.SelectedNode = treeViewAdv.FindNodeByTag(m_NodeItemGroups[index]);
        }

        public void SetSelectedNode(string name)
        {
            // Linear search by Text where the first match wins; a name that matches no group
            // leaves the selection as it was.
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
            return treeViewAdv.SelectedNode.Tag.ToString();
        }

        public bool SelectedNodeNoChange(string orgNode, string curNode)
        {
            return (orgNode == curNode);
        }
        #region Dispose Code
        protected override void Dispose(Boolean disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
        private System.Drawing.Font m_GroupFont;

        #region Designer Code

        private Aga.Controls.Tree.TreeViewAdv treeViewAdv;
        private Aga.Controls.Tree.NodeControls.NodeTextBox ntbMenuNode;
        private Aga.Controls.Tree.NodeControls.NodeIcon niMenuNode;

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
            this.treeViewAdv.Text = "treeViewAdv";
            this.treeViewAdv.SelectionChanged += new System.EventHandler(this.treeViewAdv_SelectionChanged);
            // 
            // niMenuNode
            // 
            this.niMenuNode.DataPropertyName = "Image";
            this.niMenuNode.LeftMargin = 1;
            this.niMenuNode.ParentColumn = null;
            this.niMenuNode.ScaleMode = Aga.Controls.Tree.ImageScaleMode.Clip;
            // 
            // ntbMenuNode
            // 
            this.ntbMenuNode.DataPropertyName = "Text";
            this.ntbMenuNode.IncrementalSearchEnabled = true;
            this.ntbMenuNode.LeftMargin = 3;
            this.ntbMenuNode.ParentColumn = null;
            // 
            // NavigationConsumeRecord
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.treeViewAdv);
            this.Name = "NavigationConsumeRecord";
            this.Size = new System.Drawing.Size(200, 200);
            this.ResumeLayout(false);
        }

        #endregion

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

        public Node[] NavigateItemGroup
        {
            get
            {
                return m_NodeItemGroups;
            }
        }
        public delegate void ConsumeChangedEventHandler(object sender, string param);

        private TreeModel m_TreeModel;
        private Node[] m_NodeItemGroups;
    }
}
