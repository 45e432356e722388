/*
 * Adds a close picture button to the top panel inherited from Template_BBB2 and closes the form
 * when it is clicked.
 */
using System;
using System.Windows.Forms;
using System.Security.Permissions;
using System.Drawing.Drawing2D;

namespace TemplateForm
{
    public partial class Template_BBB3 : TemplateForm.Template_BBB2
    {
        public Template_BBB3()
        {
            InitializeComponent();
        }
       
        private void CloseControlButton_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
