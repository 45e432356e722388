// Stand-in for the outside Aga.Controls tree library (and, built with ADVTREE, its renamed copy
// AdvTree.Controls.Tree). This file: the check box node control.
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
    /// <summary>
    /// Check box bound to a CheckState or bool property of the node. With EditEnabled a click
    /// moves it on: unchecked, checked, and with ThreeState indeterminate, then unchecked again.
    /// </summary>
    public class NodeCheckBox : NodeControl
    {
        private const int BoxSize = 13;
        private bool m_ThreeState;

        public bool ThreeState
        {
            get { return m_ThreeState; }
            set { m_ThreeState = value; }
        }

        private CheckState GetCheckState(TreeNodeAdv node)
        {
            object value = GetValue(node);
            if (value is CheckState)
                return (CheckState)value;
            if (value is bool)
                return (bool)value ? CheckState.Checked : CheckState.Unchecked;
            return CheckState.Unchecked;
        }

        internal override Size MeasureSize(TreeNodeAdv node)
        {
            return IsEmpty(node) ? Size.Empty : new Size(BoxSize + 2, BoxSize);
        }

        internal override void Draw(TreeNodeAdv node, Graphics graphics, Rectangle bounds, bool selected)
        {
            if (IsEmpty(node))
                return;
            Rectangle box = new Rectangle(bounds.X, bounds.Y + (bounds.Height - BoxSize) / 2, BoxSize, BoxSize);
            CheckState state = GetCheckState(node);
            if (state == CheckState.Indeterminate)
                ControlPaint.DrawMixedCheckBox(graphics, box, ButtonState.Checked | ButtonState.Flat);
            else
                ControlPaint.DrawCheckBox(graphics, box, (state == CheckState.Checked ? ButtonState.Checked : ButtonState.Normal) | ButtonState.Flat);
        }

        internal override bool IsEmpty(TreeNodeAdv node)
        {
            return GetValue(node) == null;
        }

        internal override void MouseDown(TreeNodeAdv node, MouseEventArgs e)
        {
            if (!EditEnabled || e.Button != MouseButtons.Left || IsEmpty(node))
                return;
            CheckState state = GetCheckState(node);
            if (state == CheckState.Unchecked)
                state = CheckState.Checked;
            else if (state == CheckState.Checked && m_ThreeState)
                state = CheckState.Indeterminate;
            else
                state = CheckState.Unchecked;
            object current = GetValue(node);
            SetValue(node, current is bool ? (object)(state == CheckState.Checked) : state);
            if (Parent != null)
                Parent.Invalidate();
        }
    }
}
