/*
 * Rewrites LiveUpdate.exe.config with the given check URL, product, terminal and area values. The
 * file path is everything in the application base before the last "PlugIn", followed by
 * "Config\LiveUpdate.exe.config", so C:\App\PlugIn\X\ maps to C:\App\Config\LiveUpdate.exe.config.
 */
using System;
using System.Configuration;
using CommonLogger;

namespace NSuite.Login
{
    class AppConfiguration
    {
        public static void UpdateAutoUpdateConfig(string url, string product, string area, string terminal)
        {
            try
            {
                string appPath = AppDomain.CurrentDomain.SetupInformation.ApplicationBase;
                // If the base path contains no "PlugIn", index is -1, Substring throws, and the
                // catch only logs the stack trace, so the file is left unchanged.
                int index = appPath.LastIndexOf(@"PlugIn");

                string subPath = appPath.Substring(0, index);

                subPath += @"Config\LiveUpdate.exe.config";

                Configuration config = ConfigurationManager.OpenMappedExeConfiguration(new ExeConfigurationFileMap { ExeConfigFilename = subPath }, ConfigurationUserLevel.None);

                if (config != null)
                {
                    // Only keys that already exist are overwritten; none are added.
                    if(null != config.AppSettings.Settings["UpdateCheckVersionURL"])
                        config.AppSettings.Settings["UpdateCheckVersionURL"].Value = url;

                    if (null != config.AppSettings.Settings["ProductType"])
                        config.AppSettings.Settings["ProductType"].Value = product;

                    if (null != config.AppSettings.Settings["TerminalType"])
                        config.AppSettings.Settings["TerminalType"].Value = terminal;

                    if (null != config.AppSettings.Settings["AreaName"])
                        config.AppSettings.Settings["AreaName"].Value = area;

                    config.Save();
                }
            }
            catch (Exception ex)
            {
                Logger.ERROR(ex.StackTrace);
            }
        }
    }
}
