/*
 * Starts the shared logger at WARN level in a temporary folder, writes lines at several levels and
 * through several overloads, then reads the day file to see which lines passed the level filter
 * and that nothing is written after uninitialising.
 */
using System;
using System.IO;
using CommonLogger;
using Xunit;

namespace Tests.Core
{
    public class LoggerTests
    {
        [Fact]
        public void LinesReachTheDayFileAtOrAboveTheLevel()
        {
            // A unique folder per run, so an earlier run's log file cannot satisfy the checks.
            string folder = Path.Combine(Path.GetTempPath(), "logtest" + Guid.NewGuid().ToString("N"));
            try
            {
                Logger.Instance.IniLogger(Level.WARN, folder, "NSuite");
                Logger.DEBUG("Cls", "Method", "debug line", "");
                Logger.INFO("Cls", "Method", "info line");
                // Format-string overload: the arguments fill {0} and {1}, giving "call c1 state
                // 3".
                Logger.WARN("call {0} state {1}", "c1", 3);
                Logger.ERROR("Cls", "Method", "error line", null);
                // IMPORTANT passes a WARN threshold, as the assertion below requires.
                Logger.InfoLog(Level.IMPORTANT, "ConfigManager", "GetAllConfig", "important line", "");
                Logger.Instance.UnInitLogger();
                // Written after UnInitLogger, so it must not appear in the file.
                Logger.ERROR("after uninit");

                // The file name is the prefix given at init plus today's date as yyyyMMdd.
                string text = File.ReadAllText(Path.Combine(folder, "NSuite_" + DateTime.Now.ToString("yyyyMMdd") + ".log"));
                Assert.DoesNotContain("debug line", text);
                Assert.DoesNotContain("info line", text);
                Assert.Contains("call c1 state 3", text);
                // Class, method and message are joined with single spaces in the written line.
                Assert.Contains("Cls Method error line", text);
                Assert.Contains("important line", text);
                Assert.DoesNotContain("after uninit", text);
            }
            finally
            {
                // Also runs when an assertion fails, so the logger lets go of the folder before it
                // is deleted.
                Logger.Instance.UnInitLogger();
                Directory.Delete(folder, true);
            }
        }
    }
}
