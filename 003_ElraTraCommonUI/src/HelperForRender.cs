/*
 * Draws glass-style backgrounds. CreatePath turns a rectangle and a RoundStyleEx into a square or
 * rounded outline. GetPositions turns one base position into the four gradient stops that
 * RenderBackgroundInternal pairs with the four fill colours of a colour structure.
 * RenderBackgroundInternal fills that outline and then paints its optional layers in a fixed
 * order: sheen, glass glow, outer and inner border, focus frame. Each later layer lies on top of
 * the ones before it.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace ElraTra.Common.UI
{
    /// <summary>
    /// 渲染辅助类：按 RoundStyleEx 生成圆角路径，并以四段渐变颜色结构绘制玻璃风格的背景。
    /// </summary>
    public static class HelperForRender
    {
        #region 路径

        /// <summary>
        /// 生成按边角类型处理过的矩形路径
        /// </summary>
        /// <param name="rect">矩形</param>
        /// <param name="radius">圆角直径</param>
        /// <param name="style">边角类型</param>
        /// <returns>路径</returns>
        public static GraphicsPath CreatePath(Rectangle rect, int radius, RoundStyleEx style)
        {
            GraphicsPath path = new GraphicsPath();
            // A radius larger than the rectangle would give arcs that cross, so it is limited.
            radius = Math.Min(radius, Math.Min(rect.Width, rect.Height));
            // None and BothLeftAndRightAngle both produce a plain rectangle, as does a radius that
            // clamps to zero.
            if (radius <= 0 || style == RoundStyleEx.None || style == RoundStyleEx.BothLeftAndRightAngle)
            {
                path.AddRectangle(rect);
                return path;
            }

            // The top-left arc runs from 180 to 270 degrees and the top-right arc from 270 to 360,
            // so the figure is traced clockwise.
            path.AddArc(rect.X, rect.Y, radius, radius, 180, 90);
            path.AddArc(rect.Right - radius, rect.Y, radius, radius, 270, 90);
            if (style == RoundStyleEx.Top)
            {
                // Top keeps square lower corners: a straight bottom edge from the right corner
                // back to the left one, and GDI+ joins it to the end of the previous arc.
                path.AddLine(rect.Right, rect.Bottom, rect.X, rect.Bottom);
            }
            else
            {
                // All and TopBottom round the bottom pair too.
                path.AddArc(rect.Right - radius, rect.Bottom - radius, radius, radius, 0, 90);
                path.AddArc(rect.X, rect.Bottom - radius, radius, radius, 90, 90);
            }
            // Closes the outline back to the start of the top-left arc.
            path.CloseFigure();
            return path;
        }

        #endregion

        #region 背景

        /// <summary>
        /// 绘制背景：四段渐变填充，可选顶部高光、玻璃光晕、内外两层边框和焦点虚线框
        /// </summary>
        /// <param name="g">画布</param>
        /// <param name="rect">区域</param>
        /// <param name="style">边角类型</param>
        /// <param name="radius">圆角直径</param>
        /// <param name="colors">颜色结构</param>
        /// <param name="positions">四个渐变位置：0、基准位置、分界位置、1</param>
        /// <param name="drawTopEffect">是否画顶部高光</param>
        /// <param name="drawBorder">是否画边框</param>
        /// <param name="drawGlass">是否画玻璃光晕</param>
        /// <param name="drawFocus">是否画焦点框</param>
        /// <param name="focused">是否拥有焦点</param>
        /// <param name="mode">渐变方向</param>
        public static void RenderBackgroundInternal(Graphics g, Rectangle rect, RoundStyleEx style, int radius,
            ColorStructFor4LevelLinearGradient colors, float[] positions, bool drawTopEffect, bool drawBorder,
            bool drawGlass, bool drawFocus, bool focused, LinearGradientMode mode)
        {
            // A rectangle one pixel or less in either direction is left unpainted.
            if (rect.Width <= 1 || rect.Height <= 1)
            {
                return;
            }
            if (drawBorder)
            {
                // The pen draws on the right and bottom edge pixels, so the area shrinks by one to
                // keep the border inside.
                rect.Width -= 1;
                rect.Height -= 1;
            }
            // positions must hold four values that start at 0 and end at 1, matching the four
            // colours below, as GetPositions gives; GDI+ rejects a blend whose stops do not match
            // its colours.
            float basePosition = positions[1];

            using (GraphicsPath path = CreatePath(rect, radius, style))
            {
                // The transparent end colours are placeholders; InterpolationColors replaces them
                // with the four-stop blend.
                using (LinearGradientBrush brush = new LinearGradientBrush(rect, Color.Transparent, Color.Transparent, mode))
                {
                    ColorBlend blend = new ColorBlend();
                    blend.Positions = positions;
                    blend.Colors = new Color[] { colors.ColorForTopBegin, colors.ColorForTopEnd, colors.ColorForBottomBegin, colors.ColorForBottomEnd };
                    brush.InterpolationColors = blend;
                    g.FillPath(brush, path);
                }

                // With base 0.35 and a vertical rectangle 40 high, the sheen covers the top 14
                // pixels. A base of 0 skips the sheen.
                if (drawTopEffect && basePosition > 0f)
                {
                    // A white sheen over the part above the base position.
                    Rectangle top = rect;
                    if (mode == LinearGradientMode.Vertical)
                        top.Height = (int)(rect.Height * basePosition);
                    else
                        top.Width = (int)(rect.Width * basePosition);
                    if (top.Width > 0 && top.Height > 0)
                    {
                        // Rounded styles become Top, so the sheen's lower corners are square where
                        // it meets the gradient.
                        using (GraphicsPath topPath = CreatePath(top, radius, style == RoundStyleEx.None ? RoundStyleEx.None : RoundStyleEx.Top))
                        using (SolidBrush sheen = new SolidBrush(Color.FromArgb(60, 255, 255, 255)))
                        {
                            g.FillPath(sheen, topPath);
                        }
                    }
                }

                // Vertical example: Y 0, height 40, base 0.35 give a glass Y of 14 and a height of
                // 52. The ellipse is then centred on the bottom edge at 40, and only its upper
                // half, from 14 to 40, falls inside the area.
                if (drawGlass && basePosition < 1f)
                {
                    // An ellipse centred on the bottom edge whose upper half glows under the base
                    // position, fading to transparent at its rim.
                    RectangleF glass = rect;
                    if (mode == LinearGradientMode.Vertical)
                    {
                        glass.Y = rect.Y + rect.Height * basePosition;
                        glass.Height = (rect.Height - rect.Height * basePosition) * 2;
                    }
                    else
                    {
                        glass.X = rect.X + rect.Width * basePosition;
                        glass.Width = (rect.Width - rect.Width * basePosition) * 2;
                    }
                    if (glass.Width > 0 && glass.Height > 0)
                    {
                        using (GraphicsPath glassPath = new GraphicsPath())
                        {
                            glassPath.AddEllipse(glass);
                            using (PathGradientBrush glassBrush = new PathGradientBrush(glassPath))
                            {
                                glassBrush.CenterColor = Color.FromArgb(120, Color.White);
                                glassBrush.SurroundColors = new Color[] { Color.FromArgb(0, Color.White) };
                                // The old clip is saved, narrowed to the outline so the glow
                                // cannot spill past rounded corners, and restored after the fill.
                                Region clip = g.Clip;
                                g.SetClip(path, CombineMode.Intersect);
                                g.FillPath(glassBrush, glassPath);
                                g.Clip = clip;
                            }
                        }
                    }
                }

                if (drawBorder)
                {
                    using (Pen pen = new Pen(colors.ColorForBorderOuter))
                    {
                        g.DrawPath(pen, path);
                    }
                    // The inner border is one pixel inside the outer border and uses its own
                    // colour, giving a two-tone edge.
                    Rectangle inner = rect;
                    inner.Inflate(-1, -1);
                    using (GraphicsPath innerPath = CreatePath(inner, radius, style))
                    using (Pen pen = new Pen(colors.ColorForBorderInner))
                    {
                        g.DrawPath(pen, innerPath);
                    }
                }

                if (drawFocus && focused)
                {
                    Rectangle focus = rect;
                    // The focus frame is inset three pixels and drawn dotted, one pixel on and two
                    // off.
                    focus.Inflate(-3, -3);
                    using (GraphicsPath focusPath = CreatePath(focus, radius, style))
                    using (Pen pen = new Pen(Color.Black))
                    {
                        pen.DashPattern = new float[] { 1f, 2f };
                        g.DrawPath(pen, focusPath);
                    }
                }
            }
        }

        /// <summary>
        /// 由基准位置得出四个渐变位置：0、基准、分界、1。基准 0.95 以下分界取 0.4 与基准的较大者。
        /// </summary>
        /// <param name="basePosition">基准位置，0 到 1</param>
        /// <returns>渐变位置</returns>
        public static float[] GetPositions(float basePosition)
        {
            basePosition = Math.Max(0f, Math.Min(1f, basePosition));
            // Base values up to 0.95 split at whichever of 0.4 and the base is larger; higher
            // bases split at the base itself. For example, 0.35 gives {0, 0.35, 0.4, 1}, 0.6 gives
            // {0, 0.6, 0.6, 1}, 0.97 gives {0, 0.97, 0.97, 1}, and -0.2 is clamped to 0 and gives
            // {0, 0, 0.4, 1}.
            float split = Math.Min(1f, Math.Max(basePosition, basePosition <= 0.95f ? 0.4f : basePosition));
            return new float[] { 0f, basePosition, split, 1f };
        }

        #endregion
    }
}
