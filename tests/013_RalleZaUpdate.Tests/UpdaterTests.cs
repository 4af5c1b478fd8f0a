using System;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Security.Cryptography;
using ELLEDEX.Framework.Utils;
using Xunit;

namespace RalleZa.Update.Tests
{
    /// <summary>
    /// Runs AgentSelfUpdate.exe as a process from a service folder built in a temp folder, the way
    /// the agent starts it once it has fetched an update package.
    /// </summary>
    public class UpdaterTests : IDisposable
    {
        private readonly string root = Path.Combine(Path.GetTempPath(), "updater-" + Guid.NewGuid().ToString("N"));

        public void Dispose()
        {
            Directory.Delete(root, true);
        }

        [Fact]
        public void ServiceUpgradeAppliesThePackageWithBackupHashCheckAndCleanup()
        {
            var svc = NewServiceFolder();
            File.WriteAllText(Path.Combine(svc, "a.txt"), "old a");
            Directory.CreateDirectory(Path.Combine(svc, "sub"));
            File.WriteAllText(Path.Combine(svc, "sub", "b.txt"), "old b");
            ApplyPackage(svc, ("a.txt", "new a"), ("sub/b.txt", "new b"), ("c.txt", "added c"));

            var log = RunUpdater(svc);

            Assert.Equal("new a", File.ReadAllText(Path.Combine(svc, "a.txt")));
            Assert.Equal("new b", File.ReadAllText(Path.Combine(svc, "sub", "b.txt")));
            Assert.Equal("added c", File.ReadAllText(Path.Combine(svc, "c.txt")));
            Assert.False(Directory.Exists(Path.Combine(svc, "updates")));
            Assert.False(Directory.Exists(Path.Combine(svc, "backup")));
            Assert.False(Directory.Exists(Path.Combine(svc, "Update")));
            Assert.Contains("Backing up file: '" + Path.Combine(svc, "sub", "b.txt") + "'", log);
            Assert.Contains("Hash check: '" + Path.Combine(svc, "updates", "a.txt") + "'", log);
            // No service control on Mono: the service counts as not found and the files are still replaced.
            Assert.Contains("ERROR: Unable to find the ", log);
            Assert.EndsWith("Upgrade complete." + Environment.NewLine, log);
        }

        [Fact]
        public void DashboardUpgradeEndsTheGivenProcessAndReplacesTopLevelFiles()
        {
            var svc = NewServiceFolder();
            File.WriteAllText(Path.Combine(svc, "a.txt"), "old a");
            ApplyPackage(svc, ("a.txt", "new a"));
            var dashboard = Process.Start(new ProcessStartInfo("sleep", "60") { UseShellExecute = false });

            var log = RunUpdater(svc, dashboard.Id.ToString());

            Assert.True(dashboard.WaitForExit(5000));
            Assert.Equal("new a", File.ReadAllText(Path.Combine(svc, "a.txt")));
            Assert.Contains("Dashboard application terminated.", log);
            Assert.EndsWith("Upgrade complete." + Environment.NewLine, log);
        }

        [Fact]
        public void ServiceUpgradeRestoresTheBackupWhenAFileCannotBeReplaced()
        {
            var svc = NewServiceFolder();
            File.WriteAllText(Path.Combine(svc, "a.txt"), "old a");
            Directory.CreateDirectory(Path.Combine(svc, "updates"));
            // A link to nothing cannot be copied: every attempt fails, and the update is rolled back.
            Assert.Equal(0, Run("ln", "-s /nonexistent " + Path.Combine(svc, "updates", "a.txt"), svc, 5000));

            var log = RunUpdater(svc);

            Assert.Equal("old a", File.ReadAllText(Path.Combine(svc, "a.txt")));
            Assert.Contains("Restoring file: '" + Path.Combine(svc, "backup", "a.txt") + "'", log);
            Assert.False(Directory.Exists(Path.Combine(svc, "backup")));
            Assert.EndsWith("Upgrade failed." + Environment.NewLine, log);
        }

        /// <summary>A service folder holding the updater and the libraries it needs.</summary>
        private string NewServiceFolder()
        {
            var svc = Path.Combine(root, "svc");
            Directory.CreateDirectory(svc);
            var bin = Path.GetDirectoryName(typeof(UpdaterTests).Assembly.Location);
            foreach (var name in new[] { "AgentSelfUpdate.exe", "ELLEDEX.Framework.Utils.dll", "ELLEDEX.Framework.Common.dll" })
            {
                File.Copy(Path.Combine(bin, name), Path.Combine(svc, name));
            }
            return svc;
        }

        /// <summary>
        /// Builds the update package (a zip and its MD5), then does the agent's part: the package
        /// is downloaded into "Update", its MD5 checked and its files unpacked into "updates".
        /// </summary>
        private static void ApplyPackage(string svc, params (string path, string text)[] files)
        {
            var staging = Path.Combine(svc + "-pkg");
            foreach (var (path, text) in files)
            {
                Directory.CreateDirectory(Path.GetDirectoryName(Path.Combine(staging, path)));
                File.WriteAllText(Path.Combine(staging, path), text);
            }
            var download = Path.Combine(svc, "Update");
            Directory.CreateDirectory(download);
            var zip = Path.Combine(download, "downloaded_update.zip");
            ZipFile.CreateFromDirectory(staging, zip);
            string md5;
            using (var md5Algorithm = MD5.Create())
            {
                md5 = BitConverter.ToString(md5Algorithm.ComputeHash(File.ReadAllBytes(zip))).Replace("-", "").ToLowerInvariant();
            }

            Assert.Equal(md5, IOOperations.CalculateMD5(zip));
            ZipFile.ExtractToDirectory(zip, Path.Combine(svc, "updates"));
        }

        private static string RunUpdater(string svc, string args = "")
        {
            Assert.Equal(0, Run("mono", "\"" + Path.Combine(svc, "AgentSelfUpdate.exe") + "\" " + args, Path.GetTempPath(), 120000));
            return File.ReadAllText(Path.Combine(svc, "update.log"));
        }

        private static int Run(string file, string args, string workingDirectory, int timeout)
        {
            using (var process = Process.Start(new ProcessStartInfo(file, args) { UseShellExecute = false, WorkingDirectory = workingDirectory }))
            {
                Assert.True(process.WaitForExit(timeout), file + " did not exit");
                return process.ExitCode;
            }
        }
    }
}
