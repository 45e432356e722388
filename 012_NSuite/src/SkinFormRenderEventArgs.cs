/*
 * Defines a color table for skinned windows and the event data passed when a window border is
 * painted. The table's colors are static readonly fields shared by every instance, and each
 * virtual property returns one of them, so a subclass changes a color by overriding its property.
 * The border event data adds the window and an active flag to the Graphics and clip rectangle that
 * PaintEventArgs already carries.
 */
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Windows.Forms;

namespace NSuite
{
    #region SkinFormColorTable(皮肤窗口颜色表)
    /// <summary>
    /// 皮肤窗口颜色表。
    /// </summary>
    public class SkinFormColorTable
    {
        /// <summary>
        /// These colors are built once per process. The three-argument FromArgb gives full opacity.
        /// </summary>
        private static readonly Color _captionActive = Color.FromArgb(191, 219, 255);
        /// <summary>
        /// CaptionActive, CaptionDeactive, Border and Back share the same RGB values, so this
        /// default table gives active and inactive captions the same color.
        /// </summary>
        private static readonly Color _captionDeactive = Color.FromArgb(191, 219, 255);
        private static readonly Color _captionText = Color.FromArgb(47, 79, 79);
        private static readonly Color _border = Color.FromArgb(191, 219, 255);
        /// <summary>
        /// The four-argument FromArgb takes alpha first, so 200 of 255 makes the inner border
        /// partly transparent and it blends with what lies beneath.
        /// </summary>
        private static readonly Color _innerBorder = Color.FromArgb(200, 250, 250, 250);
        private static readonly Color _back = Color.FromArgb(191, 219, 255);
        private static readonly Color _controlBoxActive = Color.FromArgb(51, 153, 204);
        private static readonly Color _controlBoxDeactive = Color.FromArgb(88, 172, 218);
        private static readonly Color _controlBoxHover = Color.FromArgb(37, 114, 151);
        private static readonly Color _controlBoxPressed = Color.FromArgb(27, 84, 111);
        private static readonly Color _controlCloseBoxHover = Color.FromArgb(213, 66, 22);
        private static readonly Color _controlCloseBoxPressed = Color.FromArgb(171, 53, 17);
        /// <summary>
        /// Alpha 128 leaves this border about half transparent.
        /// </summary>
        private static readonly Color _controlBoxInnerBorder = Color.FromArgb(128, 250, 250, 250);

        /// <summary>
        /// 标题条激活颜色。
        /// </summary>

        public virtual Color CaptionActive
        {
            get { return _captionActive; }
        }

        /// <summary>
        /// 标题条非激活颜色。
        /// </summary>
        public virtual Color CaptionDeactive
        {
            get { return _captionDeactive; }
        }

        /// <summary>
        /// 标题条文本颜色。
        /// </summary>
        public virtual Color CaptionText
        {
            get { return _captionText; }
        }

        /// <summary>
        /// 边框颜色。
        /// </summary>
        public virtual Color Border
        {
            get { return _border; }
        }

        /// <summary>
        /// 内边框颜色。
        /// </summary>
        public virtual Color InnerBorder
        {
            get { return _innerBorder; }
        }

        /// <summary>
        /// 背景颜色。
        /// </summary>
        public virtual Color Back
        {
            get { return _back; }
        }

        /// <summary>
        /// 镇屏按钮激活颜色。
        /// </summary>
        public virtual Color ControlBoxActive
        {
            get { return _controlBoxActive; }
        }

        /// <summary>
        /// 镇屏按钮非激活颜色。
        /// </summary>
        public virtual Color ControlBoxDeactive
        {
            get { return _controlBoxDeactive; }
        }

        /// <summary>
        /// 镇屏按钮鼠标悬停时颜色。
        /// </summary>
        public virtual Color ControlBoxHover
        {
            get { return _controlBoxHover; }
        }

        /// <summary>
        /// 镇屏按钮被按下时颜色。
        /// </summary>
        public virtual Color ControlBoxPressed
        {
            get { return _controlBoxPressed; }
        }

        /// <summary>
        /// 关闭窗口按钮鼠标悬停时颜色。
        /// </summary>
        public virtual Color ControlCloseBoxHover
        {
            get { return _controlCloseBoxHover; }
        }

        /// <summary>
        /// 关闭窗口按钮按钮被按下时颜色。
        /// </summary>
        public virtual Color ControlCloseBoxPressed
        {
            get { return _controlCloseBoxPressed; }
        }

        /// <summary>
        /// 镇屏按钮内边框颜色。
        /// </summary>
        public virtual Color ControlBoxInnerBorder
        {
            get { return _controlBoxInnerBorder; }
        }
    }

    #endregion

    #region SkinFormBorderRenderEventArgs(边框绘制事件参数)

    /// <summary>
    /// 边框绘制事件参数。
    /// </summary>
    public class SkinFormBorderRenderEventArgs : PaintEventArgs
    {
        /// <summary>
        /// Both fields are set only in the constructor and exposed read-only, so the event data
        /// does not change after creation.
        /// </summary>
        private SkinForm _skinForm;
        private bool _active;

        /// <summary>
        /// 初始化 <see cref="SkinFormBorderRenderEventArgs"/> 类的新实例。
        /// </summary>
        /// <param name="skinForm">皮肤窗口。</param>
        /// <param name="g">绘图图面。</param>
        /// <param name="clipRect">剪辑矩形。</param>
        /// <param name="active">是否激活。</param>
        public SkinFormBorderRenderEventArgs(SkinForm skinForm, Graphics g, Rectangle clipRect, bool active)
            : base(g, clipRect)
        {
            // base(g, clipRect) hands the graphics and clip rectangle to PaintEventArgs, which
            // exposes them as Graphics and ClipRectangle.
            _skinForm = skinForm;
            // active is a value the caller supplies at construction and does not track later
            // activation changes of the window.
            _active = active;
        }

        /// <summary>
        /// 皮肤窗口。
        /// </summary>
        public SkinForm SkinForm
        {
            get { return _skinForm; }
        }

        /// <summary>
        /// 是否激活。
        /// </summary>
        public bool Active
        {
            get { return _active; }
        }
    }

    #endregion
}
