/*
 * Handles the SYNC_VMWARE_SERVER_INFO action by fetching the connector's VMware client, reading
 * its server info and publishing it under the same connector id. Each step is awaited in order
 * with one cancellation token, so a failed or cancelled fetch or read means nothing is published.
 */
using System.Threading;
using System.Threading.Tasks;
using Task = System.Threading.Tasks.Task;
using RalleZa.Common.Integrations.Virtualization.Handlers;
using RalleZa.Types;
using RalleZa.Types.Integrations.Virtualization;

[ActionHandlerRegistration("SYNC_VMWARE_SERVER_INFO")]
internal sealed class SyncVMwareServerInfoHandler : PacketHandlerBase<ConnectorBasedData>
{
    private readonly IAsyncResultSource<IVMwareClient> m_connectorProvider;
    private readonly IVMwareDataPublisher m_cacheUpdater;

    public SyncVMwareServerInfoHandler(IVMwareDataPublisher cacheUpdater, IAsyncResultSource<IVMwareClient> connectorProvider, HandlerContext actionUtility)
        : base(actionUtility)
    {
        m_cacheUpdater = cacheUpdater;
        m_connectorProvider = connectorProvider;
    }

    protected override sealed async Task ProcessRequestAsync(ConnectorBasedData actionParams, CancellationToken cancellationToken)
    {
        IVMwareClient connector = await m_connectorProvider.FetchAsync(actionParams.ConnectorId, cancellationToken);
        VMwareServerInfo managerInfo = await connector.GetServerInfoAsync(cancellationToken);
        // The connector id, not the client, keys the published data.
        await m_cacheUpdater.PublishServerInfo(actionParams.ConnectorId, managerInfo, cancellationToken);
    }
}
