/*
 * A panel that, once IsActiveExtProperty is on, paints a vertical four-stop gradient over its
 * normal drawing through HelperForRender. The stops come from GetPositions(BasePosition), the
 * shape from RoundStyle and Radius, and the optional border from IsDrawBorder. Sheen, glass and
 * focus are always off here. Every property setter stores its value and calls Invalidate, so any
 * change repaints at once. Radius and BasePosition are clamped as they are set.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace ElraTra.Common.UI
{
    /// <summary>
    /// 以四段渐变颜色结构填充的面板。IsActiveExtProperty 为 false 时与普通 Panel 一样只画 BackColor。
    /// </summary>
    [ToolboxBitmap(typeof(Panel))]
    public class PanelWithFillStyle : Panel
    {
        #region 成员变量

        /// <summary>
        /// 使用扩展属性
        /// </summary>
        private bool m_IsActiveExtProperty = false;

        /// <summary>
        /// 是否画边框
        /// </summary>
        private bool m_IsDrawBorder = false;

        /// <summary>
        /// 圆角直径
        /// </summary>
        private int m_Radius = 4;

        /// <summary>
        /// 边角类型
        /// </summary>
        private RoundStyleEx m_RoundStyle = RoundStyleEx.All;

        /// <summary>
        /// 渐变基准位置
        /// </summary>
        private float m_BasePosition = 0.35f;

        /// <summary>
        /// 颜色结构
        /// </summary>
        private ColorStructFor4LevelLinearGradient m_ColorStructFor4LevelLinearGradient = DEFAULT.COLORSTRUCTFOR4LEVELNORMAL;

        #endregion

        #region 构造函数

        /// <summary>
        /// 初始化一个新的 ElraTra.Common.UI.PanelWithFillStyle 类的实例。
        /// </summary>
        public PanelWithFillStyle()
        {
            // UserPaint and AllPaintingInWmPaint route all drawing through OnPaint. ResizeRedraw
            // repaints the whole panel on resize, since the gradient depends on its size.
            // OptimizedDoubleBuffer draws off screen first so the layers do not flicker.
            SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw
                | ControlStyles.SupportsTransparentBackColor | ControlStyles.AllPaintingInWmPaint
                | ControlStyles.OptimizedDoubleBuffer, true);
        }

        #endregion

        #region 公有属性

        /// <summary>
        /// 使用扩展属性（渐变填充、圆角、边框）
        /// </summary>
        [Category(DEFAULT.EXTPROPERTY), DefaultValue(false), Description("使用扩展属性.")]
        public bool IsActiveExtProperty
        {
            get { return m_IsActiveExtProperty; }
            set
            {
                m_IsActiveExtProperty = value;
                Invalidate();
            }
        }

        /// <summary>
        /// 是否画内外两层边框
        /// </summary>
        [Category(DEFAULT.EXTPROPERTY), DefaultValue(false), Description("是否画边框.")]
        public bool IsDrawBorder
        {
            get { return m_IsDrawBorder; }
            set
            {
                m_IsDrawBorder = value;
                Invalidate();
            }
        }

        /// <summary>
        /// 圆角直径
        /// </summary>
        [Category(DEFAULT.EXTPROPERTY), DefaultValue(4), Description("边角类型不为 None 时的圆角直径.")]
        public int Radius
        {
            get { return m_Radius; }
            set
            {
                // Negative values become 0, and CreatePath then draws square corners whatever
                // RoundStyle says.
                m_Radius = value < 0 ? 0 : value;
                Invalidate();
            }
        }

        /// <summary>
        /// 边角类型
        /// </summary>
        [Category(DEFAULT.EXTPROPERTY), DefaultValue(typeof(RoundStyleEx), "1"), Description("边角类型.")]
        public RoundStyleEx RoundStyle
        {
            get { return m_RoundStyle; }
            set
            {
                m_RoundStyle = value;
                Invalidate();
            }
        }

        /// <summary>
        /// 渐变基准位置，上半段与下半段的分界，0 到 1
        /// </summary>
        [Category(DEFAULT.EXTPROPERTY), DefaultValue(0.35f), Description("基准位置,上下两段渐变的分界.")]
        public float BasePosition
        {
            get { return m_BasePosition; }
            set
            {
                // Values are clamped to 0 through 1, so 1.5 is stored as 1 and -0.2 as 0.
                m_BasePosition = Math.Max(0f, Math.Min(1f, value));
                Invalidate();
            }
        }

        /// <summary>
        /// 填充用的颜色结构
        /// </summary>
        [Category(DEFAULT.EXTPROPERTY), Description("填充用的颜色结构.")]
        public ColorStructFor4LevelLinearGradient ColorStructFor4LevelLinearGradient
        {
            get { return m_ColorStructFor4LevelLinearGradient; }
            set
            {
                m_ColorStructFor4LevelLinearGradient = value;
                Invalidate();
            }
        }

        #endregion

        #region 重写系统方法

        /// <summary>
        /// 扩展属性启用时以颜色结构填充
        /// </summary>
        /// <param name="e"></param>
        protected override void OnPaint(PaintEventArgs e)
        {
            // base.OnPaint runs first, so anything Paint handlers draw lies under the gradient
            // when the extended mode is on.
            base.OnPaint(e);
            if (!m_IsActiveExtProperty)
            {
                return;
            }
            // Anti-aliasing is used only for rounded shapes; with square corners, None keeps the
            // edges crisp.
            using (new TemplateForm.SmoothingModeGraphics(e.Graphics, m_RoundStyle == RoundStyleEx.None ? SmoothingMode.None : SmoothingMode.AntiAlias))
            {
                // The gradient fills the whole client area; only the border flag comes from the
                // panel, and the three boolean arguments after it stay false.
                HelperForRender.RenderBackgroundInternal(e.Graphics, ClientRectangle, m_RoundStyle, m_Radius,
                    m_ColorStructFor4LevelLinearGradient, HelperForRender.GetPositions(m_BasePosition),
                    false, m_IsDrawBorder, false, false, false, LinearGradientMode.Vertical);
            }
        }

        #endregion
    }
}
