// Stand-in for the outside Aga.Controls tree library (and, built with ADVTREE, its renamed copy
// AdvTree.Controls.Tree). This file: the text node control.
using System;
using System.Drawing;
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
    #region BaseTextControl
    /// <summary>
    /// Shows the string of the bound property in one line. DrawText lets the owner pick the font
    /// and colour per node; the row is measured with the same choice.
    /// </summary>
    public abstract class BaseTextControl : NodeControl
    {
        private const TextFormatFlags TextFlags = TextFormatFlags.SingleLine | TextFormatFlags.NoPrefix
            | TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.EndEllipsis;

        private Font m_Font;
        private bool m_IncrementalSearchEnabled;

        public event EventHandler<DrawEventArgs> DrawText;

        #region 属性
        /// <summary>
        /// Font of the text; by default the tree's font.
        /// </summary>
        public Font Font
        {
            get
            {
                if (m_Font != null)
                    return m_Font;
                return Parent != null ? Parent.Font : Control.DefaultFont;
            }
            set { m_Font = value; }
        }

        /// <summary>
        /// When set, typing on the tree selects the next node whose text starts with the keys typed.
        /// </summary>
        public bool IncrementalSearchEnabled
        {
            get { return m_IncrementalSearchEnabled; }
            set { m_IncrementalSearchEnabled = value; }
        }
        #endregion

        #region 方法
        internal string GetLabel(TreeNodeAdv node)
        {
            object value = GetValue(node);
            return value == null ? string.Empty : value.ToString();
        }

        private DrawEventArgs CreateDrawArgs(TreeNodeAdv node, bool selected)
        {
            Color color = Parent != null ? Parent.ForeColor : SystemColors.ControlText;
            if (selected && Parent != null && !Parent.HasSelectionGradient)
                color = SystemColors.HighlightText;
            DrawEventArgs args = new DrawEventArgs(node, Font, color, GetLabel(node));
            if (DrawText != null)
                DrawText(this, args);
            if (args.Font == null)
                args.Font = Font;
            return args;
        }

        internal override Size MeasureSize(TreeNodeAdv node)
        {
            DrawEventArgs args = CreateDrawArgs(node, node.IsSelected);
            if (args.Text.Length == 0)
                return Size.Empty;
            Size size = TextRenderer.MeasureText(args.Text, args.Font, Size.Empty, TextFlags);
            return new Size(size.Width + 2, size.Height);
        }

        internal override void Draw(TreeNodeAdv node, Graphics graphics, Rectangle bounds, bool selected)
        {
            DrawEventArgs args = CreateDrawArgs(node, selected);
            if (args.Text.Length > 0)
                TextRenderer.DrawText(graphics, args.Text, args.Font, bounds, args.TextColor, TextFlags);
        }

        internal override bool IsEmpty(TreeNodeAdv node)
        {
            return GetLabel(node).Length == 0;
        }
        #endregion
    }
    #endregion

    #region NodeTextBox
    /// <summary>
    /// Text node control.
    /// </summary>
    public class NodeTextBox : BaseTextControl
    {
    }
    #endregion
}
