/*
 * Centres a form in the primary screen's working area; each coordinate is half the space left over
 * after the form's size.
 */
namespace NSuite
{
    public static class FormLocationHelper
    {
        public static void ToLocateTheCenterScreen(System.Windows.Forms.Form form)
        {
            System.Windows.Forms.Screen scr = System.Windows.Forms.Screen.PrimaryScreen;
            form.Location = new System.Drawing.Point((scr.WorkingArea.Width - form.Width) / 2, (scr.WorkingArea.Height - form.Height) / 2);
        }
    }
}
