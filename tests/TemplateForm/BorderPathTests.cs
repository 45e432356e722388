/*
 * Paints Template_Suspend_BaseForm's border into an off-screen bitmap and reads single pixels to
 * see which corners are rounded. PaintedForm routes OnPaint onto a white bitmap, Drawn sorts a
 * pixel into border or background by its colour, and the theory sets each corner pixel against
 * that corner's flag. The last fact checks GraphicsPathHelper.CreatePath on its own for the
 * zero-radius case.
 */
using System.Drawing;
using System.Windows.Forms;
using TemplateForm;
using Xunit;

namespace Tests.Templates
{
    /// <summary>
    /// The border that Template_Suspend_BaseForm paints: square corners carry the border colour,
    /// rounded ones leave the corner pixel untouched.
    /// </summary>
    public class BorderPathTests
    {
        private class PaintedForm : Template_Suspend_BaseForm
        {
            public Bitmap PaintBorder()
            {
                Bitmap bitmap = new Bitmap(ClientSize.Width, ClientSize.Height);
                using (Graphics g = Graphics.FromImage(bitmap))
                {
                    // A white background fails the Drawn check, because its green channel is 255,
                    // so any pixel the paint leaves alone reads as not drawn.
                    g.Clear(Color.White);
                    OnPaint(new PaintEventArgs(g, ClientRectangle));
                }
                return bitmap;
            }
        }

        private static bool Drawn(Bitmap bitmap, int x, int y)
        {
            Color c = bitmap.GetPixel(x, y);
            // The red border passes. A half blend of red and white has G near 128 and still
            // counts.
            return c.R > 200 && c.G < 160;
        }

        [Theory]
        [InlineData(RoundStyleFlags.None)]
        [InlineData(RoundStyleFlags.LeftTop)]
        [InlineData(RoundStyleFlags.RightTop)]
        [InlineData(RoundStyleFlags.LeftBottom)]
        [InlineData(RoundStyleFlags.RightBottom)]
        [InlineData(RoundStyleFlags.LeftTop | RoundStyleFlags.RightBottom)]
        [InlineData(RoundStyleFlags.All)]
        public void OnlyTheNamedCornersAreRounded(RoundStyleFlags style)
        {
            using (PaintedForm form = new PaintedForm())
            {
                form.ClientSize = new Size(100, 60);
                form.ColorBorder = Color.Red;
                form.WidthFormBorder = 2;
                form.Radius = 16;
                form.RoundStyleBorder = style;
                using (Bitmap bitmap = form.PaintBorder())
                {
                    // A corner pixel carries the border only when its flag is clear. With All,
                    // none of the four do, and with None, all four do.
                    Assert.Equal((style & RoundStyleFlags.LeftTop) == 0, Drawn(bitmap, 0, 0));
                    Assert.Equal((style & RoundStyleFlags.RightTop) == 0, Drawn(bitmap, 99, 0));
                    Assert.Equal((style & RoundStyleFlags.LeftBottom) == 0, Drawn(bitmap, 0, 59));
                    Assert.Equal((style & RoundStyleFlags.RightBottom) == 0, Drawn(bitmap, 99, 59));
                    // The sides stay inside the window: the middle of the right and bottom edges
                    // carry the border.
                    Assert.True(Drawn(bitmap, 99, 30));
                    Assert.True(Drawn(bitmap, 50, 59));
                }
            }
        }

        [Fact]
        public void RadiusBelowOneGivesSquareCorners()
        {
            // Radius 0 with every corner flagged still gives square corners. The path's points
            // include (99, 59), one pixel inside the 100 by 60 size.
            using (System.Drawing.Drawing2D.GraphicsPath path = GraphicsPathHelper.CreatePath(new Rectangle(0, 0, 100, 60), 0, RoundStyleFlags.All))
            {
                Assert.Contains(new PointF(0, 0), path.PathPoints);
                Assert.Contains(new PointF(99, 59), path.PathPoints);
            }
        }
    }
}
