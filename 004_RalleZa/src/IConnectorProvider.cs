/*
 * Maps a ConnectorType to its IAsyncDeviceUpdater through GetConnectorSettings.
 */
using RalleZa.Types.Integrations.Virtualization;

internal interface IConnectorProvider
{
    IAsyncDeviceUpdater GetConnectorSettings(ConnectorType connectorType);
}
