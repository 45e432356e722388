// Stand-in for the outside Aga.Controls tree library (and, built with ADVTREE, its renamed copy
// AdvTree.Controls.Tree). This file: the icon node controls.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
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
    #region NodeIcon
    /// <summary>
    /// Shows the Image of the bound property, vertically centred in the row.
    /// </summary>
    public class NodeIcon : NodeControl
    {
        private ImageScaleMode m_ScaleMode = ImageScaleMode.Clip;

        public ImageScaleMode ScaleMode
        {
            get { return m_ScaleMode; }
            set { m_ScaleMode = value; }
        }

        protected virtual Image GetIcon(TreeNodeAdv node)
        {
            return GetValue(node) as Image;
        }

        /// <summary>
        /// ShrinkOnly scales an image taller than maxHeight down, keeping its proportions.
        /// </summary>
        private Size FitSize(Image image, int maxHeight)
        {
            Size size = image.Size;
            if (m_ScaleMode == ImageScaleMode.ShrinkOnly && maxHeight > 0 && size.Height > maxHeight)
                size = new Size(Math.Max(1, size.Width * maxHeight / size.Height), maxHeight);
            return size;
        }

        internal override Size MeasureSize(TreeNodeAdv node)
        {
            Image image = GetIcon(node);
            if (image == null)
                return Size.Empty;
            int maxHeight = (Parent != null && !Parent.AutoRowHeight) ? Parent.RowHeight : 0;
            return FitSize(image, maxHeight);
        }

        internal override void Draw(TreeNodeAdv node, Graphics graphics, Rectangle bounds, bool selected)
        {
            Image image = GetIcon(node);
            if (image == null)
                return;
            Size size = FitSize(image, bounds.Height);
            Rectangle target = new Rectangle(bounds.X, bounds.Y + (bounds.Height - size.Height) / 2, size.Width, size.Height);
            GraphicsState state = graphics.Save();
            graphics.SetClip(bounds, CombineMode.Intersect);
            graphics.DrawImage(image, target);
            graphics.Restore(state);
        }

        internal override bool IsEmpty(TreeNodeAdv node)
        {
            return GetIcon(node) == null;
        }
    }
    #endregion

    #region NodeStateIcon
    /// <summary>
    /// State icon; in this stand-in it shows the bound image like NodeIcon (the program creates
    /// one per tree but never adds it to NodeControls).
    /// </summary>
    public class NodeStateIcon : NodeIcon
    {
    }
    #endregion
}
