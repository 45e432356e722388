/*
 * Extends Template_BBB3 with a caption label and icon in the top panel and a gradient fill panel
 * in the body.
 */
using System.Windows.Forms;
using System.Security.Permissions;
using System.Drawing.Drawing2D;

namespace TemplateForm
{
    public partial class Template_BBB4 : TemplateForm.Template_BBB3
    {
        public Template_BBB4()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The caption's mouse events are passed on to the form's own handlers, so pressing, moving
        /// and releasing over the caption act as on the form; the event arguments are reused
        /// unchanged, so coordinates stay relative to the label.
        /// </summary>
        private void lblCaption_MouseUp(object sender, MouseEventArgs e)
        {
            OnMouseUp(e);
        }

        private void lblCaption_MouseMove(object sender, MouseEventArgs e)
        {
            OnMouseMove(e);
        }

        private void lblCaption_MouseDown(object sender, MouseEventArgs e)
        { 
            OnMouseDown(e);
        }
    }
}
