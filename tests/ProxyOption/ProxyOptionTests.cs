/*
 * Tests the proxy settings editor, each test in its own temporary folder made by the constructor
 * and removed by Dispose. The in-process tests copy the bundled proxy file there, load it through
 * ConfigurationHelper.Instance.LoadEx, open FormMain and drive its controls by name, then check
 * what reached the file. The last test runs ProxyOption.exe under mono in that folder instead,
 * because Main reads its own exe config. It waits for the program to create the shared file from
 * the bundled copy.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using ProxyOption;
using Xunit;

namespace Tests.ProxyEditor
{
    /// <summary>
    /// ProxyOption (016): the shared proxy file through ConfigurationHelper, ProxyConfiguration and
    /// FormMain, joined as Program.Main joins them.
    /// </summary>
    public class ProxyOptionTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so each test gets a unique, empty folder.
        /// </summary>
        private readonly string m_Dir = Path.Combine(Path.GetTempPath(), "proxyoption-" + Guid.NewGuid().ToString("N"));

        /// <summary>The folder holding ProxyOption.exe, its exe config and the bundled proxy file
        /// (CodeBase, since the runner may shadow-copy assemblies).</summary>
        private static string OutputDir
        {
            // CodeBase is a URI; LocalPath turns it into a file path, so the real output folder is
            // used rather than a shadow copy.
            get { return Path.GetDirectoryName(new Uri(typeof(FormMain).Assembly.CodeBase).LocalPath); }
        }

        public ProxyOptionTests()
        {
            Directory.CreateDirectory(m_Dir);
        }

        public void Dispose()
        {
            // A folder that cannot be removed is left behind instead of failing the test.
            try { Directory.Delete(m_Dir, true); } catch (IOException) { }
        }

        private static T Find<T>(Form form, string name) where T : Control
        {
            // With searchAllChildren true, controls inside nested containers are found too; a
            // missing name throws at [0], so a renamed control fails the test right here.
            return (T)form.Controls.Find(name, true)[0];
        }

        private string CopyBundledFile()
        {
            string shared = Path.Combine(m_Dir, "ProxyOption.config");
            // File.Copy without overwrite would throw on an existing file, which cannot happen in
            // the fresh folder.
            File.Copy(Path.Combine(OutputDir, "ProxyOption.config"), shared);
            return shared;
        }

        [Fact]
        public void SavedChangeIsShownAgainOnNextStart()
        {
            string shared = CopyBundledFile();
            Assert.True(ConfigurationHelper.Instance.LoadEx(shared));
            using (FormMain form = new FormMain())
            {
                // The form is shown first because PerformClick does nothing on a button that
                // cannot be selected, such as one on a hidden form.
                form.Show();
                // The bundled file has the proxy off, and the address box is disabled to match the
                // checkbox.
                Assert.False(Find<CheckBox>(form, "checkBoxProxyIsEnabled").Checked);
                Assert.False(Find<TextBox>(form, "TextBoxProxyIP").Enabled);
                Find<CheckBox>(form, "checkBoxProxyIsEnabled").Checked = true;
                Find<TextBox>(form, "TextBoxProxyIP").Text = "127.0.0.1";
                Find<TextBox>(form, "TextBoxProxyPort").Text = "8080";
                Find<TextBox>(form, "TextBoxProxyUser").Text = "alice";
                Find<TextBox>(form, "TextBoxProxyPassword").Text = "secret";
                // OK writes the entries to the shared file and closes the form; a form shown
                // modelessly is disposed on Close, which is what IsDisposed checks.
                Find<Button>(form, "ButtonOK").PerformClick();
                Assert.True(form.IsDisposed);
            }

            // A second start opens the file afresh.
            Assert.True(ConfigurationHelper.Instance.LoadEx(shared));
            using (FormMain form = new FormMain())
            {
                form.Show();
                Assert.True(Find<CheckBox>(form, "checkBoxProxyIsEnabled").Checked);
                Assert.True(Find<TextBox>(form, "TextBoxProxyIP").Enabled);
                Assert.Equal("127.0.0.1", Find<TextBox>(form, "TextBoxProxyIP").Text);
                Assert.Equal("8080", Find<TextBox>(form, "TextBoxProxyPort").Text);
                Assert.Equal("alice", Find<TextBox>(form, "TextBoxProxyUser").Text);
                Assert.Equal("secret", Find<TextBox>(form, "TextBoxProxyPassword").Text);
                form.Close();
            }
        }

        [Fact]
        public void CancelClosesWithoutSaving()
        {
            string shared = CopyBundledFile();
            // The text is snapshotted so that any write at all, even of identical values, would
            // show up as a difference.
            string before = File.ReadAllText(shared);
            Assert.True(ConfigurationHelper.Instance.LoadEx(shared));
            using (FormMain form = new FormMain())
            {
                form.Show();
                Find<CheckBox>(form, "checkBoxProxyIsEnabled").Checked = true;
                Find<TextBox>(form, "TextBoxProxyIP").Text = "127.0.0.1";
                Find<Button>(form, "ButtonCancel").PerformClick();
                Assert.True(form.IsDisposed);
            }
            Assert.Equal(before, File.ReadAllText(shared));
        }

        [Fact]
        public void MissingSharedFileStartsFromBundledCopy()
        {
            // Only files that exist in the output folder are copied, so an absent dependency is
            // skipped rather than failing.
            foreach (string name in new[] { "ProxyOption.exe", "ProxyOption.exe.config", "ProxyOption.config", "TemplateForm.dll", "System.Resources.Extensions.dll", "System.Memory.dll", "System.Buffers.dll", "System.Numerics.Vectors.dll", "System.Runtime.CompilerServices.Unsafe.dll" })
            {
                if (File.Exists(Path.Combine(OutputDir, name)))
                    File.Copy(Path.Combine(OutputDir, name), Path.Combine(m_Dir, name));
            }
            // ProxyOption.exe.config: GobalProxyCFGPath "Config", GobalProxyCFGFileName "ProxyOption.config".
            string shared = Path.Combine(Path.Combine(m_Dir, "Config"), "ProxyOption.config");
            // Precondition: the program itself must create this file.
            Assert.False(File.Exists(shared));

            // Main reads Application.ExecutablePath + ".config", so the program runs as its own process.
            ProcessStartInfo info = new ProcessStartInfo("mono", "ProxyOption.exe");
            info.WorkingDirectory = m_Dir;
            info.UseShellExecute = false;
            info.RedirectStandardOutput = true;
            info.RedirectStandardError = true;
            // MONO_IOMAP=all makes Mono tolerate differences in path case and separators.
            info.EnvironmentVariables["MONO_IOMAP"] = "all";
            using (Process process = Process.Start(info))
            {
                try
                {
                    // Polls every 100 ms, up to 200 times (20 seconds), and stops as soon as the
                    // file appears or the program exits.
                    for (int i = 0; i < 200 && !File.Exists(shared) && !process.HasExited; i++)
                    {
                        Thread.Sleep(100);
                    }
                    // The extra half second gives the program time to finish writing the file
                    // before it is read.
                    Thread.Sleep(500);
                }
                finally
                {
                    if (!process.HasExited)
                    {
                        // The program is still running once the file exists, so it is killed.
                        // WaitForExit then lets it release the folder before Dispose deletes it.
                        process.Kill();
                    }
                    process.WaitForExit();
                }
            }

            // The shared file must be a byte-for-byte copy of the bundled one.
            Assert.Equal(File.ReadAllText(Path.Combine(m_Dir, "ProxyOption.config")), File.ReadAllText(shared));
            Assert.True(ConfigurationHelper.Instance.LoadEx(shared));
            // Reading the copy back gives the bundled defaults: proxy off and an empty address.
            Assert.False(ProxyConfiguration.Instance.IsProxyEnabled);
            Assert.Equal("", ProxyConfiguration.Instance.ProxyIP);
        }
    }
}
