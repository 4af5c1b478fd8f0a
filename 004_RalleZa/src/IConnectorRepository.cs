/*
 * Saves ConnectorDetails records, and retrieves or deletes them by the long connector id.
 */
using RalleZa.Types.Integrations.Virtualization;

internal interface IConnectorRepository
{
    void SaveConnector(ConnectorDetails connector);

    ConnectorDetails GetConnector(long connectorId);

    void DeleteConnector(long connectorId);
}
