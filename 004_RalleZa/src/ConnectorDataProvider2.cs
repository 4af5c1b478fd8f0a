/*
 * Wraps another IVMwareClient source. Each fetch awaits the inner source with the same identifier
 * and token. It then wraps the returned client in a VMwareMonitorProvider bound to that identifier
 * and to the one state setter shared by all fetches.
 */
using System.Threading;
using System.Threading.Tasks;

internal sealed class ConnectorDataProvider2 : IAsyncResultSource<IVMwareClient>
{
    private readonly IAsyncResultSource<IVMwareClient> m_connectorProvider;
    private readonly IDeviceStateSetter m_stateSetter;

    public ConnectorDataProvider2(IAsyncResultSource<IVMwareClient> connectorProvider, IDeviceStateSetter stateSetter)
    {
        m_connectorProvider = connectorProvider;
        m_stateSetter = stateSetter;
    }

    public async Task<IVMwareClient> FetchAsync(long identifier, CancellationToken cancellationToken)
    {
        IVMwareClient client = await m_connectorProvider.FetchAsync(identifier, cancellationToken);
        return new VMwareMonitorProvider(identifier, client, m_stateSetter);
    }
}
