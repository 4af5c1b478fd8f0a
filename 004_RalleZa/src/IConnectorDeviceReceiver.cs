/*
 * Accepts a batch of devices reported for one connector id and connector type.
 */
using RalleZa.Types.Integrations.Virtualization;

internal interface IConnectorDeviceReceiver
{
    void SubmitDevices(long connectorId, ConnectorType connectorType, Device[] devices);
}
