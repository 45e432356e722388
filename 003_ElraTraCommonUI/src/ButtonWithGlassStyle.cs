/*
 * Draws a WinForms button with a custom gradient background, an optional image and text, and falls
 * back to the built-in button painting while IsActiveExtProperty is false. The mouse overrides
 * move the internal ControlState between Normal, Hover and Pressed, and each property setter calls
 * Invalidate, so OnPaint runs again. PaintImplement picks a color set through CurrentColorStruct
 * from Enabled and ControlState. It passes that set, with the gradient stops from Positions, to
 * HelperForRender. It then lays out the image and text with CalculateRect and draws them using
 * flags from GetTextFormatFlags. The constructor must apply the control styles before it makes the
 * background transparent.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using TemplateForm;
namespace ElraTra.Common.UI
{
    /// <summary>
    /// Reuses the standard Button icon for this control in the designer toolbox.
    /// </summary>
    [ToolboxBitmap(typeof(Button))]
    public class ButtonWithGlassStyle : Button
    {
        #region ExtProperty

        /// <summary>
        /// False by default, so a new button paints exactly like a plain Button until this is
        /// switched on.
        /// </summary>
        private bool m_IsActiveExtProperty = false;
        /// <summary>
        /// 使用扩展属性
        /// </summary>
        [Category(DEFAULT.EXTPROPERTY)]
        [Browsable(true)]
        [DefaultValue(false)]
        [Description("使用扩展属性.")]
        public bool IsActiveExtProperty
        {
            get { return m_IsActiveExtProperty; }
            set
            {
                // The equality guard skips the repaint when the same value is assigned again.
                if (m_IsActiveExtProperty != value)
                {
                    m_IsActiveExtProperty = value;
                    Invalidate();
                }
            }
        }

        /// <summary>
        /// Only the mouse overrides write this. CurrentColorStruct reads it to choose colors, and
        /// CalculateRect reads it to apply the one-pixel pressed offset.
        /// </summary>
        private ControlState m_ControlState = ControlState.Normal;
        /// <summary>
        /// 当前状态
        /// </summary>
        internal ControlState ControlState
        {
            get { return m_ControlState; }
            set
            {
                if (m_ControlState != value)
                {
                    m_ControlState = value;
                    Invalidate();
                }
            }
        }

        private bool m_IsTopEffect = true;
        /// <summary>
        /// 是否启用顶部效果
        /// </summary>
        [Category(DEFAULT.EXTPROPERTY)]
        [Browsable(true)]
        [DefaultValue(true)]
        [Description("显示顶部效果.")]
        public bool IsTopEffect
        {
            get { return m_IsTopEffect; }
            set
            {
                // Unlike IsActiveExtProperty, there is no equality check here, so assigning the
                // current value still triggers a repaint. The same holds for the other effect
                // flags and the color-structure setters.
                m_IsTopEffect = value;
                Invalidate();
            }
        }

        private bool m_IsGlassEffect = true;
        /// <summary>
        /// 是否启用玻璃效果
        /// </summary>
        [Category(DEFAULT.EXTPROPERTY)]
        [Browsable(true)]
        [DefaultValue(true)]
        [Description("显示玻璃效果.")]
        public bool IsGlassEffect
        {
            get { return m_IsGlassEffect; }
            set
            {
                m_IsGlassEffect = value;
                Invalidate();
            }
        }

        private bool m_IsBorderEffect = true;
        /// <summary>
        /// 是否启用边框效果
        /// </summary>
        [Category(DEFAULT.EXTPROPERTY)]
        [Browsable(true)]
        [DefaultValue(true)]
        [Description("显示边效果.")]
        public bool IsBorderEffect
        {
            get { return m_IsBorderEffect; }
            set
            {
                m_IsBorderEffect = value;
                Invalidate();
            }
        }

        private bool m_IsFocusEffect = false;
        /// <summary>
        /// 是否启用焦点效果
        /// </summary>
        [Category(DEFAULT.EXTPROPERTY)]
        [Browsable(true)]
        [DefaultValue(false)]
        [Description("显示焦点效果.")]
        public bool IsFocusEffect
        {
            get { return m_IsFocusEffect; }
            set
            {
                m_IsFocusEffect = value;
                Invalidate();
            }
        }

        /// <summary>
        /// Corner radius handed to HelperForRender along with RoundStyle. The setter keeps it at 4
        /// or more.
        /// </summary>
        private int m_Radius = 4;
        /// <summary>
        /// 按钮边角的半径
        /// </summary>
        [Category(DEFAULT.EXTPROPERTY)]
        [Browsable(true)]
        [DefaultValue(4)]
        [Description("按钮边角类型 RoundStyle!= None 时边角半径.")]
        public int Radius
        {
            get { return m_Radius; }
            set
            {
                if (m_Radius != value)
                {
                    // Values below 4 are raised to 4. For example, assigning 1 stores 4. The guard
                    // compares the raw value, so assigning 2 while 4 is stored still passes the
                    // check, stores 4 again and repaints.
                    m_Radius = (value < 4 ? 4 : value);
                    Invalidate();
                }
            }
        }

        private RoundStyleEx m_RoundStyle = RoundStyleEx.All;
        /// <summary>
        /// 边角类型
        /// </summary>
        [Category(DEFAULT.EXTPROPERTY)]
        [Browsable(true)]
        [DefaultValue(typeof(RoundStyleEx), "1")]
        [Description("按钮边角类型.")]
        public RoundStyleEx RoundStyle
        {
            get { return m_RoundStyle; }
            set
            {
                if (m_RoundStyle != value)
                {
                    m_RoundStyle = value;
                    Invalidate();
                }
            }
        }

        /// <summary>
        /// These two fields must agree. The initial array is what the stop formula in the
        /// BasePosition setter yields for 0.35.
        /// </summary>
        private float m_BasePosition = 0.35f;
        private float[] m_Positions = new float[] { 0f, 0.35f, 0.4f, 1f };
        /// <summary>
        /// 实现效果的基准线的位置
        /// </summary>
        [Category(DEFAULT.EXTPROPERTY)]
        [Browsable(true)]
        [DefaultValue(0.35f)]
        [Description("基准位置,控制顶部效果,玻璃效果,渐变效果的分界.")]
        public float BasePosition
        {
            get { return m_BasePosition; }
            set
            {
                if (m_BasePosition != value)
                {
                    // The value is clamped into [0, 1] before the stops are rebuilt. For example,
                    // 1.2 becomes 1, the split becomes (1 + 1) / 2 = 1, and the stops are { 0, 1,
                    // 1, 1 }. A base of 0.97 gives a split of 0.985.
                    if (value < 0f)
                        m_BasePosition = 0f;
                    else if (value > 1f)
                        m_BasePosition = 1f;
                    else
                        m_BasePosition = value;
                    // The stops are 0, the base, a second split, and 1. The split is 0.05 past the base,
                    // or halfway to 1 once the base passes 0.95. For example, base 0.35 gives { 0, 0.35, 0.4, 1 }.
                    m_Positions = new float[4] { 0f, m_BasePosition, m_BasePosition <= 0.95 ? m_BasePosition + 0.05f : (m_BasePosition + 1f) / 2f, 1f };
                    Invalidate();
                }
            }
        }
        /// <summary>
        /// Rebuilds the stop array from m_BasePosition on every read, overwrites the cached field,
        /// and returns that same array. PaintImplement passes the result to the renderer on every
        /// paint.
        /// </summary>
        internal float[] Positions
        { get { m_Positions = new float[4] { 0f, m_BasePosition, m_BasePosition <= 0.95 ? m_BasePosition + 0.05f : (m_BasePosition + 1f) / 2f, 1f }; return m_Positions; } }

        private int m_ImageWidth = 18;
        /// <summary>
        /// 按钮包含的图片宽度
        /// </summary>
        [Category(DEFAULT.EXTPROPERTY)]
        [Browsable(true)]
        [DefaultValue(18)]
        [Description("按钮包含的图片宽度.")]
        public int ImageWidth
        {
            get { return m_ImageWidth; }
            set
            {
                if (value != m_ImageWidth)
                {
                    // The minimum is 12. CalculateRect uses this one value as both the width and
                    // the height of the square image area.
                    m_ImageWidth = (value < 12) ? 12 : value;
                    Invalidate();
                }
            }
        }

        /// <summary>
        /// Each state's default colors come from DEFAULT. CurrentColorStruct chooses among the four
        /// at paint time.
        /// </summary>
        private ColorStructFor4LevelLinearGradient m_ColorStructForNormal = DEFAULT.COLORSTRUCTFOR4LEVELNORMAL;
        /// <summary>
        /// 按钮处于Normal状态时的颜色结构
        /// </summary>
        [Category(DEFAULT.EXTPROPERTY)]
        [Browsable(true)]
        [Description("标准状态时的颜色结构.")]
        public ColorStructFor4LevelLinearGradient ColorStructForNormal
        {
            get { return m_ColorStructForNormal; }
            set
            {
                m_ColorStructForNormal = value;
                Invalidate();
            }
        }

        private ColorStructFor4LevelLinearGradient m_ColorStructForHover = DEFAULT.COLORSTRUCTFOR4LEVELHOVER;
        /// <summary>
        /// 按钮处于Hover状态时的颜色结构
        /// </summary>
        [Category(DEFAULT.EXTPROPERTY)]
        [Browsable(true)]
        [Description("悬浮状态时的颜色结构.")]
        public ColorStructFor4LevelLinearGradient ColorStructForHover
        {
            get { return m_ColorStructForHover; }
            set
            {
                m_ColorStructForHover = value;
                Invalidate();
            }
        }

        private ColorStructFor4LevelLinearGradient m_ColorStructForPressed = DEFAULT.COLORSTRUCTFOR4LEVELPRESSED;
        /// <summary>
        /// 按钮处于Pressed状态时的颜色结构
        /// </summary>
        [Category(DEFAULT.EXTPROPERTY)]
        [Browsable(true)]
        [Description("按下状态时的颜色结构.")]
        public ColorStructFor4LevelLinearGradient ColorStructForPressed
        {
            get { return m_ColorStructForPressed; }
            set
            {
                m_ColorStructForPressed = value;
                Invalidate();
            }
        }

        private ColorStructFor4LevelLinearGradient m_ColorStructForDisable = DEFAULT.COLORSTRUCTFOR4LEVELDISABLE;
        /// <summary>
        /// 按钮处于Disable状态时的颜色结构
        /// </summary>
        [Category(DEFAULT.EXTPROPERTY)]
        [Browsable(true)]
        [Description("Disable状态时的颜色结构.")]
        public ColorStructFor4LevelLinearGradient ColorStructForDisable
        {
            get { return m_ColorStructForDisable; }
            set
            {
                m_ColorStructForDisable = value;
                Invalidate();
            }
        }

        /// <summary>
        /// Enabled takes priority over the mouse state, so a disabled button always uses the
        /// Disable colors. Hover and Pressed have their own sets, and Normal or any other state
        /// falls to the Normal set.
        /// </summary>
        internal ColorStructFor4LevelLinearGradient CurrentColorStruct
        {
            get
            {
                if (Enabled)
                {
                    switch (ControlState)
                    {
                        case ControlState.Hover:
                            return ColorStructForHover;
                        case ControlState.Pressed:
                            return ColorStructForPressed;
                        default:
                            return ColorStructForNormal;
                    }
                }
                return ColorStructForDisable;
            }
        }

        #endregion

        /// <summary>
        /// InitStyles must run before InitControls, because a transparent BackColor is accepted
        /// only once SupportsTransparentBackColor is on.
        /// </summary>
        public ButtonWithGlassStyle()
        {
            InitStyles();
            InitControls();
        }

        #region Features
        private void InitStyles()
        {
            // UserPaint makes the control raise OnPaint instead of letting the system draw it.
            // ResizeRedraw repaints the whole button when its size changes. The double-buffer
            // flags reduce flicker while the gradient is redrawn.
            SetStyle(ControlStyles.UserPaint |
                    ControlStyles.ResizeRedraw |
                    ControlStyles.SupportsTransparentBackColor |
                    ControlStyles.AllPaintingInWmPaint |
                    ControlStyles.DoubleBuffer |
                    ControlStyles.OptimizedDoubleBuffer, true);
            UpdateStyles();
        }

        /// <summary>
        /// Assigning Color.Transparent relies on the SupportsTransparentBackColor style already set
        /// by InitStyles. WinForms rejects a transparent back color without that style.
        /// </summary>
        private void InitControls()
        {
            //设置背景透明
            BackColor = Color.Transparent;
        }


        #region OnMouse
        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            ControlState = ControlState.Hover;
        }

        /// <summary>
        /// This repeats what OnMouseEnter already set. Because the ControlState setter ignores an
        /// unchanged value, it causes no extra repaint.
        /// </summary>
        protected override void OnMouseHover(EventArgs e)
        {
            base.OnMouseHover(e);
            ControlState = ControlState.Hover;
        }

        /// <summary>
        /// Leaving the control returns it to Normal even while the left button is still held down.
        /// </summary>
        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            //当前未按下
            ControlState = ControlState.Normal;
        }

        /// <summary>
        /// Only a single left click presses the button. A second click of a double-click (Clicks ==
        /// 2) and any other mouse button leave the state unchanged.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            //当前区域内按下鼠标
            if (e.Button == MouseButtons.Left && e.Clicks == 1)
            {
                ControlState = ControlState.Pressed;
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (e.Button == MouseButtons.Left && e.Clicks == 1)
            {
                // Releasing inside the client area shows Hover, because the pointer is still over
                // the button. Releasing after dragging outside shows Normal.
                if (ClientRectangle.Contains(e.Location))
                {
                    ControlState = ControlState.Hover;
                }
                else
                {
                    ControlState = ControlState.Normal;
                }
            }
        }
        #endregion

        /// <summary>
        /// Both the color set and the text color depend on Enabled, so a change must repaint.
        /// </summary>
        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);
            Invalidate();
        }


        protected override void OnPaint(PaintEventArgs e)
        {
            // The background is painted first on both paths, so the transparent BackColor shows
            // the parent behind the rounded corners.
            base.OnPaintBackground(e);
            if (IsActiveExtProperty)
            {
                PaintImplement(e);
            }
            else
            {
                base.OnPaint(e);
            }
        }


        /// <summary>
        /// Virtual so that a subclass can replace the custom drawing. Any exception during layout
        /// or drawing is caught, its message is written to the console, and the paint ends early.
        /// </summary>
        protected virtual void PaintImplement(PaintEventArgs e)
        {
            try
            {
                Graphics g = e.Graphics;
                Rectangle rectImage, rectText;
                CalculateRect(out rectImage, out rectText);

                using (SmoothingModeGraphics smooth = new SmoothingModeGraphics(g))
                {
                    #region 渲染背景
                    // Forwards every appearance setting, plus the current Focused flag, to the
                    // shared renderer. The gradient always runs vertically for this button.
                    HelperForRender.RenderBackgroundInternal
                    (
                        g,
                        ClientRectangle,
                        RoundStyle,
                        Radius,
                        CurrentColorStruct,
                        Positions,
                        IsTopEffect,
                        IsBorderEffect,
                        IsGlassEffect,
                        IsFocusEffect,
                        Focused,
                        LinearGradientMode.Vertical
                    );
                    #endregion
                    #region 渲染图片
                    if (Image != null)
                    {
                        // The whole source image is scaled into the ImageWidth square, so bilinear
                        // interpolation smooths images that are not already that size.
                        g.InterpolationMode = InterpolationMode.HighQualityBilinear;
                        g.DrawImage(Image, rectImage, 0, 0, Image.Width, Image.Height, GraphicsUnit.Pixel);
                    }
                    #endregion
                    #region 渲染文本
                    // A disabled button ignores ForeColor and uses the shared disabled text color.
                    Color foreColor = (Enabled ? ForeColor : DEFAULT.FORECOLORWITHDISABLE);
                    TextRenderer.DrawText(g, Text, Font, rectText, foreColor, GetTextFormatFlags(TextAlign, RightToLeft == RightToLeft.Yes));
                    #endregion
                }
            }
            catch (Exception e1)
            {
                Console.WriteLine("excepton = {0}", e1.Message);
            }
        }
        #endregion

        #region helper
        /// <summary>
        /// Lays out the image square and the text area with 2-pixel margins. For example, at Width
        /// 100, Height 30, ImageWidth 18 and ImageBeforeText, the image is (2, 6, 18, 18) and the
        /// text is (22, 0, 76, 30).
        /// </summary>
        public virtual void CalculateRect(out Rectangle rectangleForImage, out Rectangle rectangleForText)
        {
            rectangleForImage = Rectangle.Empty;
            rectangleForText = Rectangle.Empty;
            // With no image, the text takes the full height and the full width minus 2-pixel
            // margins on both sides. The image rectangle stays Empty.
            if (Image == null)
            {
                rectangleForText = new Rectangle(2, 0, Width - 4, Height);
            }
            else
            {
                // TextImageRelation is a flags enum. A combined value matches none of these cases
                // and leaves both rectangles Empty.
                switch (TextImageRelation)
                {
                    // The image sits at the left and is centered vertically, while the text spans
                    // the whole button and is drawn over it.
                    case TextImageRelation.Overlay:
                        {
                            //居中
                            rectangleForImage = new Rectangle(2, (Height - ImageWidth) / 2, ImageWidth, ImageWidth);
                            rectangleForText = new Rectangle(2, 0, Width - 4, Height);
                        }
                        break;
                    case TextImageRelation.ImageAboveText:
                        {
                            rectangleForImage = new Rectangle((Width - ImageWidth) / 2, 2, ImageWidth, ImageWidth);
                            // The text area starts at the image's bottom edge and stops 2 pixels
                            // above the control's bottom.
                            rectangleForText = new Rectangle(2, rectangleForImage.Bottom, Width, Height - rectangleForImage.Bottom - 2);

                        }
                        break;
                    case TextImageRelation.ImageBeforeText:
                        {
                            rectangleForImage = new Rectangle(2, (Height - ImageWidth) / 2, ImageWidth, ImageWidth);
                            rectangleForText = new Rectangle(rectangleForImage.Right + 2, 0, Width - rectangleForImage.Right - 4, Height);
                        }
                        break;
                    case TextImageRelation.TextAboveImage:
                        {
                            rectangleForImage = new Rectangle((Width - ImageWidth) / 2, Height - ImageWidth - 2, ImageWidth, ImageWidth);
                            // The image is anchored 2 pixels above the bottom. The text fills from
                            // y = 2 down to 2 pixels above the image.
                            rectangleForText = new Rectangle(0, 2, Width, rectangleForImage.Y - 2);
                        }
                        break;
                    case TextImageRelation.TextBeforeImage:
                        {
                            rectangleForImage = new Rectangle(Width - ImageWidth - 2, (Height - ImageWidth) / 2, ImageWidth, ImageWidth);
                            // The image is right-aligned with a 2-pixel margin, and the text ends
                            // 2 pixels before the image.
                            rectangleForText = new Rectangle(2, 0, rectangleForImage.X - 2, Height);
                        }
                        break;
                }

                // Mirrors each rectangle horizontally with X = Width - Right. In the 100-wide
                // example, the image at X 2 (Right 20) moves to X 80, and the text at X 22 (Right
                // 98) moves to X 2.
                if (RightToLeft == RightToLeft.Yes)
                {
                    rectangleForImage.X = Width - rectangleForImage.Right;
                    rectangleForText.X = Width - rectangleForText.Right;
                    if (ControlState == ControlState.Pressed)
                    {
                        rectangleForImage.X -= 1;
                        rectangleForImage.Y -= 1;
                        rectangleForText.X -= 1;
                        rectangleForText.Y -= 1;
                    }
                }
            }
            // A pressed button shifts its content one pixel down and to the right, giving a
            // pushed-in look. The image is left alone when it is Empty, that is, when there is no
            // image.
            if (ControlState == ControlState.Pressed)
            {
                if (rectangleForImage != Rectangle.Empty)
                {
                    rectangleForImage.X += 1;
                    rectangleForImage.Y += 1;
                }
                rectangleForText.X += 1;
                rectangleForText.Y += 1;
            }

        }

        /// <summary>
        /// Maps a ContentAlignment to TextRenderer flags. Left and top alignment add nothing,
        /// because they are the flag defaults. With right-to-left on, Right is already set, so
        /// MiddleLeft becomes SingleLine | WordBreak | Right | RightToLeft | VerticalCenter.
        /// </summary>
        internal static TextFormatFlags GetTextFormatFlags(ContentAlignment alignment, bool rightToleft)
        {
            //从确保单行显示,自动折行来配置//从ContentAlignment ->TextFormatFlags 的转换   
            TextFormatFlags flags = (TextFormatFlags.SingleLine | TextFormatFlags.WordBreak);
            if (rightToleft)
            {
                flags |= TextFormatFlags.Right | TextFormatFlags.RightToLeft;
            }

            switch (alignment)
            {
                case ContentAlignment.BottomCenter:
                    flags |= TextFormatFlags.Bottom | TextFormatFlags.HorizontalCenter;
                    break;
                case ContentAlignment.BottomLeft:
                    flags |= TextFormatFlags.Bottom;
                    break;
                case ContentAlignment.BottomRight:
                    flags |= TextFormatFlags.Bottom | TextFormatFlags.Right;
                    break;
                case ContentAlignment.MiddleCenter:
                    flags |= TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter;
                    break;
                case ContentAlignment.MiddleLeft:
                    flags |= TextFormatFlags.VerticalCenter;
                    break;
                case ContentAlignment.MiddleRight:
                    flags |= TextFormatFlags.Right | TextFormatFlags.VerticalCenter;
                    break;
                case ContentAlignment.TopCenter:
                    flags |= TextFormatFlags.HorizontalCenter;
                    break;
                case ContentAlignment.TopLeft:
                    break;
                case ContentAlignment.TopRight:
                    flags |= TextFormatFlags.Right;
                    break;
            }

            return flags;
        }
        #endregion


    }


}
