/*
 * Draws one line of text in a chosen font and colour, left-aligned and vertically centred in the
 * component's box, with ellipsis trimming. When auto width is on, the width is measured lazily
 * inside OnDraw and then cached. Every setter that can affect layout sets needReComputeSize, and
 * the next draw remeasures and clears it. Only the width is adjusted; the height is never changed
 * here.
 */
using System.Drawing;

namespace ElraTra.Control.Component
{
	/// <summary>
	/// 单行文本显示组件
	/// </summary>
	public class TextSingleLineCustomItem : CustomPaintComponentBase
	{
        /// <summary>
        /// 字体
        /// </summary>
        protected Font font;
        /// <summary>
        /// 字体颜色
        /// </summary>
        protected Color foreColor;
        /// <summary>
        /// 显示的文本内容
        /// </summary>
        protected string textContent;
        /// <summary>
        /// 是否自动根据内容的长度调整组件的宽度
        /// </summary>
        protected bool isAutoWidth;
        /// <summary>
        /// 最大显示宽度
        /// </summary>
        protected float maxWidth;

        /// <summary>
        /// This flag is set by the constructor and by each setter. Only OnDraw clears it, and only
        /// when isAutoWidth is on.
        /// </summary>
        private bool needReComputeSize;

        public TextSingleLineCustomItem()
        {
            font = new Font("宋体", 9, FontStyle.Regular);
            maxWidth = 500;
            needReComputeSize = true;
            isAutoWidth = true;
            foreColor = Color.Black;
            textContent = "";
        }

        /// <summary>
        /// 指定文本显示的字体
        /// </summary>
        public Font TextFont
        {
            get
            {
                return font;
            }
            set
            {
                // A null font is ignored and the previous font is kept.
                if (value != null) { font = value; needReComputeSize = true; }
            }
        }

        /// <summary>
        /// 文本内容
        /// </summary>
        public string Text
        {
            get
            {
                return textContent;
            }
            set
            {
                // Null is stored as an empty string, so OnDraw can read Length without a null
                // check.
                if (value != null)
                    textContent = value;
                else
                    textContent = "";
                needReComputeSize = true; 
            }
        }

        /// <summary>
        /// 指定字体颜色
        /// </summary>
        public Color ForeColor
        {
            get
            {
                return foreColor;
            }
            set
            {
                foreColor = value;
                needReComputeSize = true;
            }
        }

        public override bool OnDraw(Graphics g)
        {
            if (hidden) return true;

            base.OnDraw(g);

            // MeasureTrailingSpaces makes trailing spaces count toward the measured width, and
            // NoClip lets glyphs draw past the layout rectangle.
            using (StringFormat sf = new StringFormat(StringFormatFlags.FitBlackBox | StringFormatFlags.MeasureTrailingSpaces | StringFormatFlags.LineLimit | StringFormatFlags.NoClip))
            {
                sf.Alignment = StringAlignment.Near;
                sf.LineAlignment = StringAlignment.Center;
                sf.Trimming = StringTrimming.EllipsisCharacter;
                g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;

                // The new width is the smaller of measured + 1 and maxWidth. A measured 120.4
                // gives 121.4, while a measured 600 with the default limit of 500 gives 500. The
                // width is set before the text is drawn in the same pass.
                if (isAutoWidth && needReComputeSize)
                {
                    SizeF stringSize = g.MeasureString(textContent, font, 0, sf);
                    float width = stringSize.Width + 1;
                    if (width < maxWidth)
                        size.Width = width;
                    else
                        size.Width = maxWidth;
                    needReComputeSize = false;
                }
                // For empty text, nothing is drawn beyond what base.OnDraw paints.
                if (textContent.Length > 0)
                {
                    using (Brush brush = new SolidBrush(foreColor))
                    {
                        g.DrawString(textContent, font, brush, new RectangleF(AbsLeft, AbsTop, Width, Height), sf);
                    }
                }
            }
            return true;
        }

        public override System.Drawing.SizeF Size
        {
            get
            {
                return base.Size;
            }
            set
            {
                // An explicit size marks the width stale. With auto width on, the next draw
                // therefore replaces the given width with the measured one.
                base.Size = value;
                needReComputeSize = true;
            }
        }

        /// <summary>
        /// 是否自动根据内容的长度调整组件的宽度
        /// </summary>
        public bool IsAutoWidth
        {
            get
            {
                return isAutoWidth;
            }
            set
            {
                isAutoWidth = value;
                needReComputeSize = true;
            }
        }

        /// <summary>
        /// 最大显示宽度
        /// </summary>
        public float MaxWidth
        {
            get
            {
                return maxWidth;
            }
            set
            {
                // Changing the limit forces a remeasure, so a smaller limit narrows the component
                // on the next draw.
                maxWidth = value;
                needReComputeSize = true;
            }
        }
	}
}
