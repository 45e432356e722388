namespace TemplateForm
{
    /// <summary>
    /// Base of the login, notepad and dialog windows: the borderless, draggable, resizable form
    /// with the painted border of Template_Suspend_BaseForm (Sizeable, Resizable, BorderEffect,
    /// DBClkEffect, WidthFormBorder, ColorBorder, Radius, RoundStyleBorder).
    /// </summary>
    public class Template_BaseForm : Template_Suspend_BaseForm
    {
        public Template_BaseForm()
        {
            this.Name = "Template_BaseForm";
            this.Text = "Template_BaseForm";
        }
    }
}
