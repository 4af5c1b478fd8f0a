/*
 * Handles the SYNC_HYPERV_VM_REPLICATION_STATUSES action item by item. For each item it resolves
 * the connector by ID, asks that connector for the replication statuses of the virtual machine
 * named by the item's identifier, and hands the result to the replication service.
 */
using RalleZa.Common.Integrations.Virtualization.Handlers;
using RalleZa.Types;
using RalleZa.Types.Integrations.Virtualization;
using System.Threading;
using System.Threading.Tasks;
using Task = System.Threading.Tasks.Task;

[ActionHandlerRegistration("SYNC_HYPERV_VM_REPLICATION_STATUSES")]
internal sealed class SyncHypervReplicationStatusesHandler : ActionHandlerBase<ItemBasedData> {

    private readonly ConnectorLookup<ConnectorInfo> _connectorLookup;
    private readonly IReplicationService _replicationService;

    public SyncHypervReplicationStatusesHandler(IReplicationService replicationService, ConnectorLookup<ConnectorInfo> connectorLookup, ActionContext actionContext)
        : base(actionContext) {
        _replicationService = replicationService;
        _connectorLookup = connectorLookup;
    }

    /// <summary>
    /// The steps run in order and each awaits the previous one, so a failed lookup or status read
    /// stops the update. The cancellation token is passed to every call.
    /// </summary>
    protected sealed override async Task ProcessItemAsync(ItemBasedData itemResult, CancellationToken cancellationToken) {
        VirtualMachine virtualMachine = new VirtualMachine() { Identifier = itemResult.Identifier };
        ConnectorInfo connector = await _connectorLookup.GetConnectorAsync(itemResult.ConnectorId, cancellationToken);
        VirtualMachineReplicationStatuses replicationStatuses = await connector.GetReplicationStatusesAsync(virtualMachine, cancellationToken);
        await _replicationService.UpdateReplicationStatusesAsync(itemResult.ConnectorId, virtualMachine, replicationStatuses, cancellationToken);
    }
}
