/*
 * Shows the caller's text in a Yes/No dialog; the buttons' DialogResult values make ShowDialog
 * close and return Yes or No.
 */
using System.Windows.Forms;

namespace NSuite
{
    public partial class MessageBoxEx : ElraTra.Common.UI.ViewForOneStateBase
    {
        public MessageBoxEx(string text)
        {
            InitializeComponent();
            this.Renderer = new ElraTra.Common.UI.ProfessionalRender(new ColorTableForNSuite());
            this.ButtonExYES.DialogResult = DialogResult.Yes;
            this.ButtonExNo.DialogResult = DialogResult.No;
            this.LabelContent.Text = text;
        }

    }
}
