using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using RalleZa.Service.Configuration.Management.XenServer;
using RalleZa.Types;
using Xunit;

namespace RalleZa.Service.Configuration.Tests
{
    /// <summary>
    /// The XenServer jobs of the agent and the manager through Management.XenServer.Connection,
    /// against the pool master stand-in (stubs/xenserver, its data.json pool).
    /// </summary>
    public class XenServerConnectionTests : IDisposable
    {
        private const string Host1 = "6f1c2d3e-0001-4000-8000-000000000001";
        private const string Web = "7e57a1b2-0001-4000-8000-000000000011";
        private const string Db = "7e57a1b2-0002-4000-8000-000000000012";
        private readonly StandInServer stub = new StandInServer("xenserver", "xenserver_stub.py");
        private readonly Connection connection;

        public XenServerConnectionTests()
        {
            connection = Connection.GetConnection("127.0.0.1", "root", "xen-secret", stub.Port);
        }

        public void Dispose()
        {
            connection.Dispose();
            stub.Dispose();
        }

        [Fact]
        public void ConnectTestsTheSettings()
        {
            connection.Connect(false);

            using (var wrong = Connection.GetConnection("127.0.0.1", "root", "wrong", stub.Port))
            {
                var refused = Assert.Throws<InvalidOperationException>(() => wrong.Connect(false));
                Assert.Contains("SESSION_AUTHENTICATION_FAILED", refused.Message);
            }

            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int closedPort = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            using (var unreachable = Connection.GetConnection("127.0.0.1", "root", "xen-secret", closedPort))
            {
                Assert.Throws<WebException>(() => unreachable.Connect(false));
            }
        }

        [Fact]
        public void ListsHostsAndTheirMachinesWithoutTemplatesOrTheControlDomain()
        {
            Assert.Equal(new[] { "xen-host-1", "xen-host-2" }, connection.GetHosts().Select(host => host.Name).OrderBy(name => name));
            Assert.Equal(new[] { "web-01" }, connection.GetVirtualMachines(Host1).Select(vm => vm.Name));
            Assert.Equal(new[] { "db-01", "web-01" }, connection.GetVirtualMachines(null).Select(vm => vm.Name).OrderBy(name => name));

            XenServerHostDetails host = connection.GetHostDetails(Host1);
            Assert.Equal("xen-host-1", host.Name);
            Assert.True(host.Enabled);
            XenServerVMDetails web = connection.GetVirtualMachineDetails(Web);
            Assert.Equal(XenServerVMPowerState.Running, web.PowerState);
            Assert.Equal(Host1, web.HostId);
            Assert.Null(connection.GetVirtualMachineDetails(Db).HostId);
        }

        [Fact]
        public void CommandsChangeThePowerStateAndAHostIsDisabledBeforeItReboots()
        {
            connection.ExecuteVMCommand(Db, XenServerVMCommand.Start);
            Assert.Equal(XenServerVMPowerState.Running, connection.GetVirtualMachineDetails(Db).PowerState);
            var refused = Assert.Throws<InvalidOperationException>(() => connection.ExecuteVMCommand(Db, XenServerVMCommand.Start));
            Assert.Contains("VM_BAD_POWER_STATE", refused.Message);
            connection.ExecuteVMCommand(Db, XenServerVMCommand.Suspend);
            Assert.Equal(XenServerVMPowerState.Suspended, connection.GetVirtualMachineDetails(Db).PowerState);

            connection.ExecuteHostCommand(Host1, XenServerHostCommand.Reboot);
            Assert.Equal(XenServerVMPowerState.Halted, connection.GetVirtualMachineDetails(Web).PowerState);
            Assert.True(connection.GetHostDetails(Host1).Enabled);
        }

        [Fact]
        public void SnapshotsAreTakenListedAndRevertedTo()
        {
            Assert.Equal(new[] { "before-update" }, connection.GetVirtualMachineSnapshots(Web).Select(snapshot => snapshot.Name));

            connection.CreateSnapshot(Web, "nightly");
            var snapshots = connection.GetVirtualMachineSnapshots(Web);
            Assert.Equal(new[] { "before-update", "nightly" }, snapshots.Select(snapshot => snapshot.Name));

            connection.RevertToSnapshot(snapshots[1].Identifier);
            Assert.Equal(XenServerVMPowerState.Halted, connection.GetVirtualMachineDetails(Web).PowerState);
        }

        [Fact]
        public void ReloadedSettingsAreUsedForTheNextLogin()
        {
            connection.Connect(false);
            Assert.False(connection.ConnectionSettingsHaveChanged("127.0.0.1", "root", "xen-secret", stub.Port));
            Assert.True(connection.ConnectionSettingsHaveChanged("127.0.0.1", "root", "changed", stub.Port));

            connection.ReloadConnectionSettings("127.0.0.1", "root", "changed", stub.Port);
            Assert.Throws<InvalidOperationException>(() => connection.GetHosts());
        }
    }
}
