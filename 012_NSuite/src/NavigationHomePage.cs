/*
 * A WinForms user control that shows a navigation tree and tells its host which node the user
 * picked. Both constructors call InitializeComponent first, because it creates m_Tree and the node
 * controls, and then SetupAllGroup. SetupAllGroup builds a TreeModel holding one HistoryNode,
 * attaches a tooltip provider and a text-drawing handler, and expands the tree. Selection changes
 * reach the host through HomePageItemSelectedChanged as the selected node's Tag text, and the
 * INavigation methods select nodes by index or by name.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using Aga.Controls.Tree;
using Aga.Controls.Tree.NodeControls;

namespace NSuite
{
    public class NavigationHomePage : UserControl, INavigation
    {
        public delegate void HomePageItemSelectedChangedEventHandler(object sender, string param);

        public event HomePageItemSelectedChangedEventHandler HomePageItemSelectedChanged;
        public TreeViewAdv Tree
        {
            get { return m_Tree; }
        }
        private NSuiteFormEx m_HostForm = null;
        private HomePageForm m_WorkForm = null;
        private Font m_GroupFont;
        private TreeModel m_TreeModel;
        /// <summary>
        /// Holds the group nodes, and its length bounds both SetSelectedNode overloads, so another
        /// group needs a larger array.
        /// </summary>
        private Node[] m_NodeItemGroups = new Node[1];

        private class ToolTipProviderA : IToolTipProvider
        {
            public String GetToolTip(TreeNodeAdv node, Aga.Controls.Tree.NodeControls.NodeControl nodeControl)
            {
                // HistoryNode tags show "Text:Describe" as the tooltip, and any other tag falls
                // back to the tree node's ToString.
                HistoryNode sss1 = node.Tag as HistoryNode;
                if (sss1 != null) return sss1.Text + ":" + sss1.Describe;
                return node.ToString();
            }
        }
        public NavigationHomePage()
        {
            InitializeComponent();
            SetupAllGroup();
        }
        public NavigationHomePage(Form hostForm)
        {
            InitializeComponent();
            SetupAllGroup();
            // The cast throws InvalidCastException when hostForm is not an NSuiteFormEx, and a
            // null hostForm is stored as null.
            m_HostForm = (NSuiteFormEx)hostForm;

        }
        public void SetupAllGroup()
        {
            // BeginUpdate and EndUpdate wrap the model rebuild so the tree repaints once at the
            // end.
            m_Tree.BeginUpdate();
            NTBTaskGroup.ToolTipProvider = new ToolTipProviderA();
            // Size 9 in the tree's own font family, reused every time NTBTaskGroup draws text.
            m_GroupFont = new Font(this.m_Tree.Font.FontFamily, 9, FontStyle.Regular);
            NTBTaskGroup.DrawText += NTBTaskGroup_DrawText;
            m_TreeModel = new TreeModel();
            m_Tree.Model = m_TreeModel;

            //今日 0
            m_NodeItemGroups[0] = new HistoryNode("今日", "显示今日汇总", NSuite.Properties.Resources.today1);
            m_TreeModel.Nodes.Add(m_NodeItemGroups[0]);

            m_Tree.ExpandAll();
            m_Tree.EndUpdate();

        }
        public void SetFirstSelectedNode()
        {
            m_Tree.SelectedNode = m_Tree.FindNodeByTag(m_NodeItemGroups[0]);
        }
        public void NTBTaskGroup_DrawText(object sender, DrawEventArgs e)
        {
            e.TextColor = Color.Blue;
            e.Font = this.m_GroupFont;
        }
        public HomePageForm WorkForm
        {
            get { return m_WorkForm; }
            set { m_WorkForm = value; }
        }
        private void HomePageTree_SelectionChanged(object sender, EventArgs e)
        {
            // Both checks are needed, since with no subscriber or no selection the call would
            // throw NullReferenceException.
            if (this.HomePageItemSelectedChanged != null && this.m_Tree.SelectedNode != null)
            {
                this.HomePageItemSelectedChanged(this, this.m_Tree.SelectedNode.Tag.ToString());
            }
        }
        private TreeViewAdv m_Tree;
        private NodeTextBox NTBTaskGroup;
        private NodeIcon NITaskGroup;
        private NodeCheckBox _nodeCheckBox;
        private NodeStateIcon _nodeStateIcon;
        private NodeTextBox _nodeTextBox;
        #region INavigation 成员

        public Node[] NavigateItemGroup
        {
            get { return m_NodeItemGroups; }
        }

        public void RefreshSelectedNode()
        {
            if (this.m_Tree.SelectedNode != null)
            {
                // Selects the current node again by its Tag text through the name overload.
                SetSelectedNode(this.m_Tree.SelectedNode.Tag.ToString());
            }
        }
        public void SetSelectedNode(int index)
        {
            // Clearing first means the next assignment is a real change, even when the same node
            // is chosen again.
            m_Tree.SelectedNode = null;
            m_Tree.SelectedNode = m_Tree.FindNodeByTag(m_NodeItemGroups[index]);
        }

        public void SetSelectedNode(string name)
        {
            // A linear scan where the first matching Text wins, and with no match the selection
            // stays unchanged.
            for (int i = 0; i < this.m_NodeItemGroups.GetLength(0); i++)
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
            // Throws NullReferenceException when nothing is selected, because unlike
            // RefreshSelectedNode there is no null check.
            return m_Tree.SelectedNode.Tag.ToString();
        }

        public bool SelectedNodeNoChange(string orgNode, string curNode)
        {
            // Plain string equality, so two null names count as unchanged.
            return orgNode == curNode;
        }

        #endregion

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {

            // Designer components are released only when disposing is true, which is the Dispose()
            // path and not finalization.
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary> 
        /// 设计器支持所需的属性 - 不要删除这些属性 
        /// 或修改该属性的内容。 
        /// </summary> 
        private void InitializeComponent()
        {
            this.m_Tree = new Aga.Controls.Tree.TreeViewAdv();
            this.NITaskGroup = new Aga.Controls.Tree.NodeControls.NodeIcon();
            this.NTBTaskGroup = new Aga.Controls.Tree.NodeControls.NodeTextBox();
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
            this.m_Tree.NodeControls.Add(this.NITaskGroup);
            this.m_Tree.NodeControls.Add(this.NTBTaskGroup);
            this.m_Tree.SelectedNode = null;
            this.m_Tree.SelectionMode = Aga.Controls.Tree.TreeSelectionMode.Multi;
            this.m_Tree.ShowLines = false;
            this.m_Tree.ShowNodeToolTips = true;
            this.m_Tree.Size = new System.Drawing.Size(200, 200);
            this.m_Tree.TabIndex = 11;
            this.m_Tree.SelectionChanged += new System.EventHandler(this.HomePageTree_SelectionChanged);
            // 
            // NITaskGroup
            // 
            this.NITaskGroup.DataPropertyName = "Image";
            this.NITaskGroup.LeftMargin = 1;
            this.NITaskGroup.ParentColumn = null;
            this.NITaskGroup.ScaleMode = Aga.Controls.Tree.ImageScaleMode.Clip;
            // 
            // NTBTaskGroup
            // 
            this.NTBTaskGroup.DataPropertyName = "Text";
            this.NTBTaskGroup.IncrementalSearchEnabled = true;
            this.NTBTaskGroup.LeftMargin = 3;
            this.NTBTaskGroup.ParentColumn = null;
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
            // NavigationHomePage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.Controls.Add(this.m_Tree);
            this.Name = "NavigationHomePage";
            this.Size = new System.Drawing.Size(200, 200);
            this.ResumeLayout(false);

        }
    }
}
