using System;
using System.Linq;
using System.Threading;
using HyperVWmi;
using RalleZa.Service.Configuration.Management.VM;
using RalleZa.Types;
using Xunit;

namespace RalleZa.Service.Configuration.Tests
{
    /// <summary>
    /// The Hyper-V jobs of the agent through Management.VM.HyperVManager(WithTimer), over the WMI
    /// namespace stand-in (stubs/hyperv-wmi).
    /// </summary>
    public class HyperVManagerTests
    {
        private readonly HyperVWmiStub wmi = new HyperVWmiStub("HV-HOST");

        public HyperVManagerTests()
        {
            // web: running, replicating in normal health; db: off, not replicated; sql: running, critical replication.
            wmi.AddMachine("0001-web", "web", enabledState: 2, replicationHealth: 1, replicationState: 3);
            wmi.AddMachine("0002-db", "db", enabledState: 3);
            wmi.AddMachine("0003-sql", "sql", enabledState: 2, healthState: 25, replicationHealth: 3, replicationState: 3);
        }

        [Fact]
        public void ListsTheHostItsMachinesAndTheirDetails()
        {
            var manager = new HyperVManager(wmi);

            Assert.Equal(new[] { "HV-HOST" }, manager.GetHosts().Select(host => host.Identifier));
            var machines = manager.GetVirtualMachines("hv-host");
            Assert.Equal(new[] { "web", "db", "sql" }, machines.Select(machine => machine.Name));
            Assert.Equal(VirtualMachineState.Off, machines[1].State);
            Assert.Equal(VirtualMachineHealthState.CriticalFailure, machines[2].HealthState);
            Assert.Empty(manager.GetVirtualMachines("OTHER-HOST"));

            VirtualMachineDetails sql = manager.GetVirtualMachineDetails("0003-sql");
            Assert.Equal(VirtualMachineReplicationHealth.Critical, sql.ReplicationHealth);
            Assert.Throws<ArgumentException>(() => manager.GetVirtualMachineDetails("missing"));
        }

        [Fact]
        public void PowerCommandsChangeTheStateOrAreRefused()
        {
            var manager = new HyperVManager(wmi);

            Assert.True(manager.ExecuteSystemCommand("0002-db", VirtualMachineCommand.Start));
            Assert.Equal(VirtualMachineState.Running, manager.GetVirtualMachineDetails("0002-db").State);
            Assert.False(manager.ExecuteSystemCommand("0002-db", VirtualMachineCommand.Start));
            Assert.True(manager.ExecuteSystemCommand("0001-web", VirtualMachineCommand.Save));
            Assert.Equal(VirtualMachineState.Saved, manager.GetVirtualMachineDetails("0001-web").State);
            Assert.Throws<ArgumentOutOfRangeException>(() => manager.ExecuteSystemCommand("0001-web", VirtualMachineCommand.CreateSnapshot));
        }

        [Fact]
        public void ReplicationIsReportedSuspendedAndResumed()
        {
            var manager = new HyperVManager(wmi);

            var statuses = manager.GetVirtualMachineReplicationStatuses("0001-web");
            Assert.Equal("0001-web", statuses.Id);
            Assert.Equal(VirtualMachineReplicationState.Replicating, statuses.Statuses.Single().State);

            Assert.True(manager.ExecuteReplicationCommand("0001-web", VirtualMachineReplicationCommand.Suspend));
            Assert.Equal(VirtualMachineReplicationState.Suspended, manager.GetVirtualMachineReplicationStatuses("0001-web").Statuses.Single().State);
            Assert.True(manager.ExecuteReplicationCommand("0001-web", VirtualMachineReplicationCommand.Resume));
            Assert.False(manager.ExecuteReplicationCommand("0002-db", VirtualMachineReplicationCommand.Resume));
        }

        [Fact]
        public void TheTimerReportsOnlyTheReplicationHealthToBeNotified()
        {
            wmi.AddMachine("0004-mail", "mail", enabledState: 2, replicationHealth: 2, replicationState: 3);
            using (var reported = new SemaphoreSlim(0))
            {
                var manager = new HyperVManagerWithTimer(wmi) { MonitorInterval = 50, NotifyReplicationCritical = true };
                string[] names = new string[0];
                manager.OnBadReplicationHealth += details => { names = names.Concat(new[] { details.Name }).ToArray(); reported.Release(); };

                manager.MonitorEnabled = true;
                Assert.True(reported.Wait(5000));
                manager.MonitorEnabled = false;
                Thread.Sleep(200);

                Assert.Equal("sql", names.Distinct().Single());
            }
        }
    }
}
