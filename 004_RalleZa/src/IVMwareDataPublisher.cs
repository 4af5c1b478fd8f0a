/*
 * Asynchronously publishes VMware data gathered for a connector: details, events and alarms for
 * datacenters, clusters, hosts and virtual machines, plus virtual machine snapshots, snapshot
 * changes, the topology, a topology map, search results and server info. Each method takes the
 * connector id first and a CancellationToken last, with the entity the data describes in between
 * where there is one.
 */
using System.Threading;
using System.Threading.Tasks;
using Task = System.Threading.Tasks.Task;
using RalleZa.Types;
using RalleZa.Types.Integrations.Virtualization;
using RalleZa.Types.Integrations.Virtualization.VMware;

internal interface IVMwareDataPublisher
{
    /// <summary>
    /// Detail publishers pass the entity and its details object separately, matching the client's
    /// per-entity detail calls.
    /// </summary>
    Task PublishDatacenterDetails(long connectorId, VMwareDatacenter datacenter, VMwareDatacenterDetails details, CancellationToken cancellationToken);

    Task PublishClusterDetails(long connectorId, VMwareCluster cluster, VMwareClusterDetails details, CancellationToken cancellationToken);

    Task PublishHostDetails(long connectorId, VMwareHost host, VMwareHostDetails details, CancellationToken cancellationToken);

    Task PublishVirtualMachineDetails(long connectorId, VMwareVirtualMachine virtualMachine, VMwareVirtualMachineDetails details, CancellationToken cancellationToken);

    Task PublishVirtualMachineSnapshots(long connectorId, VMwareVirtualMachine virtualMachine, VMwareVirtualMachineSnapshots snapshots, CancellationToken cancellationToken);

    Task PublishVirtualMachineEvents(long connectorId, VMwareVirtualMachine virtualMachine, VMwareEvents events, CancellationToken cancellationToken);

    /// <summary>
    /// Alarm data arrives wrapped in UniqueData, unlike events and details, which are passed as
    /// they are.
    /// </summary>
    Task PublishVirtualMachineAlarms(long connectorId, VMwareVirtualMachine virtualMachine, UniqueData<VMwareAlarms> alarms, CancellationToken cancellationToken);

    Task PublishDatacenterEvents(long connectorId, VMwareDatacenter datacenter, VMwareEvents events, CancellationToken cancellationToken);

    Task PublishClusterEvents(long connectorId, VMwareCluster cluster, VMwareEvents events, CancellationToken cancellationToken);

    Task PublishHostEvents(long connectorId, VMwareHost host, VMwareEvents events, CancellationToken cancellationToken);

    /// <summary>
    /// Takes no entity argument, only the connector id and the wrapped alarm data.
    /// </summary>
    Task PublishAlarms(long connectorId, UniqueData<VMwareAlarms> alarms, CancellationToken cancellationToken);

    Task PublishDatacenterAlarms(long connectorId, VMwareDatacenter datacenter, UniqueData<VMwareAlarms> alarms, CancellationToken cancellationToken);

    Task PublishClusterAlarms(long connectorId, VMwareCluster cluster, UniqueData<VMwareAlarms> alarms, CancellationToken cancellationToken);

    Task PublishHostAlarms(long connectorId, VMwareHost host, UniqueData<VMwareAlarms> alarms, CancellationToken cancellationToken);

    Task PublishTopology(long connectorId, VMwareTopology topology, CancellationToken cancellationToken);

    /// <summary>
    /// Takes the previous and the current snapshot together in one call.
    /// </summary>
    Task PublishSnapshotChange(long connectorId, VMwareVirtualMachineSnapshot previousSnapshot, VMwareVirtualMachineSnapshot currentSnapshot, CancellationToken cancellationToken);

    /// <summary>
    /// Publishes a VMwareTopologyMap, a separate type from the VMwareTopology handled by
    /// PublishTopology.
    /// </summary>
    Task PublishTopologyMap(long connectorId, VMwareTopologyMap topologyMap, CancellationToken cancellationToken);

    /// <summary>
    /// Search results, like alarms, come wrapped in UniqueData.
    /// </summary>
    Task PublishSearchResults(long connectorId, UniqueData<VMwareSearchResult> searchResult, CancellationToken cancellationToken);

    Task PublishServerInfo(long connectorId, VMwareServerInfo serverInfo, CancellationToken cancellationToken);
}
