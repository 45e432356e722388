namespace TemplateForm
{
    /// <summary>
    /// Base of the BBB3/BBBB3 templates: the white-headed borderless form of Template_BB2, with
    /// its TopPanel and BottomPanel picture bars.
    /// </summary>
    public class Template_BBB2 : TemplateForm.Template_BB2
    {
        public Template_BBB2()
        {
            this.Name = "Template_BBB2";
        }
    }
}
