/*
 * Shows a navigation tree with a single group node and reports which node the user selects. The
 * constructors build the tree controls, then SetupAllGroup gives the tree a new TreeModel holding
 * that one HistoryNode. When the tree's selection changes, the selected node's tag string is
 * passed to HangUpSMSChanged subscribers. The Set and Get helpers look nodes up through the
 * m_NodeItemGroups array.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Aga.Controls.Tree;
using Aga.Controls.Tree.NodeControls;

namespace NSuite
{
	public class NavigationHangUpSMS : UserControl, INavigation
	{
		private System.ComponentModel.IContainer components = null;
		private NodeCheckBox _nodeCheckBox;
		private NodeStateIcon _nodeStateIcon;
		private NodeTextBox _nodeTextBox;
		public TreeViewAdv m_Tree;
		private NodeTextBox NTBHistoryGroup;
		private NodeIcon NIHistoryGroup;
		private NSuiteFormEx m_HostForm = null;

		public NavigationHangUpSMS()
		{
			InitializeComponent();
			SetupAllGroup();
		}

		public NavigationHangUpSMS(Form hostForm)
		{
			InitializeComponent();
			SetupAllGroup();
			// The cast throws InvalidCastException if the host is not an NSuiteFormEx; with the
			// parameterless constructor the field stays null.
			m_HostForm = (NSuiteFormEx)hostForm;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				m_GroupFont.Dispose();
				components.Dispose();
			}
			base.Dispose(disposing);
		}

        public delegate void HangupSMSChangedEventHandler(object sender, string param);
		/// <summary>
		/// Backing delegate for HangUpSMSChanged: the add and remove accessors combine into it, and
		/// HangUpSMS_SelectionChanged invokes it directly.
		/// </summary>
		private HangupSMSChangedEventHandler en;
		public event HangupSMSChangedEventHandler HangUpSMSChanged
		{
			add { en += value; }
			remove { en -= value; }
		}
		

		private Font m_GroupFont;

		private TreeModel m_TreeModel;
		/// <summary>
		/// Holds the top-level nodes in the order SetSelectedNode(int) indexes them; SetupAllGroup
		/// fills it with exactly one node, so 0 is the only valid index.
		/// </summary>
		private Node[] m_NodeItemGroups;

		public Node[] NavigateItemGroup
		{
			get { return m_NodeItemGroups; }
		}

		public TreeViewAdv Tree
		{
			get { return m_Tree; }
		}

		private class ToolTipProviderA : IToolTipProvider
		{
			public string GetToolTip(TreeNodeAdv node, NodeControl nodeControl)
			{
				// For a HistoryNode tag the tooltip is its Text and Describe joined by a colon;
				// any other tag falls back to the tree node's own string.
				HistoryNode historyInfo = node.Tag as HistoryNode;

				if (historyInfo != null)
					return historyInfo.Text + ":" + historyInfo.Describe;

				return node.ToString();
			}
		}

		public void SetupAllGroup()
		{
			// BeginUpdate and EndUpdate bracket the model swap and ExpandAll so the tree is
			// repainted once.
			m_Tree.BeginUpdate();

			NTBHistoryGroup.ToolTipProvider = new ToolTipProviderA();

			// Created once here and handed to every DrawText call, so Dispose releases it.
			m_GroupFont = new Font(m_Tree.Font.FontFamily, 9, FontStyle.Regular);
			NTBHistoryGroup.DrawText += new EventHandler<DrawEventArgs>(NTBHistoryGroup_DrawText);


			m_TreeModel = new TreeModel();
			m_Tree.Model = m_TreeModel;

			m_NodeItemGroups = new Node[1];


			m_NodeItemGroups[0] = new HistoryNode("挂机短信", "挂机短信管理", NSuite.Properties.Resources.today1);
			m_TreeModel.Nodes.Add(m_NodeItemGroups[0]);
			
			m_Tree.ExpandAll();
			m_Tree.EndUpdate();
		}

		public void SetFirstSelectedNode()
		{
			SetSelectedNode(0);
		}

		public void RefreshSelectedNode()
		{
			if (m_Tree.SelectedNode != null)
			{
				SetSelectedNode(m_Tree.SelectedNode.Tag.ToString());
			}
		}

		public void SetSelectedNode(int index)
		{
			m_Tree.SelectedNode = null;
			// Clears the selection, then selects the tree node whose tag is the stored group node;
			// an index other than 0 throws IndexOutOfRangeException.
			m_Tree.SelectedNode = m_Tree.FindNodeByTag(m_NodeItemGroups[index]);
		}

		public void SetSelectedNode(string name)
		{
			// Linear search by node Text; if nothing matches, the selection is left cleared of no
			// change and nothing is raised.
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
			// Requires a selected node; with none, SelectedNode is null and the call throws.
			return m_Tree.SelectedNode.Tag.ToString();
		}

		public bool SelectedNodeNoChange(string orgNode, string curNode)
		{
			return orgNode == curNode;
		}

		public void NTBHistoryGroup_DrawText(object sender, DrawEventArgs e)
		{
			e.TextColor = Color.Blue;
			e.Font = m_GroupFont;
		}

		private void HangUpSMS_SelectionChanged(object sender, EventArgs e)
		{
			// Raises only when there are subscribers and a node is selected, so the null
			// assignment in SetSelectedNode raises nothing.
			if (en != null && m_Tree.SelectedNode != null)
			{
				string nodeName = m_Tree.SelectedNode.Tag.ToString();
				en(this, nodeName);
			}
		}

		private void InitializeComponent()
		{
			m_Tree = new Aga.Controls.Tree.TreeViewAdv();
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
			this.m_Tree.SelectionMode = Aga.Controls.Tree.TreeSelectionMode.Multi;
			this.m_Tree.ShowLines = false;
			this.m_Tree.ShowNodeToolTips = true;
			this.m_Tree.Size = new System.Drawing.Size(200, 200);
			this.m_Tree.TabIndex = 11;
			this.m_Tree.SelectionChanged += new EventHandler(HangUpSMS_SelectionChanged);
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
	}
}
