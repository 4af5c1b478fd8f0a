using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using RalleZa.CloudManagement.Azure;
using RalleZa.CloudManagement.Azure.Types;
using Xunit;

namespace RalleZa.CloudManagement.Tests
{
    public class AzureConnectionTests
    {
        private static VirtualMachineInstanceStatus StatusOf(ManagementStub stub, string vm)
        {
            // A new connection has an empty cache, so this reads the stand-in's current state.
            return new AzureConnection(stub.Settings()).ListVirtualMachineInstances().Instances.Single(i => i.Name == vm).Status;
        }

        [Fact]
        public void ReadsSubscriptionDetails()
        {
            using (var stub = new ManagementStub())
            {
                var details = new AzureConnection(stub.Settings()).GetSubscriptionDetails();

                Assert.Equal(ManagementStub.SubscriptionId, details.Id);
                Assert.Equal("Example subscription", details.Name);
                Assert.Equal(SubscriptionStatus.Active, details.Status);
                Assert.Equal("admin@example.com", details.AccountAdminEmail);
                Assert.Equal(1, details.CurrentHostedServices);
            }
        }

        [Fact]
        public void ListsVirtualMachinesOfEveryHostedService()
        {
            using (var stub = new ManagementStub())
            {
                var connection = new AzureConnection(stub.Settings());

                var vm = Assert.Single(connection.ListVirtualMachineInstances().Instances);
                Assert.Equal("web-vm1", vm.Name);
                Assert.Equal(VirtualMachineInstanceStatus.ReadyRole, vm.Status);

                var overview = connection.GetOverview();
                Assert.False(overview.IsError);
                Assert.Equal(1, overview.VirtualMachines);
            }
        }

        [Fact]
        public void ReadsVirtualMachineDetails()
        {
            using (var stub = new ManagementStub())
            {
                var details = new AzureConnection(stub.Settings()).GetVirtualMachineInstanceDetails("web-vm1");

                Assert.Equal("Small", details.Size);
                Assert.Equal("10.0.0.4", details.IPAddress);
                Assert.Equal("Started", details.PowerState);
                Assert.Equal("web-set", details.AvailabilitySet);
                Assert.Equal(DeploymentSlot.Production, details.DeploymentSlot);
                // Disk labels arrive Base64-encoded.
                Assert.Equal("Data", Assert.Single(details.DataDisks).Label);
                Assert.Equal("System", details.OperatingSystemDisk.Label);
                Assert.Equal("debian-12", details.OperatingSystemDisk.SourceImage);
                var input = Assert.Single(details.InputEndpoints);
                Assert.Equal(80, input.Port);
                Assert.Equal(8080, input.LocalPort);
                Assert.Equal(80, Assert.Single(details.InstanceEndpoints).PublicPort);
            }
        }

        [Fact]
        public void ShutsDownStartsAndRestartsAVirtualMachine()
        {
            using (var stub = new ManagementStub())
            {
                new AzureConnection(stub.Settings()).ExecuteVirtualMachineCommand(VirtualMachineInstanceCommand.SHUTDOWN, "web-vm1");
                Assert.Equal(VirtualMachineInstanceStatus.StoppedVM, StatusOf(stub, "web-vm1"));

                new AzureConnection(stub.Settings()).ExecuteVirtualMachineCommand(VirtualMachineInstanceCommand.START, "web-vm1");
                Assert.Equal(VirtualMachineInstanceStatus.ReadyRole, StatusOf(stub, "web-vm1"));

                new AzureConnection(stub.Settings()).ExecuteVirtualMachineCommand(VirtualMachineInstanceCommand.SHUTDOWN, "web-vm1");
                new AzureConnection(stub.Settings()).ExecuteVirtualMachineCommand(VirtualMachineInstanceCommand.RESTART, "web-vm1");
                Assert.Equal(VirtualMachineInstanceStatus.ReadyRole, StatusOf(stub, "web-vm1"));
            }
        }

        [Fact]
        public void DeleteRemovesTheNamedMachineOnly()
        {
            // A second machine in the same deployment stays.
            string json = File.ReadAllText(Path.Combine(Path.GetDirectoryName(typeof(ManagementStub).Assembly.Location), "azure-management", "data.json"));
            using (var stub = new ManagementStub(json.Replace("\"vms\": [", "\"vms\": [ { \"name\": \"web-vm2\" },")))
            {
                new AzureConnection(stub.Settings()).ExecuteVirtualMachineCommand(VirtualMachineInstanceCommand.DELETE, "web-vm1");

                Assert.Equal("web-vm2", Assert.Single(new AzureConnection(stub.Settings()).ListVirtualMachineInstances().Instances).Name);
            }
        }

        [Fact]
        public void AnUnknownMachineIsLookedUpOnceMoreThenRefused()
        {
            using (var stub = new ManagementStub())
            {
                var connection = new AzureConnection(stub.Settings());

                var ex = Assert.Throws<Exception>(() => connection.ExecuteVirtualMachineCommand(VirtualMachineInstanceCommand.START, "no-such-vm"));
                Assert.Contains("no-such-vm cannot be found", ex.Message);
                ex = Assert.Throws<Exception>(() => connection.GetVirtualMachineInstanceDetails("no-such-vm"));
                Assert.Contains("no-such-vm cannot be found", ex.Message);
            }
        }

        [Fact]
        public void AnswersAreCachedForFiveSeconds()
        {
            AzureConnection connection;
            SubscriptionDetails first;
            using (var stub = new ManagementStub())
            {
                connection = new AzureConnection(stub.Settings());
                first = connection.GetSubscriptionDetails();
            }

            // The stand-in is gone: only the cache can answer.
            Assert.Same(first, connection.GetSubscriptionDetails());
        }

        [Fact]
        public void ServiceFailuresAreReportedNotThrownByTheOverview()
        {
            using (var stub = new ManagementStub())
            {
                var settings = stub.Settings();
                settings.SubscriptionID = "00000000-0000-0000-0000-000000000000";
                var connection = new AzureConnection(settings);

                var overview = connection.GetOverview();
                Assert.True(overview.IsError);
                Assert.StartsWith("ListHostedServices - ", overview.ErrorDescription);
                Assert.Throws<AzureCommunicationException>(() => connection.GetSubscriptionDetails());
            }
        }

        [Fact]
        public void ACertificateWithoutPrivateKeyCannotBeUsed()
        {
            using (var stub = new ManagementStub())
            {
                var settings = stub.Settings();
                byte[] exported = settings.GetClientCertificateBytes("other password");
                settings.SetClientCertificateFromBytes(exported, "other password");
                Assert.True(settings.ClientCertificate.HasPrivateKey);

                // The public part alone: refused on export, and the service refuses the connection.
                settings.ClientCertificate = new X509Certificate2(settings.ClientCertificate.RawData);
                Assert.Throws<InvalidOperationException>(() => settings.GetClientCertificateBytes("other password"));
                Assert.Throws<AzureCommunicationException>(() => new AzureConnection(settings).GetSubscriptionDetails());
            }
        }
    }
}
