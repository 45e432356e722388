/*
 * Two color tables derived from DefaultColorTable. Each holds one static six-color gradient struct
 * and returns it for both the active and the deactivated caption, so a caption is drawn the same
 * whether or not its window has focus. The NSuite table uses four-argument ARGB colors, one of
 * them partly transparent. The wizard table uses three-argument RGB colors, which are fully
 * opaque.
 */
using ElraTra.Common.UI;
using System.Drawing;

namespace NSuite
{
    public class ColorTableForNSuite : DefaultColorTable
    {
        /// <summary>
        /// Static, so every instance of this table and anything else reading the field share one
        /// gradient struct. The second color has alpha 200, so it is partly transparent.
        /// </summary>
        public static ColorStructFor4LevelLinearGradient COLORSTRUCTFORCAPTIONACTIVE = new ColorStructFor4LevelLinearGradient(Color.FromArgb(255, 228, 236, 249), Color.FromArgb(200, 255, 255, 255), Color.FromArgb(255, 228, 236, 249), Color.FromArgb(255, 215, 228, 246), Color.FromArgb(255, 228, 236, 249), Color.FromArgb(255, 152, 197, 220));
        public override ColorStructFor4LevelLinearGradient ColorStructForCaptionActive
        {
            get
            {
                return COLORSTRUCTFORCAPTIONACTIVE;
            }
        }

        /// <summary>
        /// Returns the same struct as the active caption, so an inactive window's caption looks
        /// identical to an active one.
        /// </summary>
        public override ColorStructFor4LevelLinearGradient ColorStructForCaptionDeActive
        {
            get
            {
                return COLORSTRUCTFORCAPTIONACTIVE;
            }
        }

        public ColorTableForNSuite()
        {
        }
    }
    public class ColorTableForWizard : DefaultColorTable
    {
        /// <summary>
        /// Color.FromArgb with three arguments sets alpha to 255, so all six colors here are
        /// opaque.
        /// </summary>
        public static ColorStructFor4LevelLinearGradient COLORSTRUCTFORCAPTIONACTIVE = new ColorStructFor4LevelLinearGradient(Color.FromArgb(0, 92, 139), Color.FromArgb(199, 225, 251), Color.FromArgb(173, 212, 243), Color.FromArgb(111, 182, 226), Color.FromArgb(173, 212, 243), Color.FromArgb(111, 182, 226));
        public override ColorStructFor4LevelLinearGradient ColorStructForCaptionActive
        {
            get
            {
                return COLORSTRUCTFORCAPTIONACTIVE;
            }
        }

        /// <summary>
        /// Same struct as the active caption, as in the NSuite table.
        /// </summary>
        public override ColorStructFor4LevelLinearGradient ColorStructForCaptionDeActive
        {
            get
            {
                return COLORSTRUCTFORCAPTIONACTIVE;
            }
        }

        public ColorTableForWizard()
        {
        }
    }
}
