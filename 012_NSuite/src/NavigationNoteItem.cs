/*
 * Shows four note filter groups (all notes, notes with no link, notes linked to contacts, notes
 * linked to call records) as a flat TreeViewAdv list and reports each change of group through
 * NotepadItemSelectedChanged. Both constructors run the designer setup first and then
 * SetupAllGroup, which builds the model from m_NodeItemGroups. The selection methods use that same
 * array: they map an index or a group title to its tree row with FindNodeByTag. The selection
 * handler then passes the chosen node's tag as text to listeners.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ElraTra.NSuite.Tools;
using NSuite.User;
using ElraTra.NSuite.Common.Global;
using Aga.Controls.Tree;
using Aga.Controls.Tree.NodeControls;

namespace NSuite
{
    public class NavigationNoteItem : UserControl, NSuite.INavigation
    {
        #region 自定义事件
        //定义导航栏相应自定义时间.导航栏类型的改变将触发该事件
        public event NotepadItemSelectedChangedEventHandler NotepadItemSelectedChanged;

        //当其选择值改发生改变的时候触发
        public delegate void NotepadItemSelectedChangedEventHandler(object sender, string param);
        #endregion

       
       
		#region 变量声明

		private NodeCheckBox _nodeCheckBox;
		private NodeStateIcon _nodeStateIcon;
		private NodeTextBox _nodeTextBox;
        private TreeViewAdv m_Tree;
		private NodeTextBox NTBNotepadGroup;
		private NodeIcon NINotepadGroup;
		private Font m_GroupFont;
		private TreeModel m_TreeModel;

		#endregion

		/// <summary>
		/// Releases the group font made in SetupAllGroup along with the designer components, but
		/// only when disposing is true and components is not null.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				m_GroupFont.Dispose();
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
            this.m_Tree = new Aga.Controls.Tree.TreeViewAdv();
            this.NINotepadGroup = new Aga.Controls.Tree.NodeControls.NodeIcon();
            this.NTBNotepadGroup = new Aga.Controls.Tree.NodeControls.NodeTextBox();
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
            this.m_Tree.NodeControls.Add(this.NINotepadGroup);
            this.m_Tree.NodeControls.Add(this.NTBNotepadGroup);
            this.m_Tree.SelectedNode = null;
            this.m_Tree.ShowLines = false;
            this.m_Tree.ShowNodeToolTips = true;
            this.m_Tree.Size = new System.Drawing.Size(200, 200);
            this.m_Tree.TabIndex = 11;
            this.m_Tree.SelectionChanged += new System.EventHandler(this.NotepadTree_SelectionChanged);
            // 
            // NINotepadGroup
            // 
            this.NINotepadGroup.DataPropertyName = "Image";
            this.NINotepadGroup.LeftMargin = 1;
            this.NINotepadGroup.ParentColumn = null;
            this.NINotepadGroup.ScaleMode = Aga.Controls.Tree.ImageScaleMode.Clip;
            // 
            // NTBNotepadGroup
            // 
            this.NTBNotepadGroup.DataPropertyName = "Text";
            this.NTBNotepadGroup.IncrementalSearchEnabled = true;
            this.NTBNotepadGroup.LeftMargin = 3;
            this.NTBNotepadGroup.ParentColumn = null;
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
            // NavigationNoteItem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.Controls.Add(this.m_Tree);
            this.Name = "NavigationNoteItem";
            this.Size = new System.Drawing.Size(200, 200);
            this.ResumeLayout(false);

		}
		#endregion

		/// <summary> 
		///  Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		#region 变量声明

		private NSuiteFormEx m_HostForm = null;
        /// <summary>
        /// Holds the four groups in display order. The same Node objects go into the tree model, so
        /// an index here is also the group's row, and FindNodeByTag can map one back to its tree
        /// node.
        /// </summary>
        private Node[] m_NodeItemGroups = new Node[4];
        private ResultFormBoundHistoryEx m_WorkForm = null;
        
		#endregion

		#region 构造函数

        public NavigationNoteItem()
		{
			InitializeComponent();
            SetupAllGroup();
		}

        public NavigationNoteItem(System.Windows.Forms.Form hostForm)
		{
			InitializeComponent();
            SetupAllGroup();
            // The cast throws InvalidCastException if the form passed in is not an NSuiteFormEx.
            m_HostForm = (NSuiteFormEx)hostForm;
		}
        #endregion

        #region 树状菜单初始化
        //设置分组目录树菜单
        public void SetupAllGroup()
        {
            // BeginUpdate and EndUpdate wrap the whole build, so the tree repaints once after all
            // groups are added and expanded.
            m_Tree.BeginUpdate();
           
            NTBNotepadGroup.ToolTipProvider = new ToolTipProviderA();
            m_GroupFont = new Font(this.m_Tree.Font.FontFamily, 9, FontStyle.Regular);
            NTBNotepadGroup.DrawText += new EventHandler<Aga.Controls.Tree.NodeControls.DrawEventArgs>(NTBNotepadGroup_DrawText);

            // A fresh model is made on each call, so calling SetupAllGroup again replaces the tree
            // contents. Each extra call also adds another DrawText handler.
            m_TreeModel = new TreeModel();
            m_Tree.Model = m_TreeModel;

            //初始化所有要显示的菜单
            m_NodeItemGroups[0] = new NotepadNode("全部", "显示所有便笺)", NSuite.Properties.Resources.all2);
            m_NodeItemGroups[1] = new NotepadNode("普通", "显示无关联便笺", NSuite.Properties.Resources.common);
            m_NodeItemGroups[2] = new NotepadNode("联系人便笺", "显示与联系人关联的便笺", NSuite.Properties.Resources.contact);
            m_NodeItemGroups[3] = new NotepadNode("通话记录便笺", "显示与通话记录关联的便笺", NSuite.Properties.Resources.Tel5);
            m_TreeModel.Nodes.Add(m_NodeItemGroups[0]);
            m_TreeModel.Nodes.Add(m_NodeItemGroups[1]);
            m_TreeModel.Nodes.Add(m_NodeItemGroups[2]);
            m_TreeModel.Nodes.Add(m_NodeItemGroups[3]);
            m_Tree.ExpandAll();
            m_Tree.EndUpdate();
        }

        #endregion

        #region 公共属性

        //返回NavigateItemArray数组,用于MainForm.ShowGroup()定义当前可见的分组
        public Node[] NavigateItemGroup
        {
            get
            {
                return m_NodeItemGroups;
            }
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

        #region 导航选择方法

        //设置NavigationNoteItem树状菜单的"子节点"为第一个
        public void SetFirstSelectedNode()
        {
            SetSelectedNode(0);
        }

        //清空当前选择.重新加载该"子节点"下的数据
        public void RefreshSelectedNode()
        {
            if (m_Tree.SelectedNode != null)
            {
                // Reselects the current group by its tag text through the string overload, which
                // compares it with each group's Text. If nothing matches, the selection stays as
                // it is.
                this.SetSelectedNode(m_Tree.SelectedNode.Tag.ToString());
            }
        }

        //用于导航选择子节点(通过子节点序号)
        public void SetSelectedNode(int index)
        {
            // Clearing first makes the next assignment a real change even when that group is
            // already selected, so SelectionChanged fires again and listeners reload. Valid
            // indices are 0 to 3; any other index throws.
            m_Tree.SelectedNode = null;
            m_Tree.SelectedNode = m_Tree.FindNodeByTag(m_NodeItemGroups[index]);
        }

        public void SetSelectedNode(string name)
        {
            // Linear scan: the first group whose Text equals name wins, and an unknown name leaves
            // the selection untouched.
            for (int i = 0; i < m_NodeItemGroups.GetLength(0); i++)
            {
                if (m_NodeItemGroups[i].Text == name)
                {
                    this.SetSelectedNode(i);
                    return;
                }
            }
        }
        #endregion

        #region INavigation 成员

        public string GetSelectedNode()
        {
            // Requires a selected node; it returns the same tag text that the selection event
            // passes.
            return m_Tree.SelectedNode.Tag.ToString();
        }

        public bool SelectedNodeNoChange(string orgNode, string curNode)
        {
            // Plain string equality: two nulls count as unchanged, and case matters.
            return orgNode == curNode;
        }

        #endregion

        public void NTBNotepadGroup_DrawText(object sender, Aga.Controls.Tree.NodeControls.DrawEventArgs e)
        {
            // Runs on every text draw in the group column, so every group label is drawn blue in
            // the 9 point regular font.
            e.TextColor = Color.Blue;
            e.Font = m_GroupFont;
        }


        //树状菜单选择更改时触发事件.更改MainForm.m_WorkForm
        private void NotepadTree_SelectionChanged(object sender, System.EventArgs e)
        {
            if (NotepadItemSelectedChanged != null)
            {
                // The null check ignores the cleared state set during SetSelectedNode, so the
                // event only carries a real group.
                if (m_Tree.SelectedNode != null)
                {
                   
                    NotepadItemSelectedChanged(this,m_Tree.SelectedNode.Tag.ToString());
                    
                }
            }
        }

        // Tooltip管理类
        private class ToolTipProviderA : IToolTipProvider
        {
            public string GetToolTip(TreeNodeAdv node, NodeControl nodeControl)
            {
                // A tree node's Tag holds its model node. A HistoryNode gives "Text:Describe"; any
                // other tag falls back to the tree node's own ToString.
                HistoryNode navNode = node.Tag as HistoryNode;
                if (navNode != null)
                    return navNode.Text + ":" + navNode.Describe;
                
                return node.ToString();

            }
        }

    }
}
