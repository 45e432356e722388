using System.Windows.Forms;
using System.Drawing;

namespace NSuite
{
    [ToolboxBitmap(typeof(TextBox))]//Gets the icon from another control. There is a way to have an individual icon also
    public class WatermarkTextBox : TextBox
    {
        private const int WM_PAINT = 0x000F;
        private string m_WatermarkTextTip;
        private Color m_WatermarkTextTipColor = Color.DarkGray;
        public WatermarkTextBox()
        {
            this.Text = string.Empty;
        }
        [System.ComponentModel.DefaultValue("")]
        public string WatermarkTextTip
        {
            get { return m_WatermarkTextTip; }
            set
            {
                m_WatermarkTextTip = value;
                // Repaint so a changed hint shows at once.
                Invalidate();
            }
        }

        [System.ComponentModel.DefaultValue(typeof(System.Drawing.Color), "DarkGray")]//Support for the VS designer window
        public Color WatermarkTextTipColor
        {
            get { return m_WatermarkTextTipColor; }
            set
            {
                m_WatermarkTextTipColor = value;
                Invalidate();
            }
        }
        protected override void WndProc(ref Message m)
        {
            // The native control paints itself first, so the hint drawn afterwards sits on top of
            // the empty box and is redrawn after every repaint.
            base.WndProc(ref m);
            if (m.Msg == WM_PAINT)
            {
                WmPaint(ref m);
            }
        }
        private void WmPaint(ref Message m)
        {
            // The hint only appears while the box has no text, a non-empty hint is set and the box
            // lacks focus.
            if (this.Text.Length == 0 && !string.IsNullOrEmpty(m_WatermarkTextTip) && !this.Focused)//Show the watermark only if the textbox is empty
            {
                TextFormatFlags flags = TextFormatFlags.EndEllipsis | TextFormatFlags.VerticalCenter;//End... if too big
                if (this.RightToLeft == RightToLeft.Yes)
                {
                    flags |= TextFormatFlags.Right | TextFormatFlags.RightToLeft;//Take care of RTL support
                }
                // Drawing goes straight to the window handle because WM_PAINT from the native edit
                // control does not raise the Paint event.
                using (var g = Graphics.FromHwnd(this.Handle))
                {
                    TextRenderer.DrawText(g, m_WatermarkTextTip, this.Font, ClientRectangle, m_WatermarkTextTipColor, flags);
                }
            }
        }

    }
}
