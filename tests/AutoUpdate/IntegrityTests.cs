/*
 * Tests UpdateClient.CheckIntegrity against a pkg.zip written into a fresh temp folder, which is
 * passed as every path the client takes. Each test writes the package, builds a client whose only
 * listed download carries a chosen MD5, and asserts both the returned flag and the exact
 * IntegrityChecked results collected in m_Results. xUnit builds a new instance for each test, so
 * each test gets its own folder and result list, and Dispose deletes the folder.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using CommonAutoUpdate;
using Xunit;

namespace Tests.AutoUpdate
{
    public class IntegrityTests : IDisposable
    {
        /// <summary>
        /// The "N" format gives the GUID as 32 hex digits without hyphens, so concurrent runs never
        /// share a folder.
        /// </summary>
        private readonly string m_TempDir = Path.Combine(Path.GetTempPath(), "au-integrity-" + Guid.NewGuid().ToString("N"));
        private readonly List<UpdateStepResult> m_Results = new List<UpdateStepResult>();

        public IntegrityTests()
        {
            Directory.CreateDirectory(m_TempDir);
        }

        public void Dispose()
        {
            Directory.Delete(m_TempDir, true);
        }

        /// <summary>
        /// A client whose download folder holds pkg.zip, listed with the given MD5.
        /// </summary>
        private UpdateClient ClientFor(string crc)
        {
            UpdateClient client = new UpdateClient(m_TempDir, "Demo.exe", m_TempDir, m_TempDir, m_TempDir, m_TempDir, "http://127.0.0.1:1/");
            // The list is set directly here instead of being fetched, so CheckIntegrity runs
            // without any version check or file list.
            client.DownLoadFiles = new List<DownLoadFileInfo> { new DownLoadFileInfo { ID = "1", Name = "pkg.zip", FileCrc = crc } };
            client.IntegrityChecked += (sender, e) => m_Results.Add(e.Result);
            return client;
        }

        private string WritePackage(string content)
        {
            string file = Path.Combine(m_TempDir, "pkg.zip");
            File.WriteAllText(file, content);
            using (MD5 md5 = MD5.Create())
                return BitConverter.ToString(md5.ComputeHash(File.ReadAllBytes(file))).Replace("-", "").ToLowerInvariant();
        }

        [Fact]
        public void MatchingFilePasses()
        {
            string crc = WritePackage("package v2");

            Assert.True(ClientFor(crc).CheckIntegrity());
            // A passing check is expected to raise two results, IntegritySuccess and then Success,
            // while a failing one raises only IntegrityFault.
            Assert.Equal(new[] { UpdateStepResult.IntegritySuccess, UpdateStepResult.Success }, m_Results.ToArray());
        }

        [Fact]
        public void ChangedFileIsRefused()
        {
            string crc = WritePackage("package v2");
            // Rewriting pkg.zip after its hash was taken leaves the listed sum stale, as for a
            // file changed after it was listed.
            WritePackage("package v2, changed on the way");

            Assert.False(ClientFor(crc).CheckIntegrity());
            Assert.Equal(new[] { UpdateStepResult.IntegrityFault }, m_Results.ToArray());
        }

        [Fact]
        public void ZeroCrcSkipsTheCheck()
        {
            WritePackage("anything");

            Assert.True(ClientFor(new string('0', 32)).CheckIntegrity());
            Assert.Equal(new[] { UpdateStepResult.IntegritySuccess, UpdateStepResult.Success }, m_Results.ToArray());
        }

        [Fact]
        public void MissingFileIsRefused()
        {
            // No package is written, so the listed file is absent, and the check must fail with a
            // single fault.
            Assert.False(ClientFor("0123456789abcdef0123456789abcdef").CheckIntegrity());
            Assert.Equal(new[] { UpdateStepResult.IntegrityFault }, m_Results.ToArray());
        }
    }
}
