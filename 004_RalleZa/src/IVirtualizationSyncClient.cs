/*
 * Asynchronously syncs Hyper-V related data for a connector: virtual machine details, virtual
 * servers, replication statuses, topology and hosts. Each call takes the connector id first and a
 * CancellationToken last.
 */
using System.Threading;
using System.Threading.Tasks;
using Task = System.Threading.Tasks.Task;
using RalleZa.Types;
using RalleZa.Types.Integrations.Virtualization.HyperV;

internal interface IVirtualizationSyncClient
{
    Task SyncVirtualMachine(long connectorId, VirtualMachine virtualMachine, VirtualMachineDetails details, CancellationToken cancellationToken);

    /// <summary>
    /// The virtual server is identified by a separate string server id alongside the VirtualServer
    /// object.
    /// </summary>
    Task SyncVirtualServer(long connectorId, string serverId, VirtualServer virtualServer, CancellationToken cancellationToken);

    Task SyncReplicationStatuses(long connectorId, VirtualMachine virtualMachine, VirtualMachineReplicationStatuses statuses, CancellationToken cancellationToken);

    Task SyncTopology(long connectorId, HyperVTopology topology, CancellationToken cancellationToken);

    Task SyncHyperVHosts(long connectorId, HyperVHosts hosts, CancellationToken cancellationToken);
}
