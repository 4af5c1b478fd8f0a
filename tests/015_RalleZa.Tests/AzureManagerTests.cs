using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using Microsoft.Win32;
using RalleZa.CloudManagement.Azure;
using RalleZa.Service.Configuration.Management.Azure;
using RalleZa.Types;
using Xunit;

namespace RalleZa.Service.Configuration.Tests
{
    /// <summary>
    /// The Azure jobs of the agent through Management.Azure.AzureManager, with a subscription saved
    /// as the manager saves it, against the management service stand-in (stubs/azure-management).
    /// </summary>
    public class AzureManagerTests : IDisposable
    {
        private const string SubscriptionId = "11111111-2222-3333-4444-555555555555";
        private static readonly string Dir = Path.Combine(Path.GetDirectoryName(typeof(AzureManagerTests).Assembly.Location), "azure-management");
        private readonly string publisher = "RalleZaTests" + Guid.NewGuid().ToString("N");
        private readonly StandInServer stub = new StandInServer("azure-management", "azure_management_stub.py");

        static AzureManagerTests()
        {
            // The stand-in's certificate is self-signed: trust that one certificate besides the valid ones.
            string stubCertificate = new X509Certificate2(Path.Combine(Dir, "server.pem")).GetCertHashString();
            ServicePointManager.ServerCertificateValidationCallback = (sender, certificate, chain, errors) =>
                errors == SslPolicyErrors.None || (certificate != null && certificate.GetCertHashString() == stubCertificate);
        }

        public AzureManagerTests()
        {
            GlobalBrandConfig.AddBrandConfig(new TestBrand(publisher), true);
            var certificate = new AzureSettings();
            certificate.SetClientCertificateFromBytes(File.ReadAllBytes(Path.Combine(Dir, "client.pfx")), "test");
            RuntimeSettings.AzureSubscriptions = new List<AzureSubscriptionSettings>
            {
                new AzureSubscriptionSettings { Name = "Production", SubscriptionId = SubscriptionId, Certificate = certificate.GetClientCertificateBytes("CERTIFICATE_PASSWORD") }
            };
            RuntimeSettings.AzureServiceUrl = "https://" + stub.Address;
        }

        public void Dispose()
        {
            Registry.LocalMachine.DeleteSubKeyTree(@"Software\" + publisher, false);
            stub.Dispose();
        }

        [Fact]
        public void ReportsTheSavedSubscriptionsAndRunsCommands()
        {
            var manager = new AzureManager();
            AzureSubscription subscription = Assert.Single(manager.GetSubscriptions().Subscriptions);
            Assert.Equal("Production", subscription.Name);

            Assert.Equal(1, manager.GetOverview(SubscriptionId).VirtualMachines);
            AzureSubscriptionDetails details = manager.GetSubscriptionDetails(SubscriptionId);
            Assert.Equal("Example subscription", details.Name);
            Assert.Equal("Active", details.Status);
            AzureVirtualMachineInstance vm = Assert.Single(manager.GetVirtualMachineInstances(SubscriptionId).Instances);
            Assert.Equal(AzureVirtualMachineInstanceStatus.ReadyRole, vm.Status);
            AzureVirtualMachineInstanceDetails vmDetails = manager.GetVirtualMachineInstanceDetails(SubscriptionId, vm.Name);
            Assert.Equal("Small", vmDetails.Size);
            Assert.Equal("web-vm1-os", vmDetails.OperatingSystemDisk);
            Assert.Equal(new[] { "web-vm1-data" }, vmDetails.DataDisks);

            manager.ExecuteVirtualMachineCommand(SubscriptionId, vm.Name, AzureVirtualMachineInstanceCommand.SHUTDOWN);
            // A new manager has no cached answers.
            Assert.Equal(AzureVirtualMachineInstanceStatus.StoppedVM, Assert.Single(new AzureManager().GetVirtualMachineInstances(SubscriptionId).Instances).Status);
        }

        [Fact]
        public void UnknownSubscriptionsAndMachinesAreRefused()
        {
            var manager = new AzureManager();
            Assert.Throws<InvalidOperationException>(() => manager.GetVirtualMachineInstances("00000000-0000-0000-0000-000000000000"));
            Assert.Throws<Exception>(() => manager.GetVirtualMachineInstanceDetails(SubscriptionId, "no-such-vm"));
        }
    }
}
