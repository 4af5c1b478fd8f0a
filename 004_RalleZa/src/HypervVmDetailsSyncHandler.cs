/*
 * Fetches and syncs details for one virtual machine. The handler builds a machine reference from
 * the request's identifier and resolves the virtual machine service for the request's connector.
 * It asks that service for the machine's details, then passes the reference and the details to the
 * sync client under the same connector. The three awaits run strictly in sequence, each needing
 * the result before it, and every call gets the same cancellation token.
 */
using System;
using RalleZa.Types;
using System.Windows.Forms;
using System.Threading;
using RalleZa.Common;
using RalleZa.Common.Integrations.Virtualization.Handlers;
using System.CodeDom;
using Newtonsoft.Json;
using System.Threading.Tasks;
using Task = System.Threading.Tasks.Task;
using RalleZa.Types.Integrations.Virtualization;
using RalleZa.Common.Integrations.Virtualization;

[ActionHandlerRegistration("SYNC_HYPERV_VM_DETAILS")]
internal sealed class HypervVmDetailsSyncHandler : PacketHandlerBase<ItemBasedData>
{
    readonly IAsyncResultSource<IVirtualMachineService> _virtualMachineServiceSource;
    readonly IVirtualizationSyncClient _virtualizationSyncClient;

    public HypervVmDetailsSyncHandler
        (
            IVirtualizationSyncClient argVirtualizationSyncClient,
            IAsyncResultSource<IVirtualMachineService> argVirtualMachineServiceSource,
            HandlerContext context
        ) : base(context)
    {
        _virtualizationSyncClient = argVirtualizationSyncClient;
        _virtualMachineServiceSource = argVirtualMachineServiceSource;
    }

    protected sealed override async Task ProcessRequestAsync(ItemBasedData actionData, CancellationToken cancellationToken)
    {
        // Only the identifier is filled in, and the same object is passed both to the details
        // lookup and to the sync, so both calls work from the same reference.
        var targetVm = new RalleZa.Types.VirtualMachine { Identifier = actionData.Identifier };

        // The service is resolved for each request, keyed by connector, so requests for different
        // connectors reach different services.
        var virtualMachineService = await _virtualMachineServiceSource.FetchAsync(actionData.ConnectorId, cancellationToken);
        var vmDetails = await virtualMachineService.GetVirtualMachineDetailsAsync(targetVm, cancellationToken);

        await _virtualizationSyncClient.SyncVirtualMachine(actionData.ConnectorId, targetVm, vmDetails, cancellationToken);
    }
}
