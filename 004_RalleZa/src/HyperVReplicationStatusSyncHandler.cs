using System.Threading;
using System.Threading.Tasks;
using Task = System.Threading.Tasks.Task;
using RalleZa.Common.Integrations.Virtualization.Handlers;
using RalleZa.Types;
using RalleZa.Types.Integrations.Virtualization;

/// <summary>
/// Registered to run a single attempt per action.
/// </summary>
[ActionHandlerRegistration("SYNC_HYPERV_VM_REPLICATION_STATUSES",
    ActionHandlerRegistrationAttribute.RegistrationScopes.Default)]
internal sealed class HyperVReplicationStatusSyncHandler : PacketHandlerBase<ItemBasedData>
{
    private readonly IAsyncResultSource<IVirtualMachineService> virtualMachineServiceSource;
    private readonly IVirtualizationSyncClient syncClient;
    public HyperVReplicationStatusSyncHandler(IVirtualizationSyncClient syncClient, IAsyncResultSource<IVirtualMachineService> virtualMachineServiceSource, HandlerContext context) : base(context)
    {
        this.syncClient = syncClient;
        this.virtualMachineServiceSource = virtualMachineServiceSource;
    }

    /// <summary>
    /// The virtual machine is identified only by its identifier; statuses are read from the
    /// connector's service and pushed to the sync client for the same connector.
    /// </summary>
    protected sealed override async Task ProcessRequestAsync(ItemBasedData ib, CancellationToken ct)
    {
        var virtualMachine = new VirtualMachine() { Identifier = ib.Identifier };
        var vmService = await this.virtualMachineServiceSource.FetchAsync(ib.ConnectorId, ct);
        var statuses = await vmService.GetReplicationStatusAsync(virtualMachine, ct);
        await this.syncClient.SyncReplicationStatuses(ib.ConnectorId, virtualMachine, statuses, ct);
    }
}
