using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Net.Sockets;
using CommonAutoUpdate;
using ProxyOption;
using Xunit;

namespace Tests.AutoUpdate
{
    /// <summary>
    /// The updater's steps, in the order MainForm runs them, against the update-server stand-in
    /// on loopback.
    /// </summary>
    public class UpdateSequenceTests : IDisposable
    {
        /// <summary>
        /// xUnit creates a new instance per test, so each test gets its own server folder, product,
        /// config file and port.
        /// </summary>
        private readonly string m_Root = Path.Combine(Path.GetTempPath(), "au-sequence-" + Guid.NewGuid().ToString("N"));
        private readonly string m_ConfigFile;
        private readonly UpdateServer.UpdateServer m_Server;
        /// <summary>
        /// Entries are added in the order the events fire. The first test compares the whole list,
        /// so an extra, missing or reordered event fails it.
        /// </summary>
        private readonly List<string> m_Steps = new List<string>();

        public UpdateSequenceTests()
        {
            // Server: version 1.0.1.0 holds one package that brings a new Demo.exe.
            string versionDir = Path.Combine(m_Root, "server", "1.0.1.0");
            Directory.CreateDirectory(versionDir);
            using (ZipArchive zip = new ZipArchive(File.Create(Path.Combine(versionDir, "pkg.zip")), ZipArchiveMode.Create))
            using (StreamWriter writer = new StreamWriter(zip.CreateEntry("Demo.exe").Open()))
                writer.Write("demo 1.0.1.0");
            // The server's CheckVersion copies these two keys into the Product node it returns.
            File.WriteAllText(Path.Combine(versionDir, "product.ini"), "ProductEntry=Demo.exe\nProductBasePath=Product\n");

            // Installed product 1.0.0.0.
            Directory.CreateDirectory(Path.Combine(m_Root, "product"));
            // This old content must reappear in the backup folder after the update.
            File.WriteAllText(Path.Combine(m_Root, "product", "Demo.exe"), "demo 1.0.0.0");

            int port = FreePort();
            m_Server = new UpdateServer.UpdateServer(Path.Combine(m_Root, "server"), port);
            m_Server.Start();

            m_ConfigFile = Path.Combine(m_Root, "LiveUpdate.exe.config");
            // The placeholders are {0} port, {1} product, {2} temp, {3} unpack and {4} backup.
            // None of the temp, unpack or backup folders is created here. IsDirty is written as
            // "false", and InstalledVersion is 1.0.0.0.
            File.WriteAllText(m_ConfigFile, string.Format(@"<?xml version=""1.0"" encoding=""utf-8""?>
<configuration><appSettings>
  <add key=""IsProxyEnabled"" value=""false"" /><add key=""ProxyIP"" value="""" /><add key=""ProxyPort"" value="""" />
  <add key=""ProxyUser"" value="""" /><add key=""ProxyPassword"" value="""" />
  <add key=""UpdateCheckVersionURL"" value=""http://127.0.0.1:{0}/CheckVersion"" />
  <add key=""ProductType"" value=""NSuite"" /><add key=""TerminalType"" value=""PC"" /><add key=""AreaName"" value="""" />
  <add key=""ProductBasePath"" value=""{1}"" /><add key=""ProductEntry"" value=""Demo.exe"" />
  <add key=""NoBackupLogicID"" value=""SETUP.EXE"" /><add key=""NoCopyLogicID"" value=""SETUP.EXE"" />
  <add key=""TempPath"" value=""{2}"" /><add key=""UnpackPath"" value=""{3}"" /><add key=""BackupPath"" value=""{4}"" />
  <add key=""InstalledVersion"" value=""1.0.0.0"" /><add key=""InstallingVersion"" value="""" />
  <add key=""IsInstalled"" value=""true"" /><add key=""IsDirty"" value=""false"" />
</appSettings></configuration>", port, Path.Combine(m_Root, "product"), Path.Combine(m_Root, "temp"), Path.Combine(m_Root, "unpack"), Path.Combine(m_Root, "backup")));
            // As Program.Main: the updater registers its own settings with 016's helper.
            ConfigurationHelper.Instance.Register(GlobalConfiguration.Instance);
            // The config must be loaded before NewClient, which reads the URL and paths from
            // GlobalConfiguration.Instance.
            Assert.True(ConfigurationHelper.Instance.LoadEx(m_ConfigFile));
        }

        public void Dispose()
        {
            // Closing the listener makes the server's GetContext throw, which ends its serving
            // thread before the folders are deleted.
            m_Server.Stop();
            Directory.Delete(m_Root, true);
        }

        private static int FreePort()
        {
            // Binding to port 0 lets the system choose a free port. The port is read back from
            // LocalEndpoint and released so the server can bind it.
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        private UpdateClient NewClient()
        {
            GlobalConfiguration cfg = GlobalConfiguration.Instance;
            // The paths and check URL come from the config loaded above, so the client talks to
            // this test's server and folders.
            UpdateClient client = new UpdateClient(cfg.ProductBasePath, cfg.ProductEntry, cfg.TempPath, cfg.UnpackPath, cfg.BackupPath, m_Root, cfg.UpdateCheckVersionURL);
            client.VersionChecked += (s, e) => m_Steps.Add("VersionChecked:" + e.Result);
            client.FileListGetted += (s, e) => m_Steps.Add("FileListGetted:" + e.Result);
            client.AllFileDownLoaded += (s, e) => m_Steps.Add("Downloaded:" + e.Result);
            client.IntegrityChecked += (s, e) => m_Steps.Add("IntegrityChecked:" + e.Result);
            client.UnPacked += (s, e) => m_Steps.Add("UnPacked:" + e.Result);
            client.UpdateProcessed += (s, e) => m_Steps.Add("UpdateProcessed:" + e.Result);
            client.TempFilesDeleted += (s, e) => m_Steps.Add("TempFilesDeleted:" + e.Result);
            return client;
        }

        [Fact]
        public void NewerVersionIsDownloadedVerifiedUnpackedAndInstalled()
        {
            UpdateClient client = NewClient();

            Assert.True(client.CheckVersion());
            Assert.Equal("1.0.1.0", client.ProductInfo.Version);
            Assert.True(client.GetFileList());
            Assert.True(client.Download());
            Assert.True(client.CheckIntegrity());
            Assert.True(client.UnPack());
            Assert.True(client.ProcessUpdate());
            Assert.True(client.DeleteTempFiles());
            Assert.False(client.GetLastError());

            Assert.Equal(new[]
            {
                "VersionChecked:VersionNoEqual", "FileListGetted:Success", "Downloaded:Success",
                "IntegrityChecked:IntegritySuccess", "IntegrityChecked:Success",
                "UnPacked:UnPackingSingleFile", "UnPacked:UnPackSuccess", "UnPacked:Success",
                "UpdateProcessed:Backuping", "UpdateProcessed:BackupSuccess", "UpdateProcessed:Updateing",
                "UpdateProcessed:UpdateSuccess", "UpdateProcessed:Success", "TempFilesDeleted:Success"
            }, m_Steps);
            // The product file now holds the new content, the backup holds the old one, and
            // DeleteTempFiles has removed the unpacked version folder.
            Assert.Equal("demo 1.0.1.0", File.ReadAllText(Path.Combine(m_Root, "product", "Demo.exe")));
            Assert.Equal("demo 1.0.0.0", File.ReadAllText(Path.Combine(m_Root, "backup", "Demo.exe")));
            Assert.False(Directory.Exists(Path.Combine(m_Root, "unpack", "1.0.1.0")));

            // The new version and a clean state are saved to the file.
            Configuration saved = ConfigurationManager.OpenMappedExeConfiguration(new ExeConfigurationFileMap { ExeConfigFilename = m_ConfigFile }, ConfigurationUserLevel.None);
            Assert.Equal("1.0.1.0", saved.AppSettings.Settings["InstalledVersion"].Value);
            Assert.Equal("False", saved.AppSettings.Settings["IsDirty"].Value);

            // With that version installed the server has nothing newer.
            m_Steps.Clear();
            Assert.False(NewClient().CheckVersion());
            Assert.Equal(new[] { "VersionChecked:VersionEqual" }, m_Steps);
        }

        [Fact]
        public void FailedBackupLeavesTheProductUntouched()
        {
            // A file stands where the backup folder goes, so no backup can be written.
            File.WriteAllText(Path.Combine(m_Root, "backup"), "not a folder");
            // Every step before ProcessUpdate is expected to succeed as usual, because only the
            // backup path is blocked.
            UpdateClient client = NewClient();

            Assert.True(client.CheckVersion());
            Assert.True(client.GetFileList());
            Assert.True(client.Download());
            Assert.True(client.CheckIntegrity());
            Assert.True(client.UnPack());
            Assert.False(client.ProcessUpdate());

            // Contains is used instead of Equal, so only the reported BackupFault is checked, not
            // the full event order.
            Assert.Contains("UpdateProcessed:BackupFault", m_Steps);
            // The installed file still holds the old text, so the failed backup stopped the update
            // before the product was replaced.
            Assert.Equal("demo 1.0.0.0", File.ReadAllText(Path.Combine(m_Root, "product", "Demo.exe")));
        }
    }
}
