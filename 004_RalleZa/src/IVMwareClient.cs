using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using RalleZa.Types;

/// <summary>
/// Asynchronous VMware client; every call takes a cancellation token.
/// </summary>
internal interface IVMwareClient
{
    Task<VMwareServerInfo> GetServerInfoAsync(CancellationToken cancellationToken);

    Task<VMwareSearchResult> SearchAsync(string query, CancellationToken cancellationToken);

    Task<IEnumerable<VMwareDatacenter>> GetDatacentersAsync(CancellationToken cancellationToken);

    Task<VMwareDatacenterDetails> GetDatacenterDetailsAsync(VMwareDatacenter datacenter, CancellationToken cancellationToken);

    Task<VMwareClusterDetails> GetClusterDetailsAsync(VMwareCluster cluster, CancellationToken cancellationToken);

    Task<VMwareHostDetails> GetHostDetailsAsync(VMwareHost host, CancellationToken cancellationToken);

    Task<VMwareVirtualMachineDetails> GetVirtualMachineDetailsAsync(VMwareVirtualMachine virtualMachine, CancellationToken cancellationToken);

    Task<VMwareVirtualMachineSnapshots> GetVirtualMachineSnapshotsAsync(VMwareVirtualMachine virtualMachine, CancellationToken cancellationToken);

    /// <summary>
    /// Event queries return only events after the since time, so callers must keep track of it
    /// between polls.
    /// </summary>
    Task<VMwareEvents> GetVirtualMachineEventsAsync(VMwareVirtualMachine virtualMachine, DateTime since, CancellationToken cancellationToken);

    /// <summary>
    /// Alarm queries are narrowed by a filter holder.
    /// </summary>
    Task<VMwareAlarms> GetVirtualMachineAlarmsAsync(VMwareVirtualMachine virtualMachine, VMwareAlarmFilterHolder filter, CancellationToken cancellationToken);

    Task<VMwareTopology> GetTopologyAsync(CancellationToken cancellationToken);

    Task<VMwareEvents> GetDatacenterEventsAsync(VMwareDatacenter datacenter, DateTime since, CancellationToken cancellationToken);

    Task<VMwareEvents> GetClusterEventsAsync(VMwareCluster cluster, DateTime since, CancellationToken cancellationToken);

    Task<VMwareEvents> GetHostEventsAsync(VMwareHost host, DateTime since, CancellationToken cancellationToken);

    Task<VMwareAlarms> GetAlarmsAsync(VMwareAlarmFilterHolder filter, CancellationToken cancellationToken);

    Task<VMwareAlarms> GetDatacenterAlarmsAsync(VMwareDatacenter datacenter, VMwareAlarmFilterHolder filter, CancellationToken cancellationToken);

    Task<VMwareAlarms> GetClusterAlarmsAsync(VMwareCluster cluster, VMwareAlarmFilterHolder filter, CancellationToken cancellationToken);

    Task<VMwareAlarms> GetHostAlarmsAsync(VMwareHost host, VMwareAlarmFilterHolder filter, CancellationToken cancellationToken);

    /// <summary>
    /// Fetches the current state of a snapshot that is already known.
    /// </summary>
    Task<VMwareVirtualMachineSnapshot> GetSnapshotAsync(VMwareVirtualMachineSnapshot snapshot, CancellationToken cancellationToken);

    /// <summary>
    /// Commands report success as a bool instead of throwing.
    /// </summary>
    Task<bool> ExecuteVirtualMachineCommandAsync(string virtualMachineId, VMwareVirtualMachineCommand command, CancellationToken cancellationToken);

    Task<bool> ExecuteHostCommandAsync(string hostId, VMwareHostCommand command, CancellationToken cancellationToken);

    /// <summary>
    /// Connect takes an address and credentials; Login takes credentials alone.
    /// </summary>
    Task<bool> ConnectAsync(string address, string userName, string password, CancellationToken cancellationToken);

    Task<bool> LoginAsync(string userName, string password, CancellationToken cancellationToken);

    /// <summary>
    /// Logout and disconnect are given the session id.
    /// </summary>
    Task<bool> LogoutAsync(string sessionId, CancellationToken cancellationToken);

    Task<bool> DisconnectAsync(string sessionId, CancellationToken cancellationToken);
}
