/*
 * Reconciles the devices a network connector reports now with the devices stored for that network
 * and connector. It also raises notifications for devices that joined or have not been seen for a
 * set number of days. SyncDevices loads the stored devices keyed by identifier and builds records
 * for unknown identifiers. It then refreshes the known records in place, merges the new ones into
 * the same dictionary, and runs the notification checks. Finally it saves the dictionary and
 * stamps the last update time. The notification step reads the stored device list and last update
 * time, so it must run before SetDevices and SetLastUpdate overwrite them.
 */
using RalleZa.Service.Configuration.Communication;
using RalleZa.Service.Configuration.Networking;
using RalleZa.Common.Logging;
using System;
using System.Collections.Generic;
using System.Linq;
using RalleZa.Types;
using RalleZa.Types.Integrations.Virtualization;
using RalleZa.Types.NetworkMonitoring;

internal sealed class NetworkDeviceSync : MonitorServiceBase
{
    private readonly ILogger _logger;
    private readonly INetworksOrchestrator _networksOrchestrator;
    private readonly INotificationManager _notificationManager;
    private readonly DeviceRepository _persisted;

    public NetworkDeviceSync(INetworksOrchestrator networksOrchestrator,
        INotificationManager notificationManager,
        DeviceRepository persisted, ILogger logger)
    {
        _networksOrchestrator = networksOrchestrator;
        _notificationManager = notificationManager;
        _persisted = persisted;
        _logger = logger;
    }

    public void SyncDevices(long networkId, ConnectorType connectorType, Device[] currentDevices)
    {
        // ToDictionary throws if the repository returns two devices with the same identifier.
        var known = _persisted.GetDevices(networkId, connectorType).ToDictionary(e => e.Identifier);

        // Computed against the stored set before any merging, so these are exactly the identifiers
        // unknown until this sync.
        var newDevices = CreatePersistedNewDevices(known, currentDevices);

        // After this call, known holds every device to be saved: refreshed stored records plus the
        // new ones.
        UpdateExistingDevices(newDevices, known, currentDevices);

        // Runs before the save below, so inside it the repository still returns the previous
        // device list and last update time.
        ProcessNotifications(networkId, connectorType, newDevices, known);

        _persisted.SetDevices(networkId, connectorType, known.Values.ToArray());

        _persisted.SetLastUpdate(networkId, connectorType, DateTime.UtcNow);
    }

    private List<PersistedDevice> CreatePersistedNewDevices(Dictionary<string, PersistedDevice> known, Device[] current)
    {
        // An identifier reported twice yields one new device, from its first occurrence.
        return current.Where(e => !known.ContainsKey(e.Identifier))
          .GroupBy(e => e.Identifier).Select(g => g.First())
          .Select(e => new PersistedDevice
          {
              ParentIdentifier = e.ParentIdentifier,
              Identifier = e.Identifier,
              Name = e.Name,
              Description = e.Description,
              LastSeen = DateTime.UtcNow
          })
          .ToList();
    }

    /// <summary>
    /// Each reported device with a stored identifier overwrites that record's name, description and
    /// parent and gets LastSeen set to now. If a device is reported twice, the later entry wins.
    /// New records are added after the loop, and the grouping in CreatePersistedNewDevices keeps
    /// their identifiers distinct for Add.
    /// </summary>
    private void UpdateExistingDevices(List<PersistedDevice> newDevices, Dictionary<string, PersistedDevice> known, Device[] current)
    {
        foreach (var device in current.Where(add => known.ContainsKey(add.Identifier)))
        {
            if (known.TryGetValue(device.Identifier, out var persisted))
            {
                persisted.Name = device.Name;
                persisted.Description = device.Description;
                persisted.LastSeen = DateTime.UtcNow;
                persisted.ParentIdentifier = device.ParentIdentifier;
            }
        }

        foreach (var persisted in newDevices)
        {
            known.Add(persisted.Identifier, persisted);
        }
    }

    private void ProcessNotifications(long networkId, ConnectorType connectorType, List<PersistedDevice> newDevices, Dictionary<string, PersistedDevice> known)
    {
        var networkLastUpdated = _persisted.GetLastUpdate(networkId, connectorType);

        // Notifications are sent only if the previous sync was less than three days ago. For
        // example, a last update four days old makes this false, and the method returns without
        // notifying or clearing LastSeen.
        var networkWasUpdatedRecently = networkLastUpdated > DateTime.UtcNow.AddDays(-3);

        if (!networkWasUpdatedRecently)
        {
            return;
        }

        var networkSettings = GetNetworkSettings();

        if (networkSettings.NotifyForNewDevices)
        {
            // Join notifications are skipped when more than 10 new devices appear at once. They
            // are also skipped when the stored list is still empty, which here is the list from
            // before this sync.
            if (newDevices.Count > 10 || _persisted.GetDevices(networkId, connectorType).Length == 0)
            {
                Log($"Skipping Zero Knowledge {connectorType} network device new device notification because too many devices were found or it is initial setup");
            }
            else
            {
                foreach (var device in newDevices)
                {
                    var notification = new Notification(NotificationType.NETWORK_DEVICE_JOINED_NETWORK, $"Key: {NotificationType.NETWORK_DEVICE_JOINED_NETWORK},Identifier : {device.Identifier}");
                    notification.Priority = NotificationPriority.Low;
                    var message = new NotificationMessage(NotificationTemplate.NETWORK_DEVICE_JOINED_NETWORK, device.Identifier, _persisted.GetReferenceName());
                    notification.AddTitle(message);
                    notification.AddMessage(message);
                    _notificationManager.AddNotification(notification, false);
                }
            }
        }

        if (networkSettings.NotifyForDevicesNoLongerInNetwork && networkSettings.NotifyForDevicesNoLongerInNetworkThreshold > 0)
        {
            // Picks devices whose LastSeen is at least the threshold in days old. With a threshold
            // of 7, a device last seen 8 days ago qualifies. Devices reported in this sync were
            // just stamped with now, so only absent devices can match, and a null LastSeen is
            // excluded.
            var activeDevices = known.Values.Where(arg => arg.LastSeen != null && (DateTime.UtcNow - arg.LastSeen.Value).TotalDays >= networkSettings.NotifyForDevicesNoLongerInNetworkThreshold).ToList();
            // Above 10 departed devices no notifications go out, but their LastSeen is still
            // cleared below.
            if (activeDevices.Count > 10)
            {
                Log($"Skipping Zero Knowledge {connectorType} network device departed network notification because too many devices were found. It may be because they are too old");
            }
            else
            {
                foreach (var device in activeDevices)
                {
                    var notification = new Notification(NotificationType.NETWORK_DEVICE_LEFT_NETWORK, $"Key: {NotificationType.NETWORK_DEVICE_LEFT_NETWORK},Identifier : {device.Identifier}");
                    notification.Priority = NotificationPriority.Low;
                    var message = new NotificationMessage(NotificationTemplate.NETWORK_DEVICE_LEFT_NETWORK, device.Identifier, _persisted.GetReferenceName());
                    notification.AddTitle(message);
                    notification.AddMessage(message);
                    // Appends a break, a link-style settings entry and a line carrying the day
                    // threshold after the title and main text.
                    notification.AddMessage(new NotificationMessage(NotificationTemplate.BREAK, true, string.Empty));
                    notification.AddMessage(new NotificationMessage(NotificationTemplate.NOTIFICATION_NETWORK_SETTINGS, false));
                    notification.AddMessage(new NotificationMessage(NotificationTemplate.NETWORK_DEVICE_LEFT_NETWORK_MESSAGE, networkSettings.NotifyForDevicesNoLongerInNetworkThreshold.ToString()));
                    _notificationManager.AddNotification(notification, false);
                }
            }

            // LastSeen is cleared whether or not notifications were sent. Each departed device is
            // therefore reported at most once, until it is seen again and gets a fresh LastSeen.
            foreach (var device in activeDevices)
            {
                device.LastSeen = null;
            }
        }
    }

    /// <summary>
    /// Uses the first settings entry from the orchestrator. When that entry is missing or a field
    /// is null, the value falls back to the repository, field by field.
    /// </summary>
    private NetworkSettings GetNetworkSettings()
    {
        var networkSettings = _networksOrchestrator.GetNetworksSettings(true).FirstOrDefault();

        return new NetworkSettings
        {
            NotifyForNewDevices = networkSettings?.NotifyForNewDevices ?? _persisted.GetNotifyForNewDevices(),
            NotifyForDevicesNoLongerInNetwork = networkSettings?.NotifyForDevicesNoLongerInNetwork ?? _persisted.GetNotifyForDevicesNoLongerInNetwork(),
            NotifyForDevicesNoLongerInNetworkThreshold = networkSettings?.NotifyForDevicesNoLongerInNetworkThreshold ?? _persisted.GetNotifyForDevicesNoLongerInNetworkThreshold(),
        };
    }

    private void Log(string value)
    {
        _logger.LogDebug(value);
    }
}
