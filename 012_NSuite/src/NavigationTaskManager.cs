/*
 * Hosts a tree control that lists five fixed task groups (pending, all, overdue, today and within
 * seven days) and reports which one the user picks. The constructor builds the controls, and then
 * SetupAllGroup creates a TreeModel holding five HistoryNode entries. Those entries are kept both
 * in the model and in an index-ordered array, and selecting a group by index or by name goes
 * through that array to find the matching tree row. Each selection change raises
 * TaskItemSelectedChanged with the selected row's tag as a string. Group labels are drawn in blue
 * with a shared 9-point font and show a "name:description" tooltip.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using NSuite.Properties;
using Aga.Controls.Tree;
using Aga.Controls.Tree.NodeControls;
using ElraTra.Control.Component;


namespace NSuite
{
    public class NavigationTaskManager : UserControl,INavigation
    {
        private System.ComponentModel.IContainer components = null;
        // 节点显示控件
        private Aga.Controls.Tree.NodeControls.NodeCheckBox _nodeCheckBox;
        private Aga.Controls.Tree.NodeControls.NodeStateIcon _nodeStateIcon;
        private Aga.Controls.Tree.NodeControls.NodeTextBox _nodeTextBox;
        private Aga.Controls.Tree.TreeViewAdv m_Tree;
        private Aga.Controls.Tree.NodeControls.NodeTextBox NTBTaskGroup;
        private Aga.Controls.Tree.NodeControls.NodeIcon NITaskGroup;
        private Font m_GroupFont;
        private TreeModel m_TreeModel;
        private NSuiteFormEx m_HostForm = null;//右键菜单的宿主Form 查询窗口
        //0-待办任务 
        //1-所有任务
        //2-过期任务
        //3-今日任务
        //4-7天内任务
        private Node[] m_NodeItemGroups = new Node[5];
        /// <summary>
        /// Raised from TaskTree_SelectionChanged, with this control as the sender and the selected
        /// row's tag as a string.
        /// </summary>
        public event TaskItemSelectedChangedEventHandler TaskItemSelectedChanged;
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                m_GroupFont.Dispose();
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 构造树
        /// </summary>
        public NavigationTaskManager()
        {
            // InitializeComponent must run first, because SetupAllGroup uses the tree and the
            // group text control that it creates.
            this.InitializeComponent();
            this.SetupAllGroup();
        }

        /// <summary>
        /// 构造树
        /// </summary>
        public NavigationTaskManager(Form hostForm)
        {
            this.InitializeComponent();
            this.SetupAllGroup();
            // The direct cast throws InvalidCastException when the given form is not an
            // NSuiteFormEx.
            m_HostForm = (NSuiteFormEx)hostForm;
        }

        #region 组件设计器生成的代码
        #region 属性
        /// <summary>
        /// 访问工具栏节点
        /// </summary>
        public Node[] NavigateItemGroup
        {
            get
            {
                // Returns the live array, so a caller that replaces its slots changes what the
                // index and name lookups here find.
                return this.m_NodeItemGroups;
            }
        }

        public TreeViewAdv Tree
        {
            get
            {
                return m_Tree;
            }
        }

        #endregion
        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器 
        /// 修改此方法的内容。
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
            this.m_Tree.SelectionChanged += new System.EventHandler(this.TaskTree_SelectionChanged);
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
            // NavigationTaskManager
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.Controls.Add(this.m_Tree);
            this.Name = "NavigationTaskManager";
            this.Size = new System.Drawing.Size(200, 200);
            this.ResumeLayout(false);
        }
        #endregion

        /// <summary>
        /// 设置所有任务组
        /// </summary>
        public void SetupAllGroup()
        {

            m_Tree.BeginUpdate();//操作树之前，调用BeginUpdate函数，操作完成之后，调用EndUpdate函数，能有效地提高树的操作速度

            ((NodeControl)this.NTBTaskGroup).ToolTipProvider = new ToolTipProviderA();
            // A new 9-point regular font in the tree's own font family, which
            // NTBTaskGroup_DrawText later applies to every group label.
            m_GroupFont = new Font(m_Tree.Font.FontFamily, 9, FontStyle.Regular);
            ((BaseTextControl)this.NTBTaskGroup).DrawText += new EventHandler<DrawEventArgs>(this.NTBTaskGroup_DrawText);


            m_TreeModel = new TreeModel();
            // Assigning the model to the tree makes the nodes added below appear as tree rows.
            m_Tree.Model = m_TreeModel;


            //绑定所有节点：
            m_NodeItemGroups[0] = new HistoryNode("待办任务", "显示未完成任务", Resources.wait);
            // The array slots follow the index legend written above the array field, and
            // SetSelectedNode(int) relies on that order.
            m_NodeItemGroups[1] = new HistoryNode("所有任务", "显示所有任务", Resources.all1);
            m_NodeItemGroups[2] = new HistoryNode("过期任务", "显示过期的任务", Resources.past);
            m_NodeItemGroups[3] = new HistoryNode("今日任务", "显示今天的任务", Resources.today2);
            m_NodeItemGroups[4] = new HistoryNode("7天内任务", "显示7天内的任务", Resources.this_week1);

            // The groups are added in array order, so the tree shows them in the same order as
            // their indexes.
            m_TreeModel.Nodes.Add(m_NodeItemGroups[0]);
            m_TreeModel.Nodes.Add(m_NodeItemGroups[1]);
            m_TreeModel.Nodes.Add(m_NodeItemGroups[2]);
            m_TreeModel.Nodes.Add(m_NodeItemGroups[3]);
            m_TreeModel.Nodes.Add(m_NodeItemGroups[4]);
            m_Tree.ExpandAll();

            m_Tree.EndUpdate();

        }

        /// <summary>
        /// 设置第一个选择的节点
        /// </summary>
        public void SetFirstSelectedNode()
        {
            // Index 0 is the pending-tasks group.
            this.SetSelectedNode(0);
        }

        /// <summary>
        /// 刷新当前选择的节点
        /// </summary>
        public void RefreshSelectedNode()
        {

            if (m_Tree.SelectedNode != null)
            {
                // Passes the selected row's tag, converted to a string, to the name overload,
                // which selects the group whose Text equals it; if no group's text matches,
                // nothing changes.
                this.SetSelectedNode(m_Tree.SelectedNode.Tag.ToString());
            }
        }

        /// <summary>
        /// 设置相应的任务组，相当于调用了TaskItemSelectedChanged事件
        /// </summary>
        /// <param name="index">任务组的序号</param>
        public void SetSelectedNode(int index)
        {

            // FindNodeByTag finds the tree row whose Tag is the given model node; an index outside
            // 0 to 4 throws IndexOutOfRangeException.
            m_Tree.SelectedNode = m_Tree.FindNodeByTag(m_NodeItemGroups[index]);
        }


        /// <summary>
        /// 设置相应的节点
        /// </summary>
        /// <param name="name">任务组的名称</param>
        public void SetSelectedNode(string name)
        {
            // The scan stops at the first group whose Text equals the name, and a name that
            // matches no group leaves the selection as it is.
            for (int i = 0; i < m_NodeItemGroups.GetLength(0); i++)
            {
                if (m_NodeItemGroups[i].Text == name)
                {
                    this.SetSelectedNode(i);
                    break;
                }
            }
        }

        /// <summary>
        /// 设置任务组节点文字的颜色和字体
        /// </summary>
        public void NTBTaskGroup_DrawText(object sender, DrawEventArgs e)
        {
            // Applies to every row drawn by NTBTaskGroup and overrides the tree's default colour
            // and font.
            e.TextColor = Color.Blue;
            e.Font = m_GroupFont;

        }

        /// <summary>
        /// 任务组选择改变的事件处理委托
        /// </summary>
        public delegate void TaskItemSelectedChangedEventHandler(object sender, string param);
        private void TaskTree_SelectionChanged(object sender, EventArgs e)
        {
            // Does nothing when there are no subscribers or when the selection has become empty.
            if (TaskItemSelectedChanged != null && m_Tree.SelectedNode != null)
            {
                TaskItemSelectedChanged(this, m_Tree.SelectedNode.Tag.ToString());
            }
        }


        public string GetSelectedNode()
        {

            return "";
        }

        public bool SelectedNodeNoChange(string orgNode, string curNode)
        {

            return false;
        }

        /// <summary>
        /// 自定义节点的提示
        /// </summary>
        private class ToolTipProviderA : Aga.Controls.Tree.IToolTipProvider
        {
            public string GetToolTip(Aga.Controls.Tree.TreeNodeAdv node, Aga.Controls.Tree.NodeControls.NodeControl nodeControl)
            {
                // A row's Tag holds its model node, so a group row yields text such as
                // "今日任务:显示今天的任务", and any other row yields its own string form.
                HistoryNode hn = node.Tag as HistoryNode;
                if (hn != null)
                    return hn.Text + ":" + hn.Describe;
                else
                    return node.ToString();
            }
        }
    }
}
