/*
 * Two asynchronous connector operations: one keyed by connector id, and a refresh of all
 * connectors.
 */
using System.Threading;
using System.Threading.Tasks;

internal interface IConnectorOperations
{
    Task GetConnectorAsync(long connectorId, CancellationToken cancellationToken);

    Task RefreshAllAsync(CancellationToken cancellationToken);
}
