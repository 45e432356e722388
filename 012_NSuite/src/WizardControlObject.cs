/*
 * Groups the three controls of one wizard step: its picture box, its label and its work-area
 * panel, all set by the constructor.
 */
using System.Windows.Forms;
namespace NSuite
{
	public class WizardControlObject
	{
		public PictureBox PBoxStep;
		public Label LblStep;
        public Panel PanelWorkArea;
        public WizardControlObject(PictureBox pBoxStep, Label lblStep, Panel panelWorkArea)
		{
			this.PBoxStep = pBoxStep;
			this.LblStep = lblStep;
            this.PanelWorkArea = panelWorkArea;
		}
	}
}
