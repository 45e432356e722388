/*
 * Entry point: loads the configuration before any form exists. If LoadGobalConfig returns false,
 * Main returns without showing a window; otherwise it clears IsNoInit and runs FormMain.
 */
namespace ProxyOption
{
    using System;
    using System.Windows.Forms;

    public static class ConstContent
    {
        public const string MAINTITLE = "旺铺助手";
        /// <summary>
        /// Public and mutable. Main reads it to decide whether to load the configuration, then
        /// clears it.
        /// </summary>
        public static bool IsNoInit = true;
    }
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main()
        {
            if (ConstContent.IsNoInit)
            {
                if (ConfigurationHelper.Instance.LoadGobalConfig() == false)
                {
                    Application.Exit();
                    return;
                }
            }
            ConstContent.IsNoInit = false;

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new FormMain());
        }
    }
}
