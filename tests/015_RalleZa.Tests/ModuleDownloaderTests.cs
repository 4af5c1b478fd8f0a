using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using RalleZa.Types;
using Microsoft.Win32;
using Xunit;

namespace RalleZa.Service.Configuration.Tests
{
    /// <summary>
    /// Modules installed from a download site on this machine (python3's http.server serving a
    /// folder), as the agent and the manager configure the downloader.
    /// </summary>
    public class ModuleDownloaderTests : IDisposable
    {
        private readonly string publisher = "RalleZaTests" + Guid.NewGuid().ToString("N");
        private readonly string root = Path.Combine(Path.GetTempPath(), "modules-" + Guid.NewGuid().ToString("N"));
        private readonly Process site;
        private readonly int port;

        public ModuleDownloaderTests()
        {
            GlobalBrandConfig.AddBrandConfig(new TestBrand(publisher), true);
            Directory.CreateDirectory(Path.Combine(root, "site"));
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            site = Process.Start(new ProcessStartInfo("python3", "-m http.server " + port + " --bind 127.0.0.1 --directory \"" + Path.Combine(root, "site") + "\"")
            {
                UseShellExecute = false,
                RedirectStandardError = true,
                RedirectStandardOutput = true
            });
            for (int i = 0; i < 100; i++)
            {
                try
                {
                    using (new TcpClient("127.0.0.1", port))
                    {
                        return;
                    }
                }
                catch (SocketException)
                {
                    Thread.Sleep(100);
                }
            }
        }

        public void Dispose()
        {
            site.Kill();
            site.WaitForExit();
            Directory.Delete(root, true);
            Registry.LocalMachine.DeleteSubKeyTree(@"Software\" + publisher, false);
        }

        /// <summary>Puts a module package holding one file on the site and returns its address.</summary>
        private string Publish(string name, string file, string content)
        {
            string folder = Path.Combine(root, "build-" + name);
            Directory.CreateDirectory(folder);
            File.WriteAllText(Path.Combine(folder, file), content);
            ZipFile.CreateFromDirectory(folder, Path.Combine(root, "site", name + ".zip"));
            return "http://127.0.0.1:" + port + "/" + name + ".zip";
        }

        private List<ServerModuleConfiguration> Modules()
        {
            List<ServerModuleConfiguration> modules = LegacyModuleChecks.GetServerModuleConfigurations();
            modules.ForEach(m => m.InstallationPath = Path.Combine(root, "installed", m.Type.Name));
            return modules;
        }

        /// <summary>Installs and waits for the end; returns the error of a failed install, null when it was installed.</summary>
        private static Exception Install(ModuleDownloader downloader, ServerModuleType type)
        {
            Exception result = null;
            using (var done = new ManualResetEvent(false))
            {
                ModuleDownloader.InstallComplete complete = t => done.Set();
                ModuleDownloader.InstallFail fail = (t, e) => { result = e; done.Set(); };
                downloader.OnInstallComplete += complete;
                downloader.OnInstallFail += fail;
                Assert.True(downloader.InstallModule(type));
                Assert.True(done.WaitOne(30000));
                downloader.OnInstallComplete -= complete;
                downloader.OnInstallFail -= fail;
            }
            return result;
        }

        [Fact]
        public void AgentInstallsAModuleTheServerOffersAndKeepsItInTheSettings()
        {
            var offered = new List<ServerModuleInfo> { new ServerModuleInfo { Id = 2, Version = 3, DownloadUrl = Publish("vmware3", "VMware.dll", "v3") } };
            var configuration = new ModuleDownloaderConfiguration
            {
                GetInstalledServerModules = () => RuntimeSettings.InstalledServerModules,
                SetInstalledServerModules = modules => { RuntimeSettings.InstalledServerModules = modules; },
                InstalledServerModulesCache = TimeSpan.FromSeconds(14),
                ServerModuleConfigurations = Modules(),
                ServerModuleUpdateRate = TimeSpan.FromHours(12),
                GetServerModulesInfoFunc = () => new ServerModulesInfo { Modules = offered.ToList() }
            };
            ServerModuleType installedBy = null;
            configuration.ServerModuleConfigurations.First(c => c.Type == ServerModuleType.VMware).PostInstallAction = t => installedBy = t;
            var downloader = new ModuleDownloader(configuration);
            var progress = new List<int>();
            downloader.OnInstallProgressChanged += (step, percent) => progress.Add(percent);

            Assert.False(downloader.Initialized);
            Assert.False(downloader.IsModuleInstalled(ServerModuleType.VMware, false, false));
            downloader.UpdateAvailableServerModuleVersions(false);
            Assert.True(downloader.Initialized);
            Assert.True(downloader.IsModuleAvailable(ServerModuleType.VMware));
            Assert.False(downloader.IsModuleAvailable(ServerModuleType.Amazon));

            Assert.Null(Install(downloader, ServerModuleType.VMware));
            Assert.Equal(ServerModuleType.VMware, installedBy);
            Assert.Equal("v3", File.ReadAllText(Path.Combine(root, "installed", "VMware", "VMware.dll")));
            Assert.Equal(3, RuntimeSettings.InstalledServerModules.Single(m => m.Name == "VMware").Version);
            Assert.True(downloader.IsModuleInstalled(ServerModuleType.VMware, true, false));
            Assert.True(progress.All(p => p >= 0 && p <= 100) && progress.Last() == 100);

            // A newer version on the server counts once the server's list is asked again.
            offered[0] = new ServerModuleInfo { Id = 2, Version = 4, DownloadUrl = Publish("vmware4", "VMware.dll", "v4") };
            Assert.True(downloader.IsModuleInstalled(ServerModuleType.VMware, true, false));
            downloader.UpdateAvailableServerModuleVersions(true);
            Assert.False(downloader.IsModuleInstalled(ServerModuleType.VMware, true, false));
            Assert.True(downloader.IsModuleInstalled(ServerModuleType.VMware, false, false));
            Assert.Null(Install(downloader, ServerModuleType.VMware));
            Assert.Equal("v4", File.ReadAllText(Path.Combine(root, "installed", "VMware", "VMware.dll")));
            Assert.True(downloader.IsModuleInstalled(ServerModuleType.VMware, true, false));

            downloader.UninstallModule(ServerModuleType.VMware);
            Assert.False(Directory.Exists(Path.Combine(root, "installed", "VMware")));
            Assert.Empty(RuntimeSettings.InstalledServerModules);
            Assert.False(downloader.IsModuleInstalled(ServerModuleType.VMware, false, false));
        }

        [Fact]
        public void FailedDownloadRunsThePostInstallActionAndInstallsNothing()
        {
            var configuration = new ModuleDownloaderConfiguration
            {
                GetInstalledServerModules = RuntimeSettings.GetInstalledServerModules,
                SetInstalledServerModules = RuntimeSettings.SetInstalledServerModules,
                ServerModuleConfigurations = Modules(),
                GetServerModulesInfoFunc = () => new ServerModulesInfo { Modules = new List<ServerModuleInfo> { new ServerModuleInfo { Id = 14, Version = 1, DownloadUrl = "http://127.0.0.1:" + port + "/missing.zip" } } }
            };
            bool checkedAfter = false;
            var downloader = new ModuleDownloader(configuration);
            configuration.ServerModuleConfigurations.First(c => c.Type == ServerModuleType.RansomwareProtection).PostInstallAction =
                t => checkedAfter = !downloader.IsModuleInstalled(t, false, false);

            Exception error = Install(downloader, ServerModuleType.RansomwareProtection);
            Assert.IsType<WebException>(error);
            Assert.True(checkedAfter);
            Assert.Empty(RuntimeSettings.InstalledServerModules);
            Assert.Equal("http://127.0.0.1:" + port + "/missing.zip", downloader.GetServerModuleDownloadURL(ServerModuleType.RansomwareProtection));
            Assert.False(downloader.InstallModule(null));
        }

        [Fact]
        public void ManagerAsksTheServerForOneModuleAtATime()
        {
            var offered = new Dictionary<int, ServerModuleInfo> { [8] = new ServerModuleInfo { Id = 8, Version = 1, DownloadUrl = "http://127.0.0.1:" + port + "/login.zip" } };
            bool serverDown = false;
            int asked = 0;
            var downloader = new ModuleDownloader(new ModuleDownloaderConfiguration
            {
                GetInstalledServerModules = () => new List<InstalledServerModule> { new InstalledServerModule { Name = "LoginProvider", Version = 1 }, new InstalledServerModule { Name = "WSUS", Version = 1 } },
                ServerModuleConfigurations = Modules(),
                OnDemandServerModuleVersionCache = TimeSpan.FromHours(12),
                GetServerModuleVersionOnDemand = true,
                GetServerModuleInfoFunc = id =>
                {
                    asked++;
                    if (serverDown)
                    {
                        throw new WebException("no server");
                    }
                    return offered.TryGetValue(id, out ServerModuleInfo info) ? info : null;
                },
                IgnoreServerModuleStateCache = true
            });

            Assert.True(downloader.Initialized);
            Assert.True(downloader.IsModuleAvailable(ServerModuleType.LoginProvider, null));
            Assert.False(downloader.IsModuleAvailable(ServerModuleType.LoginProvider, 2));
            Assert.False(downloader.IsModuleAvailable(ServerModuleType.RemoteControlAgent, null));
            Assert.Equal(2, asked);

            // The installed folder is missing, so the module is not installed whatever the list says.
            Assert.False(downloader.IsModuleInstalled(ServerModuleType.LoginProvider, true, false));
            Directory.CreateDirectory(Path.Combine(root, "installed", "LoginProvider"));
            Directory.CreateDirectory(Path.Combine(root, "installed", "WSUS"));
            Assert.True(downloader.IsModuleInstalled(ServerModuleType.LoginProvider, true, false));

            serverDown = true;
            Assert.Throws<ServerModuleVersionsNotAvailableException>(() => downloader.IsModuleInstalled(ServerModuleType.WSUS, true, false));
            Assert.False(downloader.IsModuleAvailable(ServerModuleType.WSUS, null));
            Assert.Null(downloader.GetServerModuleDownloadURL(ServerModuleType.WSUS));
        }
    }
}
