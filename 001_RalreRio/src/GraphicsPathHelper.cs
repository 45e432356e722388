/*
 * Builds a GraphicsPath outlining a rectangle with a chosen set of rounded corners, for filling or
 * stroking rounded shapes. CreatePath picks the corners from RoundStyle. Each case adds only its
 * arcs and a few straight edges. The path's automatic joining lines and CloseFigure supply the
 * remaining sides. The caller owns the returned path and disposes it.
 */
using System.Drawing;
using System.Drawing.Drawing2D;

namespace RalreRio
{
    #region GraphicsPathHelper(路径辅助类)

    /// <summary>
    /// 路径辅助类。
    /// </summary>
    public static class GraphicsPathHelper
    {
        /// <summary>
        /// 生成圆角矩形路径。
        /// </summary>
        /// <param name="rect">矩形。</param>
        /// <param name="radius">半径。</param>
        /// <param name="style">圆角样式。</param>
        /// <param name="correction">是否修正坐标点。</param>
        /// <returns>圆角矩形路径。</returns>
        public static GraphicsPath CreatePath(Rectangle rect, int radius, RoundStyle style, bool correction)
        {
            // Radius is used as the width and height of each arc's bounding box, so the visible
            // corner curve has a radius of half this value.
            GraphicsPath path = new GraphicsPath();
            // Rectangle.Right and Bottom lie one pixel past the rectangle, so correction moves the
            // right and bottom edges to Right - 1 and Bottom - 1. Example: rect (0, 0, 100, 30),
            // radius 8 and correction true put the top-right arc box at x = 91, so the arc ends at
            // x = 99, the last pixel column.
            int fix = correction ? 1 : 0;
            switch (style)
            {
                #region
                case RoundStyle.None:
                    // None ignores both radius and correction.
                    path.AddRectangle(rect);
                    break;
                case RoundStyle.All:
                    path.AddArc(rect.X, rect.Y, radius, radius, 180, 90);
                    path.AddArc(rect.Right - radius - fix, rect.Y, radius, radius, 270, 90);
                    path.AddArc(rect.Right - radius - fix, rect.Bottom - radius - fix, radius, radius, 0, 90);
                    path.AddArc(rect.X, rect.Bottom - radius - fix, radius, radius, 90, 90);
                    break;
                case RoundStyle.Left:
                    path.AddArc(rect.X, rect.Y, radius, radius, 180, 90);
                    // Only the right edge is added here. The join from the top-left arc to this
                    // line forms the top edge, the join to the bottom-left arc forms the bottom
                    // edge, and CloseFigure draws the left edge.
                    path.AddLine(rect.Right - fix, rect.Y, rect.Right - fix, rect.Bottom - fix);
                    path.AddArc(rect.X, rect.Bottom - radius - fix, radius, radius, 90, 90);
                    break;
                case RoundStyle.Right:
                    path.AddArc(rect.Right - radius - fix, rect.Y, radius, radius, 270, 90);
                    path.AddArc(rect.Right - radius - fix, rect.Bottom - radius - fix, radius, radius, 0, 90);
                    path.AddLine(rect.X, rect.Bottom - fix, rect.X, rect.Y);
                    break;
                case RoundStyle.Top:
                    path.AddArc(rect.X, rect.Y, radius, radius, 180, 90);
                    path.AddArc(rect.Right - radius - fix, rect.Y, radius, radius, 270, 90);
                    path.AddLine(rect.Right - fix, rect.Bottom - fix, rect.X, rect.Bottom - fix);
                    break;
                case RoundStyle.Bottom:
                    path.AddArc(rect.Right - radius - fix, rect.Bottom - radius - fix, radius, radius, 0, 90);
                    path.AddArc(rect.X, rect.Bottom - radius - fix, radius, radius, 90, 90);
                    path.AddLine(rect.X, rect.Y, rect.Right - fix, rect.Y);
                    break;
                case RoundStyle.BottomLeft:
                    path.AddArc(rect.X, rect.Bottom - radius - fix, radius, radius, 90, 90);
                    path.AddLine(rect.X, rect.Y, rect.Right - fix, rect.Y);
                    path.AddLine(rect.Right - fix, rect.Y, rect.Right - fix, rect.Bottom - fix);
                    break;
                case RoundStyle.BottomRight:
                    path.AddArc(rect.Right - radius - fix, rect.Bottom - radius - fix, radius, radius, 0, 90);
                    path.AddLine(rect.X, rect.Bottom - fix, rect.X, rect.Y);
                    path.AddLine(rect.X, rect.Y, rect.Right - fix, rect.Y);
                    break;
                #endregion
            }
            path.CloseFigure();
            return path;
        }
    }

    #endregion
}
