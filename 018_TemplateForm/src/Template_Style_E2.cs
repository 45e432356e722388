using System.Windows.Forms;

namespace TemplateForm
{
    /// <summary>
    /// Borderless Template_B1 form with a gradient title panel and a tool-bar panel under it.
    /// Presses on the title panel go to the form, which starts the drag.
    /// </summary>
    public partial class Template_Style_E2 : TemplateForm.Template_B1
    {
        public Template_Style_E2()
        {
            InitializeComponent();
        }

        private void titlePanel_MouseDown(object sender, MouseEventArgs e)
        {
            this.OnMouseDown(e);
        }

        private void titlePanel_MouseMove(object sender, MouseEventArgs e)
        {
            this.OnMouseMove(e);
        }
    }
}
