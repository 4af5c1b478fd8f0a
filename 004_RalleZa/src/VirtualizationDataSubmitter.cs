/*
 * Sends virtualization inventory through a message transport. Each sync method wraps its payload
 * with the connector id and passes it to SendAsync2 under a resolved message key. It returns the
 * transport's task without awaiting it, so exceptions surface to whoever awaits. Per-item data
 * (virtual server, replication statuses, machine details) uses ItemBasedData, which also carries
 * an item identifier. Connector-wide Hyper-V data (topology and hosts) uses ConnectorBasedData,
 * which has no identifier.
 */
using RalleZa.Types.Integrations.Virtualization;
using RalleZa.Types.Integrations.Virtualization.HyperV;
using RalleZa.Types;
using System.Threading;
using System.Threading.Tasks;
using Task = System.Threading.Tasks.Task;

internal sealed class VirtualizationDataSubmitter : IVirtualizationSyncClient {
    private readonly IMessageTransport transport;

    public VirtualizationDataSubmitter(IMessageTransport transport) {
        this.transport = transport;
    }

    /// <summary>
    /// The identifier comes straight from the caller. The machine-based methods below take it from
    /// the VirtualMachine instead.
    /// </summary>
    public Task SyncVirtualServer(long connectorId, string identifier, VirtualServer server, CancellationToken token) {
        return this.transport.SendAsync2(StringResolver.GetString(-3862794), new ItemBasedData<VirtualServer>() {
            ConnectorId = connectorId,
            Identifier = identifier,
            Data = server
        }, token);
    }

    /// <summary>
    /// machine must not be null, because its Identifier is read to key the statuses. No other part
    /// of machine is sent.
    /// </summary>
    public Task SyncReplicationStatuses(long connectorId, VirtualMachine machine, VirtualMachineReplicationStatuses statuses, CancellationToken token) {
        return this.transport.SendAsync2(StringResolver.GetString(-3862819), new ItemBasedData<VirtualMachineReplicationStatuses>() {
            ConnectorId = connectorId,
            Identifier = machine.Identifier,
            Data = statuses
        }, token);
    }

    /// <summary>
    /// Topology belongs to the whole connector, so there is no item identifier.
    /// </summary>
    public Task SyncTopology(long connectorId, HyperVTopology topology, CancellationToken token) {
        return this.transport.SendAsync2(StringResolver.GetString(-3864277), new ConnectorBasedData<HyperVTopology>() {
            ConnectorId = connectorId,
            Data = topology
        }, token);
    }

    /// <summary>
    /// Hosts are sent per connector, in the same shape as the topology.
    /// </summary>
    public Task SyncHyperVHosts(long connectorId, HyperVHosts hosts, CancellationToken token) {
        return this.transport.SendAsync2(StringResolver.GetString(-3864304), new ConnectorBasedData<HyperVHosts>() {
            ConnectorId = connectorId,
            Data = hosts
        }, token);
    }

    /// <summary>
    /// Only machine.Identifier travels with the details. The rest of the VirtualMachine object
    /// stays out of the payload.
    /// </summary>
    public Task SyncVirtualMachine(long connectorId, VirtualMachine machine, VirtualMachineDetails details, CancellationToken token) {
        return this.transport.SendAsync2(StringResolver.GetString(-3864200), new ItemBasedData<VirtualMachineDetails>() {
            ConnectorId = connectorId,
            Identifier = machine.Identifier,
            Data = details
        }, token);
    }
}
