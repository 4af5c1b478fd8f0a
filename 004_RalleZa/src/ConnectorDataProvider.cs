using System;
using System.Threading;
using System.Threading.Tasks;
using RalleZa.Types.Integrations.Virtualization;

/// <summary>
/// The client of a connector of one type, built from the connector's settings as the server
/// gives them (IConnectorLookup). Each fetch builds a new client.
/// </summary>
internal abstract class ConnectorDataProvider<T> : IAsyncResultSource<T>
{
    private readonly IConnectorLookup connectorLookup;

    protected ConnectorDataProvider(IConnectorLookup connectorLookup)
    {
        this.connectorLookup = connectorLookup;
    }

    public abstract ConnectorType ConnectorType { get; }

    /// <summary>
    /// Throws InvalidOperationException when the server knows no connector of this type under
    /// the id.
    /// </summary>
    public async Task<T> FetchAsync(long id, CancellationToken cancellationToken)
    {
        ConnectorDetails connector = await connectorLookup.GetConnectorAsync(id, cancellationToken);
        if (connector == null || connector.ConnectorType != ConnectorType)
        {
            throw new InvalidOperationException("No " + ConnectorType + " connector " + id + " is known.");
        }

        return CreateClient(connector.Settings);
    }

    /// <summary>
    /// Builds the client from the connector's settings (JSON).
    /// </summary>
    protected abstract T CreateClient(string settings);
}
