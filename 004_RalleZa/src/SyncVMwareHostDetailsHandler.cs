/*
 * Handles the host-details sync action. It builds a VMware host from the request's identifier,
 * fetches the client for the request's connector, reads the details for that host, and publishes
 * them with the connector id and the host. Nothing is caught here, so a failed fetch, read or
 * publish propagates out of ProcessRequestAsync.
 */
using System.Threading;
using System.Threading.Tasks;
using Task = System.Threading.Tasks.Task;
using RalleZa.Common.Integrations.Virtualization.Handlers;
using RalleZa.Types;
using RalleZa.Types.Integrations.Virtualization;

[ActionHandlerRegistration("SYNC_VMWARE_HOST_DETAILS")]
internal sealed class SyncVMwareHostDetailsHandler : PacketHandlerBase<ItemBasedData>
{
    private readonly IAsyncResultSource<IVMwareClient> _connectorApis;
    private readonly IVMwareDataPublisher _repository;
    public SyncVMwareHostDetailsHandler(IVMwareDataPublisher repository, IAsyncResultSource<IVMwareClient> connectorApis, HandlerContext context):base(context)
    {
        _repository = repository;
        _connectorApis = connectorApis;
    }
    protected sealed override async Task ProcessRequestAsync(ItemBasedData data, CancellationToken cancellationToken)
    {
        // Only Identifier is set, so it is the only host data the client receives.
        var host = new VMwareHost();
        host.Identifier = data.Identifier;

        var vmApi = await _connectorApis.FetchAsync(data.ConnectorId, cancellationToken);
        var hostDetails = await vmApi.GetHostDetailsAsync(host, cancellationToken);

        await _repository.PublishHostDetails(data.ConnectorId, host, hostDetails, cancellationToken);
    }
}
