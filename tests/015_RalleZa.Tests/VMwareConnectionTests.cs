using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Web.Services.Protocols;
using RalleZa.Service.Configuration.Management.VMware;
using RalleZa.Types;
using Xunit;
using Alarm = RalleZa.Service.Configuration.Management.VMware.Types.Alarm;

namespace RalleZa.Service.Configuration.Tests
{
    /// <summary>
    /// The VMware jobs of the agent and the manager through Management.VMware.Connection and
    /// ConnectionWithNotification, against the vCenter stand-in (stubs/vsphere, its data.json
    /// inventory).
    /// </summary>
    public class VMwareConnectionTests : IDisposable
    {
        private const string User = "administrator@vsphere.local";
        private readonly StandInServer stub = new StandInServer("vsphere", "vsphere_stub.py");
        private readonly Connection connection;

        public VMwareConnectionTests()
        {
            connection = new Connection(Url, User, "vc-secret");
        }

        private string Url => "http://127.0.0.1:" + stub.Port + "/sdk";

        public void Dispose()
        {
            connection.Dispose();
            stub.Dispose();
        }

        [Fact]
        public void TestConnectionTellsBadCredentialsFromAnUnreachableServer()
        {
            connection.TestConnection();

            var refused = Assert.Throws<SoapException>(() => new Connection(Url, User, "wrong").TestConnection());
            Assert.Contains("InvalidLogin", refused.Detail.InnerXml);

            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int closedPort = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            var unreachable = Assert.Throws<WebException>(() => new Connection("http://127.0.0.1:" + closedPort + "/sdk", User, "vc-secret").TestConnection());
            Assert.IsAssignableFrom<SocketException>(unreachable.InnerException);
        }

        [Fact]
        public void ReadsTheTopologyAndTheDetailsOfEachItem()
        {
            Assert.Equal("7.0.3", connection.GetServerInfo().Version);
            VMwareTopology topology = connection.GetTopologyCold();
            Assert.Equal("DC-East", topology.Datacenters.Single().Name);
            Assert.Equal("datacenter-2", topology.Clusters.Single().ParentIdentifier);
            Assert.Equal("domain-c7", topology.Hosts.Single(host => host.Name == "esx-01.lab").ParentIdentifier);
            Assert.Equal("datacenter-2", topology.Hosts.Single(host => host.Name == "esx-03.lab").ParentIdentifier);
            Assert.Equal(VMwareHostState.NotResponding, topology.Hosts.Single(host => host.Name == "esx-02.lab").State);

            Assert.Equal(3, connection.GetDatacenterDetails("datacenter-2").Hosts.Count);
            Assert.Equal(new[] { "esx-01.lab", "esx-02.lab" }, connection.GetClusterDetails("domain-c7").Hosts.Select(host => host.Name));
            Assert.Equal(new[] { "web-01", "db-01" }, connection.GetHostDetails("host-10").VirtualMachines.Select(vm => vm.Name));
            VMwareVirtualMachineDetails web = connection.GetVirtualMachineDetails("vm-30");
            Assert.Equal(VMwareVirtualMachineState.PoweredOn, web.State);
            Assert.Equal("host-10", web.HostIdentifier);

            // A failure comes back in Error, not as an exception.
            Assert.NotEmpty(connection.GetHostDetails("vm-30").Error);
        }

        [Fact]
        public void AlarmsAreFilteredPagedAndAcknowledged()
        {
            VMwareAlarms all = connection.GetAlarms(null, VMwareItemType.All, VMwareAlarmFilterType.All, null);
            Assert.Equal(new[] { "Host connection and power state", "Virtual machine CPU usage" }, all.Alarms.Select(alarm => alarm.Name).OrderBy(name => name));
            Assert.Equal("alarm-1.host-11", connection.GetAlarms(null, VMwareItemType.All, VMwareAlarmFilterType.Alarms, null).Alarms.Single().Identifier);
            Assert.Equal("alarm-1.host-11", connection.GetAlarms("domain-c7", VMwareItemType.Cluster, VMwareAlarmFilterType.All, null).Alarms.Single().Identifier);
            Assert.Equal(new[] { all.Alarms[1].Identifier },
                connection.GetAlarms(null, VMwareItemType.All, VMwareAlarmFilterType.All, all.Alarms[0].Identifier).Alarms.Select(alarm => alarm.Identifier));

            connection.AcknowledgeAlarm("alarm-6.vm-30");
            Assert.True(connection.GetAlarms("vm-30", VMwareItemType.VirtualMachine, VMwareAlarmFilterType.All, null).Alarms.Single().Acknowledged);
        }

        [Fact]
        public void EventsOfAnItemAndTheItemsUnderItSinceATime()
        {
            Assert.Equal("101", connection.GetEvents("domain-c7", VMwareItemType.Cluster, new DateTime(2026, 1, 1, 0, 0, 0, DateTimeKind.Utc)).Events.Single().Identifier);
            VMwareEvent recent = connection.GetEvents("datacenter-2", VMwareItemType.Datacenter, new DateTime(2026, 1, 11, 0, 0, 0, DateTimeKind.Utc)).Events.Single();
            Assert.Equal(new DateTime(2026, 1, 11, 9, 30, 0, DateTimeKind.Utc), recent.Time);
        }

        [Fact]
        public void SnapshotsAreTakenDeletedAndRevertedTo()
        {
            Assert.Equal(new[] { "before-update", "after-update" }, connection.GetVirtualMachineSnapshots("vm-30").Snapshots.Select(snapshot => snapshot.Name));

            connection.CreateVMwareVirtualMachineSnapshot("vm-30", "nightly", "nightly backup");
            connection.DeleteVMwareVirtualMachineSnapshot("vm-30", "snapshot-1");
            Assert.Equal(new[] { "after-update", "nightly" }, connection.GetVirtualMachineSnapshots("vm-30").Snapshots.Select(snapshot => snapshot.Name));
            Assert.Equal("nightly backup", connection.GetVirtualMachineSnapshotDetails("snapshot-3").Description);
            Assert.Null(connection.GetVirtualMachineSnapshotDetails("snapshot-1"));

            connection.RevertToVMwareVirtualMachineSnapshot("snapshot-2");
            Assert.Equal(VMwareVirtualMachineState.PoweredOff, connection.GetVirtualMachineDetails("vm-30").State);
        }

        [Fact]
        public void CommandsChangeTheStateOrAreRefusedByTheServer()
        {
            connection.ExecuteVirtualMachineCommand("vm-31", VMwareVirtualMachineCommand.PowerOn);
            Assert.Equal(VMwareVirtualMachineState.PoweredOn, connection.GetVirtualMachineDetails("vm-31").State);
            Assert.Throws<SoapException>(() => connection.ExecuteVirtualMachineCommand("vm-31", VMwareVirtualMachineCommand.PowerOn));

            Assert.Throws<SoapException>(() => connection.ExecuteHostCommand("host-21", VMwareHostCommand.Shutdown));
            connection.ExecuteHostCommand("host-21", VMwareHostCommand.EnterMaintenanceMode);
            connection.ExecuteHostCommand("host-21", VMwareHostCommand.Shutdown);
            Assert.Equal(VMwareHostState.NotResponding, connection.GetHostDetails("host-21").State);
        }

        [Fact]
        public void WarmedSearchAnswersFromTheTopologyReadLast()
        {
            connection.GetTopologyCold();
            connection.ExecuteVirtualMachineCommand("vm-31", VMwareVirtualMachineCommand.PowerOn);

            Assert.Equal(VMwareVirtualMachineState.PoweredOff, connection.Search("DB-", "mobile-1").VirtualMachines.Single().State);
            Assert.Equal(VMwareVirtualMachineState.PoweredOn, connection.SearchCold("db-").VirtualMachines.Single().State);
            Assert.Equal(new[] { "esx-01.lab", "esx-02.lab", "esx-03.lab" }, connection.SearchCold("esx").Hosts.Select(host => host.Name));
        }

        [Fact]
        public void NotificationsReportNewAlarmsOfTheWantedStatusOnce()
        {
            using (var notifying = new ConnectionWithNotification(Url, User, "vc-secret"))
            using (var triggered = new SemaphoreSlim(0))
            {
                Alarm[] alarms = null;
                notifying.AlarmsTriggered += list => { alarms = list.ToArray(); triggered.Release(); };
                notifying.NotifyAlerts = true;
                notifying.NotificationsCheckEnabled = true;

                Assert.True(triggered.Wait(10000));
                Alarm alarm = alarms.Single();
                Assert.True(alarm.IsAlarm);
                Assert.Equal("Host connection and power state", alarm.Name);
            }
        }
    }
}
