/*
 * Paints button-style backgrounds: a four-stop gradient, an optional light overlay on the top
 * part, an optional glass effect, and an optional double border. Two shorter overloads fill in
 * defaults (corner size 8, split point 0.45) and pass everything on to the full method. The full
 * method takes one of two matching paths, one drawing rounded paths through GraphicsPathHelper and
 * the other plain rectangles. GetColor builds the lighter gradient stops by adding fixed offsets
 * to the base color.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using RalreRio;
namespace NSuite
{
    internal class RenderHelper
    {
        #region RenderBackgroundInternal

        /// <summary>
        /// Uses a corner size of 8 and passes the call on to the next overload.
        /// </summary>
        internal static void RenderBackgroundInternal(Graphics g, Rectangle rect, Color baseColor, Color borderColor,
            Color innerBorderColor, RoundStyle style, bool drawBorder, bool drawGlass, LinearGradientMode mode)
        {
            RenderBackgroundInternal(g, rect, baseColor, borderColor, innerBorderColor, style, 8, drawBorder, drawGlass, mode);
        }

        /// <summary>
        /// Adds the default split point of 0.45, the fraction of the rectangle taken by the lighter
        /// upper part.
        /// </summary>
        internal static void RenderBackgroundInternal(Graphics g, Rectangle rect, Color baseColor, Color borderColor,
            Color innerBorderColor, RoundStyle style, int roundWidth, bool drawBorder, bool drawGlass, LinearGradientMode mode)
        {
            RenderBackgroundInternal(g, rect, baseColor, borderColor, innerBorderColor, style, roundWidth, 0.45f, drawBorder, drawGlass, mode);
        }

        internal static void RenderBackgroundInternal(Graphics g, Rectangle rect,
            Color baseColor, Color borderColor, Color innerBorderColor,
            RoundStyle style, int roundWidth, float basePosition,
            bool drawBorder, bool drawGlass, LinearGradientMode mode)
        {
            // A pen outline covers one pixel beyond Width and Height, so the rectangle shrinks
            // first to keep the border inside the given bounds.
            if (drawBorder)
            {
                rect.Width -= 1;
                rect.Height -= 1;
            }
            // The two transparent colors are only placeholders for the constructor;
            // InterpolationColors replaces them with the blend below.
            using (LinearGradientBrush brush = new LinearGradientBrush(rect, Color.Transparent, Color.Transparent, mode))
            {
                // The gradient starts light (+35,+24,+9 per channel), eases to a smaller lift
                // (+13,+8,+3) at the split point, reaches the plain base color 5% further on, and
                // lightens again at the far end. A base of (100,150,200) gives a first stop of
                // (135,174,209).
                Color[] colors = new Color[]
                    {
                        GetColor(baseColor, 0, 35, 24, 9),
                        GetColor(baseColor, 0, 13, 8, 3),
                        baseColor,
                        GetColor(baseColor, 0, 35, 24, 9)
                    };
                ColorBlend blend = new ColorBlend();
                // Positions have to rise from 0 to 1, so basePosition is assumed to be at most
                // 0.95. The default 0.45 gives 0, 0.45, 0.5, 1.
                blend.Positions = new float[]
                    {
                        0.0f,
                        basePosition,
                        basePosition + 0.05f,
                        1.0f
                    };
                blend.Colors = colors;
                brush.InterpolationColors = blend;

                if (style != RoundStyle.None)
                {
                    using (GraphicsPath path = GraphicsPathHelper.CreatePath(rect, roundWidth, style, false))
                    {
                        g.FillPath(brush, path);
                    }
                    // The white overlay is added only when the base color is fairly opaque (alpha
                    // above 80). For a 30-pixel-high vertical rectangle at 0.45, it covers the top
                    // 13 pixels, since 13.5 is truncated.
                    if (baseColor.A > 80)
                    {
                        Rectangle rectTop = rect;
                        if (mode == LinearGradientMode.Vertical)
                        {
                            rectTop.Height = (int)(rectTop.Height * basePosition);
                        }
                        else
                        {
                            rectTop.Width = (int)(rect.Width * basePosition);
                        }
                        // The overlay always uses RoundStyle.Top, whatever style the full shape
                        // has.
                        using (GraphicsPath path = GraphicsPathHelper.CreatePath(rectTop, roundWidth, RoundStyle.Top, false))
                        {
                            // White at alpha 128 lightens the part beneath it by roughly half.
                            using (Brush b = new SolidBrush(Color.FromArgb(128, 255, 255, 255)))
                            {
                                g.FillPath(b, path);
                            }
                        }
                    }

                    if (drawGlass)
                    {
                        // The glass area starts at the split point and is twice the length of what
                        // remains. For height 30 at 0.45, Y moves down 13.5 and the height becomes
                        // 33, so the area reaches past the bottom edge.
                        RectangleF rectf = rect;
                        if (mode == LinearGradientMode.Vertical)
                        {
                            rectf.Y = rect.Y + rect.Height * basePosition;
                            rectf.Height = (rect.Height - rect.Height * basePosition) * 2;
                        }
                        else
                        {
                            rectf.X = rect.X + rect.Width * basePosition;
                            rectf.Width = (rect.Width - rect.Width * basePosition) * 2;
                        }
                        // The rounded path passes 170 here, while the rectangular path passes 200.
                        ControlPaintEx.DrawGlass(g, rectf, 170, 0);
                    }

                    if (drawBorder)
                    {
                        using (GraphicsPath path = GraphicsPathHelper.CreatePath(rect, roundWidth, style, false))
                        {
                            using (Pen pen = new Pen(borderColor))
                            {
                                g.DrawPath(pen, path);
                            }
                        }
                        // The inner border is drawn one pixel inside the outer one, so the two
                        // outlines sit side by side.
                        rect.Inflate(-1, -1);
                        using (GraphicsPath path = GraphicsPathHelper.CreatePath(rect, roundWidth, style, false))
                        {
                            using (Pen pen = new Pen(innerBorderColor))
                            {
                                g.DrawPath(pen, path);
                            }
                        }
                    }
                }
                else
                {
                    // Plain rectangular version of the same steps, used when style is
                    // RoundStyle.None.
                    g.FillRectangle(brush, rect);
                    if (baseColor.A > 80)
                    {
                        Rectangle rectTop = rect;
                        if (mode == LinearGradientMode.Vertical)
                        {
                            rectTop.Height = (int)(rectTop.Height * basePosition);
                        }
                        else
                        {
                            rectTop.Width = (int)(rect.Width * basePosition);
                        }
                        using (Brush b = new SolidBrush(Color.FromArgb(128, 255, 255, 255)))
                        {
                            g.FillRectangle(b, rectTop);
                        }
                    }
                    if (drawGlass)
                    {
                        RectangleF rectf = rect;
                        if (mode == LinearGradientMode.Vertical)
                        {
                            rectf.Y = rect.Y + rect.Height * basePosition;
                            rectf.Height = (rect.Height - rect.Height * basePosition) * 2;
                        }
                        else
                        {
                            rectf.X = rect.X + rect.Width * basePosition;
                            rectf.Width = (rect.Width - rect.Width * basePosition) * 2;
                        }
                        ControlPaintEx.DrawGlass(g, rectf, 200, 0);
                    }

                    if (drawBorder)
                    {
                        using (Pen pen = new Pen(borderColor))
                        {
                            g.DrawRectangle(pen, rect);
                        }
                        rect.Inflate(-1, -1);
                        using (Pen pen = new Pen(innerBorderColor))
                        {
                            g.DrawRectangle(pen, rect);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Adds each offset to the matching channel and clamps the result to 0–255. Red 240 plus 35
        /// gives 255, not 275, and a negative sum gives 0. All callers pass an alpha offset of 0,
        /// so alpha stays unchanged.
        /// </summary>
        private static Color GetColor(Color colorBase, int a, int r, int g, int b)
        {
            int a0 = colorBase.A;
            int r0 = colorBase.R;
            int g0 = colorBase.G;
            int b0 = colorBase.B;
            if (a + a0 > 255)
            {
                a = 255;
            }
            else
            {
                a = Math.Max(0, a + a0);
            }
            if (r + r0 > 255)
            {
                r = 255;
            }
            else
            {
                r = Math.Max(0, r + r0);
            }
            if (g + g0 > 255)
            {
                g = 255;
            }
            else
            {
                g = Math.Max(0, g + g0);
            }
            if (b + b0 > 255)
            {
                b = 255;
            }
            else
            {
                b = Math.Max(0, b + b0);
            }
            return Color.FromArgb(a, r, g, b);
        }
        #endregion
    }
}
