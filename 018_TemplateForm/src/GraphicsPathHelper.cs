using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace TemplateForm
{
    #region GraphicsPathHelper(路径辅助类)

    /// <summary>
    /// 路径辅助类: border paths with rounded corners and the painting shared by the panels.
    /// </summary>
    public static class GraphicsPathHelper
    {
        /// <summary>
        /// 生成圆角矩形路径. The right and bottom sides sit one pixel inside rect, so a 1 px pen
        /// drawn along the path stays within the control. radius is the size of the corner arc's
        /// box, as in NSuite.GraphicsPathHelper; corners not named in style stay square, and a
        /// radius below 1 leaves every corner square.
        /// </summary>
        /// <param name="rect">矩形。</param>
        /// <param name="radius">半径。</param>
        /// <param name="style">圆角样式。</param>
        /// <returns>圆角矩形路径。</returns>
        public static GraphicsPath CreatePath(Rectangle rect, int radius, RoundStyleFlags style)
        {
            GraphicsPath path = new GraphicsPath();
            int left = rect.X;
            int top = rect.Y;
            int right = rect.Right - 1;
            int bottom = rect.Bottom - 1;

            if (radius < 1)
                style = RoundStyleFlags.None;

            // Clockwise from the top-left corner; consecutive arcs and lines are joined by the
            // path itself.
            if ((style & RoundStyleFlags.LeftTop) != 0)
                path.AddArc(left, top, radius, radius, 180, 90);
            else
                path.AddLine(left, top, left, top);

            if ((style & RoundStyleFlags.RightTop) != 0)
                path.AddArc(right - radius, top, radius, radius, 270, 90);
            else
                path.AddLine(right, top, right, top);

            if ((style & RoundStyleFlags.RightBottom) != 0)
                path.AddArc(right - radius, bottom - radius, radius, radius, 0, 90);
            else
                path.AddLine(right, bottom, right, bottom);

            if ((style & RoundStyleFlags.LeftBottom) != 0)
                path.AddArc(left, bottom - radius, radius, radius, 90, 90);
            else
                path.AddLine(left, bottom, left, bottom);

            path.CloseFigure();
            return path;
        }

        /// <summary>
        /// Draws the dotted size grip in the bottom-right corner of the control: three rows of
        /// 2x2 dots, one dot in the top row and three in the bottom row.
        /// </summary>
        public static void PaintSizeGrip(Control control, Graphics g, Color color)
        {
            int right = control.ClientSize.Width - 3;
            int bottom = control.ClientSize.Height - 3;
            using (SolidBrush brush = new SolidBrush(color))
            {
                for (int row = 0; row < 3; row++)
                {
                    for (int col = 0; col <= row; col++)
                    {
                        g.FillRectangle(brush, right - 4 * col - 2, bottom - 4 * (2 - row) - 2, 2, 2);
                    }
                }
            }
        }

        /// <summary>
        /// Paints a two-part gradient surface inside a rounded border (all corners rounded): the
        /// top part, ratio of the height, goes from colorTopBegin to colorTopEnd, the rest from
        /// colorBottomBegin to colorBottomEnd, both at angle. The border runs from colorTopBorder
        /// at the top to colorBottomBorder at the bottom.
        /// </summary>
        public static void PaintGradientControl(Control control, Graphics g,
            Color colorTopBegin, Color colorTopEnd, Color colorBottomBegin, Color colorBottomEnd,
            Color colorTopBorder, Color colorBottomBorder, int radius, float angle, float ratio)
        {
            Rectangle rect = control.ClientRectangle;
            int topHeight = (int)(rect.Height * Math.Max(0F, Math.Min(1F, ratio)));
            Rectangle topRect = new Rectangle(rect.X, rect.Y, rect.Width, topHeight);
            Rectangle bottomRect = new Rectangle(rect.X, rect.Y + topHeight, rect.Width, rect.Height - topHeight);

            using (SmoothingModeGraphics smoothingModeGraphics = new SmoothingModeGraphics(g))
            {
                using (GraphicsPath path = CreatePath(rect, radius, RoundStyleFlags.All))
                {
                    Region oldClip = g.Clip;
                    g.SetClip(path, CombineMode.Intersect);
                    // A gradient brush cannot span an empty rectangle, so an empty part is skipped.
                    if (topRect.Height > 0)
                    {
                        using (LinearGradientBrush brush = new LinearGradientBrush(topRect, colorTopBegin, colorTopEnd, angle))
                            g.FillRectangle(brush, topRect);
                    }
                    if (bottomRect.Height > 0)
                    {
                        using (LinearGradientBrush brush = new LinearGradientBrush(bottomRect, colorBottomBegin, colorBottomEnd, angle))
                            g.FillRectangle(brush, bottomRect);
                    }
                    g.Clip = oldClip;

                    using (LinearGradientBrush borderBrush = new LinearGradientBrush(rect, colorTopBorder, colorBottomBorder, 90F))
                    using (Pen pen = new Pen(borderBrush))
                    {
                        g.DrawPath(pen, path);
                    }
                }
            }
        }
    }

    #endregion
}
