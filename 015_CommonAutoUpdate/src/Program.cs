/*
 * Starts the update tool. It enforces a single running instance, loads the shared global
 * configuration and quits if that fails, writes the proxy and configuration-path settings to the
 * console, then runs MainForm as the application window.
 */
using System;
using System.Windows.Forms;
using ProxyOption;

namespace CommonAutoUpdate
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main()
        {
            //单实例运行
            ProcessHelper.ExclusiveProcess();
            //加载共用配置文件
            ConfigurationHelper.Instance.Register(GlobalConfiguration.Instance);
            // On load failure, Main returns before any form exists. Application.Exit has no
            // message loop to stop yet, so returning is what ends the process.
            if (!ConfigurationHelper.Instance.LoadGobalConfig())
            {
                Application.Exit();
                return;
            }
            Console.WriteLine("{0},{1},{2}", ProxyConfiguration.Instance.IsProxyEnabled, ProxyConfiguration.Instance.ProxyIP, ProxyConfiguration.Instance.ProxyPort);
            Console.WriteLine("{0},{1},{2}", LocalConfiguration.Instance.GobalCFGFullPath, LocalConfiguration.Instance.GobalCFGPath, LocalConfiguration.Instance.GobalCFGFileName);
            // Both calls must come before the first window is created, which is why they precede
            // Application.Run.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new MainForm());
        }
    }
}
