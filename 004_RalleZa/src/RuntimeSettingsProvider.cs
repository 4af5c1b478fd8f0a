/*
 * Exposes RuntimeSettings through IVirtualizationStore, with every member forwarding to one
 * setting without caching or checks. Persisted devices and last scan dates are keyed by id and
 * connector type. GetServerName returns the computer identifier and GetStoragePath the computer
 * name. HasDevices, IsConfigured and GetDeviceCount return the discovery notification flags for
 * newly joined and departed devices and the departed-device threshold.
 */
using System;

using RalleZa.Service.Configuration;
using RalleZa.Types.Integrations.Virtualization;

internal sealed class RuntimeSettingsProvider : IVirtualizationStore
{
    public string GetServerName() => 
        RuntimeSettings.ComputerIdentifier;
    public string GetStoragePath() => 
        RuntimeSettings.ComputerName;
    public PersistedDevice[] LoadDevices(long id, ConnectorType connectorType) => 
        RuntimeSettings.GetPersistedVirtualizationDevices(id, connectorType);
    public void SaveDevices(long id, ConnectorType connectorType, PersistedDevice[] devices) => 
        RuntimeSettings.SetPersistedVirtualizationDevices(id, connectorType, devices);
    public DateTime? GetLastSyncTime(long id, ConnectorType connectorType) => 
        RuntimeSettings.GetVirtualizationLastScanDate(id, connectorType);
    public void SetLastSyncTime(long id, ConnectorType connectorType, DateTime? scanDate) => 
        RuntimeSettings.SetVirtualizationLastScanDate(id, connectorType, scanDate);
    public bool HasDevices() => 
        RuntimeSettings.DiscoveryNotifyForNewlyJoinedDevices;
    public bool IsConfigured() => 
        RuntimeSettings.DiscoveryNotifyForDevicesNoLongerInNetwork;
    public int GetDeviceCount() => 
        RuntimeSettings.DiscoveryNotifyForDevicesNoLongerInNetworkThreshold;
}
