/*
 * Checks that the self-drawn base windows place fill-docked content inside their border and below
 * their caption, that the form's padding shifts that area, and which caption buttons each window
 * kind offers. Two nested subclasses expose the protected caption-button list so the tests can
 * read it.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ElraTra.Common.UI;
using Xunit;

namespace Tests.CommonUI
{
    /// <summary>
    /// The self-drawn base windows keep their caption and border clear of docked content, and
    /// offer the caption buttons of their kind.
    /// </summary>
    public class ViewForBaseTests
    {
        /// <summary>
        /// Exposes the protected GetCaptionButtons result of the one-state base.
        /// </summary>
        private class OneState : ViewForOneStateBase
        {
            public IList<CaptionButtonType> Buttons { get { return GetCaptionButtons(); } }
        }

        /// <summary>
        /// Same exposure for the three-state base, so both kinds can be compared in one test.
        /// </summary>
        private class ThreeState : ViewForThreeStateBase
        {
            public IList<CaptionButtonType> Buttons { get { return GetCaptionButtons(); } }
        }

        [Fact]
        public void DockedContentSitsBelowTheCaptionInsideTheBorderAndFollowsPadding()
        {
            using (OneState form = new OneState())
            {
                // With a 354 by 166 client area the panel gets 3 pixels of border left, right and
                // bottom (354 - 3 - 348 = 3, 166 - 24 - 139 = 3) and starts 24 pixels down, below
                // the caption.
                form.ClientSize = new Size(354, 166);
                Panel panel = new Panel { Dock = DockStyle.Fill };
                form.Controls.Add(panel);
                form.PerformLayout();
                Assert.Equal(new Rectangle(3, 24, 348, 139), panel.Bounds);

                // The dialogs of NSuite use Padding(-2) to pull the content two pixels outwards.
                form.Padding = new Padding(-2);
                // Each edge moves out by 2: left 3 becomes 1, top 24 becomes 22, width 348 + 4 =
                // 352 and height 139 + 4 = 143.
                form.PerformLayout();
                Assert.Equal(new Rectangle(1, 22, 352, 143), panel.Bounds);
            }
        }

        [Fact]
        public void OneStateWindowsOnlyCloseWhileThreeStateWindowsAlsoMinimizeAndMaximize()
        {
            using (OneState one = new OneState())
            using (ThreeState three = new ThreeState())
            {
                // Turning on MaximizeBox still leaves a one-state window with Close only.
                one.MaximizeBox = true;
                Assert.Equal(new[] { CaptionButtonType.Close }, one.Buttons);
                Assert.Equal(new[] { CaptionButtonType.Close, CaptionButtonType.Maximize, CaptionButtonType.Minimize }, three.Buttons);
                // Without the control box the three-state window offers no caption buttons at all.
                three.ControlBox = false;
                Assert.Empty(three.Buttons);
            }
        }
    }
}
