/*
 * Asynchronous client for a VMware server: fetches server info, search results, datacenters and
 * the details of datacenters, clusters, hosts and virtual machines, the topology, events since a
 * given time, alarms through a filter holder, and snapshots. It also runs virtual machine and host
 * commands, snapshot creation, deletion and revert, and alarm acknowledgement. Every member takes
 * a CancellationToken. Read methods return typed result objects, while action methods return a
 * boolean Task result whose meaning depends on the implementation.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using RalleZa.Types;

internal interface IVMwareClient
{
    Task<VMwareServerInfo> GetServerInfoAsync(CancellationToken cancellationToken);

    Task<VMwareSearchResult> SearchAsync(string query, CancellationToken cancellationToken);

    Task<IEnumerable<VMwareDatacenter>> GetDatacentersAsync(CancellationToken cancellationToken);

    /// <summary>
    /// Detail calls take an entity object, such as a VMwareDatacenter from GetDatacentersAsync,
    /// rather than a string id.
    /// </summary>
    Task<VMwareDatacenterDetails> GetDatacenterDetailsAsync(VMwareDatacenter datacenter, CancellationToken cancellationToken);

    Task<VMwareClusterDetails> GetClusterDetailsAsync(VMwareCluster cluster, CancellationToken cancellationToken);

    Task<VMwareHostDetails> GetHostDetailsAsync(VMwareHost host, CancellationToken cancellationToken);

    Task<VMwareVirtualMachineDetails> GetVirtualMachineDetailsAsync(VMwareVirtualMachine virtualMachine, CancellationToken cancellationToken);

    Task<VMwareVirtualMachineSnapshots> GetVirtualMachineSnapshotsAsync(VMwareVirtualMachine virtualMachine, CancellationToken cancellationToken);

    /// <summary>
    /// Event calls take a DateTime since value; the datacenter, cluster and host event calls share
    /// this shape.
    /// </summary>
    Task<VMwareEvents> GetVirtualMachineEventsAsync(VMwareVirtualMachine virtualMachine, DateTime since, CancellationToken cancellationToken);

    /// <summary>
    /// Alarm calls take a VMwareAlarmFilterHolder alongside the entity; the same filter type is
    /// used at every level.
    /// </summary>
    Task<VMwareAlarms> GetVirtualMachineAlarmsAsync(VMwareVirtualMachine virtualMachine, VMwareAlarmFilterHolder filter, CancellationToken cancellationToken);

    Task<VMwareTopology> GetTopologyAsync(CancellationToken cancellationToken);

    Task<VMwareEvents> GetDatacenterEventsAsync(VMwareDatacenter datacenter, DateTime since, CancellationToken cancellationToken);

    Task<VMwareEvents> GetClusterEventsAsync(VMwareCluster cluster, DateTime since, CancellationToken cancellationToken);

    Task<VMwareEvents> GetHostEventsAsync(VMwareHost host, DateTime since, CancellationToken cancellationToken);

    /// <summary>
    /// Alarm query with no entity argument; only the filter holder and the token shape it.
    /// </summary>
    Task<VMwareAlarms> GetSelectedTopologyAlarmsAsync(VMwareAlarmFilterHolder filter, CancellationToken cancellationToken);

    Task<VMwareAlarms> GetDatacenterAlarmsAsync(VMwareDatacenter datacenter, VMwareAlarmFilterHolder filter, CancellationToken cancellationToken);

    Task<VMwareAlarms> GetClusterAlarmsAsync(VMwareCluster cluster, VMwareAlarmFilterHolder filter, CancellationToken cancellationToken);

    Task<VMwareAlarms> GetHostAlarmsAsync(VMwareHost host, VMwareAlarmFilterHolder filter, CancellationToken cancellationToken);

    Task<VMwareVirtualMachineSnapshot> GetVirtualMachineSnapshotDetailsAsync(VMwareVirtualMachineSnapshot snapshot, CancellationToken cancellationToken);

    /// <summary>
    /// Commands are addressed by a string id, unlike the read methods, which take entity objects.
    /// </summary>
    Task<bool> ExecuteVirtualMachineCommand(string virtualMachineId, VMwareVirtualMachineCommand command, CancellationToken cancellationToken);

    Task<bool> ExecuteHostCommand(string hostId, VMwareHostCommand command, CancellationToken cancellationToken);

    /// <summary>
    /// The snapshot commands name the virtual machine and the snapshot by their identifiers.
    /// </summary>
    Task<bool> CreateVirtualMachineSnapshotAsync(string virtualMachineId, string snapshotName, string description, CancellationToken cancellationToken);

    Task<bool> DeleteVirtualMachineSnapshotAsync(string virtualMachineId, string snapshotId, CancellationToken cancellationToken);

    /// <summary>
    /// Revert takes only the snapshot id, while delete also takes the virtual machine id.
    /// </summary>
    Task<bool> RevertToVirtualMachineSnapshotAsync(string snapshotId, CancellationToken cancellationToken);

    /// <summary>
    /// Acknowledges one alarm by its string id and returns a boolean result.
    /// </summary>
    Task<bool> AcknowledgeAlarmAsync(string alarmId, CancellationToken cancellationToken);
}
