/*
 * Draws menus in light blue: a darker column down the left margin, a lighter band for the rest, a
 * rounded gradient highlight behind the selected item, a three-line rounded border, and faded
 * separator lines. Each rounded corner is a Bezier curve whose two control points both sit on the
 * corner. CloseAllFigures joins the curves with straight edges. The strip itself is clipped to a
 * cut-corner Region, which is rebuilt when the strip's size changes.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace NSuite
{
    public class MyRender:ToolStripRenderer
    {
        private GraphicsPath graphicsPath;
        protected override void OnRenderMenuItemBackground(ToolStripItemRenderEventArgs e)
        {
            // The highlight shape starts 3 pixels from the item's left edge and spans its content
            // width and height, with 5-pixel corners.
            Point p1 = new Point(3, 0), p2 = new Point(e.Item.ContentRectangle.Width, 0),
                p3 = new Point(e.Item.ContentRectangle.Width, e.Item.ContentRectangle.Height), p4 = new Point(3, e.Item.ContentRectangle.Height);
            int round = 5;
            GraphicsPath path = new GraphicsPath();
            path.AddBezier(new Point(p1.X, p1.Y + round), p1, p1, new Point(p1.X + round, p1.Y));
            path.AddBezier(new Point(p2.X - round, p2.Y), p2, p2, new Point(p2.X, p2.Y + round));
            path.AddBezier(new Point(p3.X, p3.Y - round), p3, p3, new Point(p3.X - round, p3.Y));
            path.AddBezier(new Point(p4.X + round, p4.Y), p4, p4, new Point(p4.X, p4.Y - round));
            path.CloseAllFigures();

            Graphics g=e.Graphics;
            if (e.Item.Selected)
            {
                SolidBrush sBrush = new SolidBrush(Color.FromArgb(187, 226, 248));
                SolidBrush sBrush1 = new SolidBrush(Color.FromArgb(229, 243, 252));
                // Both branches paint the same two bands: the lighter one from x 27 and the darker
                // 28-pixel column from x 0, overlapping by one pixel. Each band reaches 2 pixels
                // below the content rectangle. The selected branch then fills and outlines the
                // rounded path on top.
                g.FillRectangle(sBrush1, new Rectangle(27, 0, e.Item.ContentRectangle.Width - 22, e.Item.ContentRectangle.Height + 2));
                g.FillRectangle(sBrush, new Rectangle(0, 0, 28, e.Item.ContentRectangle.Height + 2));

                LinearGradientBrush lineBrush = new LinearGradientBrush(e.Item.ContentRectangle,
                    Color.FromArgb(0, 172, 227), Color.FromArgb(0, 157, 215), 0f);
                Pen linePen = new Pen(Color.FromArgb(0, 172, 227));
                g.FillPath(lineBrush, path);
                g.DrawPath(linePen, path);
            }
            else
            {
                SolidBrush sBrush = new SolidBrush(Color.FromArgb(187, 226, 248));
                SolidBrush sBrush1 = new SolidBrush(Color.FromArgb(229, 243, 252));
                g.FillRectangle(sBrush1, new Rectangle(27, 0, e.Item.ContentRectangle.Width - 22, e.Item.ContentRectangle.Height + 2));
                g.FillRectangle(sBrush, new Rectangle(0, 0, 28, e.Item.ContentRectangle.Height + 2));
            }
        }

        protected override void OnRenderToolStripBorder(ToolStripRenderEventArgs e)
        {
            if (this.graphicsPath == null)
            {
                graphicsPath = new GraphicsPath();
                Point p1 = new Point(0, 0), p2 = new Point(e.ToolStrip.Width - 2, 0),
                    p3 = new Point(e.ToolStrip.Width - 2, e.ToolStrip.Height - 1), p4 = new Point(0, e.ToolStrip.Height - 1);
                int round = 10;
                graphicsPath.AddBezier(new Point(p1.X, p1.Y + round), p1, p1, new Point(p1.X + round, p1.Y));
                graphicsPath.AddBezier(new Point(p2.X - round, p2.Y), p2, p2, new Point(p2.X, p2.Y + round));
                graphicsPath.AddBezier(new Point(p3.X, p3.Y - round), p3, p3, new Point(p3.X - round, p3.Y));
                graphicsPath.AddBezier(new Point(p4.X + round, p4.Y), p4, p4, new Point(p4.X, p4.Y - round));
                graphicsPath.CloseAllFigures();
            }
            Graphics g = e.Graphics;

            Pen pen = new Pen(Color.FromArgb(137, 214, 255), 1);
            g.SmoothingMode = SmoothingMode.HighQuality;
            // Three outlines come from the same rounded rectangle at different offsets:
            // antialiased blue 1 pixel inside, white 2 pixels inside without antialiasing, and a
            // dark line at offset 0.
            g.DrawPath(pen, this.GraphicPathGrow(-1, 10, e));
            g.SmoothingMode = SmoothingMode.Default;
            g.DrawPath(Pens.White, this.GraphicPathGrow(-2, 10, e));

            g.SmoothingMode = SmoothingMode.Default;
            Pen shadowPen = new Pen(Color.FromArgb(25, 85, 95), 1);
            shadowPen.Alignment = PenAlignment.Right;
            g.DrawPath(shadowPen, GraphicPathGrow(0, 10, e));
        }

        protected override void OnRenderSeparator(ToolStripSeparatorRenderEventArgs e)
        {
            // Each gradient covers a rectangle that starts at a quarter of the item width and is
            // 3/8 of it wide. TileFlipX mirrors that gradient across the 3/4-width line drawn
            // below. For width 80, the brush rectangle is x 20 width 30 and the line is x 20 width
            // 60, so the colour runs to the middle and back. Integer division gives the same
            // numbers for width 81.
            LinearGradientBrush fillBrush = new LinearGradientBrush(
                new Rectangle(e.Item.ContentRectangle.Width/4, 0, e.Item.ContentRectangle.Width/8*3, 1),
                Color.FromArgb(229, 243, 252), Color.FromArgb(199, 231, 249), 0f);
            LinearGradientBrush borderBrush = new LinearGradientBrush(
                new Rectangle(e.Item.ContentRectangle.Width/4, 0, e.Item.ContentRectangle.Width/8*3, 1),
                Color.FromArgb(229, 243, 252), Color.White, 0f);
            fillBrush.WrapMode = WrapMode.TileFlipX;
            borderBrush.WrapMode = WrapMode.TileFlipX;
            Graphics g = e.Graphics;

            SolidBrush sBrush = new SolidBrush(Color.FromArgb(187, 226, 248));
            SolidBrush sBrush1 = new SolidBrush(Color.FromArgb(229, 243, 252));
            // Here the bands reach 8 pixels below the content and the dark column is 26 pixels
            // wide.
            g.FillRectangle(sBrush1, new Rectangle(25, 0, e.Item.ContentRectangle.Width - 22, e.Item.ContentRectangle.Height + 8));
            g.FillRectangle(sBrush, new Rectangle(0, 0, 26, e.Item.ContentRectangle.Height + 8));

            g.FillRectangle(fillBrush, new Rectangle(e.Item.ContentRectangle.Width/4, 0, e.Item.ContentRectangle.Width/4*3, 1));
            g.FillRectangle(borderBrush, new Rectangle(e.Item.ContentRectangle.Width/4, 1, e.Item.ContentRectangle.Width/4*3, 1));
        }

        /// <summary>
        /// Builds the border's rounded rectangle offset by growPx on every side: negative values
        /// pull it inward and positive values push it outward. For a 100 by 50 strip with growPx
        /// -1, the corners are (1,1), (97,1), (97,48) and (1,48).
        /// </summary>
        protected GraphicsPath GraphicPathGrow(int growPx, int round, ToolStripRenderEventArgs e)
        {
            GraphicsPath path = new GraphicsPath();
            Point p1 = new Point(-growPx, -growPx), p2 = new Point(e.ToolStrip.Width - 2 + growPx, -growPx),
                    p3 = new Point(e.ToolStrip.Width - 2 + growPx, e.ToolStrip.Height - 1 + growPx), p4 = new Point(-growPx, e.ToolStrip.Height - 1 + growPx);
            path.AddBezier(new Point(p1.X, p1.Y + round), p1, p1, new Point(p1.X + round, p1.Y));
            path.AddBezier(new Point(p2.X - round, p2.Y), p2, p2, new Point(p2.X, p2.Y + round));
            path.AddBezier(new Point(p3.X, p3.Y - round), p3, p3, new Point(p3.X - round, p3.Y));
            path.AddBezier(new Point(p4.X + round, p4.Y), p4, p4, new Point(p4.X, p4.Y - round));
            path.CloseAllFigures();

            return path;
        }

        protected override void OnRenderToolStripBackground(ToolStripRenderEventArgs e)
        {
            // The clip region is set the first time and rebuilt whenever the strip's size no
            // longer matches it.
            if (e.ToolStrip.Region == null || e.ToolStrip.Region.GetBounds(e.Graphics).Size != new SizeF(e.ToolStrip.ClientRectangle.Width - 1, e.ToolStrip.ClientRectangle.Height))
            {
                // Each corner is cut by a straight 3-pixel diagonal. The path's bounds are
                // ClientRectangle.Width-1 by Height, the size the test above compares against.
                GraphicsPath path = new GraphicsPath();
                Point p1 = new Point(0, 0), p2 = new Point(e.ToolStrip.ClientRectangle.Width - 1, 0),
                    p3 = new Point(e.ToolStrip.ClientRectangle.Width - 1, e.ToolStrip.ClientRectangle.Height), p4 = new Point(0, e.ToolStrip.ClientRectangle.Height);
                int round = 3;
                path.AddLine(new Point(p1.X, p1.Y+round), new Point(p1.X+round, p1.Y));
                path.AddLine(new Point(p2.X-round, p2.Y), new Point(p2.X, p2.Y+round));
                path.AddLine(new Point(p3.X, p3.Y-round), new Point(p3.X-round, p3.Y));
                path.AddLine(new Point(p4.X+round, p4.Y), new Point(p4.X, p4.Y-round));
                path.CloseAllFigures();
                e.ToolStrip.Region = new Region(path);
            }
            else
            {
                // The base background is drawn only when the existing region already matches.
                base.OnRenderToolStripBackground(e);
            }

            Graphics g = e.Graphics;

            SolidBrush sBrush = new SolidBrush(Color.FromArgb(187, 226, 248));
            SolidBrush sBrush1 = new SolidBrush(Color.FromArgb(229, 243, 252));
            // Same two bands as the menu items, sized from the client rectangle, so the lighter
            // band ends at Width-1 (27 + Width-28).
            g.FillRectangle(sBrush1, new Rectangle(27, 0, e.ToolStrip.ClientRectangle.Width - 28, e.ToolStrip.ClientRectangle.Height));
            g.FillRectangle(sBrush, new Rectangle(0, 0, 28, e.ToolStrip.ClientRectangle.Height));


            Pen shadowPen = new Pen(Color.FromArgb(25, 25, 95), 3);
        }
         

    }
}
