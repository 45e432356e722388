using System.Drawing;

namespace ElraTra.Common.UI
{
    /// <summary>
    /// 本库控件的缺省值：扩展属性的分类名、玻璃按钮各状态的颜色结构和禁用时的文字颜色。
    /// </summary>
    public static class DEFAULT
    {
        /// <summary>
        /// 扩展属性在属性窗口中的分类名
        /// </summary>
        public const string EXTPROPERTY = "扩展属性";

        /// <summary>
        /// 禁用状态的文字颜色
        /// </summary>
        public static readonly Color FORECOLORWITHDISABLE = Color.FromArgb(169, 169, 169);

        /// <summary>
        /// 标准状态的颜色结构：浅蓝玻璃
        /// </summary>
        public static readonly ColorStructFor4LevelLinearGradient COLORSTRUCTFOR4LEVELNORMAL = new ColorStructFor4LevelLinearGradient(
            Color.FromArgb(108, 107, 107), Color.FromArgb(200, 255, 255, 255),
            Color.FromArgb(250, 253, 255), Color.FromArgb(236, 243, 250),
            Color.FromArgb(224, 234, 245), Color.FromArgb(230, 238, 248));

        /// <summary>
        /// 悬浮状态的颜色结构
        /// </summary>
        public static readonly ColorStructFor4LevelLinearGradient COLORSTRUCTFOR4LEVELHOVER = new ColorStructFor4LevelLinearGradient(
            Color.FromArgb(80, 155, 190), Color.FromArgb(200, 255, 255, 255),
            Color.FromArgb(239, 246, 250), Color.FromArgb(220, 237, 244),
            Color.FromArgb(201, 224, 231), Color.FromArgb(215, 233, 240));

        /// <summary>
        /// 按下状态的颜色结构
        /// </summary>
        public static readonly ColorStructFor4LevelLinearGradient COLORSTRUCTFOR4LEVELPRESSED = new ColorStructFor4LevelLinearGradient(
            Color.FromArgb(80, 155, 190), Color.FromArgb(150, 255, 255, 255),
            Color.FromArgb(201, 224, 231), Color.FromArgb(188, 215, 226),
            Color.FromArgb(170, 203, 217), Color.FromArgb(239, 246, 250));

        /// <summary>
        /// 禁用状态的颜色结构
        /// </summary>
        public static readonly ColorStructFor4LevelLinearGradient COLORSTRUCTFOR4LEVELDISABLE = new ColorStructFor4LevelLinearGradient(
            Color.FromArgb(187, 187, 187), Color.FromArgb(120, 255, 255, 255),
            Color.FromArgb(228, 228, 228), Color.FromArgb(214, 214, 214),
            Color.FromArgb(200, 200, 200), Color.FromArgb(210, 210, 210));
    }
}
