/*
 * Handles the SYNC_VMWARE_SERVER_DETAILS action. For the connector named in the packet, it obtains
 * a VMware client, reads the server topology and hands it to the data publisher. The three awaits
 * run in sequence under one cancellation token, so a failure or cancellation at any step stops the
 * later ones.
 */
using System.Threading.Tasks;
using Task = System.Threading.Tasks.Task;
using RalleZa.Common.Integrations.Virtualization;
using RalleZa.Common.Integrations.Virtualization.Handlers;
using RalleZa.Types;
using RalleZa.Types.Integrations.Virtualization;

/// <summary>
/// Implements the vmware server monitoring data synchronization.
/// </summary>
[ActionHandlerRegistration("SYNC_VMWARE_SERVER_DETAILS")]
internal sealed class VmwareServerDetailsHandler : PacketHandlerBase<ConnectorBasedData>
{
    private readonly IAsyncResultSource<IVMwareClient> _vmwareClientSource;
    private readonly IVMwareDataPublisher _vmwareDataPublisher;

    public VmwareServerDetailsHandler(IVMwareDataPublisher vmwareDataPublisher, IAsyncResultSource<IVMwareClient> vmwareClientSource, HandlerContext handlerContext)
        : base(handlerContext)
    {
        _vmwareDataPublisher = vmwareDataPublisher;
        _vmwareClientSource = vmwareClientSource;
    }

    /// <summary>
    /// Fetches the server topology and publishes it.
    /// </summary>
    protected sealed override async Task ProcessRequestAsync(ConnectorBasedData data, System.Threading.CancellationToken cancellationToken)
    {
        // The client is looked up by connector id, so the target server is chosen per request.
        var vmwareClient = await _vmwareClientSource.FetchAsync(data.ConnectorId, cancellationToken);
        VMwareTopology vmwareTopology = await vmwareClient.GetTopologyAsync(cancellationToken);
        // Published under the same connector id the client was fetched for.
        await _vmwareDataPublisher.PublishTopology(data.ConnectorId, vmwareTopology, cancellationToken);
    }
}
