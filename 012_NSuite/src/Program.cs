using System;
using System.Windows.Forms;
using NSuite.Login;

namespace NSuite
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main()
        {
            // Visual styles have to be set before any window is created; NSuiteContext.Instance
            // builds the login form when it is first touched, on the Run line.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // The message loop follows whichever form NSuiteContext makes MainForm (login, then
            // the main window).
            Application.Run(NSuiteContext.Instance);
        }
    }
}
