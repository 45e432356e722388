/*
 * Draws one SMS template row as a self-painted item: a diagonal gradient background whose colour
 * depends on selection and hover, a dashed bottom line, and wrapped text. The row's height follows
 * its text. Setting Text, ContentFont or a new height raises needReComputeHeight, and the next
 * read of Size or the next OnDraw measures the text and clamps the height between 30 and 300. The
 * width is set through SetWidth or Size and is used only for measuring, while painting uses a
 * fixed 408-wide band and a 396-wide text box. Mouse enter and leave only invalidate, so the hover
 * colour gets repainted.
 */
namespace NSuite.Sms.SmsTemplate
{
    using ElraTra.Control.Component;
    using System;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Drawing.Text;
    using System.Windows.Forms;

    public class CustomPaintTemplateContent : CustomPaintComponentBase
    {
        private const float itemWidth = 408f;
        private const float maxHeight = 300f;
        private const float minHeight = 30f;
        protected Color mouseOverGroudFillColor;
        private bool isItemSelected;
        private string content;
        protected Color backGroundFillColor;
        protected Font contentFont;
        protected Color contentForeColor;
        /// <summary>
        /// Set whenever text, font or height changes, and cleared once ComputeHeight has run in
        /// either the Size getter or DrawItem; it is what keeps layout and painting on the same
        /// measured height.
        /// </summary>
        protected bool needReComputeHeight;
        protected Color lineColor;
        protected Color selectedBackGroundFillColor;
        protected string textContent;
        private const float textMargin = 6f;

        public CustomPaintTemplateContent()
        {
            this.InitVar();
        }

        public override bool OnClick(EventArgs e)
        {
            base.OnClick(e);
            return true;
        }

        public override SizeF Size
        {
            get
            {
                if (this.needReComputeHeight)
                {
                    // Measuring outside a paint needs its own Graphics, taken from the top parent
                    // control, so that control must exist whenever Size is read while the flag is
                    // set.
                    using (Graphics graphics = base.TopParentControl.CreateGraphics())
                    {
                        using (StringFormat format = new StringFormat(StringFormatFlags.FitBlackBox | StringFormatFlags.MeasureTrailingSpaces | StringFormatFlags.LineLimit | StringFormatFlags.NoClip))
                        {
                            format.Alignment = StringAlignment.Near;
                            format.LineAlignment = StringAlignment.Center;
                            format.Trimming = StringTrimming.EllipsisCharacter;
                            graphics.TextRenderingHint = TextRenderingHint.ClearTypeGridFit;
                            // Only the height is measured and clamped. The width stays as it was
                            // set.
                            this.size = this.ComputeHeight(graphics, format);
                        }
                    }
                    this.needReComputeHeight = false;
                }
                return this.size;
            }
            set
            {
                // Only a height change raises the flag, and the next read then replaces the
                // caller's height with the measured one, so a height set from outside does not
                // stick. A width-only change does not trigger a remeasure.
                if (this.size.Height != value.Height)
                {
                    this.needReComputeHeight = true;
                }
                this.size = value;
            }
        }

        /// <summary>
        /// Changes the width without raising the flag, so the height is not measured again for the
        /// new width until text, font or height also changes.
        /// </summary>
        public void SetWidth(float width)
        {
            this.size = new SizeF(width, this.size.Height);
        }

        public string Text
        {
            get
            {
                return this.textContent;
            }
            set
            {
                // Any change of value raises the flag, even when the length check below then
                // throws and the old text is kept. A null value is stored as an empty string, and
                // more than 65535 characters is rejected.
                if (value != this.textContent)
                {
                    this.needReComputeHeight = true;
                }
                if (value != null)
                {
                    if (value.Length > 0xffff)
                    {
                        throw new Exception("To much word!");
                    }
                    this.textContent = value;
                }
                else
                {
                    this.textContent = "";
                }
            }
        }

        public string Content
        {
            get
            {
                return this.content;
            }
            set
            {
                this.content = value;
            }
        }

        private void InitVar()
        {
            this.backGroundFillColor = Color.FromArgb(0xe1, 0xd9, 0xf1);
            this.selectedBackGroundFillColor = Color.FromArgb(0xf5, 0xf9, 0x7a);
            this.mouseOverGroudFillColor = ViewForSelectSMSTemplate.leftMouseOverColor;
            this.lineColor = Color.Black;
            this.contentFont = new Font("宋体", 9f, FontStyle.Regular);
            this.contentForeColor = Color.Black;
            // Starts at 100 by 30 with the flag set, so the first Size read or draw measures the
            // real height.
            this.size = new SizeF(100f, 30f);
            this.needReComputeHeight = true;
        }

        public override bool OnDraw(Graphics g)
        {
            // A hidden row paints nothing but still reports the draw as handled.
            if (this.hidden)
            {
                return true;
            }
            g.SmoothingMode = SmoothingMode.Default;
            g.TextRenderingHint = TextRenderingHint.ClearTypeGridFit;
            this.DrawItem(g);
            return true;
        }

        private void DrawBackground(Graphics g)
        {
            float width = 1f;
            // Half the pen width shifts the line onto the last pixel row inside the bottom edge;
            // with AbsBottom 50 the line is drawn at y 49.5.
            float num2 = width / 2f;
            Color color = this.backGroundFillColor;
            // Selection takes priority over hover, and hover over the plain fill.
            if (this.isItemSelected)
            {
                color = this.selectedBackGroundFillColor;
            }
            else if (base.IsMouseIn)
            {
                color = this.mouseOverGroudFillColor;
            }
            RectangleF absClientRect = base.AbsClientRect;
            // The fill is always 408 wide, whatever width Size holds.
            absClientRect.Width = 408f;
            using (Brush brush = new LinearGradientBrush(absClientRect, color, Color.White, LinearGradientMode.ForwardDiagonal))
            {
                g.FillRectangle(brush, absClientRect);
            }
            float absBottom = this.AbsBottom;
            PointF ptStart = new PointF(this.AbsLeft + num2, absBottom - num2);
            PointF ptEnd = new PointF(408f - num2, absBottom - num2);
            using (Pen pen = new Pen(this.lineColor, width))
            {
                pen.DashPattern = new float[] { 1f, 3f };
                g.DrawLine(pen, ptStart, ptEnd);
            }
        }

        public override bool OnMouseEnter(EventArgs e)
        {
            base.Invalidate();
            return true;
        }

        public override bool OnMouseLeave(EventArgs e)
        {
            base.Invalidate();
            return true;
        }

        private void DrawItem(Graphics g)
        {
            using (StringFormat format = new StringFormat(StringFormatFlags.FitBlackBox | StringFormatFlags.MeasureTrailingSpaces | StringFormatFlags.LineLimit | StringFormatFlags.NoClip))
            {
                format.Alignment = StringAlignment.Near;
                format.LineAlignment = StringAlignment.Center;
                format.Trimming = StringTrimming.EllipsisCharacter;
                // The height is remeasured with the painting Graphics before the background is
                // drawn, so the fill, the dashed line and the text box all use the new height.
                if (this.needReComputeHeight)
                {
                    this.size = this.ComputeHeight(g, format);
                    this.needReComputeHeight = false;
                }
                this.DrawBackground(g);
                using (Brush brush = new SolidBrush(this.contentForeColor))
                {
                    g.DrawString(this.textContent, this.contentFont, brush, this.GetTextRect(), format);
                }
            }
        }

        protected SizeF ComputeHeight(Graphics g, StringFormat sf)
        {
            // Measures with the width minus two 6-pixel margins, adds 12 for the top and bottom
            // margins, and keeps the row's own width. With a measured height of 50 the row becomes
            // 62; 10 gives 22, raised to 30; 400 gives 412, cut to 300.
            SizeF ef = g.MeasureString(this.textContent, this.contentFont, (int) (this.size.Width - 12f), sf);
            ef.Width = this.size.Width;
            ef.Height += 12f;
            if (ef.Height < 30f)
            {
                ef.Height = 30f;
                return ef;
            }
            if (ef.Height > 300f)
            {
                ef.Height = 300f;
            }
            return ef;
        }

        private RectangleF GetTextRect()
        {
            // Insets the text 6 on the left and top. The width 396 is 408 minus both margins, and
            // the height is the row height minus 12, so a 30-high row gives an 18-high box in
            // which the text is centred vertically.
            return new RectangleF(this.AbsLeft + 6f, this.AbsTop + 6f, 396f, this.size.Height - 12f);
        }

        public Color BackGroundFillColor
        {
            get
            {
                return this.backGroundFillColor;
            }
            set
            {
                this.backGroundFillColor = value;
            }
        }

        public Color LineColor
        {
            get
            {
                return this.lineColor;
            }
            set
            {
                this.lineColor = value;
            }
        }

        public Font ContentFont
        {
            get
            {
                return this.contentFont;
            }
            set
            {
                this.contentFont = value;
                // A new font changes the text height, so a remeasure is flagged; the colour
                // setters leave the size alone.
                this.needReComputeHeight = true;
            }
        }

        public Color ContentForeColor
        {
            get
            {
                return this.contentForeColor;
            }
            set
            {
                this.contentForeColor = value;
            }
        }

        public bool IsItemSelected
        {
            get
            {
                return this.isItemSelected;
            }
            set
            {
                this.isItemSelected = value;
            }
        }
    }
}
