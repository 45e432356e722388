/*
 * Supplies the caption colour structures for active and inactive windows. Each virtual property
 * returns one of two static values that are built once for the whole type. A subclass overrides
 * either property to supply its own colours while the base values stay as they are.
 */
using System.Drawing;

namespace ElraTra.Common.UI
{
    /// <summary>
    /// 窗体标题栏的缺省颜色表。ProfessionalRender 用它绘制 ViewForBase 的标题栏和边框；
    /// 派生类（如 NSuite 的 ColorTableForNSuite）重写两个颜色结构即可换肤。
    /// </summary>
    public class DefaultColorTable
    {
        /// <summary>
        /// 激活状态的标题栏颜色结构
        /// </summary>
        private static readonly ColorStructFor4LevelLinearGradient COLORSTRUCTFORCAPTIONACTIVE = new ColorStructFor4LevelLinearGradient(
            Color.FromArgb(59, 97, 156), Color.FromArgb(180, 255, 255, 255),
            Color.FromArgb(227, 239, 255), Color.FromArgb(196, 221, 255),
            Color.FromArgb(173, 209, 255), Color.FromArgb(192, 219, 255));

        /// <summary>
        /// 非激活状态的标题栏颜色结构
        /// </summary>
        private static readonly ColorStructFor4LevelLinearGradient COLORSTRUCTFORCAPTIONDEACTIVE = new ColorStructFor4LevelLinearGradient(
            Color.FromArgb(128, 128, 128), Color.FromArgb(180, 255, 255, 255),
            Color.FromArgb(244, 244, 244), Color.FromArgb(228, 228, 228),
            Color.FromArgb(214, 214, 214), Color.FromArgb(224, 224, 224));

        /// <summary>
        /// 激活状态的标题栏颜色结构
        /// </summary>
        public virtual ColorStructFor4LevelLinearGradient ColorStructForCaptionActive
        {
            // Every instance of the base class returns this same static value; overriding the
            // property is the only way to change it.
            get { return COLORSTRUCTFORCAPTIONACTIVE; }
        }

        /// <summary>
        /// 非激活状态的标题栏颜色结构
        /// </summary>
        public virtual ColorStructFor4LevelLinearGradient ColorStructForCaptionDeActive
        {
            // Unlike the active structure, this one uses only grey tones, with the same white
            // alpha overlay.
            get { return COLORSTRUCTFORCAPTIONDEACTIVE; }
        }
    }
}
