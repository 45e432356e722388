// Stand-in for the outside Aga.Controls tree library (and, built with ADVTREE, its renamed copy
// AdvTree.Controls.Tree). This file: the base of the node controls, which measure and draw one
// part of a node's row (icon, check box, text) from a property of the model node.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
#if ADVTREE
using AdvTree.Controls.Tree;
#else
using Aga.Controls.Tree;
#endif

#if ADVTREE
namespace AdvTree.Controls.Tree.NodeControls
#else
namespace Aga.Controls.Tree.NodeControls
#endif
{
    #region NodeControl
    /// <summary>
    /// One part of a row. The tree lays its NodeControls out left to right, each after its
    /// LeftMargin, and asks each to draw itself for every visible node.
    /// </summary>
    public abstract class NodeControl : Component
    {
        #region 字段
        private TreeViewAdv m_Parent;
        private int m_LeftMargin;
        private object m_ParentColumn;
        private IToolTipProvider m_ToolTipProvider;
        private string m_DataPropertyName = string.Empty;
        private bool m_EditEnabled;
        #endregion

        #region 属性
        /// <summary>
        /// The tree this control was added to.
        /// </summary>
        [Browsable(false)]
        public TreeViewAdv Parent
        {
            get { return m_Parent; }
            internal set { m_Parent = value; }
        }

        public int LeftMargin
        {
            get { return m_LeftMargin; }
            set { m_LeftMargin = value; }
        }

        /// <summary>
        /// Column the control belongs to in a tree with columns. This stand-in draws no columns,
        /// so the value is only kept.
        /// </summary>
        public object ParentColumn
        {
            get { return m_ParentColumn; }
            set { m_ParentColumn = value; }
        }

        /// <summary>
        /// Gives this control's tool tip; without one the tree's DefaultToolTipProvider is asked.
        /// </summary>
        public IToolTipProvider ToolTipProvider
        {
            get { return m_ToolTipProvider; }
            set { m_ToolTipProvider = value; }
        }

        /// <summary>
        /// Name of the model node's property this control shows. A property that a subclass
        /// redeclares (new) is taken from the most derived class.
        /// </summary>
        public string DataPropertyName
        {
            get { return m_DataPropertyName; }
            set { m_DataPropertyName = value ?? string.Empty; }
        }

        /// <summary>
        /// Whether the user may change the value through this control (the check box toggles on
        /// click). Text is not edited in place by this stand-in.
        /// </summary>
        public bool EditEnabled
        {
            get { return m_EditEnabled; }
            set { m_EditEnabled = value; }
        }
        #endregion

        #region 绘制
        internal abstract Size MeasureSize(TreeNodeAdv node);

        internal abstract void Draw(TreeNodeAdv node, Graphics graphics, Rectangle bounds, bool selected);

        /// <summary>
        /// True when the control has nothing to show for the node.
        /// </summary>
        internal abstract bool IsEmpty(TreeNodeAdv node);

        internal virtual void MouseDown(TreeNodeAdv node, MouseEventArgs e)
        {
        }
        #endregion

        #region 数据绑定
        protected object GetValue(TreeNodeAdv node)
        {
            PropertyInfo property = FindProperty(node);
            return property == null ? null : property.GetValue(node.Tag, null);
        }

        protected void SetValue(TreeNodeAdv node, object value)
        {
            PropertyInfo property = FindProperty(node);
            if (property != null && property.CanWrite)
                property.SetValue(node.Tag, value, null);
        }

        private PropertyInfo FindProperty(TreeNodeAdv node)
        {
            if (node == null || node.Tag == null || m_DataPropertyName.Length == 0)
                return null;
            for (Type type = node.Tag.GetType(); type != null; type = type.BaseType)
            {
                PropertyInfo property = type.GetProperty(m_DataPropertyName,
                    BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);
                if (property != null && property.GetIndexParameters().Length == 0)
                    return property;
            }
            return null;
        }
        #endregion
    }
    #endregion

    #region DrawEventArgs
    /// <summary>
    /// Raised by a text control before it draws a node: the handler may change Font and TextColor.
    /// </summary>
    public class DrawEventArgs : EventArgs
    {
        private TreeNodeAdv m_Node;
        private Font m_Font;
        private Color m_TextColor;
        private string m_Text;

        internal DrawEventArgs(TreeNodeAdv node, Font font, Color textColor, string text)
        {
            m_Node = node;
            m_Font = font;
            m_TextColor = textColor;
            m_Text = text;
        }

        public TreeNodeAdv Node
        {
            get { return m_Node; }
        }

        public Font Font
        {
            get { return m_Font; }
            set { m_Font = value; }
        }

        public Color TextColor
        {
            get { return m_TextColor; }
            set { m_TextColor = value; }
        }

        public string Text
        {
            get { return m_Text; }
        }
    }
    #endregion
}
