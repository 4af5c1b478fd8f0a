using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Threading;
using RalleZa.Service.Configuration.Communication;
using RalleZa.Service.Configuration.Networking.Virtualization;
using RalleZa.Types;
using RalleZa.Types.NetworkMonitoring;

namespace RalleZa.Service.Configuration.Networking
{
    /// <summary>
    /// Holds the networks the server gives this probe and one device object per configured device.
    /// A reload keeps the objects of devices still configured, so their state survives it. The
    /// devices' states are refreshed once a minute, the first time right after a reload.
    /// </summary>
    public sealed partial class NetworksOrchestrator : INetworksOrchestrator, IDisposable
    {
        private readonly NetworkOrchestratorConfiguration configuration;
        private readonly IVirtualizationDeviceFactory deviceFactory;
        private readonly object syncRoot = new object();
        private readonly CancellationTokenSource cancellation = new CancellationTokenSource();
        private List<NetworkDetailsForAgent> networks = new List<NetworkDetailsForAgent>();
        private Dictionary<string, RemoteDeviceBase> devices = new Dictionary<string, RemoteDeviceBase>();
        private Dictionary<string, NetworkDeviceConfigurationForAgent> deviceConfigurations = new Dictionary<string, NetworkDeviceConfigurationForAgent>();
        private int updatingStates;

        public NetworksOrchestrator(NetworkOrchestratorConfiguration configuration, IVirtualizationDeviceFactory deviceFactory)
        {
            this.configuration = configuration;
            this.deviceFactory = deviceFactory;
        }

        public bool HasNetworks
        {
            get
            {
                lock (syncRoot)
                {
                    return networks.Count > 0;
                }
            }
        }

        /// <summary>Null when no device has this identifier.</summary>
        public RemoteDeviceBase GetDevice(string identifier)
        {
            lock (syncRoot)
            {
                return identifier != null && devices.TryGetValue(identifier, out var device) ? device : null;
            }
        }

        public List<RemoteDeviceBase> GetOnlineDevices()
        {
            lock (syncRoot)
            {
                return devices.Values.Where(d => d.IsOnline == true).ToList();
            }
        }

        /// <summary>The configuration of the device with this MAC address, or null.</summary>
        public NetworkDeviceConfigurationForAgent GetDeviceConfigurationForMACAddress(string macAddress)
        {
            lock (syncRoot)
            {
                return deviceConfigurations.Values.FirstOrDefault(c => SameMACAddress(c.MACAddress, macAddress));
            }
        }

        /// <summary>
        /// Loads the networks from the server and rebuilds the device list. A device whose address
        /// the discovery knows by its MAC address gets that address. Returns false when the server
        /// gave no answer; the networks loaded before stay.
        /// </summary>
        /// <param name="quiet">Leave a failure out of the log.</param>
        public bool ReloadNetworkDevicesFromServer(bool quiet)
        {
            ICollection<NetworkDetailsForAgent> loaded;
            try
            {
                loaded = LoadNetworks();
            }
            catch (Exception ex)
            {
                if (!quiet)
                {
                    TraceLog.Trace("NetworkMonitoring", ex);
                }

                return false;
            }

            if (loaded == null)
            {
                return false;
            }

            var knownAddresses = configuration.GetIPAddressForMACAddressesFunc?.Invoke() ?? new Dictionary<string, IPAddress>();
            var newDevices = new Dictionary<string, RemoteDeviceBase>();
            var newConfigurations = new Dictionary<string, NetworkDeviceConfigurationForAgent>();
            lock (syncRoot)
            {
                foreach (var deviceConfiguration in loaded.Where(n => n.Devices != null).SelectMany(n => n.Devices))
                {
                    if (string.IsNullOrEmpty(deviceConfiguration.Identifier) || newDevices.ContainsKey(deviceConfiguration.Identifier))
                    {
                        continue;
                    }

                    var knownAddress = knownAddresses.FirstOrDefault(a => SameMACAddress(a.Key, deviceConfiguration.MACAddress)).Value;
                    if (knownAddress != null)
                    {
                        deviceConfiguration.IPAddress = knownAddress.ToString();
                    }

                    newConfigurations[deviceConfiguration.Identifier] = deviceConfiguration;
                    newDevices[deviceConfiguration.Identifier] = devices.TryGetValue(deviceConfiguration.Identifier, out var existing)
                        ? existing
                        : deviceFactory.Create(deviceConfiguration);
                }

                networks = loaded.ToList();
                devices = newDevices;
                deviceConfigurations = newConfigurations;
            }

            return true;
        }

        /// <summary>Records the address the discovery found the device at.</summary>
        public void UpdateIPAddressForDevice(string deviceIdentifier, IPAddress ipAddress)
        {
            lock (syncRoot)
            {
                if (deviceIdentifier != null && ipAddress != null && deviceConfigurations.TryGetValue(deviceIdentifier, out var deviceConfiguration))
                {
                    deviceConfiguration.IPAddress = ipAddress.ToString();
                }
            }
        }

        /// <summary>The settings of each network, in the server's order.</summary>
        public IList<NetworkSettings> GetNetworksSettings(bool reload)
        {
            if (reload)
            {
                ReloadNetworkDevicesFromServer(false);
            }

            lock (syncRoot)
            {
                return networks.Where(n => n.Settings != null).Select(n => n.Settings).ToList();
            }
        }

        /// <summary>The subnets of all networks, each once.</summary>
        public IList<string> GetAllNetworksSubnets(bool reload)
        {
            if (reload)
            {
                ReloadNetworkDevicesFromServer(false);
            }

            lock (syncRoot)
            {
                return networks.Where(n => n.Subnets != null).SelectMany(n => n.Subnets)
                    .Where(s => !string.IsNullOrWhiteSpace(s)).Select(s => s.Trim()).Distinct().ToList();
            }
        }

        public void Dispose()
        {
            cancellation.Cancel();
        }

        /// <summary>Whether any monitored device is configured.</summary>
        public bool HasDevices
        {
            get
            {
                lock (syncRoot)
                {
                    return devices.Count > 0;
                }
            }
        }

        /// <summary>Each device in turn (the service's timer asks); a pass that is still running when the next is due lets that one go.</summary>
        public void UpdateDeviceStates()
        {
            if (Interlocked.Exchange(ref updatingStates, 1) == 1)
            {
                return;
            }

            try
            {
                List<RemoteDeviceBase> current;
                lock (syncRoot)
                {
                    current = devices.Values.ToList();
                }

                foreach (var device in current)
                {
                    if (cancellation.IsCancellationRequested)
                    {
                        return;
                    }

                    try
                    {
                        device.UpdateState(cancellation.Token);
                    }
                    catch (Exception ex)
                    {
                        TraceLog.Trace("NetworkMonitoring", ex);
                    }
                }
            }
            finally
            {
                updatingStates = 0;
            }
        }

        private ICollection<NetworkDetailsForAgent> LoadNetworks()
        {
            ICollection<NetworkDetailsForAgent> loaded = configuration.GetNetworksByProbe?.Invoke();
            LoadNetworksFromServer(ref loaded);
            return loaded;
        }

        /// <summary>
        /// Asks the server through the request manager when GetNetworksByProbe gave nothing. It
        /// stands in NetworksOrchestrator.RequestManager.cs, which builds once the request manager
        /// has GetNetworksByProbe; until then this call does nothing.
        /// </summary>
        partial void LoadNetworksFromServer(ref ICollection<NetworkDetailsForAgent> loaded);

        private static bool SameMACAddress(string first, string second)
        {
            return !string.IsNullOrEmpty(first) && !string.IsNullOrEmpty(second) && NormalizeMACAddress(first) == NormalizeMACAddress(second);
        }

        /// <summary>"00:1A:2B-3C.4D5E" and "001a2b3c4d5e" are the same address.</summary>
        private static string NormalizeMACAddress(string macAddress)
        {
            return new string(macAddress.Where(Uri.IsHexDigit).ToArray()).ToLowerInvariant();
        }

        public sealed partial class NetworkOrchestratorConfiguration
        {
            /// <summary>The addresses the discovery found, by MAC address.</summary>
            public Func<Dictionary<string, IPAddress>> GetIPAddressForMACAddressesFunc { get; set; }

            /// <summary>Gives the networks of this probe; when null or giving null, the request manager is asked.</summary>
            public Func<ICollection<NetworkDetailsForAgent>> GetNetworksByProbe { get; set; }

            public Func<IRequestManager> GetRequestManager { get; set; }

            /// <summary>Creates a notification manager that sends in the name of the device with this identifier.</summary>
            public Func<string, INotificationManager> ConstructNotificationManagerForDeviceIdentifier { get; set; }
        }
    }
}
