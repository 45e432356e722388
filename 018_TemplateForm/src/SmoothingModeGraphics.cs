/*
 * Switches a Graphics object's smoothing mode, antialias unless another is given, and puts back
 * the mode captured at construction when disposed, so it fits a using block around drawing code.
 */
using System;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Drawing;

namespace TemplateForm
{
    public class SmoothingModeGraphics : IDisposable
    {
        private SmoothingMode m_OrgMode;
        private Graphics m_Graphics;

        public SmoothingModeGraphics( Graphics graphics )
            : this( graphics, SmoothingMode.AntiAlias )
        {
        }

        public SmoothingModeGraphics( Graphics graphics, SmoothingMode newMode )
        {
            m_Graphics = graphics;
            // The old mode must be read before the assignment below, or Dispose would restore the
            // new mode.
            m_OrgMode = graphics.SmoothingMode;

            graphics.SmoothingMode = newMode;
        }

        public void Dispose()
        {
            m_Graphics.SmoothingMode = m_OrgMode;
        }
    }

}
