// Stand-in for the outside Aga.Controls tree library (and, built with ADVTREE, its renamed copy
// AdvTree.Controls.Tree). This file: the tree's own node (TreeNodeAdv), the tool-tip provider, the
// enums and the event arguments the callers handle.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows.Forms;
#if ADVTREE
using AdvTree.Controls.Tree.NodeControls;
#else
using Aga.Controls.Tree.NodeControls;
#endif

#if ADVTREE
namespace AdvTree.Controls.Tree
#else
namespace Aga.Controls.Tree
#endif
{
    #region TreeNodeAdv
    /// <summary>
    /// A node as the tree shows it: Tag is the model's Node, and the tree keeps its expanded and
    /// selected state. The tree's Root is the parent of the top-level nodes and has no Tag.
    /// </summary>
    public class TreeNodeAdv
    {
        #region 字段
        private TreeViewAdv m_Tree;
        private TreeNodeAdv m_Parent;
        private List<TreeNodeAdv> m_Children;
        private ReadOnlyCollection<TreeNodeAdv> m_ReadOnlyChildren;
        private object m_Tag;
        private bool m_IsExpanded;
        private bool m_IsSelected;
        #endregion

        internal TreeNodeAdv(TreeViewAdv tree, object tag)
        {
            m_Tree = tree;
            m_Tag = tag;
            m_Children = new List<TreeNodeAdv>();
            m_ReadOnlyChildren = new ReadOnlyCollection<TreeNodeAdv>(m_Children);
        }

        #region 属性
        public object Tag
        {
            get { return m_Tag; }
        }

        public TreeNodeAdv Parent
        {
            get { return m_Parent; }
            internal set { m_Parent = value; }
        }

        public ReadOnlyCollection<TreeNodeAdv> Children
        {
            get { return m_ReadOnlyChildren; }
        }

        internal List<TreeNodeAdv> ChildList
        {
            get { return m_Children; }
        }

        /// <summary>
        /// Depth below Root: 0 for a top-level node.
        /// </summary>
        public int Level
        {
            get
            {
                int level = -1;
                for (TreeNodeAdv node = m_Parent; node != null; node = node.m_Parent)
                    level++;
                return level;
            }
        }

        public bool IsExpanded
        {
            get { return m_IsExpanded; }
            set
            {
                if (m_IsExpanded == value)
                    return;
                m_IsExpanded = value;
                m_Tree.OnExpandedChanged(this);
            }
        }

        public bool IsSelected
        {
            get { return m_IsSelected; }
            internal set { m_IsSelected = value; }
        }
        #endregion

        #region 方法
        public void Expand()
        {
            IsExpanded = true;
        }

        public void Collapse()
        {
            IsExpanded = false;
        }

        public override string ToString()
        {
            return m_Tag == null ? string.Empty : m_Tag.ToString();
        }
        #endregion
    }
    #endregion

    #region 接口与枚举
    /// <summary>
    /// Gives the tool-tip text of a node control on a node.
    /// </summary>
    public interface IToolTipProvider
    {
        string GetToolTip(TreeNodeAdv node, NodeControl nodeControl);
    }

    /// <summary>
    /// How NodeIcon fits an image into the row: Clip draws it at its own size and cuts off what
    /// does not fit, ShrinkOnly scales a taller image down to the row height.
    /// </summary>
    public enum ImageScaleMode
    {
        Clip,
        ShrinkOnly
    }

    /// <summary>
    /// Single: one node is selected. Multi: Ctrl+click adds or removes further nodes.
    /// </summary>
    public enum TreeSelectionMode
    {
        Single,
        Multi
    }
    #endregion

    #region 事件参数
    /// <summary>
    /// Mouse event on a node row.
    /// </summary>
    public class TreeNodeAdvMouseEventArgs : MouseEventArgs
    {
        private TreeNodeAdv m_Node;

        public TreeNodeAdvMouseEventArgs(TreeNodeAdv node, MouseEventArgs args)
            : base(args.Button, args.Clicks, args.X, args.Y, args.Delta)
        {
            m_Node = node;
        }

        public TreeNodeAdv Node
        {
            get { return m_Node; }
        }
    }

    /// <summary>
    /// Event about one node of the tree.
    /// </summary>
    public class TreeViewAdvEventArgs : EventArgs
    {
        private TreeNodeAdv m_Node;

        public TreeViewAdvEventArgs(TreeNodeAdv node)
        {
            m_Node = node;
        }

        public TreeNodeAdv Node
        {
            get { return m_Node; }
        }
    }
    #endregion
}
