using System;
using RalleZa.Types.Integrations.Virtualization;

internal interface IVirtualizationStore
{
    string GetServerName();

    string GetStoragePath();

    /// <summary>
    /// Devices are kept per connector, so the id and the connector type together form the key.
    /// </summary>
    PersistedDevice[] LoadDevices(long connectorId, ConnectorType connectorType);

    void SaveDevices(long connectorId, ConnectorType connectorType, PersistedDevice[] devices);

    DateTime? GetLastSyncTime(long connectorId, ConnectorType connectorType);

    /// <summary>
    /// The time is nullable, so null can be stored to clear the recorded sync.
    /// </summary>
    void SetLastSyncTime(long connectorId, ConnectorType connectorType, DateTime? syncTime);

    bool HasDevices();

    bool IsConfigured();

    int GetDeviceCount();
}
