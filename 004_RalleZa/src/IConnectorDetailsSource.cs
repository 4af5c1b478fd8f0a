/*
 * Extends the single-connector lookup with an asynchronous, cancellable fetch of ConnectorDetails
 * for all connectors.
 */
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using RalleZa.Types.Integrations.Virtualization;

internal interface IConnectorDetailsSource : IConnectorLookup
{
    Task<IEnumerable<ConnectorDetails>> GetAllConnectorsAsync(CancellationToken cancellationToken);
}
