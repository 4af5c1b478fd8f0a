using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using Microsoft.Win32;
using RalleZa.Types;
using RalleZa.Types.Deployment;
using RalleZa.Types.Discovery;
using Xunit;

namespace RalleZa.Service.Configuration.Tests
{
    /// <summary>
    /// The agent's deployment to discovered systems through the deployment service module, whose
    /// program is the stand-in of stubs/deployment-service put in the module folder beside the tests.
    /// </summary>
    public class DeploymentManagerTests : IDisposable
    {
        private readonly string publisher = "RalleZaTests" + Guid.NewGuid().ToString("N");
        private readonly string module = LegacyModuleChecks.GetServerModuleConfigurations().First(c => c.Type == ServerModuleType.DeploymentService).InstallationPath;

        public DeploymentManagerTests()
        {
            GlobalBrandConfig.AddBrandConfig(new TestBrand(publisher), true);
        }

        public void Dispose()
        {
            if (Directory.Exists(module))
            {
                Directory.Delete(module, true);
            }

            Registry.LocalMachine.DeleteSubKeyTree(@"Software\" + publisher, false);
        }

        private void InstallModule(string refused)
        {
            Directory.CreateDirectory(module);
            string program = Path.Combine(module, "DeploymentService.exe");
            File.Copy(Path.Combine(Path.GetDirectoryName(typeof(DeploymentManagerTests).Assembly.Location), "deployment-service", "deployment_service_stub.py"), program);
            Process.Start("chmod", "+x \"" + program + "\"").WaitForExit();
            File.WriteAllText(Path.Combine(module, "deployment-service.json"), "{\"refused\": {\"" + refused + "\": \"Access is denied\"}}");
        }

        [Fact]
        public void SystemsWaitForTheModuleThenEachIsInstalledOrFails()
        {
            var manager = new DeploymentManager();
            int changes = 0;
            manager.AddStatusChangedHandler(() => Interlocked.Increment(ref changes));
            var request = new DeploymentRequest { ConfigurationFile = Encoding.UTF8.GetBytes("<PCConfiguration/>") };
            var targets = new[] { new DiscoveredSystem { IPAddress = "127.0.0.1", HostName = "localhost" }, new DiscoveredSystem { IPAddress = "127.0.0.2" } };

            manager.StartDeployment(request, targets);
            Assert.Equal(2, manager.CountInProgressSystems());
            Assert.All(manager.GetDiscoveredSystems(), s => Assert.Equal(DeploymentStatus.Pending, s.DeploymentProgress.Status));
            Assert.Equal(2, RuntimeSettings.PersistedDeployedSystems.Count);

            InstallModule("127.0.0.2");
            manager.StartWorkers();
            Assert.True(SpinWait.SpinUntil(() => manager.CountInProgressSystems() == 0, 30000));

            var systems = manager.GetDiscoveredSystems();
            Assert.Equal(DeploymentStatus.Succeeded, systems.Single(s => s.IPAddress == "127.0.0.1").DeploymentProgress.Status);
            var refused = systems.Single(s => s.IPAddress == "127.0.0.2").DeploymentProgress;
            Assert.Equal(DeploymentStatus.Failed, refused.Status);
            Assert.Equal("Access is denied", refused.Message);
            Assert.Equal("127.0.0.1 18", File.ReadAllText(Path.Combine(module, "deployments.log")).Trim());
            Assert.True(SpinWait.SpinUntil(() => changes == 5, 5000));
            // The systems are kept (for the next start) when the handlers are told, after the status is set.
            Assert.Equal(DeploymentStatus.Failed, new DeploymentManager().GetDiscoveredSystems().Single(s => s.IPAddress == "127.0.0.2").DeploymentProgress.Status);
            Assert.NotNull(manager.GetLastUpdateTime());

            // A cancelled deployment leaves the waiting systems alone.
            File.Delete(Path.Combine(module, "DeploymentService.exe"));
            manager.StartDeployment(request, targets.Take(1));
            manager.CancelDeployment();
            Assert.Equal(0, manager.CountInProgressSystems());
            Assert.Equal(DeploymentStatus.Cancelled, manager.GetDiscoveredSystems().Single(s => s.IPAddress == "127.0.0.1").DeploymentProgress.Status);
        }
    }
}
