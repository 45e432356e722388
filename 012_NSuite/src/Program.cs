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
            // Without a handler Mono ends the application (every window's FormClosing) on an exception
            // in a window's event, where .NET offers to continue; it is logged and the program goes on.
            Application.ThreadException += delegate(object sender, System.Threading.ThreadExceptionEventArgs e)
            {
                CommonLogger.Logger.ERROR("Program", "ThreadException", e.Exception.Message, e.Exception.StackTrace);
            };
            // The message loop follows whichever form NSuiteContext makes MainForm (login, then
            // the main window).
            Application.Run(NSuiteContext.Instance);
        }
    }
}
