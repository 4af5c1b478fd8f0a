/*
 * Handles the SYNC_VMWARE_VM_SNAPSHOT_DETAILS action for a single snapshot. The packet supplies
 * only the connector id and item identifier. Current details are fetched through that connector's
 * VMware client, and the publisher receives both the request object and the fetched result. The
 * steps run in sequence under one cancellation token, so a failure or cancellation stops the
 * publish.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Task = System.Threading.Tasks.Task;
using RalleZa.Common.Integrations.Virtualization;
using RalleZa.Common.Integrations.Virtualization.Handlers;
using RalleZa.Types;
using RalleZa.Types.Integrations.Virtualization;
using Newtonsoft.Json;

/// <summary>
/// Implements the virtual machine snapshot synchronization.
/// </summary>
[ActionHandlerRegistration("SYNC_VMWARE_VM_SNAPSHOT_DETAILS")]
internal sealed class VmwareSnapshotDetailsHandler : PacketHandlerBase<ItemBasedData>
{
    private readonly IAsyncResultSource<IVMwareClient> _vmwareClientSource;
    private readonly IVMwareDataPublisher _vmwareDataPublisher;

    public VmwareSnapshotDetailsHandler(IVMwareDataPublisher vmwareDataPublisher, IAsyncResultSource<IVMwareClient> vmwareClientSource, HandlerContext handlerContext)
        : base(handlerContext)
    {
        _vmwareDataPublisher = vmwareDataPublisher;
        _vmwareClientSource = vmwareClientSource;
    }

    /// <summary>
    /// Fetches the current snapshot details and publishes the change.
    /// </summary>
    protected sealed override async Task ProcessRequestAsync(ItemBasedData data, CancellationToken cancellationToken)
    {
        // Only Identifier is set. The same object is used for the client lookup and is passed to
        // PublishSnapshotChange next to the fetched details.
        VMwareVirtualMachineSnapshot vmSnapshot = new VMwareVirtualMachineSnapshot { Identifier = data.Identifier };

        var vmwareClient = await _vmwareClientSource.FetchAsync(data.ConnectorId, cancellationToken);
        var updatedSnapshot = await vmwareClient.GetVirtualMachineSnapshotDetailsAsync(vmSnapshot, cancellationToken);
        // Both objects are passed so the publisher receives the requested identifier together with
        // the details returned for it.
        await _vmwareDataPublisher.PublishSnapshotChange(data.ConnectorId, vmSnapshot, updatedSnapshot, cancellationToken);
    }
}
