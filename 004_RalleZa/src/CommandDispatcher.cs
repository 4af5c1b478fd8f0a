using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using RalleZa.Types.Integrations.Virtualization;

/// <summary>
/// The connectors as the server keeps them, asked for through the message transport.
/// </summary>
internal sealed class CommandDispatcher : IConnectorDetailsSource
{
    private const string GetConnectorAction = "GET_CONNECTOR_DETAILS";
    private const string GetConnectorsAction = "GET_CONNECTORS";

    private readonly IMessageTransport transport;

    public CommandDispatcher(IMessageTransport transport)
    {
        this.transport = transport;
    }

    /// <summary>
    /// Null when the server knows no connector under the id.
    /// </summary>
    public Task<ConnectorDetails> GetConnectorAsync(long connectorId, CancellationToken cancellationToken)
    {
        return transport.ReceiveAsync<ConnectorDetails>(GetConnectorAction, new ConnectorBasedData { ConnectorId = connectorId }, cancellationToken);
    }

    public async Task<IEnumerable<ConnectorDetails>> GetAllConnectorsAsync(CancellationToken cancellationToken)
    {
        return await transport.ReceiveAsync<ConnectorDetails[]>(GetConnectorsAction, null, cancellationToken) ?? new ConnectorDetails[0];
    }
}
