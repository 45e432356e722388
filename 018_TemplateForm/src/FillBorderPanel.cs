using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace TemplateForm
{
    /// <summary>
    /// A BorderPanel whose inside is filled with a top-to-bottom gradient from
    /// LinearGradientStartColor to LinearGradientEndColor.
    /// </summary>
    public class FillBorderPanel : BorderPanel
    {
        private Color m_LinearGradientStartColor = Color.FromArgb(246, 249, 253);
        private Color m_LinearGradientEndColor = Color.FromArgb(230, 238, 248);

        [Browsable(true)]
        public Color LinearGradientStartColor
        {
            get { return m_LinearGradientStartColor; }
            set { m_LinearGradientStartColor = value; this.Invalidate(); }
        }

        [Browsable(true)]
        public Color LinearGradientEndColor
        {
            get { return m_LinearGradientEndColor; }
            set { m_LinearGradientEndColor = value; this.Invalidate(); }
        }

        protected override void PaintInside(Graphics g, GraphicsPath path, Rectangle rect)
        {
            using (LinearGradientBrush brush = new LinearGradientBrush(rect, m_LinearGradientStartColor, m_LinearGradientEndColor, 90F))
            {
                g.FillPath(brush, path);
            }
        }
    }
}
