/*
 * Paints the whole client area with a vertical two-colour gradient and then draws a size grip
 * through GraphicsPathHelper in the chosen grip colour. Each colour setter and each resize calls
 * Invalidate, so the next paint picks up the new colours and the new height.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace TemplateForm
{
    public class FillPanelEx : System.Windows.Forms.Panel
    {
        Color m_LinearGradientStartColor = Color.FromArgb(246,249,253);
        Color m_LinearGradientEndColor   = Color.FromArgb(230,238,248);

        Color m_SizeGripColor = Color.Black;

        public FillPanelEx()
        {
            // With user paint and double buffering on, OnPaint draws everything off-screen in one
            // pass, so no separate background erase shows through.
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.SupportsTransparentBackColor | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer | ControlStyles.OptimizedDoubleBuffer, true);
        }

        public Color LinearGradientStartColor
        {
            get
            {
                return m_LinearGradientStartColor;
            }

            set
            {
                m_LinearGradientStartColor = value;
                this.Invalidate();
            }
        }

        public Color LinearGradientEndColor
        {
            get
            {
                return m_LinearGradientEndColor;
            }

            set
            {
                m_LinearGradientEndColor = value;
                this.Invalidate();
            }
        }

        public Color SizeGrip
        {
            get
            {
                return m_SizeGripColor;
            }

            set
            {
                m_SizeGripColor = value;
                this.Invalidate();
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            try
            {
                // The gradient spans y = 0 to Height, so on a 446-pixel panel the start colour
                // sits at the top edge and the end colour at the bottom edge.
                LinearGradientBrush brs = new LinearGradientBrush(new Point(0, 0), new Point(0, this.Height), m_LinearGradientStartColor, m_LinearGradientEndColor);

                // Any exception thrown while building the brush or painting is swallowed by the
                // empty catch below, leaving that paint unfinished instead of propagating.
                e.Graphics.FillRectangle(brs, this.ClientRectangle);
                GraphicsPathHelper.PaintSizeGrip(this, e.Graphics, m_SizeGripColor);

                brs.Dispose();
            }
            catch
            {
            };
        }


        protected override void OnResize(EventArgs eventargs)
        {
            base.OnResize(eventargs);
            // Repaints after a resize because the gradient's end point is taken from Height.
            this.Invalidate();
        }

    }
}
