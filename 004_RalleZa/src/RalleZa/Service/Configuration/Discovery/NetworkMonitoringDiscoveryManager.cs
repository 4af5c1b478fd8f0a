using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Threading;
using RalleZa.Discovery.Types;
using RalleZa.Service.Configuration.Communication;
using RalleZa.Service.Configuration.Discovery.Interfaces;
using RalleZa.Service.Configuration.Networking;
using RalleZa.Types;
using RalleZa.Types.Discovery;
using RalleZa.Types.NetworkMonitoring;

namespace RalleZa.Service.Configuration.Discovery
{
    /// <summary>
    /// Finds the devices of the monitored networks (the subnets the orchestrator holds) with a deep
    /// probe scan: OS, device class, services and the route to each. A monitored device found at
    /// another address than configured raises DeviceIPAddressChanged. The devices are kept by MAC
    /// address in RuntimeSettings.PersistedNetworkMonitoringDiscoveredSystems; with the first
    /// network's settings, devices new to the networks and devices not seen for the threshold in
    /// days are notified, as long as no more than 10 would be and the networks were scanned before.
    /// The probe comes from the deployment service module's folder when it holds one.
    /// </summary>
    public sealed class NetworkMonitoringDiscoveryManager : DiscoveryManagerBase, INetworkMonitoringDiscoveryManager
    {
        private const int MaximumNotifications = 10;

        private readonly INotificationManager notificationManager;
        private readonly ModuleDownloader moduleDownloader;
        private readonly NetworksOrchestrator networksOrchestrator;
        private List<Device> lastDevices = new List<Device>();

        /// <param name="bcdrDeviceManager">Takes the backup appliances found (the scans tell none apart).</param>
        public NetworkMonitoringDiscoveryManager(INotificationManager notificationManager, ModuleDownloader moduleDownloader, NetworksOrchestrator networksOrchestrator, IDiscoveredBcdrDeviceManager bcdrDeviceManager)
            : base("NetworkMonitoring")
        {
            this.notificationManager = notificationManager;
            this.moduleDownloader = moduleDownloader;
            this.networksOrchestrator = networksOrchestrator;
        }

        public event Action<string, IPAddress> DeviceIPAddressChanged;

        public TopologyMapNodeModel GetNetworkGlueTopologyMap(bool treeView)
        {
            var root = new TopologyMapNodeModel { Identifier = RuntimeSettings.ComputerIdentifier, Name = RuntimeSettings.ComputerName };
            List<Device> devices;
            lock (SyncRoot)
            {
                devices = lastDevices;
            }

            var nodes = devices.ToDictionary(d => d.IpAddress, d => new TopologyMapNodeModel
            {
                Identifier = string.IsNullOrEmpty(d.MacAddress) ? d.IpAddress : d.MacAddress,
                Name = string.IsNullOrEmpty(d.HostName) ? d.IpAddress : d.HostName,
                IPAddress = d.IpAddress,
                DeviceType = d.DeviceType.ToString()
            });
            foreach (var device in devices)
            {
                TopologyMapNodeModel parent = null;
                if (treeView && device.DeviceTraceRoutes != null)
                {
                    // The last hop before the device that is itself a discovered device.
                    parent = device.DeviceTraceRoutes.Select(h => h.HopIpAddress)
                        .Where(ip => ip != null && ip != device.IpAddress && nodes.ContainsKey(ip))
                        .Select(ip => nodes[ip]).LastOrDefault();
                }

                (parent ?? root).Children.Add(nodes[device.IpAddress]);
            }

            return root;
        }

        protected override void Scan(CancellationToken token)
        {
            var subnets = networksOrchestrator.GetAllNetworksSubnets(false);
            if (subnets == null || subnets.Count == 0)
            {
                Log("No monitored network to scan");
                return;
            }

            var options = new DiscoveryOptions { Networks = subnets.ToList(), CancellationToken = token };
            var devices = CreateScanner(GetProbeFolder()).Scan(options, ScanType.Deep);
            foreach (var device in devices)
            {
                Merge(ToDiscoveredSystem(device, null));
            }

            lock (SyncRoot)
            {
                lastDevices = devices;
            }

            FollowAddressChanges(devices);
            var persisted = RuntimeSettings.PersistedNetworkMonitoringDiscoveredSystems.ToList();
            NotifyChanges(persisted, devices);
            RuntimeSettings.PersistedNetworkMonitoringDiscoveredSystems = Update(persisted, devices);
        }

        protected override IEnumerable<DiscoveredSystem> ReadPersistedSystems()
        {
            return RuntimeSettings.PersistedNetworkMonitoringDiscoveredSystems.Where(p => !string.IsNullOrEmpty(p.IPAddress)).Select(p => new DiscoveredSystem
            {
                IPAddress = p.IPAddress,
                MACAddress = p.MACAddress,
                FirstSeen = p.LastSeen ?? DateTime.MinValue,
                LastUpdate = p.LastSeen
            });
        }

        private string GetProbeFolder()
        {
            return moduleDownloader?.Configuration?.ServerModuleConfigurations?
                .FirstOrDefault(c => ServerModuleType.DeploymentService.Equals(c.Type))?.InstallationPath;
        }

        private void FollowAddressChanges(List<Device> devices)
        {
            foreach (var device in devices.Where(d => !string.IsNullOrEmpty(d.MacAddress)))
            {
                var configuration = networksOrchestrator.GetDeviceConfigurationForMACAddress(device.MacAddress);
                if (configuration != null && configuration.IPAddress != device.IpAddress && IPAddress.TryParse(device.IpAddress, out var address))
                {
                    Log($"Device {configuration.Identifier} is now at {address}");
                    DeviceIPAddressChanged?.Invoke(configuration.Identifier, address);
                }
            }
        }

        private void NotifyChanges(List<PersistedDiscoveredSystem> persisted, List<Device> devices)
        {
            var settings = networksOrchestrator.GetNetworksSettings(false).FirstOrDefault();
            if (settings == null || persisted.Count == 0)
            {
                return;
            }

            if (settings.NotifyForNewDevices)
            {
                var newDevices = devices.Where(d => !persisted.Any(p => IsSameSystem(p, d))).ToList();
                if (newDevices.Count > MaximumNotifications)
                {
                    Log($"{newDevices.Count} new devices: too many to notify");
                }
                else
                {
                    foreach (var device in newDevices)
                    {
                        var identifier = string.IsNullOrEmpty(device.MacAddress) ? device.IpAddress : device.MacAddress;
                        var notification = new Notification(NotificationType.NETWORK_DEVICE_JOINED_NETWORK, $"Key: {NotificationType.NETWORK_DEVICE_JOINED_NETWORK},Identifier : {identifier}");
                        notification.Priority = NotificationPriority.Low;
                        var message = new NotificationMessage(NotificationTemplate.NETWORK_DEVICE_JOINED_NETWORK, device.IpAddress, RuntimeSettings.ComputerName);
                        notification.AddTitle(message);
                        notification.AddMessage(message);
                        notificationManager.AddNotification(notification, false);
                    }
                }
            }

            int threshold = settings.NotifyForDevicesNoLongerInNetworkThreshold;
            if (settings.NotifyForDevicesNoLongerInNetwork && threshold > 0)
            {
                var leftSystems = persisted.Where(p => p.LastSeen != null && (DateTime.UtcNow - p.LastSeen.Value).TotalDays >= threshold
                    && !devices.Any(d => IsSameSystem(p, d))).ToList();
                if (leftSystems.Count > MaximumNotifications)
                {
                    Log($"{leftSystems.Count} devices left the networks: too many to notify");
                }
                else
                {
                    foreach (var system in leftSystems)
                    {
                        var identifier = system.MACAddress ?? system.IPAddress;
                        var notification = new Notification(NotificationType.NETWORK_DEVICE_LEFT_NETWORK, $"Key: {NotificationType.NETWORK_DEVICE_LEFT_NETWORK},Identifier : {identifier}");
                        notification.Priority = NotificationPriority.Low;
                        var message = new NotificationMessage(NotificationTemplate.NETWORK_DEVICE_LEFT_NETWORK, system.IPAddress, RuntimeSettings.ComputerName);
                        notification.AddTitle(message);
                        notification.AddMessage(message);
                        notification.AddMessage(new NotificationMessage(NotificationTemplate.NETWORK_DEVICE_LEFT_NETWORK_MESSAGE, threshold.ToString()));
                        notificationManager.AddNotification(notification, false);
                    }
                }

                // Each departure is reported once, until the device is seen again.
                foreach (var system in leftSystems)
                {
                    system.LastSeen = null;
                }
            }
        }

        /// <summary>The persisted list with the devices of this scan added or refreshed.</summary>
        private static List<PersistedDiscoveredSystem> Update(List<PersistedDiscoveredSystem> persisted, List<Device> devices)
        {
            foreach (var device in devices)
            {
                var system = persisted.FirstOrDefault(p => IsSameSystem(p, device));
                if (system == null)
                {
                    system = new PersistedDiscoveredSystem();
                    persisted.Add(system);
                }

                system.IPAddress = device.IpAddress;
                system.MACAddress = string.IsNullOrEmpty(device.MacAddress) ? system.MACAddress : device.MacAddress;
                system.LastSeen = DateTime.UtcNow;
            }

            return persisted;
        }

        /// <summary>The same MAC address, or the same address when either has no MAC address.</summary>
        private static bool IsSameSystem(PersistedDiscoveredSystem system, Device device)
        {
            if (!string.IsNullOrEmpty(system.MACAddress) && !string.IsNullOrEmpty(device.MacAddress))
            {
                return string.Equals(system.MACAddress, device.MacAddress, StringComparison.OrdinalIgnoreCase);
            }

            return system.IPAddress == device.IpAddress;
        }
    }
}
