/*
 * Wraps a borderless watermark text box in a transparent user control that paints a rounded border
 * around it. Mouse and focus events from both the container and the inner box update a private
 * ControlState, and each event calls Invalidate. OnPaint then picks the border colour for that
 * state and draws the path, filling it with the inner box's back colour when IsFullEffect is set.
 * Text, Font, Enabled and the watermark settings are forwarded to the inner box, and OnResize
 * sizes the container around it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

using TemplateForm;
namespace NSuite
{
    [ToolboxBitmap(typeof(TextBox))]
    [ToolboxItem(true)]
    [Description("BorderTextBox")]
    public class WaterMarkBorderTextBox : UserControl
    {
        public WaterMarkBorderTextBox()
        {
            InitializeComponent();

            /*关键代码*/
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            /*关键代码*/
            this.SetStyle(ControlStyles.DoubleBuffer, true);
            // Double buffering together with UserPaint and AllPaintingInWmPaint lets OnPaint draw
            // the whole surface in one buffered pass, so the border does not flicker on the
            // frequent invalidations.
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.Selectable, true);
            this.BackColor = Color.Transparent;

            // The inner box covers most of the control, so its mouse and focus events are needed
            // too; without them, moving over or focusing the text would not change the border
            // state.
            InnerTextBox.MouseEnter += new EventHandler(InnerTextBox_MouseEnter);
            InnerTextBox.MouseLeave += new EventHandler(InnerTextBox_MouseLeave);
            InnerTextBox.MouseHover += new EventHandler(InnerTextBox_MouseHover);
            InnerTextBox.GotFocus +=new EventHandler(InnerTextBox_GotFocus);
            InnerTextBox.LostFocus +=new EventHandler(InnerTextBox_LostFocus);
        }

        void InnerTextBox_LostFocus(object sender, EventArgs e)
        {
            // While disabled, the state stays Disable, so focus and mouse events only repaint.
            if (m_Enabled)
            {
                ControlState = ControlState.Normal;
            }
            this.Invalidate();
        }

        void InnerTextBox_GotFocus(object sender, EventArgs e)
        {
            if (m_Enabled)
            {
                ControlState = ControlState.Focus;
            }
            this.Invalidate();
        }

        void InnerTextBox_MouseHover(object sender, EventArgs e)
        {
            if (m_Enabled)
            {
                // Focus outranks hover: a focused box keeps the focus colour when the mouse
                // enters, hovers over or leaves it.
                if (InnerTextBox.Focused)
                    ControlState = ControlState.Focus;
                else
                    ControlState = ControlState.Hover;
            }
            this.Invalidate();
        }

        void InnerTextBox_MouseLeave(object sender, EventArgs e)
        {
            if (m_Enabled)
            {
                if (InnerTextBox.Focused)
                    ControlState = ControlState.Focus;
                else
                    ControlState = ControlState.Normal;
            }
            this.Invalidate();
        }

        void InnerTextBox_MouseEnter(object sender, EventArgs e)
        {
            if (m_Enabled)
            {
                if (InnerTextBox.Focused)
                    ControlState = ControlState.Focus;
                else
                    ControlState = ControlState.Hover;
            }
            this.Invalidate();
        }

        /// <summary>
        /// These overrides handle the thin strip of container around the inner box, which receives
        /// its own mouse events.
        /// </summary>
        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);

            if (m_Enabled)
            {
                if (InnerTextBox.Focused)
                    ControlState = ControlState.Focus;
                else
                    ControlState = ControlState.Hover;
            }
            this.Invalidate();
        }

        protected override void OnMouseHover(EventArgs e)
        {
            base.OnMouseHover(e);

            if (m_Enabled)
            {
                if (InnerTextBox.Focused)
                    ControlState = ControlState.Focus;
                else
                    ControlState = ControlState.Hover;
            }
            this.Invalidate();
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            if (m_Enabled)
            {
                if (InnerTextBox.Focused)
                    ControlState = ControlState.Focus;
                else
                    ControlState = ControlState.Normal;
            }
            this.Invalidate();
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);

            // Passes focus straight to the inner box, so tabbing or clicking into the container
            // puts the caret in the text.
            InnerTextBox.Focus();                
        }

        #region Border attributes & operations.

        public int Radius
        {
            get { return m_Radius; }
            set
            {
                m_Radius = value;
                // Changing the radius moves and resizes the inner box, so layout is rerun instead
                // of just repainting.
                OnResize(EventArgs.Empty);
            }
        }
        public Color BorderColorNormal
        {
            get { return m_BorderColorNormal; }
            set { m_BorderColorNormal = value; this.Invalidate(); }
        }
        public Color BorderColorHover
        {
            get { return m_BorderColorHover; }
            set { m_BorderColorHover = value; this.Invalidate(); }
        }
        public Color BorderColorFocus
        {
            get { return m_BorderColorFocus; }
            set { m_BorderColorFocus = value; this.Invalidate(); }
        }
        public Color BorderColorDisable
        {
            get { return m_BorderColorDisable; }
            set { m_BorderColorDisable = value; this.Invalidate(); }
        }
        public float BoardWidth
        {
            get { return m_BoardWidth; }
            set { m_BoardWidth = value; this.Invalidate(); }
        }
        public RoundStyleFlags RoundStyleFlags
        {
            get { return m_RoundStyleFlags; }
            set { m_RoundStyleFlags = value; this.Invalidate(); }
        }
        public bool IsFullEffect
        {
            get { return m_IsFullEffect; }
            set { m_IsFullEffect = value; this.Invalidate(); }
        }
        public bool IsBorderEffect
        {
            get { return m_IsBorderEffect; }
            set { m_IsBorderEffect = value; this.Invalidate(); }
        }

        #endregion

        #region Override Text,Enabled,Font 3 attributes.

        [DefaultValue(""), DesignerSerializationVisibility(DesignerSerializationVisibility.Content), Browsable(true)]
        public new string Text
        {
            // Reads the inner box on every get, so text the user has typed is returned even though
            // m_Text was only set by the setter.
            get
            {
                m_Text = InnerTextBox.Text;
                return m_Text;
            }
            set
            {
                m_Text = value;
                InnerTextBox.Text = m_Text;
                this.Invalidate();
            }
        }
        public new bool Enabled
        {
            get { return m_Enabled; }
            set
            {
                m_Enabled = value;
                // Re-enabling does not change ControlState here. It stays Disable until the next
                // mouse or focus event sets it again.
                if (!m_Enabled) ControlState = ControlState.Disable;

                InnerTextBox.Enabled = m_Enabled;

                this.Invalidate();
            }
        }
        [DefaultValue("宋体, 9pt"), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), Browsable(true)]
        public new Font Font
        {
            // The inner box holds the real font. m_Font is only a copy refreshed on each get or
            // set.
            get { m_Font = InnerTextBox.Font; return m_Font; }
            set
            {
                m_Font = value;
                InnerTextBox.Font = m_Font;
                // A new font can change the inner box's height, so the container height is
                // recomputed.
                OnResize(EventArgs.Empty);
            }
        }

        #endregion

        #region Design, Draw events.

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);

            // The offset is the radius when border effects are on, otherwise 2. For example, with
            // radius 4 and a 14-pixel inner box, the control becomes 18 high. The box sits at (2,
            // 2) and is 4 pixels narrower than the control, e.g. 200 wide in a 204-wide control.
            // Setting Height here raises another resize, which computes the same height, so layout
            // settles.
            int pd = IsBorderEffect ? m_Radius : 2;
            int offset = IsBorderEffect ? m_Radius : 2;
            this.Height = InnerTextBox.Height + offset;
            InnerTextBox.Location = new Point(m_Radius / 2, m_Radius / 2);
            InnerTextBox.Width = this.Width - m_Radius;
        }
        protected override void OnPaint(PaintEventArgs e)
        {
            try
            {
                base.OnPaint(e);

                Graphics g = e.Graphics;
                // Path coordinates come from DisplayRectangle in pixels, so the page unit is
                // forced to pixels before drawing.
                g.PageUnit = GraphicsUnit.Pixel;
                using (SmoothingModeGraphics smg = new SmoothingModeGraphics(g, SmoothingMode.HighQuality))
                {
                    // The rounded path covers the display rectangle using the current radius and
                    // the RoundStyleFlags choice of corners. The fill and the border share this
                    // one path.
                    using (GraphicsPath path = TemplateForm.GraphicsPathHelper.CreatePath(this.DisplayRectangle, m_Radius, m_RoundStyleFlags))
                    {
                        if (IsFullEffect) g.FillPath(new SolidBrush(InnerTextBox.BackColor), path);

                        // The disabled colour is the fallback when the state matches none of the
                        // cases below.
                        Color borderColor = m_BorderColorDisable;
                        switch (ControlState)
                        {
                            case ControlState.Normal: borderColor = m_BorderColorNormal; break;
                            case ControlState.Hover: borderColor = m_BorderColorHover; break;
                            case ControlState.Focus: borderColor = m_BorderColorFocus; break;
                            case ControlState.Disable: borderColor = m_BorderColorDisable; break;
                        }
                        using (Pen pen = new Pen(borderColor, m_BoardWidth))
                        {
                            g.DrawPath(pen, path);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors while painting are logged rather than thrown, so a failed paint leaves
                // the control undrawn instead of raising out of the paint message.
                CommonLogger.Logger.ERROR("WaterMarkBorderTextBox", "OnPaint".PadRight(30), "重画文本框出现异常: " + ex.Message, string.Empty);
            }
        }
        #endregion

        #region attributes define.

        protected override void Dispose(bool disposing)
        {
            // Releases the components container if one exists. Base disposal then handles child
            // controls such as the inner box.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The inner box has no border of its own, because the container draws it, and it is
        /// anchored on all four sides so it stretches with the control. OnResize later overrides
        /// its location and width.
        /// </summary>
        private void InitializeComponent()
        {
            this.InnerTextBox = new WatermarkTextBox();
            this.SuspendLayout();
            // 
            // InnerTextBox
            // 
            this.InnerTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.InnerTextBox.BorderStyle = BorderStyle.None;
            this.InnerTextBox.Location = new Point(0, 0);
            this.InnerTextBox.Name = "InnerTextBox";
            this.InnerTextBox.Size = new Size(203, 14);
            this.InnerTextBox.TabIndex = 0;
            // 
            // WaterMarkBorderTextBox
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.InnerTextBox);
            this.Name = "WaterMarkBorderTextBox";
            this.Size = new Size(204, 16);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.ComponentModel.IContainer components = null;

        private int m_Radius = 4;
        private bool m_IsBorderEffect = true;
        private bool m_IsFullEffect = true;

        ///当前控件状态
        private ControlState ControlState = ControlState.Normal;
        /// 边框颜色
        private Color m_BorderColorNormal = Color.FromArgb(255, 68, 68, 68);

        /// 鼠标悬停颜色
        private Color m_BorderColorHover = Color.Blue;
        /// 获得焦点颜色
        private Color m_BorderColorFocus = Color.Navy;
        /// 禁用颜色
        private Color m_BorderColorDisable = SystemColors.ControlDark;
        /// 边框粗细
        private float m_BoardWidth = 1f;
        ///圆角样式
        private RoundStyleFlags m_RoundStyleFlags = RoundStyleFlags.All;

        private WatermarkTextBox InnerTextBox;
        private string m_Text = "";
        private bool m_Enabled = true;
        /// <summary>
        /// Matches the DefaultValue string declared on the Font property.
        /// </summary>
        private Font m_Font = new Font("宋体", 9f);

        private string m_WatermarkTextTip = string.Empty;
        private Color m_WatermarkTextTipColor = Color.DarkGray;
        #endregion


        private const int WM_PAINT = 0x0F;


        #region for watermark
        /// <summary>
        /// 灰色文本，仅在控件获得焦点之前有效
        /// </summary>
        [DefaultValue("")]
        public string WatermarkTextTip
        {
            get
            {
                return m_WatermarkTextTip;
            }
            set
            {
                m_WatermarkTextTip = value;
                // The inner box draws the watermark. This field only keeps the value for the
                // getter.
                InnerTextBox.WatermarkTextTip = m_WatermarkTextTip;
                this.Invalidate();
            }
        }

        /// <summary>
        /// 灰色文本的颜色，仅在控件获得焦点之前有效
        /// </summary>
        [DefaultValue(typeof(Color),"DarkGray")]
        public Color WatermarkTextTipColor
        {
            get
            {
                return m_WatermarkTextTipColor;
            }
            set
            {
                m_WatermarkTextTipColor = value;
                // Forwarded like the watermark text, so the inner box paints the tip in this
                // colour.
                InnerTextBox.WatermarkTextTipColor = m_WatermarkTextTipColor;
                this.Invalidate();
            }
        }

        #endregion

        /// <summary>
        /// InnerTextBox
        /// </summary>
        public TextBox TextBoxInner
        {
            // Exposes the inner box as a plain TextBox so callers can reach members this wrapper
            // does not forward, such as selection or key events.
            get
            {
                return InnerTextBox;
            }
        }
    }
}
