using System.Threading;
using System.Threading.Tasks;
using RalleZa.Types.Integrations.Virtualization;

/// <summary>
/// Checks the local repository first and calls the source only on a miss. The fetched result is not
/// written back here, so repeated misses call the source each time.
/// </summary>
internal sealed class CachedConnectorDetailsProvider : IConnectorLookup
{
    private readonly IConnectorRepository connectorRepository;
    private readonly IConnectorLookup connectorDetailsSource;

    public CachedConnectorDetailsProvider(IConnectorDetailsSource connectorDetailsSource, IConnectorRepository connectorRepository)
    {
        this.connectorDetailsSource = connectorDetailsSource;
        this.connectorRepository = connectorRepository;
    }

    public async Task<ConnectorDetails> GetConnectorAsync(long connectorId, CancellationToken cancellationToken)
    {
        ConnectorDetails connector = this.connectorRepository.GetConnector(connectorId);
        if (connector == null)
        {
            connector = await this.connectorDetailsSource.GetConnectorAsync(connectorId, cancellationToken);
        }
        return connector;
    }
}
