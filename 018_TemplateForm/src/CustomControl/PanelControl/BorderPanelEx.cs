using System.ComponentModel;
using System.Drawing;

namespace TemplateForm.CustomControl.PanelControl
{
    /// <summary>
    /// A BorderPanel with a single rounded border line (the frame of the search boxes):
    /// BorderColor and BoardWidth are the outer line; there is no inner line.
    /// </summary>
    public class BorderPanelEx : BorderPanel
    {
        public BorderPanelEx()
        {
            this.InBoardWidth = 0F;
        }

        [Browsable(true)]
        public Color BorderColor
        {
            get { return this.OutBoardBorderColor; }
            set { this.OutBoardBorderColor = value; }
        }

        [Browsable(true)]
        public float BoardWidth
        {
            get { return this.OutBoardWidth; }
            set { this.OutBoardWidth = value; }
        }
    }
}
