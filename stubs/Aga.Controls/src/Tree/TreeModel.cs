// Stand-in for the outside Aga.Controls tree library (TreeViewAdv and its node controls), which no
// package registry serves. The same files, built with ADVTREE defined (stubs/AdvTree), stand in for
// its renamed copy AdvTree.Controls.Tree. This file: the model the tree shows (TreeModel, Node).
using System;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Windows.Forms;

#if ADVTREE
namespace AdvTree.Controls.Tree
#else
namespace Aga.Controls.Tree
#endif
{
    #region TreeModel
    /// <summary>
    /// Holds the nodes a TreeViewAdv shows. Every change to any Nodes collection under the model,
    /// and to a node's shown values, is reported to the tree at once, so the tree's own nodes
    /// (TreeNodeAdv) always match the model, also between BeginUpdate and EndUpdate.
    /// </summary>
    public class TreeModel
    {
        private Node m_Root;

        /// <summary>
        /// Raised after a node was added to or removed from a Nodes collection, or changed.
        /// </summary>
        internal event EventHandler<TreeModelEventArgs> Changed;

        public TreeModel()
        {
            m_Root = new Node();
            m_Root.Model = this;
        }

        /// <summary>
        /// Invisible top node; the top-level nodes are its children.
        /// </summary>
        public Node Root
        {
            get { return m_Root; }
        }

        /// <summary>
        /// The top-level nodes.
        /// </summary>
        public Collection<Node> Nodes
        {
            get { return m_Root.Nodes; }
        }

        internal void OnChanged(TreeModelChange change, Node parent, Node node, int index)
        {
            if (Changed != null)
                Changed(this, new TreeModelEventArgs(change, parent, node, index));
        }
    }

    internal enum TreeModelChange
    {
        Inserted,
        Removed,
        NodeChanged
    }

    internal class TreeModelEventArgs : EventArgs
    {
        public readonly TreeModelChange Change;
        public readonly Node Parent;
        public readonly Node Node;
        public readonly int Index;

        public TreeModelEventArgs(TreeModelChange change, Node parent, Node node, int index)
        {
            Change = change;
            Parent = parent;
            Node = node;
            Index = index;
        }
    }
    #endregion

    #region Node
    /// <summary>
    /// One entry of a TreeModel. Node controls read its values through the property named by their
    /// DataPropertyName (Text, Image, CheckState, or a property a subclass adds).
    /// </summary>
    public class Node
    {
        #region 字段
        private NodeCollection m_Nodes;
        private Node m_Parent;
        private TreeModel m_Model;
        private string m_Text;
        private object m_Tag;
        private Image m_Image;
        private CheckState m_CheckState;
        private bool m_IsSplit;
        #endregion

        public Node()
        {
            m_Nodes = new NodeCollection(this);
        }

        public Node(string text) : this()
        {
            m_Text = text;
        }

        #region 属性
        /// <summary>
        /// Set only on the root node of a model.
        /// </summary>
        internal TreeModel Model
        {
            get
            {
                Node node = this;
                while (node.m_Parent != null)
                    node = node.m_Parent;
                return node.m_Model;
            }
            set { m_Model = value; }
        }

        public Collection<Node> Nodes
        {
            get { return m_Nodes; }
        }

        /// <summary>
        /// The node whose Nodes hold this one; for a top-level node the model's Root.
        /// </summary>
        public Node Parent
        {
            get { return m_Parent; }
        }

        /// <summary>
        /// Position among the parent's nodes, or -1 without a parent.
        /// </summary>
        public int Index
        {
            get { return m_Parent == null ? -1 : m_Parent.Nodes.IndexOf(this); }
        }

        /// <summary>
        /// The next sibling, or null for the last one.
        /// </summary>
        public Node NextNode
        {
            get
            {
                int index = Index;
                if (index >= 0 && index + 1 < m_Parent.Nodes.Count)
                    return m_Parent.Nodes[index + 1];
                return null;
            }
        }

        /// <summary>
        /// The previous sibling, or null for the first one.
        /// </summary>
        public Node PreviousNode
        {
            get
            {
                int index = Index;
                if (index > 0)
                    return m_Parent.Nodes[index - 1];
                return null;
            }
        }

        public string Text
        {
            get { return m_Text; }
            set { m_Text = value; NotifyChanged(); }
        }

        public object Tag
        {
            get { return m_Tag; }
            set { m_Tag = value; }
        }

        public Image Image
        {
            get { return m_Image; }
            set { m_Image = value; NotifyChanged(); }
        }

        public CheckState CheckState
        {
            get { return m_CheckState; }
            set { m_CheckState = value; NotifyChanged(); }
        }

        /// <summary>
        /// When set, the tree draws a divider line below this node's row.
        /// </summary>
        public bool IsSplit
        {
            get { return m_IsSplit; }
            set { m_IsSplit = value; NotifyChanged(); }
        }
        #endregion

        #region 方法
        private void NotifyChanged()
        {
            TreeModel model = Model;
            if (model != null && m_Parent != null)
                model.OnChanged(TreeModelChange.NodeChanged, m_Parent, this, -1);
        }

        /// <summary>
        /// The text, or, for a node without text (a separator row), the string of its Tag.
        /// </summary>
        public override string ToString()
        {
            if (string.IsNullOrEmpty(m_Text) && m_Tag != null)
                return m_Tag.ToString();
            return m_Text;
        }
        #endregion

        #region NodeCollection
        /// <summary>
        /// Child list that keeps Parent up to date and reports every change to the model.
        /// </summary>
        private class NodeCollection : Collection<Node>
        {
            private Node m_Owner;

            public NodeCollection(Node owner)
            {
                m_Owner = owner;
            }

            protected override void InsertItem(int index, Node item)
            {
                if (item == null)
                    throw new ArgumentNullException("item");
                if (item.m_Parent != null)
                    item.m_Parent.Nodes.Remove(item);
                item.m_Parent = m_Owner;
                base.InsertItem(index, item);
                TreeModel model = m_Owner.Model;
                if (model != null)
                    model.OnChanged(TreeModelChange.Inserted, m_Owner, item, index);
            }

            protected override void RemoveItem(int index)
            {
                Node item = this[index];
                base.RemoveItem(index);
                item.m_Parent = null;
                TreeModel model = m_Owner.Model;
                if (model != null)
                    model.OnChanged(TreeModelChange.Removed, m_Owner, item, index);
            }

            protected override void ClearItems()
            {
                while (Count > 0)
                    RemoveItem(Count - 1);
            }

            protected override void SetItem(int index, Node item)
            {
                RemoveItem(index);
                InsertItem(index, item);
            }
        }
        #endregion
    }
    #endregion
}
