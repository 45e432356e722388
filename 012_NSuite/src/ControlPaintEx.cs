using System.Drawing;
using System.Drawing.Drawing2D;

namespace NSuite
{
    /// <summary>
    /// Painting helpers beside RenderHelper: the glass highlight drawn over a gradient background.
    /// </summary>
    internal static class ControlPaintEx
    {
        #region DrawGlass

        /// <summary>
        /// Draws a white glass highlight: an ellipse filling glassRect, opaque to alphaCenter at its
        /// centre and fading to alphaSurround at its edge.
        /// </summary>
        /// <param name="g">The surface to draw on.</param>
        /// <param name="glassRect">The bounds of the glass ellipse.</param>
        /// <param name="alphaCenter">Alpha (0-255) at the centre.</param>
        /// <param name="alphaSurround">Alpha (0-255) at the edge.</param>
        internal static void DrawGlass(Graphics g, RectangleF glassRect, int alphaCenter, int alphaSurround)
        {
            if (glassRect.Width <= 0 || glassRect.Height <= 0)
            {
                return;
            }
            using (GraphicsPath path = new GraphicsPath())
            {
                path.AddEllipse(glassRect);
                using (PathGradientBrush brush = new PathGradientBrush(path))
                {
                    brush.CenterColor = Color.FromArgb(alphaCenter, Color.White);
                    brush.SurroundColors = new Color[] { Color.FromArgb(alphaSurround, Color.White) };
                    brush.CenterPoint = new PointF(glassRect.X + glassRect.Width / 2, glassRect.Y + glassRect.Height / 2);
                    g.FillPath(brush, path);
                }
            }
        }

        #endregion
    }
}
