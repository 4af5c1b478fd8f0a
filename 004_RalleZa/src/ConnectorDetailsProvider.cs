/*
 * Wraps a connector details source and mirrors its results into a repository. Listing saves every
 * returned connector. A single lookup saves the found connector, or deletes the stored one when
 * the source returns null. Callers get back what the source returned.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using RalleZa.Types.Integrations.Virtualization;

internal sealed class ConnectorDetailsProvider : IConnectorDetailsSource, IConnectorLookup
{
    private readonly IConnectorDetailsSource _hyperv;
    private readonly IConnectorRepository _connect;
    public ConnectorDetailsProvider(IConnectorDetailsSource hyperv, IConnectorRepository connect)
    {
        _hyperv = hyperv;
        _connect = connect;
    }

    public async Task<IEnumerable<ConnectorDetails>> GetAllConnectorsAsync(CancellationToken token)
    {
        // The result is materialized once, so the repository writes and the returned sequence use
        // the same objects without enumerating the source twice.
        var result = (await _hyperv.GetAllConnectorsAsync(token)).ToList();

        foreach (var connectorDetails in result)
        {
            _connect.SaveConnector(connectorDetails);

        }
        return result;
    }

    public async Task<ConnectorDetails> GetConnectorAsync(long connectorId, CancellationToken token)
    {
        var hyperv = await _hyperv.GetConnectorAsync(connectorId, token);
        if (hyperv == null)
        {
            _connect.DeleteConnector(connectorId);
        }
        else
        {
            _connect.SaveConnector(hyperv);
        }
        return hyperv;
    }
}
