/*
 * Dialog-style form on Template_Style_Dialog_BaseForm whose title panel holds close and minimize
 * picture buttons; the designer turns off the standard control box and resizing.
 */
using System;
using System.Windows.Forms;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.Security.Permissions;

namespace TemplateForm
{
    public partial class Template_Style_Dialog_TwoStateForm : Template_Style_Dialog_BaseForm
    {
        
        public Template_Style_Dialog_TwoStateForm()
        {
            InitializeComponent();
        }

        private void CloseControlButton_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// With the standard control box off, this button sets WindowState to minimize the dialog.
        /// </summary>
        private void MinControlButton_Click(object sender, EventArgs e)
        {
            this.WindowState = System.Windows.Forms.FormWindowState.Minimized;
        }

    }
}
