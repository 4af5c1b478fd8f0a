using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.ServiceModel;
using System.Threading;
using RalleZa.CommandTypes;
using RalleZa.CommandTypes.Addons;
using Xunit;

namespace AddonManager.Tests
{
    /// <summary>
    /// Starts AddonManager.exe as the agent does, with a stand-in agent process, and calls it over
    /// the channel through IAddonsServer. The antivirus products are the stubs/AntivirusProduct
    /// stand-in, installed into a temp folder.
    /// </summary>
    public class AddonManagerTests : IDisposable
    {
        private const string BitdefenderPipe = @"#-864428375\#-864428353";

        private readonly string root = Path.Combine(Path.GetTempPath(), "addons-" + Guid.NewGuid().ToString("N"));
        private readonly string bin = Path.GetDirectoryName(typeof(AddonManagerTests).Assembly.Location);
        private Process agent;
        private Process manager;
        private ChannelFactory<IAddonsServer> factory;

        [Fact]
        public void ExitsOnceTheAgentProcessIsGone()
        {
            var client = StartManager();
            client.Authenticate();

            agent.Kill();
            agent.WaitForExit();

            // The manager looks for the agent each second; a loaded machine (CI runs the test projects side by side) may take longer.
            Assert.True(manager.WaitForExit(60000));
            Assert.Contains("The agent process " + agent.Id + " is gone.", File.ReadAllText(Path.Combine(root, "manager", "webroot-wsa-manager.log")));
        }

        [Fact]
        public void StopAnswersAndThenEndsTheProcess()
        {
            var client = StartManager();

            client.Stop();

            Assert.True(manager.WaitForExit(15000));
            Assert.False(agent.HasExited);
        }

        [Fact]
        public void InstallsUpdatesScansAndUninstallsBitdefender()
        {
            var client = StartManager();
            var setup = Product("bitdefender", BitdefenderPipe);

            Assert.False(client.BitdefenderIsInstalled().Result);
            Assert.False(client.BitdefenderInstall(setup, "--group Office").IsError);
            Assert.True(client.BitdefenderIsInstalled().Result);
            Assert.False(client.BitdefenderIsUpToDate().Result);
            Assert.False(client.BitdefenderStartUpdate().IsError);
            Assert.True(client.BitdefenderIsUpToDate().Result);
            Assert.False(client.BitdefenderStartQuickScan().IsError);
            WaitFor(() => File.Exists(Path.Combine(root, "bitdefender", "home", "history.txt")));
            Assert.EndsWith("top.txt", File.ReadAllLines(Path.Combine(root, "bitdefender", "home", "history.txt")).Single());
            WaitFor(() => !client.BitdefenderStartFullScan().IsError);
            WaitFor(() => File.ReadAllLines(Path.Combine(root, "bitdefender", "home", "history.txt")).Length == 3);
            Assert.True(client.BitdefenderUninstall().Result);
            Assert.False(client.BitdefenderIsInstalled().Result);
        }

        [Fact]
        public void InstallsScansReportsAndCleansUpWebroot()
        {
            var client = StartManager();
            Product("manager", "WebrootAgent", "WebrootInstaller.exe");

            var install = client.WebrootInstall("KEY-1", "Office", out var error);
            Assert.False(install.IsError, error);
            Assert.Equal(0, install.ExitCode);
            Assert.True(client.WebrootIsInstalled().Result);
            Assert.False(client.WebrootUpdate().IsError);
            Assert.False(client.WebrootDeepScan().IsError);
            WaitFor(() => client.WebrootGetActiveThreatsNumber().Result == 2 && !client.WebrootGetStatus().Scanning);

            var status = client.WebrootGetStatus();
            Assert.True(status.Infected && status.Managed && status.LicenseExpired && !status.CurrentlyCleaning);
            var threats = client.WebrootGetActiveThreats().Files;
            Assert.Equal(new[] { "deep.txt", "top.txt" }, threats.Select(t => Path.GetFileName(t.Path)).OrderBy(n => n));
            Assert.All(threats, t => Assert.Equal("Test.Threat", t.Name));
            Assert.True(threats[0].DetectionTime <= DateTime.UtcNow);

            Assert.False(client.WebrootCleanup().IsError);
            WaitFor(() => client.WebrootGetActiveThreatsNumber().Result == 0);
            Assert.False(File.Exists(threats[0].Path));
            Assert.Equal(2, client.WebrootGetHistoryThreats().Files.Count);
            Assert.False(client.WebrootGetStatus().Infected);
            Assert.False(client.WebrootUninstall("remove", null).IsError);
            Assert.False(client.WebrootIsInstalled().Result);
        }

        [Fact]
        public void FailuresComeBackAsErrorResults()
        {
            var client = StartManager();

            // No product: the quick scan's failure result is a BooleanResult, which must still cross the channel.
            var scan = client.BitdefenderStartQuickScan();
            Assert.True(scan.IsError);
            Assert.NotEmpty(scan.ErrorMessage);

            var install = client.BitdefenderInstall(Product("bitdefender", BitdefenderPipe), "--unknown x");
            Assert.Equal("The installer exited with code 2.", install.ErrorMessage);
            Assert.False(client.BitdefenderIsInstalled().Result);

            var webroot = client.WebrootInstall("KEY-1", "", out var error);
            Assert.True(webroot.IsError);
            Assert.Equal(webroot.ErrorMessage, error);
            Assert.True(client.WebrootGetStatus().IsError);
        }

        /// <summary>
        /// Installs a copy of the product stand-in whose files to scan hold one threat at the top and
        /// one below, and whose update brings the signature for them.
        /// </summary>
        private string Product(string folder, string pipe, string name = "setup.exe")
        {
            var dir = Path.Combine(root, folder);
            Directory.CreateDirectory(Path.Combine(dir, "scan", "sub"));
            Directory.CreateDirectory(Path.Combine(dir, "update"));
            File.WriteAllText(Path.Combine(dir, "scan", "top.txt"), "x TEST-SIGNATURE x");
            File.WriteAllText(Path.Combine(dir, "scan", "clean.txt"), "nothing");
            File.WriteAllText(Path.Combine(dir, "scan", "sub", "deep.txt"), "TEST-SIGNATURE");
            File.WriteAllText(Path.Combine(dir, "update", "signatures.txt"), "Test.Threat=TEST-SIGNATURE");
            var exe = Path.Combine(dir, name);
            File.Copy(Path.Combine(bin, "AntivirusProduct.exe"), exe);
            File.WriteAllText(exe + ".config", "<configuration><appSettings>" +
                "<add key=\"Pipe\" value=\"" + pipe + "\"/><add key=\"Home\" value=\"" + Path.Combine(dir, "home") + "\"/>" +
                "<add key=\"ScanFolder\" value=\"" + Path.Combine(dir, "scan") + "\"/><add key=\"UpdateFolder\" value=\"" + Path.Combine(dir, "update") + "\"/>" +
                "</appSettings></configuration>");
            return exe;
        }

        /// <summary>
        /// Starts the add-on manager from its own folder with the agent's arguments, on a free port
        /// and with its own folder for pipes, and returns a client once it answers.
        /// </summary>
        private IAddonsServer StartManager()
        {
            var dir = Path.Combine(root, "manager");
            Directory.CreateDirectory(Path.Combine(root, "pipes"));
            Directory.CreateDirectory(dir);
            foreach (var file in Directory.GetFiles(bin, "*.dll").Concat(Directory.GetFiles(bin, "AddonManager.exe*")))
            {
                File.Copy(file, Path.Combine(dir, Path.GetFileName(file)));
            }
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();

            agent = Process.Start(new ProcessStartInfo("sleep", "600") { UseShellExecute = false });
            var startInfo = new ProcessStartInfo("mono", "\"" + Path.Combine(dir, "AddonManager.exe") + "\" --debug --pid=" + agent.Id) { UseShellExecute = false };
            startInfo.EnvironmentVariables["RALLEZA_ADDON_MANAGER_PORT"] = port.ToString();
            startInfo.EnvironmentVariables["TMPDIR"] = Path.Combine(root, "pipes");
            manager = Process.Start(startInfo);

            var binding = (NetTcpBinding)ServiceUtils.GetNamedPipeBinding();
            binding.SendTimeout = TimeSpan.FromSeconds(60);
            factory = new ChannelFactory<IAddonsServer>(binding, new EndpointAddress("net.tcp://127.0.0.1:" + port + "/JalnelinAddonManager"));
            IAddonsServer client = null;
            WaitFor(() =>
            {
                try
                {
                    client = factory.CreateChannel();
                    client.Authenticate();
                    return true;
                }
                catch (Exception)
                {
                    return false;
                }
            });
            return client;
        }

        private static void WaitFor(Func<bool> condition)
        {
            var met = condition();
            for (var i = 0; i < 100 && !met; i++)
            {
                Thread.Sleep(200);
                met = condition();
            }
            Assert.True(met);
        }

        public void Dispose()
        {
            factory?.Abort();
            foreach (var process in new[] { manager, agent })
            {
                if (process != null && !process.HasExited)
                {
                    process.Kill();
                }
            }
            foreach (var pid in Directory.GetFiles(root, "agent.pid", SearchOption.AllDirectories))
            {
                try
                {
                    Process.GetProcessById(int.Parse(File.ReadAllText(pid))).Kill();
                }
                catch (ArgumentException)
                {
                }
            }
            Directory.Delete(root, true);
        }
    }
}
