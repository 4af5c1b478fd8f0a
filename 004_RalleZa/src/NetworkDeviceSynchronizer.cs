/*
 * Merges a connector's reported devices into the stored list, raises joined and left
 * notifications, and saves the result with a new sync time. SubmitDevices loads the stored devices
 * into a dictionary keyed by identifier. FindNewDevices selects reported identifiers that are not
 * yet stored, UpdateKnownDevices refreshes stored entries reported again and adds the new ones,
 * NotifyChanges reports joins and departures, and the dictionary is written back. The dictionary
 * is changed in place by each step, and NotifyChanges clears LastSeen on departed devices before
 * the save. The order matters: NotifyChanges reads the previous sync time and the previously
 * stored list, which are overwritten only afterwards.
 */
using global::System;
using global::System.Collections.Generic;
using global::System.Linq;

internal sealed class NetworkDeviceSynchronizer : global::IConnectorDeviceReceiver
{
    private readonly global::RalleZa.Common.Logging.ILogger logger;
    private readonly global::RalleZa.Service.Configuration.Networking.INetworksOrchestrator networksOrchestrator;
    private readonly global::RalleZa.Service.Configuration.Communication.INotificationManager notificationManager;
    private readonly global::IVirtualizationStore store;

    public NetworkDeviceSynchronizer(global::RalleZa.Service.Configuration.Networking.INetworksOrchestrator networksOrchestrator, global::RalleZa.Service.Configuration.Communication.INotificationManager notificationManager, global::IVirtualizationStore store, global::RalleZa.Common.Logging.ILogger logger)
    {
        this.networksOrchestrator = networksOrchestrator;
        this.notificationManager = notificationManager;
        this.store = store;
        this.logger = logger;
    }

    public void SubmitDevices(long connectorId, global::RalleZa.Types.Integrations.Virtualization.ConnectorType connectorType, global::RalleZa.Types.Integrations.Virtualization.Device[] devices)
    {
        // Duplicate identifiers among the stored devices make ToDictionary throw, which ends the
        // sync before anything is saved. The key selector delegate is cached in a static field on
        // first use.
        global::System.Collections.Generic.Dictionary<string, global::RalleZa.Types.Integrations.Virtualization.PersistedDevice> knownDevices = this.store.LoadDevices(connectorId, connectorType).ToDictionary(NetworkDeviceSynchronizer.DeviceSelectors.deviceIdSelector ?? (NetworkDeviceSynchronizer.DeviceSelectors.deviceIdSelector = new global::System.Func<global::RalleZa.Types.Integrations.Virtualization.PersistedDevice, string>(NetworkDeviceSynchronizer.DeviceSelectors.Instance.GetIdentifier)));
        global::System.Collections.Generic.List<global::RalleZa.Types.Integrations.Virtualization.PersistedDevice> newDevices = this.FindNewDevices(knownDevices, devices);
        this.UpdateKnownDevices(newDevices, knownDevices, devices);
        this.NotifyChanges(connectorId, connectorType, newDevices, knownDevices);
        // Saved after NotifyChanges so that the LastSeen values it cleared are persisted.
        this.store.SaveDevices(connectorId, connectorType, knownDevices.Values.ToArray());
        // Written last, because NotifyChanges has already compared against the previous value.
        this.store.SetLastSyncTime(connectorId, connectorType, global::System.DateTime.UtcNow);
    }

    /// <summary>
    /// Keeps reported devices whose identifier is not in the stored dictionary and turns each into
    /// a PersistedDevice with LastSeen set to now. For example, stored {A, B} and reported [B, C,
    /// D] give new devices C and D.
    /// </summary>
    private global::System.Collections.Generic.List<global::RalleZa.Types.Integrations.Virtualization.PersistedDevice> FindNewDevices(global::System.Collections.Generic.Dictionary<string, global::RalleZa.Types.Integrations.Virtualization.PersistedDevice> knownDevices, global::RalleZa.Types.Integrations.Virtualization.Device[] devices)
    {
        global::System.Collections.Generic.Dictionary<string, global::RalleZa.Types.Integrations.Virtualization.PersistedDevice> known = knownDevices;
        global::System.Collections.Generic.HashSet<string> added = new global::System.Collections.Generic.HashSet<string>();
        // A reported identifier that appears twice yields only one new device here, taken
        // from its first occurrence.
        return global::System.Linq.Enumerable.ToList(devices.Where(new global::System.Func<global::RalleZa.Types.Integrations.Virtualization.Device, bool>((global::RalleZa.Types.Integrations.Virtualization.Device device) =>
        {
            return !known.ContainsKey(device.Identifier) && added.Add(device.Identifier);
        }
        )).Select(NetworkDeviceSynchronizer.DeviceSelectors.persistedDeviceFactory ?? (NetworkDeviceSynchronizer.DeviceSelectors.persistedDeviceFactory = new global::System.Func<global::RalleZa.Types.Integrations.Virtualization.Device, global::RalleZa.Types.Integrations.Virtualization.PersistedDevice>(NetworkDeviceSynchronizer.DeviceSelectors.Instance.CreatePersistedDevice))));
    }

    /// <summary>
    /// Has to run after FindNewDevices. The filter reads the dictionary lazily during the foreach,
    /// and the new devices are added only after that loop, so the refresh covers only previously
    /// stored entries. A stored identifier reported twice is updated twice, and the later
    /// occurrence wins.
    /// </summary>
    private void UpdateKnownDevices(global::System.Collections.Generic.List<global::RalleZa.Types.Integrations.Virtualization.PersistedDevice> newDevices, global::System.Collections.Generic.Dictionary<string, global::RalleZa.Types.Integrations.Virtualization.PersistedDevice> knownDevices, global::RalleZa.Types.Integrations.Virtualization.Device[] devices)
    {
        NetworkDeviceSynchronizer.KnownDevicesContext knownContext = new NetworkDeviceSynchronizer.KnownDevicesContext();
        knownContext.knownDevices = knownDevices;
        global::System.Collections.Generic.IEnumerable<global::RalleZa.Types.Integrations.Virtualization.Device> seenDevices = devices.Where(new global::System.Func<global::RalleZa.Types.Integrations.Virtualization.Device, bool>(knownContext.IsKnownDevice));
        foreach (global::RalleZa.Types.Integrations.Virtualization.Device device in seenDevices)
        {
            global::RalleZa.Types.Integrations.Virtualization.PersistedDevice persisted;
            // The filter already guarantees the key is present; TryGetValue is used to fetch the
            // entry.
            if (knownContext.knownDevices.TryGetValue(device.Identifier, out persisted))
            {
                persisted.Name = device.Name;
                persisted.Description = device.Description;
                persisted.LastSeen = global::System.DateTime.UtcNow;
                persisted.ParentIdentifier = device.ParentIdentifier;
            }
        }
        foreach (global::RalleZa.Types.Integrations.Virtualization.PersistedDevice vm in newDevices)
        {
            // Add would throw on a duplicate key. That cannot happen here, because FindNewDevices
            // excludes stored identifiers and repeats.
            knownContext.knownDevices.Add(vm.Identifier, vm);
        }
    }

    /// <summary>
    /// Sends notifications only if the previous sync was less than three days ago. A connector with
    /// no recorded sync counts as MinValue and is skipped, so its first sync raises nothing. For
    /// example, a last sync 2 days ago continues, while 4 days ago returns and leaves every
    /// LastSeen untouched.
    /// </summary>
    private void NotifyChanges(long connectorId, global::RalleZa.Types.Integrations.Virtualization.ConnectorType connectorType, global::System.Collections.Generic.List<global::RalleZa.Types.Integrations.Virtualization.PersistedDevice> newDevices, global::System.Collections.Generic.Dictionary<string, global::RalleZa.Types.Integrations.Virtualization.PersistedDevice> knownDevices)
    {
        NetworkDeviceSynchronizer.NetworkSettingsContext settingsContext = new NetworkDeviceSynchronizer.NetworkSettingsContext();
        bool recentlySynced;
        global::System.DateTime? lastSync = this.store.GetLastSyncTime(connectorId, connectorType);
        recentlySynced = (lastSync.HasValue ? lastSync.GetValueOrDefault() : global::System.DateTime.MinValue) > global::System.DateTime.UtcNow.AddDays(-3.0);
        if (!recentlySynced)
        {
            return;
        }
        settingsContext.settings = this.GetNetworkSettings();
        if ((bool)settingsContext.settings.NotifyForNewDevices)
        {
            // Join notifications are replaced by one debug log when more than 10 devices are new
            // or the store holds no devices for this connector. A first or bulk import therefore
            // produces a log line instead of many notifications.
            if (newDevices.Count > 10 || this.store.LoadDevices(connectorId, connectorType).Length == 0)
            {
                this.LogDebug(string.Format(global::StringResolver.GetString(-3863514), connectorType));
            }
            else
            {
                foreach (global::RalleZa.Types.Integrations.Virtualization.PersistedDevice vm in newDevices)
                {
                    // Each joined device gets its own MEDIUM notification. The device identifier
                    // and the storage path fill the same template for the title and the body.
                    global::RalleZa.Types.Notification joinedNotification = new global::RalleZa.Types.Notification(RalleZa.Types.NotificationType.NETWORK_DEVICE_JOINED_NETWORK, string.Format(global::StringResolver.GetString(-3852848), RalleZa.Types.NotificationType.NETWORK_DEVICE_JOINED_NETWORK, vm.Identifier), default(global::System.Nullable<global::RalleZa.Types.NotificationPriority>));
                    joinedNotification.Priority = global::RalleZa.Types.NotificationPriority.MEDIUM;
                    global::RalleZa.Types.NotificationMessage joinedMessage = new global::RalleZa.Types.NotificationMessage(RalleZa.Types.NotificationTemplate.NetworkMonitoring_NotificationTemplate_DeviceJoined, new string[]
                    {
                        vm.Identifier,
                        this.store.GetStoragePath()
                    });
                    joinedNotification.AddTitle(joinedMessage);
                    joinedNotification.AddMessage(joinedMessage);
                    this.notificationManager.AddNotification(joinedNotification, false);
                }
            }
        }
        // Departures are checked only when that notification is enabled and the threshold, in
        // days, is positive.
        if ((bool)settingsContext.settings.NotifyForDevicesNoLongerInNetwork && (int)settingsContext.settings.NotifyForDevicesNoLongerInNetworkThreshold > 0)
        {
            // Reads the dictionary after UpdateKnownDevices, so devices reported in this call have
            // LastSeen set to now and never count as departed.
            global::System.Collections.Generic.List<global::RalleZa.Types.Integrations.Virtualization.PersistedDevice> leftDevices = global::System.Linq.Enumerable.ToList(knownDevices.Values.Where(new global::System.Func<global::RalleZa.Types.Integrations.Virtualization.PersistedDevice, bool>(settingsContext.IsLeftNetwork)));
            // With more than 10 departures, one debug log replaces the notifications, but LastSeen
            // is still cleared below.
            if (leftDevices.Count > 10)
            {
                this.LogDebug(string.Format(global::StringResolver.GetString(-3863468), connectorType));
            }
            else
            {
                foreach (global::RalleZa.Types.Integrations.Virtualization.PersistedDevice persistedDevice in leftDevices)
                {
                    global::RalleZa.Types.Notification leftNotification = new global::RalleZa.Types.Notification(RalleZa.Types.NotificationType.NETWORK_DEVICE_LEFT_NETWORK, string.Format(global::StringResolver.GetString(-3852848), RalleZa.Types.NotificationType.NETWORK_DEVICE_LEFT_NETWORK, persistedDevice.Identifier), default(global::System.Nullable<global::RalleZa.Types.NotificationPriority>));
                    leftNotification.Priority = global::RalleZa.Types.NotificationPriority.MEDIUM;
                    global::RalleZa.Types.NotificationMessage leftMessage = new global::RalleZa.Types.NotificationMessage(RalleZa.Types.NotificationTemplate.NetworkMonitoring_NotificationTemplate_DeviceLeft, new string[]
                    {
                        persistedDevice.Identifier,
                        this.store.GetStoragePath()
                    });
                    leftNotification.AddTitle(leftMessage);
                    leftNotification.AddMessage(leftMessage);
                    leftNotification.AddMessage(new global::RalleZa.Types.NotificationMessage(RalleZa.Types.NotificationTemplate.ASSET_TECHNICIAN_VALUE_FORMAT, true, new string[]
                    {
                        string.Empty
                    }));
                    leftNotification.AddMessage(new global::RalleZa.Types.NotificationMessage(RalleZa.Types.NotificationTemplate.NetworkMonitoring_NotificationTemplate_NetworkMonitoring, false, new string[0]));
                    leftNotification.AddMessage(new global::RalleZa.Types.NotificationMessage(RalleZa.Types.NotificationTemplate.NetworkMonitoring_NotificationTemplate_DevicesNoLongerInNetwork, new string[]
                    {
                        ((object)settingsContext.settings.NotifyForDevicesNoLongerInNetworkThreshold).ToString()
                    }));
                    this.notificationManager.AddNotification(leftNotification, false);
                }
            }
            // With LastSeen null, IsLeftNetwork returns false for these devices on later syncs. A
            // departure is therefore reported only once, until the device is reported again and
            // gets a new LastSeen.
            foreach (global::RalleZa.Types.Integrations.Virtualization.PersistedDevice leftDevice in leftDevices)
            {
                leftDevice.LastSeen = null;
            }
        }
    }

    /// <summary>
    /// Uses the first settings entry from the orchestrator. Each of the three values falls back to
    /// a store value when there is no entry or the value is null. A new object is returned, so the
    /// orchestrator's settings are left unchanged.
    /// </summary>
    private global::RalleZa.Types.NetworkMonitoring.NetworkSettings GetNetworkSettings()
    {
        global::RalleZa.Types.NetworkMonitoring.NetworkSettings current = global::System.Linq.Enumerable.FirstOrDefault(this.networksOrchestrator.GetNetworksSettings(true));
        return new global::RalleZa.Types.NetworkMonitoring.NetworkSettings
        {
            NotifyForNewDevices = current?.NotifyForNewDevices ?? (global::RalleZa.Types.ProtobufGenerics.NullableBoolean)this.store.HasDevices(),
            NotifyForDevicesNoLongerInNetwork = current?.NotifyForDevicesNoLongerInNetwork ?? (global::RalleZa.Types.ProtobufGenerics.NullableBoolean)this.store.IsConfigured(),
            NotifyForDevicesNoLongerInNetworkThreshold = current?.NotifyForDevicesNoLongerInNetworkThreshold ?? (global::RalleZa.Types.ProtobufGenerics.NullableInt32)this.store.GetDeviceCount()
        };
    }

    private void LogDebug(string message)
    {
        this.logger.LogDebug(message);
    }

    private sealed class NetworkSettingsContext
    {
        public global::RalleZa.Types.NetworkMonitoring.NetworkSettings settings;
        public NetworkSettingsContext()
        { 
        }

        /// <summary>
        /// True when the device was last seen at least threshold days ago, comparing fractional
        /// days. With a threshold of 7, a device last seen 7.5 days ago counts and one seen 6.9
        /// days ago does not. A device with a null LastSeen never counts.
        /// </summary>
        internal bool IsLeftNetwork(global::RalleZa.Types.Integrations.Virtualization.PersistedDevice device)
        {
            if (device.LastSeen.HasValue)
            {
                return (global::System.DateTime.UtcNow - device.LastSeen.Value).TotalDays >= (int)this.settings.NotifyForDevicesNoLongerInNetworkThreshold;
            }
            return false;
        }
    }

    private sealed class KnownDevicesContext
    {
        public global::System.Collections.Generic.Dictionary<string, global::RalleZa.Types.Integrations.Virtualization.PersistedDevice> knownDevices;
        public KnownDevicesContext()
        { 
        }

        internal bool IsKnownDevice(global::RalleZa.Types.Integrations.Virtualization.Device device)
        {
            return this.knownDevices.ContainsKey(device.Identifier);
        }
    }

    /// <summary>
    /// Holds a single instance and lazily cached delegates for the identifier key selector and the
    /// Device-to-PersistedDevice conversion.
    /// </summary>
    [global::System.Serializable]
    private sealed class DeviceSelectors
    {
        public static global::System.Func<global::RalleZa.Types.Integrations.Virtualization.PersistedDevice, string> deviceIdSelector;
        public static global::System.Func<global::RalleZa.Types.Integrations.Virtualization.Device, global::RalleZa.Types.Integrations.Virtualization.PersistedDevice> persistedDeviceFactory;
        public static readonly NetworkDeviceSynchronizer.DeviceSelectors Instance;
        static DeviceSelectors()
        {
            NetworkDeviceSynchronizer.DeviceSelectors.Instance = new NetworkDeviceSynchronizer.DeviceSelectors();
        }

        public DeviceSelectors()
        { 
        }

        internal string GetIdentifier(global::RalleZa.Types.Integrations.Virtualization.PersistedDevice device)
        {
            return device.Identifier;
        }

        /// <summary>
        /// New entries start with LastSeen set to now, so they cannot count as departed until the
        /// threshold passes without a new report.
        /// </summary>
        internal global::RalleZa.Types.Integrations.Virtualization.PersistedDevice CreatePersistedDevice(global::RalleZa.Types.Integrations.Virtualization.Device device)
        {
            return new global::RalleZa.Types.Integrations.Virtualization.PersistedDevice
            {
                ParentIdentifier = device.ParentIdentifier,
                Identifier = device.Identifier,
                Name = device.Name,
                Description = device.Description,
                LastSeen = global::System.DateTime.UtcNow
            };
        }
    }

    private sealed class KnownDevicesHolder
    {
        public global::System.Collections.Generic.Dictionary<string, global::RalleZa.Types.Integrations.Virtualization.PersistedDevice> devices;
    }
}
