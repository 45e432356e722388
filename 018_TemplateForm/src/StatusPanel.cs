namespace TemplateForm
{
    /// <summary>
    /// The status bar of the login windows: a TitlePanel (same colours, angle, ratio and radius)
    /// under the name the login forms use.
    /// </summary>
    public class StatusPanel : TitlePanel
    {
    }
}
