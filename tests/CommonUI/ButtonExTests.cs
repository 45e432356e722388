/*
 * Checks that ButtonEx paints a different gradient for each mouse state. A test subclass calls the
 * protected mouse handlers directly, paints into a bitmap and exposes the result. The tests then
 * sample pixels near the top and bottom of a column clear of the text. Each channel of a sampled
 * colour may differ by up to 8 from the colour the button reports for that state. Each test moves
 * one button through its states in order: enter, press, release or disable.
 */
using System.Drawing;
using System.Windows.Forms;
using RalreRio;
using Xunit;

namespace Tests.CommonUI
{
    /// <summary>
    /// RalreRio.ButtonEx paints the gradient of its mouse state.
    /// </summary>
    public class ButtonExTests
    {
        /// <summary>
        /// A ButtonEx driven by the same mouse calls a user's mouse makes, painted into a bitmap.
        /// Top, glass, border and focus effects are off so the samples read the plain gradient.
        /// </summary>
        private class TestButton : ButtonEx
        {
            /// <summary>
            /// With these effects switched off and no rounded corners, the sampled pixels come from
            /// the plain two-colour gradient and nothing else.
            /// </summary>
            public TestButton()
            {
                Size = new Size(80, 40);
                IsTopEffect = false;
                IsGlassEffect = false;
                IsBorderEffect = false;
                IsFocusEffect = false;
                RoundStyle = RoundStyle.None;
            }

            /// <summary>
            /// These call the protected handlers directly, so state changes happen without a
            /// window, a message loop or a real mouse.
            /// </summary>
            public void Enter() { OnMouseEnter(System.EventArgs.Empty); }
            public void Leave() { OnMouseLeave(System.EventArgs.Empty); }
            /// <summary>
            /// The press lands at (10,10), inside the 80×40 button.
            /// </summary>
            public void Press() { OnMouseDown(new MouseEventArgs(MouseButtons.Left, 1, 10, 10, 0)); }
            /// <summary>
            /// The release point is a parameter so a test can let go inside the button at (10,10)
            /// or outside it at (200,10), which is past the 80-pixel width.
            /// </summary>
            public void Release(int x, int y) { OnMouseUp(new MouseEventArgs(MouseButtons.Left, 1, x, y, 0)); }

            /// <summary>
            /// Returns a new bitmap the size of the control, with the whole client area painted;
            /// the caller disposes it.
            /// </summary>
            public Bitmap Paint()
            {
                Bitmap bitmap = new Bitmap(Width, Height);
                using (Graphics g = Graphics.FromImage(bitmap))
                {
                    OnPaint(new PaintEventArgs(g, ClientRectangle));
                }
                return bitmap;
            }
        }

        private static void AssertNear(Color expected, Color actual)
        {
            // Only R, G and B are compared, and each may be off by up to 8. Pixels one row in from
            // the edge sit close to, but not exactly on, the gradient's end colours.
            Assert.True(System.Math.Abs(expected.R - actual.R) <= 8 && System.Math.Abs(expected.G - actual.G) <= 8 && System.Math.Abs(expected.B - actual.B) <= 8,
                "expected about " + expected + " but was " + actual);
        }

        /// <summary>Top and bottom pixels of a column clear of the text.</summary>
        private static void AssertGradient(TestButton button, Color top, Color bottom)
        {
            using (Bitmap bitmap = button.Paint())
            {
                // On the 40-pixel button this samples rows 1 and 38 in column 5, one pixel in from
                // each edge.
                AssertNear(top, bitmap.GetPixel(5, 1));
                AssertNear(bottom, bitmap.GetPixel(5, bitmap.Height - 2));
            }
        }

        [Fact]
        public void EachStatePaintsItsOwnGradient()
        {
            using (TestButton button = new TestButton())
            {
                AssertGradient(button, button.ColorForNormalBegin, button.ColorForNormalEnd);

                button.Enter();
                AssertGradient(button, button.ColorForHoverBegin, button.ColorForHoverEnd);

                button.Press();
                AssertGradient(button, button.ColorForPressedBegin, button.ColorForPressedEnd);

                // The button is disabled while it is still pressed, so this checks that the
                // disabled gradient takes precedence.
                button.Enabled = false;
                AssertGradient(button, button.ColorForDisableBegin, button.ColorForDisableEnd);
            }
        }

        [Fact]
        public void ReleaseInsideHoversAndReleaseOutsideReturnsToNormal()
        {
            using (TestButton button = new TestButton())
            {
                button.Enter();
                button.Press();
                // Releasing at (10,10), which is inside the bounds, returns the button to hover.
                button.Release(10, 10);
                AssertGradient(button, button.ColorForHoverBegin, button.ColorForHoverEnd);

                button.Press();
                // Releasing at x=200, outside the 80-pixel width, returns the button to normal
                // rather than hover.
                button.Release(200, 10);
                AssertGradient(button, button.ColorForNormalBegin, button.ColorForNormalEnd);
            }
        }

        [Fact]
        public void WithoutCustomEffectTheBaseColourDarkensWhenPressed()
        {
            using (TestButton button = new TestButton())
            {
                // With the custom effect off, the button paints a four-stop gradient built from
                // BaseColor instead of the per-state colour pairs.
                button.IsCustomEffect = false;
                button.BaseColor = Color.FromArgb(51, 161, 224);
                int y;
                Color normal, pressed;
                using (Bitmap bitmap = button.Paint())
                {
                    // Between 35 % and 40 % the four-stop gradient holds the base colour.
                    y = (int)(bitmap.Height * 0.375);
                    // For the 40-pixel height, y = (int)(40 × 0.375) = 15. The same row is reused
                    // for the pressed sample.
                    normal = bitmap.GetPixel(5, y);
                }
                button.Press();
                using (Bitmap bitmap = button.Paint())
                {
                    pressed = bitmap.GetPixel(5, y);
                }
                AssertNear(button.BaseColor, normal);
                // Pressed darkens the base by 35/24/9: (51,161,224) becomes (16,137,215).
                AssertNear(Color.FromArgb(16, 137, 215), pressed);
            }
        }
    }
}
