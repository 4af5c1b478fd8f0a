/*
 * Fetches the ConnectorDetails for one connector id asynchronously; the fetch can be cancelled.
 */
using System.Threading;
using System.Threading.Tasks;
using RalleZa.Types.Integrations.Virtualization;

internal interface IConnectorLookup
{
    Task<ConnectorDetails> GetConnectorAsync(long connectorId, CancellationToken cancellationToken);
}
