using System.Drawing;
using System.Windows.Forms;

namespace NSuite
{
    #region SkinForm(皮肤窗口)

    /// <summary>
    /// 皮肤窗口：由 SkinForm*RenderEventArgs 携带，供绘制边框、背景、标题条和控制按钮的处理程序使用。
    /// </summary>
    public class SkinForm : Form
    {
        private SkinFormColorTable _colorTable = new SkinFormColorTable();

        /// <summary>
        /// 皮肤窗口颜色表。
        /// </summary>
        public SkinFormColorTable ColorTable
        {
            get { return _colorTable; }
            set { _colorTable = value ?? new SkinFormColorTable(); }
        }
    }

    #endregion

    #region SkinFormBackgroundRenderEventArgs(背景绘制事件参数)

    /// <summary>
    /// 背景绘制事件参数。
    /// </summary>
    public class SkinFormBackgroundRenderEventArgs : PaintEventArgs
    {
        private SkinForm _skinForm;

        /// <summary>
        /// 初始化 <see cref="SkinFormBackgroundRenderEventArgs"/> 类的新实例。
        /// </summary>
        /// <param name="skinForm">皮肤窗口。</param>
        /// <param name="g">绘图图面。</param>
        /// <param name="clipRect">剪辑矩形。</param>
        public SkinFormBackgroundRenderEventArgs(SkinForm skinForm, Graphics g, Rectangle clipRect)
            : base(g, clipRect)
        {
            _skinForm = skinForm;
        }

        /// <summary>
        /// 皮肤窗口。
        /// </summary>
        public SkinForm SkinForm
        {
            get { return _skinForm; }
        }
    }

    #endregion

    #region SkinFormCaptionRenderEventArgs(标题条绘制事件参数)

    /// <summary>
    /// 标题条绘制事件参数。
    /// </summary>
    public class SkinFormCaptionRenderEventArgs : PaintEventArgs
    {
        private SkinForm _skinForm;
        private bool _active;

        /// <summary>
        /// 初始化 <see cref="SkinFormCaptionRenderEventArgs"/> 类的新实例。
        /// </summary>
        /// <param name="skinForm">皮肤窗口。</param>
        /// <param name="g">绘图图面。</param>
        /// <param name="clipRect">剪辑矩形。</param>
        /// <param name="active">是否激活。</param>
        public SkinFormCaptionRenderEventArgs(SkinForm skinForm, Graphics g, Rectangle clipRect, bool active)
            : base(g, clipRect)
        {
            _skinForm = skinForm;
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

    #region SkinFormControlBoxRenderEventArgs(控制按钮绘制事件参数)

    /// <summary>
    /// 控制按钮（最小化、最大化、关闭）绘制事件参数。
    /// </summary>
    public class SkinFormControlBoxRenderEventArgs : PaintEventArgs
    {
        private SkinForm _skinForm;
        private bool _active;

        /// <summary>
        /// 初始化 <see cref="SkinFormControlBoxRenderEventArgs"/> 类的新实例。
        /// </summary>
        /// <param name="skinForm">皮肤窗口。</param>
        /// <param name="g">绘图图面。</param>
        /// <param name="clipRect">按钮矩形。</param>
        /// <param name="active">是否激活。</param>
        public SkinFormControlBoxRenderEventArgs(SkinForm skinForm, Graphics g, Rectangle clipRect, bool active)
            : base(g, clipRect)
        {
            _skinForm = skinForm;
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
