/*
 * Shows the SMS message groups as a flat TreeViewAdv list and raises NavigationItemSelectedChanged
 * with the chosen group's tag text. SetupAllGroup reads two settings from UserData.Instance to
 * pick one of three layouts: two groups, seven groups with hang-up messages, or six groups. It
 * rebuilds m_NavigateItemGroups to fit the layout it picks. Each layout puts a separator node
 * before the template group. That separator is left out of the array, and the selection handler
 * ignores it. The index and title selection methods work against whichever array was built, so
 * indices mean different groups in each layout.
 */
using System;
using System.Drawing;
using NSuite.User;
using Aga.Controls.Tree;
using NSuite;
using System.Windows.Forms;
using Aga.Controls.Tree.NodeControls;

namespace SMSApplication.Navigation
{
	public class SmsNavigation : UserControl, NSuite.INavigation
	{
		#region 自定义事件
		
		public event NavigationItemSelectedChangedEventHandler NavigationItemSelectedChanged;
		//当其选择值改发生改变的时候触发
		public delegate void NavigationItemSelectedChangedEventHandler(object sender,string param);

        #endregion

		#region 变量声明

		private Form m_HostForm;
		private Font m_GroupFont;

		//树状菜单的数据模型
		private TreeModel m_TreeModel;
		//树状菜单主体
		public TreeViewAdv m_Tree;

		/// <summary>
		/// These are the icon and text columns, bound by InitializeComponent to each node's Image
		/// and Text properties.
		/// </summary>
		private NodeIcon nodeIcon1;
		private NodeTextBox nodeTextBox1;

		//树状菜单的分组和“子节点
		private Node[] m_NavigateItemGroups = new Node[6];

		/// <summary> 
		///  Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		#endregion

		#region 构造函数

		public SmsNavigation()
		{
			InitializeComponent();
			SetupAllGroup();
		}

		public SmsNavigation(System.Windows.Forms.Form hostForm)
		{
			InitializeComponent();
			SetupAllGroup();
			m_HostForm = hostForm;
		}

		#endregion

		#region 公共属性

		//返回NavigateItemArray数组,用于MainForm.ShowGroup()定义当前可见的分组
		public Node[] NavigateItemGroup
		{
			get
			{
				// The length and order of this array depend on the layout SetupAllGroup chose (2,
				// 7 or 6 groups), and it never includes the separator.
				return m_NavigateItemGroups;
			}
		}

		#endregion

		#region 导航选择方法

		//设置SmsNavigation树状菜单的“子节点”为第一个
		public void SetFirstSelectedNode()
		{
			SetSelectedNode(0);
		}

		//清空当前选择.重新加载该“子节点”下的数据
		public void RefreshSelectedNode()
		{
			if (m_Tree.SelectedNode != null)
			{
                // Reselects the current group by its tag text, so listeners are notified again for
                // the same group.
                SetSelectedNode(m_Tree.SelectedNode.Tag.ToString());
			}
		}

		//用于导航选择子节点(通过子节点序号)
		public void SetSelectedNode(int index)
		{
			// Clearing first forces a selection change even for the current group. Indices follow
			// the active layout: with hang-up messages on, 4 is the hang-up group, but with them
			// off, 4 is the trash group. In the two-group layout, any index above 1 throws.
			m_Tree.SelectedNode = null;
			m_Tree.SelectedNode = m_Tree.FindNodeByTag(m_NavigateItemGroups[index]);
		}

		//用于导航选择子节点(通过子节点的标题)
		public void SetSelectedNode(string name)
		{
			// The first group whose Text equals name is selected; an unknown name changes nothing.
			for (int i = 0; i < m_NavigateItemGroups.Length; i++)
			{
				if (m_NavigateItemGroups[i].Text == name)
				{
					SetSelectedNode(i);
					return;
				}
			}
		}
		#endregion


		#region 树状菜单初始化
		//设置分组目录树菜单
		public void SetupAllGroup()
		{
			// The tooltip provider and the blue drawing handler attach to the text column before
			// the model is filled.
			m_Tree.BeginUpdate();
			nodeTextBox1.ToolTipProvider = new ToolTipProviderA();
			m_GroupFont = new Font(this.m_Tree.Font.FontFamily, 9, FontStyle.Regular);
			nodeTextBox1.DrawText += new EventHandler<DrawEventArgs>(NodeTextBox_DrawText);
			m_TreeModel = new TreeModel();
			m_Tree.Model = m_TreeModel;

            // IsAnhui takes precedence: when it is true, the hang-up setting is never read.
            if (UserData.Instance.IsAnhui)
            {
                m_NavigateItemGroups = new Node[2];
                m_NavigateItemGroups[0] = new HistoryNode("普通短信", "查看普通短信", NSuite.Properties.Resources.common_message);
                m_NavigateItemGroups[1] = new HistoryNode("短信模板", "设置短信模板", NSuite.Properties.Resources.FSend);

                m_TreeModel.Nodes.Add(m_NavigateItemGroups[0]);
                // The separator is a bare Node tagged "split" that goes only into the tree model.
                // It sits between the message groups and the template group but has no index of
                // its own.
                Node node =new Node();
                node.Tag = "split";
                m_TreeModel.Nodes.Add(node);
                m_TreeModel.Nodes.Add(m_NavigateItemGroups[1]);

            }
            else
            {
                //是否启用挂机短信功能
                if (UserData.Instance.IsHangupSmsEnabled)
                {

                    // Hang-up messages take index 4. Indices 0 to 5 are added in order, then the
                    // separator, then templates at index 6.
                    m_NavigateItemGroups = new Node[7];
                    m_NavigateItemGroups[0] = new HistoryNode("全部短信", "查看发送的短信", NSuite.Properties.Resources.all_message);
                    m_NavigateItemGroups[1] = new HistoryNode("普通短信", "查看普通短信", NSuite.Properties.Resources.common_message);
                    m_NavigateItemGroups[2] = new HistoryNode("消费短信", "查看消费短信", NSuite.Properties.Resources.money_message);
                    m_NavigateItemGroups[3] = new HistoryNode("经营短信", "查看经营短信", NSuite.Properties.Resources.boss_massage);
                    m_NavigateItemGroups[4] = new HistoryNode("挂机短信", "查看挂机短信", NSuite.Properties.Resources.Hang_up);
                    m_NavigateItemGroups[5] = new HistoryNode("垃圾箱", "查看删除的短信", NSuite.Properties.Resources.dustbin);
                    m_NavigateItemGroups[6] = new HistoryNode("短信模板", "设置短信模板", NSuite.Properties.Resources.FSend);


                    m_TreeModel.Nodes.Add(m_NavigateItemGroups[0]);
                    m_TreeModel.Nodes.Add(m_NavigateItemGroups[1]);
                    m_TreeModel.Nodes.Add(m_NavigateItemGroups[2]);
                    m_TreeModel.Nodes.Add(m_NavigateItemGroups[3]);
                    m_TreeModel.Nodes.Add(m_NavigateItemGroups[4]);
                    m_TreeModel.Nodes.Add(m_NavigateItemGroups[5]);

                    Node node1 = new Node();
                    node1.Tag = "split";
                    m_TreeModel.Nodes.Add(node1);

                    m_TreeModel.Nodes.Add(m_NavigateItemGroups[6]);
                }
                else
                {
                    //初始化所有要显示的菜单
                    m_NavigateItemGroups = new Node[6];
                    // Same layout without the hang-up group: trash moves to index 4, and templates
                    // move to index 5 after the separator.
                    m_NavigateItemGroups[0] = new HistoryNode("全部短信", "查看发送的短信", NSuite.Properties.Resources.all_message);
                    m_NavigateItemGroups[1] = new HistoryNode("普通短信", "查看普通短信", NSuite.Properties.Resources.common_message);
                    m_NavigateItemGroups[2] = new HistoryNode("消费短信", "查看消费短信", NSuite.Properties.Resources.money_message);
                    m_NavigateItemGroups[3] = new HistoryNode("经营短信", "查看经营短信", NSuite.Properties.Resources.boss_massage);
                    m_NavigateItemGroups[4] = new HistoryNode("垃圾箱", "查看删除的短信", NSuite.Properties.Resources.dustbin);
                    m_NavigateItemGroups[5] = new HistoryNode("短信模板", "管理短信模板", NSuite.Properties.Resources.FSend);


                    m_TreeModel.Nodes.Add(m_NavigateItemGroups[0]);
                    m_TreeModel.Nodes.Add(m_NavigateItemGroups[1]);
                    m_TreeModel.Nodes.Add(m_NavigateItemGroups[2]);
                    m_TreeModel.Nodes.Add(m_NavigateItemGroups[3]);
                    m_TreeModel.Nodes.Add(m_NavigateItemGroups[4]);

                    Node node1 = new Node();
                    node1.Tag = "split";
                    m_TreeModel.Nodes.Add(node1);

                    m_TreeModel.Nodes.Add(m_NavigateItemGroups[5]);
                }

            }
			

			// Expanding and ending the update only after every node is in gives a single repaint
			// of the list.
			m_Tree.ExpandAll();
			m_Tree.EndUpdate();
		}

		public void NodeTextBox_DrawText(object sender, DrawEventArgs e)
		{
			// Every group label is drawn blue in the 9 point regular font made in SetupAllGroup.
			e.TextColor = Color.Blue;
			e.Font = m_GroupFont;
		}

		#endregion

		//树状菜单选择更改时触发事件.更改MainForm.m_WorkForm
		private void m_Tree_SelectionChanged(object sender, System.EventArgs e)
		{
			if (NavigationItemSelectedChanged != null)
			{
				if (m_Tree.SelectedNode != null)
				{

				    // Selecting the separator row raises nothing: the tree node's Tag is the model
				    // node, and a model node whose own Tag is "split" is skipped. Although the
				    // tree allows multi-select, only SelectedNode is reported.
				    if( m_Tree.SelectedNode.Tag is Node && "split".Equals(((Node)m_Tree.SelectedNode.Tag).Tag))
                    {
                   
                        return;
                    }
					NavigationItemSelectedChanged(this, m_Tree.SelectedNode.Tag.ToString());
				}
			}
		}
        #region INavigation 成员


        public string GetSelectedNode()
        {
            // Both INavigation members throw for this control, so callers must not invoke them on
            // it.
            throw new Exception("The method or operation is not implemented.");
        }

        public bool SelectedNodeNoChange(string orgNode, string curNode)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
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
            this.m_Tree = new Aga.Controls.Tree.TreeViewAdv();
            this.nodeIcon1 = new Aga.Controls.Tree.NodeControls.NodeIcon();
            this.nodeTextBox1 = new Aga.Controls.Tree.NodeControls.NodeTextBox();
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
            this.m_Tree.NodeControls.Add(this.nodeIcon1);
            this.m_Tree.NodeControls.Add(this.nodeTextBox1);
            this.m_Tree.SelectedNode = null;
            this.m_Tree.SelectionMode = Aga.Controls.Tree.TreeSelectionMode.Multi;
            this.m_Tree.ShowLines = false;
            this.m_Tree.ShowNodeToolTips = true;
            this.m_Tree.Size = new System.Drawing.Size(200, 200);
            this.m_Tree.TabIndex = 12;
            this.m_Tree.SelectionChanged += new System.EventHandler(this.m_Tree_SelectionChanged);
            // 
            // nodeIcon1
            // 
            this.nodeIcon1.DataPropertyName = "Image";
            this.nodeIcon1.LeftMargin = 1;
            this.nodeIcon1.ParentColumn = null;
            this.nodeIcon1.ScaleMode = Aga.Controls.Tree.ImageScaleMode.Clip;
            // 
            // nodeTextBox1
            // 
            this.nodeTextBox1.DataPropertyName = "Text";
            this.nodeTextBox1.IncrementalSearchEnabled = true;
            this.nodeTextBox1.LeftMargin = 3;
            this.nodeTextBox1.ParentColumn = null;
            // 
            // SmsNavigation
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_Tree);
            this.Name = "SmsNavigation";
            this.Size = new System.Drawing.Size(200, 200);
            this.ResumeLayout(false);

        }
        #endregion

        // Tooltip管理类
        private class ToolTipProviderA : IToolTipProvider
        {
            public string GetToolTip(TreeNodeAdv node, NodeControl nodeControl)
            {
                // The separator's tag is a plain Node, not a HistoryNode, so its tooltip falls
                // back to the tree node's ToString.
                HistoryNode navNode = node.Tag as HistoryNode;
                if (navNode != null)
                    return navNode.Text + ":" + navNode.Describe;
                
                return node.ToString();
            }
        }

    }
}
