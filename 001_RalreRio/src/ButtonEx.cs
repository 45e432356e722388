/*
 * Defines a Windows Forms button that paints itself. The mouse and focus overrides update a
 * private state and a focus flag. OnPaint turns these into colors, lays out the image and text
 * with CalculateRect, and draws the background through one of two RenderBackgroundInternal
 * overloads before drawing the image and text on top. With IsCustomEffect on, each state has its
 * own begin/end gradient pair and border color; with it off, a four-stop gradient is derived from
 * BaseColor by shifting its channels with GetColor. The optional layers (top highlight, glass
 * ellipse, double border, dashed focus outline) are stacked in a fixed order, so later layers
 * cover earlier ones.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using System.Drawing.Drawing2D;

namespace RalreRio
{
    /// <summary>
    /// 自定义Button控件，增加了圆角设置、自绘等功能
    /// </summary>
    public class ButtonEx : Button
    {
        #region 成员变量

        /// <summary>
        /// 控件状态
        /// </summary>
        private ControlState _controlState;

        /// <summary>
        /// 边角类型
        /// </summary>
        private RoundStyle _roundStyle = RoundStyle.All;
        /// <summary>
        /// 基本颜色
        /// </summary>
        private Color _baseColor = Color.FromArgb(51, 161, 224);
        /// <summary>
        /// Disable颜色
        /// </summary>
        private Color _disableColor = Color.FromArgb(212, 208, 200);
        /// <summary>
        /// 图片宽度
        /// </summary>
        private int _imageWidth = 18;
        /// <summary>
        /// 半径
        /// </summary>
        private int _radius = 4;

        /// <summary>
        /// 显示顶部效果
        /// </summary>
        private bool m_IsTopEffect = true;

        /// <summary>
        /// 显示玻璃效果
        /// </summary>
        private bool m_IsGlassEffect = true;

        /// <summary>
        /// 显示边框效果
        /// </summary>
        private bool m_IsBorderEffect = true;

        /// <summary>
        /// 显示焦点效果
        /// </summary>
        private bool m_IsFocusEffect = true;

        /// <summary>
        /// 获取或设置改窗体是否已经获取继电焦点
        /// </summary>
        private bool m_IsFocus = false;

        /// <summary>
        /// 边框虚线模式
        /// </summary>
        private float[] m_DashPattern = new float[]{1f, 2f};

        /// <summary>
        /// 使用扩展效果
        /// </summary>
        private bool m_IsCustomEffect = true;

        /// <summary>
        /// 正常状态用到的边颜色
        /// </summary>
        private Color m_ColorForNormalBorder = Color.FromArgb(108, 107, 107);

        /// <summary>
        /// 正常状态用到的起始颜色
        /// </summary>
        private Color m_ColorForNormalBegin = Color.FromArgb(250, 253, 255);

        /// <summary>
        /// 正常状态用到的结束颜色
        /// </summary>
        private Color m_ColorForNormalEnd = Color.FromArgb(230, 230, 230);

        /// <summary>
        /// 悬浮状态用到的边颜色
        /// </summary>
        private Color m_ColorForHoverBorder = Color.FromArgb(80, 155, 190);

        /// <summary>
        /// 悬浮状态用到的起始颜色
        /// </summary>
        private Color m_ColorForHoverBegin = Color.FromArgb(239, 246, 250);

        /// <summary>
        /// 悬浮状态用到的结束颜色
        /// </summary>
        private Color m_ColorForHoverEnd = Color.FromArgb(201, 224, 231);

        /// <summary>
        /// 点击状态用到的边颜色
        /// </summary>
        private Color m_ColorForPressedBorder = Color.FromArgb(80, 155, 190);

        /// <summary>
        /// 点击状态用到的起始颜色
        /// </summary>
        private Color m_ColorForPressedBegin = Color.FromArgb(201, 224, 231);

        /// <summary>
        /// 点击状态用到的结束颜色
        /// </summary>
        private Color m_ColorForPressedEnd = Color.FromArgb(239, 246, 250);

        /// <summary>
        /// Disable状态用到的边颜色
        /// </summary>
        private Color m_ColorForDisableBorder = Color.FromArgb(187, 187, 187);

        /// <summary>
        /// Disable状态用到的起始颜色
        /// </summary>
        private Color m_ColorForDisableBegin = Color.FromArgb(228, 228, 228);

        /// <summary>
        /// Disable状态用到的结束颜色
        /// </summary>
        private Color m_ColorForDisableEnd = Color.FromArgb(148, 147, 147);

        #endregion

        #region 构造函数

        /// <summary>
        /// 初始化一个新的 RalreRio.ButtonEx 类的实例。
        /// </summary>
        public ButtonEx()
        {
            // UserPaint hands all drawing to OnPaint, and ResizeRedraw repaints the whole control
            // on each resize so the gradients and corners follow the new size.
            // AllPaintingInWmPaint with OptimizedDoubleBuffer paints into a buffer in one pass to
            // avoid flicker. SupportsTransparentBackColor lets BackColor carry an alpha below 255.
            SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw
                | ControlStyles.SupportsTransparentBackColor | ControlStyles.AllPaintingInWmPaint
                | ControlStyles.OptimizedDoubleBuffer, true);
        }
        #endregion

        #region 公有属性

        /// <summary>
        /// 获取或设置一个值，该值指示该窗体是否显示顶部效果
        /// </summary>
        [DefaultValue(true), Description("显示顶部效果")]
        public bool IsTopEffect
        {
            get { return m_IsTopEffect; }
            set
            {
                m_IsTopEffect = value;
                // Invalidate queues a repaint so the flag change shows at once;
                // RenderBackgroundInternal reads the flag, and the highlight is still skipped when
                // the base color's alpha is 80 or less.
                Invalidate();
            }
        }

        /// <summary>
        /// 获取设置一个值，该值指示要投过的是否显示玻璃效果
        /// </summary>
        [Description("显示玻璃效果"), DefaultValue(true)]
        public bool IsGlassEffect
        {
            get { return m_IsGlassEffect; }
            set
            {
                m_IsGlassEffect = value;
                // Turns the elliptical glass overlay on or off; the change shows on the next
                // paint, which Invalidate requests.
                Invalidate();
            }
        }

        /// <summary>
        /// 获取设置一个值，该值指示该窗体是否显示边效果
        /// </summary>
        [DefaultValue(true), Description("显示边效果")]
        public bool IsBorderEffect
        {
            get { return m_IsBorderEffect; }
            set
            {
                m_IsBorderEffect = value;
                // Turning this off skips both border lines and also skips the one-pixel shrink of
                // the fill rectangle in RenderBackgroundInternal.
                Invalidate();
            }
        }

        /// <summary>
        /// 获取或设置一个值，该值指示该窗体是否显示焦点效果
        /// </summary>
        [DefaultValue(true), Description("显示焦点效果")]
        public bool IsFocusEffect
        {
            get { return m_IsFocusEffect; }
            set
            {
                m_IsFocusEffect = value;
                // Only gates the dashed outline; the outline also needs the control to hold focus,
                // which the focus overrides record.
                Invalidate();
            }
        }

        /// <summary>
        /// 获取或设置主色调
        /// </summary>
        [Description("基本颜色,缺省值 51, 161, 224."), DefaultValue(typeof(Color), "51, 161, 224")]
        public Color BaseColor
        {
            // In the plain path this color seeds the whole gradient after a state-dependent
            // channel shift. In the custom path its alpha only decides whether the top highlight
            // is drawn.
            get { return _baseColor; }
            set
            {
                _baseColor = value;
                Invalidate();
            }
        }

        /// <summary>
        /// 获取或设置自定义效果是否适用
        /// </summary>
        [Description("是否适用扩展效果"), DefaultValue(true)]
        public bool IsCustomEffect
        {
            get { return m_IsCustomEffect; }
            set
            {
                // Selects which RenderBackgroundInternal overload OnPaint calls: the per-state
                // color pairs when true, or the BaseColor-derived gradient when false.
                m_IsCustomEffect = value;
                Invalidate();
            }
        }

        /// <summary>
        /// 正常状态用到的边颜色
        /// </summary>
        [Description("正常状态时的边颜色"), DefaultValue(typeof(Color), "108, 107, 107")]
        public Color ColorForNormalBorder
        {
            get { return m_ColorForNormalBorder; }
            set
            {
                // Used as the outer border when the button is enabled, custom effects are on and
                // the state is neither Hover nor Pressed.
                m_ColorForNormalBorder = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// 正常状态用到的起始颜色
        /// </summary>
        [Description("正常状态时的起始颜色"), DefaultValue(typeof(Color), "250, 253, 255")]
        public Color ColorForNormalBegin
        {
            get { return m_ColorForNormalBegin; }
            set
            {
                // First gradient stop of the normal state, at the top edge for the vertical mode
                // OnPaint uses.
                m_ColorForNormalBegin = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// 正常状态用到的结束颜色
        /// </summary>
        [Description("正常状态时的结束颜色"), DefaultValue(typeof(Color), "230, 230, 230")]
        public Color ColorForNormalEnd
        {
            get { return m_ColorForNormalEnd; }
            set
            {
                // Last gradient stop of the normal state, at the bottom edge.
                m_ColorForNormalEnd = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// 悬浮状态用到的边颜色
        /// </summary>
        [Description("悬浮状态时的边颜色"), DefaultValue(typeof(Color), "80, 155, 190")]
        public Color ColorForHoverBorder
        {
            get { return m_ColorForHoverBorder; }
            set
            {
                // Only stored here; OnPaint reads it on the next repaint, for example the one the
                // ControlState setter requests when the pointer enters.
                m_ColorForHoverBorder = value;
            }
        }

        /// <summary>
        /// 悬浮状态用到的起始颜色
        /// </summary>
        [Description("悬浮状态时的起始颜色"), DefaultValue(typeof(Color), "239, 246, 250")]
        public Color ColorForHoverBegin
        {
            get { return m_ColorForHoverBegin; }
            set
            {
                // Top stop of the hover gradient in the custom path; it is not read when
                // IsCustomEffect is false.
                m_ColorForHoverBegin = value;
            }
        }

        /// <summary>
        /// 悬浮状态用到的结束颜色
        /// </summary>
        [Description("悬浮状态时的结束颜色"), DefaultValue(typeof(Color), "201, 224, 231")]
        public Color ColorForHoverEnd
        {
            get { return m_ColorForHoverEnd; }
            set
            {
                // Bottom stop of the hover gradient.
                m_ColorForHoverEnd = value;
            }
        }

        /// <summary>
        /// 点击状态用到的边颜色
        /// </summary>
        [Description("点击状态时的边颜色"), DefaultValue(typeof(Color), "80, 155, 190")]
        public Color ColorForPressedBorder
        {
            get { return m_ColorForPressedBorder; }
            set
            {
                // Outer border color while the left button is held down on the control.
                m_ColorForPressedBorder = value;
            }
        }

        /// <summary>
        /// 点击状态用到的起始颜色
        /// </summary>
        [Description("点击状态时的起始颜色"), DefaultValue(typeof(Color), "201, 224, 231")]
        public Color ColorForPressedBegin
        {
            get { return m_ColorForPressedBegin; }
            set
            {
                // With the default values the pressed pair is the hover pair reversed, so the
                // gradient flips direction when pressed.
                m_ColorForPressedBegin = value;
            }
        }

        /// <summary>
        /// 点击状态用到的结束颜色
        /// </summary>
        [Description("点击状态时的结束颜色"), DefaultValue(typeof(Color), "239, 246, 250")]
        public Color ColorForPressedEnd
        {
            get { return m_ColorForPressedEnd; }
            set
            {
                // Bottom stop of the pressed gradient, read on the next paint.
                m_ColorForPressedEnd = value;
            }
        }

        /// <summary>
        /// Disable状态用到的边颜色
        /// </summary>
        [Description("Disable状态时的边颜色"), DefaultValue(typeof(Color), "187, 187, 187")]
        public Color ColorForDisableBorder
        {
            get { return m_ColorForDisableBorder; }
            set
            {
                // Outer border used whenever Enabled is false, whatever ControlState holds.
                m_ColorForDisableBorder = value;
            }
        }

        /// <summary>
        /// Disable状态用到的起始颜色
        /// </summary>
        [Description("Disable状态时的起始颜色"), DefaultValue(typeof(Color), "228, 228, 228")]
        public Color ColorForDisableBegin
        {
            get { return m_ColorForDisableBegin; }
            set
            {
                // Top stop of the disabled gradient.
                m_ColorForDisableBegin = value;
            }
        }

        /// <summary>
        /// Disable状态用到的结束颜色
        /// </summary>
        [Description("Disable状态时的结束颜色"), DefaultValue(typeof(Color), "148, 147, 147")]
        public Color ColorForDisableEnd
        {
            get { return m_ColorForDisableEnd; }
            set
            {
                // Bottom stop of the disabled gradient.
                m_ColorForDisableEnd = value;
            }
        }

        /// <summary>
        /// 获取设置禁用状态颜色
        /// </summary>
        [Description("Disable颜色,缺省值 212, 208, 200."), DefaultValue(typeof(Color), "212, 208, 200")]
        public Color DisEnableColor
        {
            // Replaces the base color when Enabled is false. In the plain path it also serves as
            // the border color.
            get { return _disableColor; }
            set
            {
                _disableColor = value;
                Invalidate();
            }
        }

        /// <summary>
        /// 图片宽度
        /// </summary>
        [Description("图片宽度,缺省值 18.最小值 12"), DefaultValue(18)]
        public int ImageWidth
        {
            get { return _imageWidth; }
            set
            {
                // The comparison uses the raw value, so a request below the minimum still runs
                // when it differs from the stored width. For example, setting 5 while the width is
                // 18 stores 12 and repaints.
                if (value != _imageWidth)
                {
                    _imageWidth = (value < 12 ? 12 : value);
                    Invalidate();
                }
            }
        }

        /// <summary>
        /// 获取或设置边角类型
        /// </summary>
        [Description("边角类型, 缺省值 all"), DefaultValue(typeof(RoundStyle), "1")]
        public RoundStyle RoundStyle
        {
            get { return _roundStyle; }
            set
            {
                // The repaint is skipped when the style is unchanged.
                if (_roundStyle != value)
                {
                    _roundStyle = value;
                    Invalidate();
                }
            }
        }

        /// <summary>
        /// 获取或设置边角半径
        /// </summary>
        [Description("半径 缺省值 4"), DefaultValue(4)]
        public int Radius
        {
            get { return _radius; }
            set
            {
                if (_radius != value)
                {
                    // Values below 4 are raised to 4, so 0 or a negative radius is stored as 4.
                    // This value is passed as roundWidth to every path built in
                    // RenderBackgroundInternal.
                    _radius = (value < 4 ? 4 : value);
                    Invalidate();
                }
            }
        }

        /// <summary>
        /// 获取设置按钮状态
        /// </summary>
        internal ControlState ControlState
        {
            // Driven by the mouse overrides below and read by OnPaint and CalculateRect.
            get { return _controlState; }
            set
            {
                // The repaint happens only on a real change, so repeated Hover assignments from
                // MouseEnter and MouseHover cost no extra paint.
                if (_controlState != value)
                {
                    _controlState = value;
                    Invalidate();
                }
            }
        }

        #endregion

        #region 重写系统方法

        /// <summary>
        /// 升起 GotFocus 事件
        /// </summary>
        /// <param name="e"></param>
        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            // Records focus for RenderBackgroundInternal, which draws the dashed outline only when
            // this flag and IsFocusEffect are both true.
            m_IsFocus = true;
        }

        /// <summary>
        /// 升起 LostFocus 事件
        /// </summary>
        /// <param name="e"></param>
        protected override void OnLostFocus(EventArgs e)
        {
            base.OnLostFocus(e);
            // Clearing the flag removes the dashed outline at the next paint.
            m_IsFocus = false;
        }

        /// <summary>
        /// 升起 MouseEnter 事件
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            // Entering the control switches to Hover, which picks the hover colors and darkens the
            // base color in OnPaint.
            ControlState = ControlState.Hover;
        }

        /// <summary>
        /// 升起 MouseHover 事件
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseHover(EventArgs e)
        {
            base.OnMouseHover(e);
            // Reasserts Hover once the pointer rests over the control.
            ControlState = ControlState.Hover;
        }

        /// <summary>
        /// 升起 MouseLeave 事件
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            // Leaving resets to Normal even while the left button is held, so a press dragged out
            // of the control is drawn as Normal.
            ControlState = ControlState.Normal;
        }

        /// <summary>
        /// 升起 MouseDown 事件
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            // Only a single left-button press counts. A right click, or the second press of a
            // double-click (Clicks 2), leaves the state as it was.
            if (e.Button == MouseButtons.Left && e.Clicks == 1)
            {
                ControlState = ControlState.Pressed;
            }
        }

        /// <summary>
        /// 升起 MouseUp 事件
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (e.Button == MouseButtons.Left && e.Clicks == 1)
            {
                // On release, the state depends on where the pointer is: inside ClientRectangle
                // gives Hover, outside gives Normal.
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

        /// <summary>
        /// 重载绘制函数
        /// </summary>
        /// <param name="e"></param>
        protected override void OnPaint(PaintEventArgs e)
        {
            // The base button paints first, then OnPaintBackground paints the background over it.
            // The custom layers below are drawn over both.
            base.OnPaint(e);
            base.OnPaintBackground(e);
            Graphics g = e.Graphics;

            Rectangle imageRect, textRect;
            // Layout is computed up front; it depends on ControlState, since a pressed button
            // shifts its content.
            CalculateRect(out imageRect, out textRect);
            
            //抗锯齿处理
            g.SmoothingMode = SmoothingMode.AntiAlias;

            Color baseColor;
            Color borderColor;
            // Translucent white (alpha 200) that is passed on as innerBorderColor, the line drawn
            // just inside the outer border.
            Color glassColor = Color.FromArgb(200, 255, 255, 255);

            // The custom path takes its gradient from the per-state color pairs, and the plain
            // path below derives it from the base color.
            if (m_IsCustomEffect)
            {
                // Exactly two colors, one for each blend position in the array overload.
                Color[] colors = new Color[2];
                if (Enabled)
                {
                    switch (ControlState)
                    {
                        case ControlState.Hover:
                            {
                                // Darkens each channel a little while keeping the alpha. With the
                                // default (51, 161, 224), this gives (38, 153, 221).
                                baseColor = GetColor(_baseColor, 0, -13, -8, -3);
                                colors[0] = m_ColorForHoverBegin;
                                colors[1] = m_ColorForHoverEnd;
                                borderColor = m_ColorForHoverBorder;
                                break;
                            }
                        case ControlState.Pressed:
                            {
                                // A stronger darkening for the pressed state: (51, 161, 224)
                                // becomes (16, 137, 215).
                                baseColor = GetColor(_baseColor, 0, -35, -24, -9);
                                colors[0] = m_ColorForPressedBegin;
                                colors[1] = m_ColorForPressedEnd;
                                borderColor = m_ColorForPressedBorder;
                                break;
                            }
                        default:
                            {
                                // Normal, and any other state value, uses the colors as
                                // configured.
                                baseColor = _baseColor;
                                colors[0] = m_ColorForNormalBegin;
                                colors[1] = m_ColorForNormalEnd;
                                borderColor = m_ColorForNormalBorder;
                                break;
                            }
                    }

                }
                else
                {
                    // A disabled control ignores ControlState entirely.
                    baseColor = _disableColor;
                    colors[0] = m_ColorForDisableBegin;
                    colors[1] = m_ColorForDisableEnd;
                    borderColor = m_ColorForDisableBorder;
                }

                // 0.35 is the fraction of the height where the top highlight ends and the glass
                // ellipse begins. Here baseColor only gates the highlight through its alpha.
                this.RenderBackgroundInternal(g, this.ClientRectangle, colors, baseColor, borderColor,
                    glassColor, this.RoundStyle, this.Radius, 0.35F, m_IsTopEffect, m_IsGlassEffect,
                    m_IsBorderEffect, LinearGradientMode.Vertical);
            }
            else
            {
                if (Enabled)
                {
                    // Plain path: the border follows the base color except when pressed.
                    switch (ControlState)
                    {
                        case ControlState.Hover:
                            {
                                baseColor = GetColor(_baseColor, 0, -13, -8, -3);
                                // The hover border keeps the undarkened base color, while the fill
                                // uses the darkened one.
                                borderColor = _baseColor;
                                break;
                            }
                        case ControlState.Pressed:
                            {
                                baseColor = GetColor(_baseColor, 0, -35, -24, -9);
                                // The pressed border is a fixed BlueViolet that no property
                                // changes.
                                borderColor = Color.BlueViolet;
                                break;
                            }
                        default:
                            {
                                baseColor = _baseColor;
                                borderColor = _baseColor;
                                break;
                            }
                    }
                }
                else
                {
                    // A disabled control uses the disabled color for both the fill seed and the
                    // border.
                    baseColor = _disableColor;
                    borderColor = _disableColor;
                }


                // This overload builds its four-stop gradient from baseColor with GetColor.
                this.RenderBackgroundInternal(g, this.ClientRectangle, baseColor, borderColor,
                    glassColor, this.RoundStyle, this.Radius, 0.35F, m_IsTopEffect, m_IsGlassEffect,
                    m_IsBorderEffect, LinearGradientMode.Vertical);
            }

            // The whole source image is scaled into the ImageWidth square from CalculateRect,
            // whatever its own size. HighQualityBilinear smooths the scaling.
            if (Image != null)
            {
                g.InterpolationMode = InterpolationMode.HighQualityBilinear;
                g.DrawImage(Image, imageRect, 0, 0, Image.Width, Image.Height, GraphicsUnit.Pixel);
            }
            if (Enabled)
            {
                // Text is drawn last, so no background layer covers it; alignment and reading
                // order come from GetTextFormatFlags.
                TextRenderer.DrawText(g, this.Text, this.Font, textRect, this.ForeColor,
                    GetTextFormatFlags(this.TextAlign, this.RightToLeft == RightToLeft.Yes));
            }
            else
            {
                // Disabled text uses a fixed gray (169, 169, 169) rather than ForeColor.
                TextRenderer.DrawText(g, this.Text, this.Font, textRect, Color.FromArgb(169, 169, 169),
                    GetTextFormatFlags(this.TextAlign, this.RightToLeft == RightToLeft.Yes));
            }
        }

        #endregion

        /// <summary>
        /// 计算控件位置信息
        /// </summary>
        /// <param name="imageRect">图片显示位置</param>
        /// <param name="textRect">文本显示位置</param>
        private void CalculateRect(out Rectangle imageRect, out Rectangle textRect)
        {
            // Both rectangles start Empty; without an image, imageRect stays Empty, which the
            // pressed offset at the end checks.
            imageRect = Rectangle.Empty;
            textRect = Rectangle.Empty;

            if (Image == null)
            {
                // Without an image, the text takes the full height with a 2-pixel margin on the
                // left and right.
                textRect = new Rectangle(2, 0, this.Width - 4, this.Height);
            }
            else
            {
                switch (TextImageRelation)
                {
                    // Overlay: the image sits at the left edge, centered vertically, and the text
                    // covers the whole control, so the two can overlap. With Height 30 and
                    // ImageWidth 18, the image lands at (2, 6).
                    case TextImageRelation.Overlay:
                        //图片位于文字左侧，水平居中
                        imageRect = new Rectangle(2, (this.Height - this.ImageWidth) / 2, ImageWidth, ImageWidth);
                        //文字占满整体区域，通过ContentAlignment调整对ImageAlign
                        textRect = new Rectangle(2, 0, this.Width - 4, this.Height);

                        break;
                    // ImageAboveText: the image is centered horizontally 2 pixels from the top,
                    // and the text fills from the image's bottom edge down to 2 pixels above the
                    // control's bottom.
                    case TextImageRelation.ImageAboveText:
                        //图片居中且贴近顶部
                        imageRect = new Rectangle((Width - ImageWidth) / 2, 2, ImageWidth, ImageWidth);
                        //文字贴近底部，水平居中
                        textRect = new Rectangle(2, imageRect.Bottom, Width, Height - imageRect.Bottom - 2);
                        break;
                    // ImageBeforeText: with Width 100 and ImageWidth 18, the image spans x 2 to 20
                    // and the text starts at 22 with width 76, leaving 2 pixels on the right.
                    case TextImageRelation.ImageBeforeText:
                        //图片位于文字左侧，水平居中
                        imageRect = new Rectangle(2, (this.Height - ImageWidth) / 2, ImageWidth, ImageWidth);
                        //文字位于图片之后
                        textRect = new Rectangle(imageRect.Right + 2, 0, this.Width - imageRect.Right - 4, this.Height);
                        break;
                    // TextAboveImage: with Height 40, the image Y is 40 - 18 - 2 = 20, and the
                    // text runs from y 2 with height 18, stopping at the image's top.
                    case TextImageRelation.TextAboveImage:
                        //图片贴近底部、水平居中
                        imageRect = new Rectangle((Width - ImageWidth) / 2, Height - ImageWidth - 2, ImageWidth, ImageWidth);
                        //文字贴近顶部、水平冲洗
                        textRect = new Rectangle(0, 2, Width, imageRect.Y - 2);
                        break;
                    // TextBeforeImage: with Width 100, the image X is 80, and the text spans from
                    // x 2 with width 78, up to the image's left edge.
                    case TextImageRelation.TextBeforeImage:
                        //文字上下左右都能占用
                        imageRect = new Rectangle(Width - ImageWidth - 2, (Height - ImageWidth) / 2, ImageWidth, ImageWidth);
                        textRect = new Rectangle(2, 0, imageRect.X - 2, Height);
                        break;
                }

                // Right-to-left mirrors each rectangle about the vertical center, with new X =
                // Width - old Right. With Width 100 and ImageBeforeText, the image moves from
                // 2..20 to 80..98 and the text from 22..98 to 2..78.
                if (RightToLeft == RightToLeft.Yes)
                {
                    imageRect.X = this.Width - imageRect.Right;
                    textRect.X = this.Width - textRect.Right;

                    // A pressed button moves its content up and left by one pixel here, and the +1
                    // below undoes it. In right-to-left layout the net pressed offset is zero.
                    if (ControlState == ControlState.Pressed)
                    {
                        imageRect.X -= 1;
                        imageRect.Y -= 1;
                        textRect.X -= 1;
                        textRect.Y -= 1;
                    }
                }
            }

            // A pressed button nudges its content 1 pixel right and down. The Empty check keeps a
            // missing image's rectangle Empty.
            if (ControlState == ControlState.Pressed)
            {
                if (imageRect != Rectangle.Empty)
                {
                    imageRect.X += 1;
                    imageRect.Y += 1;
                }
                textRect.X += 1;
                textRect.Y += 1;
            }

        }

        /// <summary>
        /// Fills the background from one base color with a four-stop gradient, then adds the
        /// optional top highlight, glass ellipse, double border and dashed focus outline, in that
        /// order. Rounded styles use paths from GraphicsPathHelper.CreatePath, and RoundStyle.None
        /// uses plain rectangles. rect is a value copy, so shrinking it here leaves the caller's
        /// rectangle untouched.
        /// </summary>
        internal void RenderBackgroundInternal(Graphics g, Rectangle rect, Color baseColor, Color borderColor,
            Color innerBorderColor, RoundStyle style, int roundWidth, float basePosition,
            bool drawTopEffect, bool drawGlass, bool drawBorder, LinearGradientMode mode)
        {
            if (drawBorder)
            {
                // A 1-pixel pen outline of a rectangle w wide covers w + 1 pixels, so shrinking by
                // one keeps the right and bottom border lines inside the client area.
                rect.Width -= 1;
                rect.Height -= 1;
            }

            // The two transparent end colors are placeholders; the InterpolationColors assignment
            // below replaces them with the four-stop blend.
            using (LinearGradientBrush brush = new LinearGradientBrush(
                rect, Color.Transparent, Color.Transparent, mode))
            {
                Color[] colors = new Color[4];
                // With the default base (51, 161, 224), the stops are (86, 185, 233), (64, 169,
                // 227), the base, and (119, 230, 255), the last blue clamped from 278. The alpha
                // shift is 0, so each stop keeps the base alpha.
                colors[0] = GetColor(baseColor, 0, 35, 24, 9);
                colors[1] = GetColor(baseColor, 0, 13, 8, 3);
                colors[2] = baseColor;
                colors[3] = GetColor(baseColor, 0, 68, 69, 54);

                ColorBlend blend = new ColorBlend();
                // With 0.35, the color darkens from the lightest stop to the base over the first
                // 35 percent, holds until 40 percent, then brightens toward the far edge.
                // basePosition must stay below 0.95 to keep the positions increasing within 0 to
                // 1.
                blend.Positions = new float[] { 0, basePosition, basePosition + 0.05f, 1f };
                blend.Colors = colors;
                brush.InterpolationColors = blend;

                // Rounded styles build paths for every layer, while RoundStyle.None uses rectangle
                // calls in the else branch.
                if (style != RoundStyle.None)
                {
                    using (GraphicsPath path = GraphicsPathHelper.CreatePath(
                        rect, roundWidth, style, false))
                        g.FillPath(brush, path);

                    if (drawTopEffect)
                    {
                        // The highlight is skipped for base colors with alpha 80 or less, for
                        // example a half-transparent base with alpha 64.
                        if (baseColor.A > 80)
                        {
                            Rectangle ellRect = rect;
                            if (mode == LinearGradientMode.Vertical)
                            {
                                // The highlight covers the leading basePosition fraction: a height
                                // of 29 with 0.35 gives (int)10.15 = 10 pixels.
                                ellRect.Height = (int)(ellRect.Height * basePosition);
                            }
                            else
                            {
                                ellRect.Width = (int)(rect.Width * basePosition);
                            }

                            // The highlight path is built with RoundStyle.Top regardless of style,
                            // and is filled with white at alpha 80.
                            using (GraphicsPath path = GraphicsPathHelper.CreatePath(
                                ellRect, roundWidth, RoundStyle.Top, false))
                            using (SolidBrush bruch = new SolidBrush(Color.FromArgb(80, 255, 255, 255)))
                                g.FillPath(bruch, path);
                        }
                    }
                    if (drawGlass)
                    {
                        RectangleF glassRect = rect;
                        if (mode == LinearGradientMode.Vertical)
                        {
                            // The glass ellipse starts at basePosition and is twice the remaining
                            // length, so its center lands on the far edge. With height 100 and
                            // 0.35, it spans y 35 to 165 and is centered at 100; the part past the
                            // edge falls outside the control.
                            glassRect.Y = rect.Y + rect.Height * basePosition;
                            glassRect.Height = (rect.Height - rect.Height * basePosition) * 2;
                        }
                        else
                        {
                            glassRect.X = rect.X + rect.Width * basePosition;
                            glassRect.Width = (rect.Width - rect.Width * basePosition) * 2;
                        }

                        // The center alpha is 170, fading to 0 at the rim; the square branch uses
                        // a brighter 200.
                        DrawGlass(g, glassRect, 170, 0);
                    }

                    if (drawBorder)
                    {
                        // The outer line uses borderColor; rect then shrinks one pixel on every
                        // side for the inner line, so the two lines sit next to each other.
                        using (GraphicsPath path = GraphicsPathHelper.CreatePath(
                            rect, roundWidth, style, false))
                        using (Pen pen = new Pen(borderColor))
                            g.DrawPath(pen, path);

                        rect.Inflate(-1, -1);

                        using (GraphicsPath path = GraphicsPathHelper.CreatePath(
                            rect, roundWidth, style, false))
                        using (Pen pen = new Pen(innerBorderColor))
                            g.DrawPath(pen, path);
                    }

                    if (m_IsFocusEffect && m_IsFocus)
                    {
                        // The focus outline shrinks rect again, so it sits 2 pixels inside the
                        // outer border when a border is drawn, or 1 pixel inside without one.
                        rect.Inflate(-1, -1);

                        using (GraphicsPath path = GraphicsPathHelper.CreatePath(
                            rect, roundWidth, style, false))
                        using (Pen pen = new Pen(Color.Black))
                        {
                            // The pattern {1, 2} draws one pen width and leaves two blank,
                            // repeating along the path.
                            pen.DashPattern = m_DashPattern;
                            g.DrawPath(pen, path);
                        }
                    }
                }
                else
                {
                    // Square branch: the same layers drawn with rectangles instead of paths.
                    g.FillRectangle(brush, rect);

                    if (drawTopEffect)
                    {
                        if (baseColor.A > 80)
                        {
                            Rectangle ellRect = rect;
                            if (mode == LinearGradientMode.Vertical)
                            {
                                // Same truncation as the rounded branch: the leading 35 percent of
                                // the height, rounded down.
                                ellRect.Height = (int)(ellRect.Height * basePosition);
                            }
                            else
                            {
                                ellRect.Width = (int)(rect.Width * basePosition);
                            }

                            // A plain translucent rectangle, with no path, for the square
                            // highlight.
                            using (SolidBrush bruch = new SolidBrush(Color.FromArgb(80, 255, 255, 255)))
                                g.FillRectangle(bruch, ellRect);
                        }
                    }
                    if (drawGlass)
                    {
                        RectangleF glassRect = rect;
                        if (mode == LinearGradientMode.Vertical)
                        {
                            glassRect.Y = rect.Y + rect.Height * basePosition;
                            glassRect.Height = (rect.Height - rect.Height * basePosition) * 2;
                        }
                        else
                        {
                            glassRect.X = rect.X + rect.Width * basePosition;
                            glassRect.Width = (rect.Width - rect.Width * basePosition) * 2;
                        }

                        // Same ellipse geometry as the rounded branch, with center alpha 200.
                        DrawGlass(g, glassRect, 200, 0);
                    }
                    if (drawBorder)
                    {
                        // The inner rectangle after Inflate(-1, -1) is 2 pixels narrower and
                        // shorter, placed directly inside the outer line.
                        using (Pen pen = new Pen(borderColor))
                            g.DrawRectangle(pen, rect);

                        rect.Inflate(-1, -1);
                        using (Pen pen = new Pen(innerBorderColor))
                            g.DrawRectangle(pen, rect);
                    }
                    if (m_IsFocusEffect && m_IsFocus)
                    {
                        rect.Inflate(-1, -1);

                        // The focus outline here still goes through CreatePath, with the same
                        // style value this branch was entered with.
                        using (GraphicsPath path = GraphicsPathHelper.CreatePath(
                            rect, roundWidth, style, false))
                        using (Pen pen = new Pen(Color.Black))
                        {
                            pen.DashPattern = this.m_DashPattern;
                            g.DrawPath(pen, path);
                        }
                    }
                }
            }
        }



        /// <summary>
        /// Same layering as the single-color overload, but the fill is a two-stop gradient from
        /// colors[0] at the start edge to colors[1] at the end. baseColor is used only for the
        /// alpha test that gates the top highlight.
        /// </summary>
        internal void RenderBackgroundInternal(Graphics g, Rectangle rect,
            Color[] colors, Color baseColor, Color borderColor,
            Color innerBorderColor, RoundStyle style, int roundWidth, float basePosition,
            bool drawTopEffect, bool drawGlass, bool drawBorder, LinearGradientMode mode)
        {
            // Same one-pixel shrink as the other overload, so that the border strokes stay inside
            // the client area.
            if (drawBorder)
            {
                rect.Width -= 1;
                rect.Height -= 1;
            }

            using (LinearGradientBrush brush = new LinearGradientBrush(
                rect, Color.Transparent, Color.Transparent, mode))
            {
                ColorBlend blend = new ColorBlend();
                // colors must hold exactly two entries, one for each of these positions.
                blend.Positions = new float[] { 0, 1f };
                blend.Colors = colors;
                brush.InterpolationColors = blend;

                if (style != RoundStyle.None)
                {
                    using (GraphicsPath path = GraphicsPathHelper.CreatePath(
                        rect, roundWidth, style, false))
                        g.FillPath(brush, path);

                    if (drawTopEffect)
                    {
                        // With GetColor's zero alpha shift, the darkened hover and pressed colors
                        // keep the configured base alpha, so this test depends only on BaseColor
                        // or DisEnableColor.
                        if (baseColor.A > 80)
                        {
                            Rectangle ellRect = rect;
                            if (mode == LinearGradientMode.Vertical)
                            {
                                ellRect.Height = (int)(ellRect.Height * basePosition);
                            }
                            else
                            {
                                ellRect.Width = (int)(rect.Width * basePosition);
                            }

                            using (GraphicsPath path = GraphicsPathHelper.CreatePath(
                                ellRect, roundWidth, RoundStyle.Top, false))
                            using (SolidBrush bruch = new SolidBrush(Color.FromArgb(80, 255, 255, 255)))
                                g.FillPath(bruch, path);
                        }
                    }
                    if (drawGlass)
                    {
                        RectangleF glassRect = rect;
                        if (mode == LinearGradientMode.Vertical)
                        {
                            // Same glass geometry: the ellipse is centered on the far edge, so
                            // only its leading half shows inside the button.
                            glassRect.Y = rect.Y + rect.Height * basePosition;
                            glassRect.Height = (rect.Height - rect.Height * basePosition) * 2;
                        }
                        else
                        {
                            glassRect.X = rect.X + rect.Width * basePosition;
                            glassRect.Width = (rect.Width - rect.Width * basePosition) * 2;
                        }

                        // The glass layer is drawn over the gradient and highlight, but before the
                        // borders, so the border lines stay crisp on top.
                        DrawGlass(g, glassRect, 170, 0);
                    }

                    if (drawBorder)
                    {
                        using (GraphicsPath path = GraphicsPathHelper.CreatePath(
                            rect, roundWidth, style, false))
                        using (Pen pen = new Pen(borderColor))
                            g.DrawPath(pen, path);

                        // The inner line drawn after this shrink uses innerBorderColor, the
                        // translucent white passed from OnPaint.
                        rect.Inflate(-1, -1);

                        using (GraphicsPath path = GraphicsPathHelper.CreatePath(
                            rect, roundWidth, style, false))
                        using (Pen pen = new Pen(innerBorderColor))
                            g.DrawPath(pen, path);
                    }

                    if (m_IsFocusEffect && m_IsFocus)
                    {
                        // The shrink adds to the border's shrink when both are drawn.
                        rect.Inflate(-1, -1);

                        using (GraphicsPath path = GraphicsPathHelper.CreatePath(
                            rect, roundWidth, style, false))
                        using (Pen pen = new Pen(Color.Black))
                        {
                            pen.DashPattern = m_DashPattern;
                            g.DrawPath(pen, path);
                        }
                    }
                }
                else
                {
                    // Fills the square rectangle with the two-color gradient.
                    g.FillRectangle(brush, rect);

                    if (drawTopEffect)
                    {
                        if (baseColor.A > 80)
                        {
                            Rectangle ellRect = rect;
                            if (mode == LinearGradientMode.Vertical)
                            {
                                // The highlight height is truncated to an int, matching the
                                // rounded branch.
                                ellRect.Height = (int)(ellRect.Height * basePosition);
                            }
                            else
                            {
                                ellRect.Width = (int)(rect.Width * basePosition);
                            }

                            using (SolidBrush bruch = new SolidBrush(Color.FromArgb(80, 255, 255, 255)))
                                g.FillRectangle(bruch, ellRect);
                        }
                    }
                    if (drawGlass)
                    {
                        RectangleF glassRect = rect;
                        if (mode == LinearGradientMode.Vertical)
                        {
                            glassRect.Y = rect.Y + rect.Height * basePosition;
                            glassRect.Height = (rect.Height - rect.Height * basePosition) * 2;
                        }
                        else
                        {
                            glassRect.X = rect.X + rect.Width * basePosition;
                            glassRect.Width = (rect.Width - rect.Width * basePosition) * 2;
                        }

                        // The square branch uses a stronger glass center alpha than the rounded
                        // branch's 170.
                        DrawGlass(g, glassRect, 200, 0);
                    }
                    if (drawBorder)
                    {
                        using (Pen pen = new Pen(borderColor))
                            g.DrawRectangle(pen, rect);

                        rect.Inflate(-1, -1);
                        using (Pen pen = new Pen(innerBorderColor))
                            g.DrawRectangle(pen, rect);
                    }
                    if (m_IsFocusEffect && m_IsFocus)
                    {
                        // The third nested rectangle when a border is drawn, placed 2 pixels
                        // inside the outer stroke.
                        rect.Inflate(-1, -1);

                        using (GraphicsPath path = GraphicsPathHelper.CreatePath(
                            rect, roundWidth, style, false))
                        using (Pen pen = new Pen(Color.Black))
                        {
                            pen.DashPattern = m_DashPattern;
                            g.DrawPath(pen, path);
                        }
                    }
                }
            }
        }


        /// <summary>
        /// The glass color is white; only the two alphas vary between callers.
        /// </summary>
        private void DrawGlass(Graphics g, RectangleF glassRect, int alphaCenter, int alphaSurround)
        {
            DrawGlass(g, glassRect, Color.White, alphaCenter, alphaSurround);
        }

        /// <summary>
        /// Fills an ellipse with a radial gradient of glassColor, going from alphaCenter at the
        /// middle to alphaSurround at the rim. Both alphas must lie in 0 to 255 for Color.FromArgb.
        /// </summary>
        private void DrawGlass(Graphics g, RectangleF glassRect, Color glassColor, int alphaCenter, int alphaSurround)
        {
            using (GraphicsPath path = new GraphicsPath())
            {
                path.AddEllipse(glassRect);

                using (PathGradientBrush brush = new PathGradientBrush(path))
                {
                    brush.CenterColor = Color.FromArgb(alphaCenter, glassColor);
                    brush.SurroundColors = new Color[] { Color.FromArgb(alphaSurround, glassColor) };
                    // The center is set explicitly to the geometric middle of glassRect, so the
                    // fade is symmetric along both axes.
                    brush.CenterPoint = new PointF(glassRect.X + glassRect.Width / 2, glassRect.Y + glassRect.Height / 2);

                    g.FillPath(brush, path);
                }
            }
        }

        /// <summary>
        /// 在原有颜色的基础上，增加rgb量，用以哄底相应颜色
        /// </summary>
        /// <param name="colorBase">原有颜色</param>
        /// <param name="r">红色量</param>
        /// <param name="g">绿色量</param>
        /// <param name="b">蓝色量</param>
        /// <returns>新哄底颜色</returns>
        private Color GetColor(Color colorBase, int a, int r, int g, int b)
        {
            // Adds each delta to its channel and clamps the sum to 0..255, so Color.FromArgb never
            // receives an out-of-range value. For example, red 200 with +68 gives 255, and red 20
            // with -35 gives 0.
            int aReal = colorBase.A;
            int rReal = colorBase.R;
            int gReal = colorBase.G;
            int bReal = colorBase.B;

            // Callers here pass an alpha delta of 0, which keeps the original alpha unchanged.
            if (a + aReal > 255)
            {
                a = 255;
            }
            else
            {
                // Math.Max clamps a negative sum to zero.
                a = Math.Max(a + aReal, 0);
            }

            if (r + rReal > 255)
            {
                r = 255;
            }
            else
            {
                r = Math.Max(r + rReal, 0);
            }

            if (g + gReal > 255)
            {
                g = 255;
            }
            else
            {
                g = Math.Max(g + gReal, 0);
            }

            if (b + bReal > 255)
            {
                b = 255;
            }
            else
            {
                b = Math.Max(b + bReal, 0);
            }

            return Color.FromArgb(a, r, g, b);

        }


        /// <summary>
        /// 获取TextFormatFlags
        /// </summary>
        /// <param name="alignment"></param>
        /// <param name="rightToleft"></param>
        /// <returns></returns>
        internal static TextFormatFlags GetTextFormatFlags(ContentAlignment alignment, bool rightToleft)
        {
            // Every result carries SingleLine and WordBreak; the alignment switch below only adds
            // bits on top of these.
            TextFormatFlags flags = TextFormatFlags.SingleLine | TextFormatFlags.WordBreak;
            if (rightToleft)
            {
                // Right is added before the switch and flags are only ORed, so under right-to-left
                // it stays set for every alignment, alongside HorizontalCenter for the center
                // alignments.
                flags = flags | TextFormatFlags.Right | TextFormatFlags.RightToLeft;
            }

            // All nine ContentAlignment values have a case. Left and Top are the zero-valued
            // defaults in TextFormatFlags, so left and top alignments add nothing for them.
            switch (alignment)
            {
                case ContentAlignment.BottomCenter:
                    {
                        flags = (flags | TextFormatFlags.Bottom
                            | TextFormatFlags.HorizontalCenter);
                        break;
                    }
                case ContentAlignment.BottomLeft:
                    {
                        // Bottom is added; left placement is the zero default, so no further flag
                        // is needed.
                        flags = (flags | TextFormatFlags.Bottom);
                        break;
                    }
                case ContentAlignment.BottomRight:
                    {
                        flags = (flags | TextFormatFlags.Bottom
                            | TextFormatFlags.Right);
                        break;
                    }
                case ContentAlignment.MiddleCenter:
                    {
                        // MiddleCenter, the usual button alignment, centers the text both
                        // horizontally and vertically within textRect.
                        flags = (flags | TextFormatFlags.HorizontalCenter
                            | TextFormatFlags.VerticalCenter);
                        break;
                    }
                case ContentAlignment.MiddleLeft:
                    {
                        flags = (flags | TextFormatFlags.VerticalCenter);
                        break;
                    }
                case ContentAlignment.MiddleRight:
                    {
                        flags = (flags | TextFormatFlags.Right
                            | TextFormatFlags.VerticalCenter);
                        break;
                    }
                case ContentAlignment.TopCenter:
                    {
                        flags = (flags | TextFormatFlags.HorizontalCenter);
                        break;
                    }
                case ContentAlignment.TopLeft:
                    {
                        // TopLeft keeps the starting flags unchanged, since both of its edges are
                        // the zero defaults.
                        flags = flags;
                        break;
                    }
                case ContentAlignment.TopRight:
                    {
                        flags = (flags | TextFormatFlags.Right);
                        break;
                    }
            }

            // The flags are handed to TextRenderer.DrawText in OnPaint, together with textRect
            // from CalculateRect.
            return flags;
        }
    }
}
