/*
 * Draws a note as a rounded rectangle inside a custom-painted component tree, in one of two modes.
 * In Shrink mode it paints its own single-line summary of the text, with an ellipsis, at a fixed
 * 24-unit height. In Expand mode it paints only the background and relies on an attached TextBox,
 * placed by Arrange over the text area, to show and edit the content. Heights are computed lazily:
 * setters raise needReComputeSize, and the Size getter or the draw methods clear it after
 * recomputing. Expand mode measures the attached TextBox, so EditTextBox must be assigned before
 * an expanded note is sized or drawn.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using ElraTra.Control.Component;
using CommonLogger;
namespace NSuite
{
    public class CustomPaintNote : CustomPaintComponentBase
    {
        /// <summary>
        /// 120 equals MinTextBoxHeight 114 plus a textMargin of 3 above and below.
        /// </summary>
        internal const float minExpandHeight = 120;
        /// <summary>
        /// Inset on every side of the text area: a 100 by 24 note yields a 94 by 18 text rectangle.
        /// </summary>
        internal const float textMargin = 3;
        /// <summary>
        /// Lower bound for the measured text height, so an expanded note is at least 114 + 6 = 120
        /// tall.
        /// </summary>
        protected const int MinTextBoxHeight = 114;

        protected CustomPaintNoteStatus noteStatus;
        protected Color backGroundFillColor; //note backgroundcolor
        protected Color lineColor;           //note border line's color
        protected Font summaryFont;          //font for show content in shrink-mode
        protected Font contentFont;          //font  when expand
        protected Color summaryForeColor;    //font color &lineColor
        protected Color contentForeColor;
        protected string textContent;        //content text not formarted
        protected bool needReComputeSize;    //flag that indicate whether node need to recompute size
        protected TextBox editTextBox;       //when expand display TextBox to let user edit content
        /// <summary>
        /// Height used whenever the note is sized in Shrink mode; the width is kept.
        /// </summary>
        private float shrinkDefaultHeight = 24f;

        public CustomPaintNote()
        {
            InitVar();
        }

        #region CustomPaintComponentBase重载 begin

        /// <summary>
        /// Runs the base handling and reports the click as handled by returning true.
        /// </summary>
        public override bool OnClick(System.EventArgs e)
        {
            base.OnClick(e);
            return true;
        }

        public override void Arrange()
        {
            base.Arrange();
            // Keeps the TextBox on the note: after the base layout, its top-left corner moves to
            // the text rectangle, rounded up to whole pixels.
            if (editTextBox != null)
            {
                RectangleF textRect = GetTextRect();
                editTextBox.Location = Point.Ceiling(textRect.Location);
            }
        }
        //check whether need to recompute expand-mode size
        public override SizeF Size
        {
            get
            {
                if (needReComputeSize)
                {
                    if (NoteStatus == CustomPaintNoteStatus.Shrink)
                    {
                        size = new SizeF(size.Width, shrinkDefaultHeight);
                    }
                    else
                    {
                        // Measuring needs a Graphics, so one is created from TopParentControl,
                        // which must be a Control; the using block disposes it.
                        Graphics graphic = (TopParentControl as Control).CreateGraphics();
                        using (graphic)
                        {
                            graphic.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;
                            size = ComputeExpandSize(graphic);
                        }
                    }
                    // The flag is cleared only after a recompute, so later reads return the cached
                    // size until a setter raises it again.
                    needReComputeSize = false;
                    return size;
                }
                else
                    return size;
            }
            set
            {
                // Setting the size always schedules a recompute. In Shrink mode only the width
                // survives, so setting 200 by 50 reads back as 200 by 24.
                size = value;
                needReComputeSize = true;
            }
        }

        /// <summary>
        /// Stores a size already computed elsewhere and clears the flag, so the next Size read does
        /// not measure again.
        /// </summary>
        public void SetComputedSize(SizeF size)
        {
            this.size = size;
            needReComputeSize = false;
        }

        public string Text
        {
            get
            {
                return textContent;
            }
            set
            {
                // Null becomes an empty string, and text longer than 65535 characters is rejected
                // with an exception before anything is stored.
                if (value != null)
                {
                    if (value.Length > 65535)
                    {
                        throw new Exception("To much word!");
                    }
                    textContent = value;
                }
                else
                    textContent = "";
                // Only an expanded note is resized. Its height is measured from editTextBox.Text,
                // which this setter does not update.
                if (noteStatus == CustomPaintNoteStatus.Expand) needReComputeSize = true;
            }
        }


        private void InitVar()
        {
            noteStatus = CustomPaintNoteStatus.Shrink;
            backGroundFillColor = Color.FromArgb(255, 255, 204);
            lineColor = Color.Black;
            // Summary and content share one Font instance until either property is set.
            summaryFont = contentFont = new Font("宋体", 9F, FontStyle.Regular);
            summaryForeColor = contentForeColor = Color.Black;
            size = new SizeF(100, shrinkDefaultHeight);
        }

        #endregion 重载 end

        public override bool OnDraw(System.Drawing.Graphics g)
        {
            // Hidden notes paint nothing but still report success.
            if (hidden) return true;
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;
            if (noteStatus == CustomPaintNoteStatus.Shrink)
            {
                DrawShirkMode(g);
            }
            else if (noteStatus == CustomPaintNoteStatus.Expand)
            {
                DrawExpandMode(g);
            }
            return true;
        }

        public override bool Invalidate()
        {
            // Also invalidates the TextBox while it is shown, so the edit area repaints with the
            // note.
            base.Invalidate();
            if (editTextBox != null && editTextBox.Visible)
                editTextBox.Invalidate();
            return true;
        }
        //draw note in the expand mode
        private void DrawExpandMode(System.Drawing.Graphics g)
        {
            // The TextBox shows the text in Expand mode, so only the background is painted here,
            // after the size is brought up to date.
            if (needReComputeSize)//recompute size
            {
                size = ComputeExpandSize(g);
                needReComputeSize = false;
            }
            DrawBackground(g);
        }
        //draw backgroud of note
        private void DrawBackground(System.Drawing.Graphics g)
        {
            float penWidth = 1;
            float lineWidth = penWidth / 0.5f;
            // The path follows AbsClientRect with 5-unit corners; the outline is stroked before
            // the fill is painted.
            using (GraphicsPath path = CreateRoundedRectanglePath(this.AbsClientRect, 5))
            {
                using (Pen p = new Pen(lineColor, penWidth))
                {
                    g.DrawPath(p, path);
                }
                using (System.Drawing.Brush b = new SolidBrush(backGroundFillColor))
                {
                    g.FillPath(b, path);
                }
            }
        }
        //draw note in shrink mode
        private void DrawShirkMode(System.Drawing.Graphics g)
        {
            if (needReComputeSize)//recompute size
            {
                size = new SizeF(size.Width, shrinkDefaultHeight);
                needReComputeSize = false;
            }
            DrawBackground(g);
            using (StringFormat fmt = new StringFormat(StringFormatFlags.FitBlackBox |
                StringFormatFlags.MeasureTrailingSpaces | StringFormatFlags.LineLimit | StringFormatFlags.NoClip))
            {
                fmt.Alignment = StringAlignment.Near;
                fmt.LineAlignment = StringAlignment.Center;
                fmt.Trimming = StringTrimming.EllipsisCharacter;
                // ClearTypeGridFit replaces the AntiAliasGridFit hint set in OnDraw, for this
                // summary text only.
                g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
                RectangleF textRect = GetTextRect();
                // Only CRLF pairs become spaces, so the summary reads as one line. Centred line
                // alignment and EllipsisCharacter trimming cut any overflow with an ellipsis.
                string text = textContent.Replace("\r\n", " ");
                using (Brush b = new SolidBrush(summaryForeColor))
                {
                    g.DrawString(text, summaryFont, b, textRect, fmt);
                }
            }
        }

        internal RectangleF GetTextRect()
        {
            // Insets the note's absolute bounds by textMargin on each side. It reads the size
            // field, not the Size getter, so a pending recompute is not applied here.
            return new RectangleF(AbsLeft + textMargin, AbsTop + textMargin,
                        size.Width - textMargin * 2, size.Height - textMargin * 2);
        }

        internal SizeF ComputeExpandSize(Graphics g)
        {
            // Requires editTextBox to be set. The TextBox gets the inner width and the measured
            // text height, and the note becomes that height plus both margins. A measured 40 is
            // raised to 114, giving 120.
            editTextBox.Width = (int)(size.Width - textMargin * 2);
            int newHeight = GetTextNeedHeight(g, (int)size.Width, editTextBox.Text);
            editTextBox.Height = newHeight;
            return new SizeF(size.Width, editTextBox.Height + textMargin * 2);
        }

        internal static GraphicsPath CreateRoundedRectanglePath(RectangleF rect, int cornerRadius)
        {
            GraphicsPath path = new GraphicsPath();
            // Each corner is an arc with a diameter of twice the radius, added clockwise from the
            // top-left with start angles 180, 270, 0 and 90. Straight edges join the arcs, and
            // CloseFigure closes the outline.
            path.AddArc(rect.X, rect.Y, cornerRadius * 2, cornerRadius * 2, 180, 90);
            path.AddLine(rect.X + cornerRadius, rect.Y, rect.Right - cornerRadius * 2, rect.Y);
            path.AddArc(rect.X + rect.Width - cornerRadius * 2, rect.Y, cornerRadius * 2, cornerRadius * 2, 270, 90);
            path.AddLine(rect.Right, rect.Y + cornerRadius * 2, rect.Right, rect.Y + rect.Height - cornerRadius * 2);
            path.AddArc(rect.X + rect.Width - cornerRadius * 2, rect.Y + rect.Height - cornerRadius * 2, cornerRadius * 2, cornerRadius * 2, 0, 90);
            path.AddLine(rect.Right - cornerRadius * 2, rect.Bottom, rect.X + cornerRadius * 2, rect.Bottom);
            path.AddArc(rect.X, rect.Bottom - cornerRadius * 2, cornerRadius * 2, cornerRadius * 2, 90, 90);
            path.AddLine(rect.X, rect.Bottom - cornerRadius * 2, rect.X, rect.Y + cornerRadius * 2);
            path.CloseFigure();
            return path;
        }

        //get text needed height when draw in expand mode
        private int GetTextNeedHeight(Graphics g, int width, string text)
        {
            // Walks back over trailing CRLF pairs and inserts an "a" after each LF, so every empty
            // trailing line has a character when measured. For "ab\r\n\r\n", k=5 matches and gives
            // "ab\r\n\r\na"; k=3 matches and gives "ab\r\na\r\na"; k=1 sees 'b' and stops.
            int k = text.Length - 1;
            SizeF sizeF = SizeF.Empty;
            while (k >= 1)
            {
                if (text[k] == '\n' && text[k - 1] == '\r')
                {
                    text = text.Insert(k + 1, "a");
                }
                else
                {
                    break;
                }
                k = k - 2;
            }
            // Measured with the TextBox's font and current width, then truncated to int and
            // clamped to at least MinTextBoxHeight.
            sizeF = g.MeasureString(text, editTextBox.Font, editTextBox.Width);
            int height = (int)sizeF.Height;
            if (height < MinTextBoxHeight)
                height = MinTextBoxHeight;
            return height;
        }


        //Getter setter
        public CustomPaintNoteStatus NoteStatus
        {
            get
            {
                return noteStatus;
            }
            set
            {
                // Only a real change of mode schedules a recompute.
                if (noteStatus != value)
                    needReComputeSize = true;
                noteStatus = value;
            }
        }

        public Color BackGroundFillColor
        {
            get
            {
                return backGroundFillColor;
            }
            set
            {
                backGroundFillColor = value;
            }
        }

        public Color LineColor
        {
            get
            {
                return lineColor;
            }
            set
            {
                lineColor = value;
            }
        }

        public Font SummaryFont
        {
            get
            {
                return summaryFont;
            }
            set
            {
                summaryFont = value;
            }
        }

        public Font ContentFont
        {
            get
            {
                return contentFont;
            }
            set
            {
                contentFont = value;
                // A new content font changes the expanded height, so a recompute is scheduled; the
                // TextBox's font is not changed here.
                needReComputeSize = true;
            }
        }

        public Color SummaryForeColor
        {
            get
            {
                return summaryForeColor;
            }
            set
            {
                summaryForeColor = value;
            }
        }

        public Color ContentForeColor
        {
            get
            {
                return contentForeColor;
            }
            set
            {
                contentForeColor = value;
            }
        }

        public TextBox EditTextBox
        {
            get
            {
                return editTextBox;
            }
            set
            {
                // Copies the background colour, content font, content colour and text onto the box
                // once; later property changes are not pushed to it. A null value detaches the
                // box.
                editTextBox = value;
                if (editTextBox != null)
                {
                    editTextBox.BackColor = this.BackGroundFillColor;
                    editTextBox.Font = ContentFont;
                    editTextBox.ForeColor = ContentForeColor;
                    editTextBox.Text = textContent;
                }
            }
        }
    }
}
