using System.Windows.Forms;

namespace TemplateForm
{
    /// <summary>
    /// 对话框基础窗体: a Template_BaseForm with a gradient title panel across the top. Presses on
    /// the title panel go to the form, so it drags the dialog and a double-click toggles its size.
    /// </summary>
    public partial class Template_Style_Dialog_BaseForm : Template_BaseForm
    {
        public Template_Style_Dialog_BaseForm()
        {
            InitializeComponent();
        }

        private void titlePanel_MouseDown(object sender, MouseEventArgs e)
        {
            this.OnMouseDown(e);
        }
    }
}
