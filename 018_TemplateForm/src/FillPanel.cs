using System.Drawing;

namespace TemplateForm
{
    /// <summary>
    /// The gradient panel of FillPanelEx without its size grip: the grip is drawn in a
    /// transparent colour, so only the top-to-bottom gradient shows.
    /// </summary>
    public class FillPanel : FillPanelEx
    {
        public FillPanel()
        {
            this.SizeGrip = Color.Transparent;
        }
    }
}
