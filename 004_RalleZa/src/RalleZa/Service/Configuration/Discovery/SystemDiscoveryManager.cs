using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Threading;
using RalleZa.Discovery.Types;
using RalleZa.Service.Configuration.Discovery.Interfaces;
using RalleZa.Service.Configuration.Management.Interfaces;
using RalleZa.Service.Configuration.Networking;
using RalleZa.Service.Configuration.Networking.ICMP;
using RalleZa.Types.Discovery;

namespace RalleZa.Service.Configuration.Discovery
{
    /// <summary>
    /// Finds the systems of this computer's networks by ICMP: a quick probe scan of each network,
    /// whose hosts then get the discovery's ICMP request, so that agents on them answer and are
    /// known by their computer identifier (ProcessICMPMessage). The networks are those of the
    /// network interfaces that are up (private ones only unless discovery on public networks is
    /// enabled); RALLEZA_DISCOVERY_NETWORKS (comma-separated addresses or CIDR networks) replaces
    /// them. The systems found are kept in RuntimeSettings.PersistedDiscoveredSystems.
    /// </summary>
    public sealed class SystemDiscoveryManager : DiscoveryManagerBase, IDiscoveryManager
    {
        /// <param name="activeDirectoryManagerFactory">
        /// The directory of the domain; the directory manager lists no computers, so the systems
        /// come from the ICMP scans only.
        /// </param>
        /// <param name="gpoManager">The group policy manager of the domain (not used by the scans).</param>
        public SystemDiscoveryManager(Func<IActiveDirectoryManager> activeDirectoryManagerFactory, IGPOManager gpoManager)
            : base("Discovery")
        {
        }

        public void CleanUpSystems(DiscoveryMethod discoveryMethod)
        {
            lock (SyncRoot)
            {
                foreach (var system in Systems.Values.ToList())
                {
                    system.DiscoveryMethods?.Remove(discoveryMethod);
                    if (system.DiscoveryMethods == null || system.DiscoveryMethods.Count == 0)
                    {
                        Systems.Remove(system.IPAddress);
                    }
                }
            }
        }

        /// <summary>An agent's response marks the system it came from as running that agent.</summary>
        public void ProcessICMPMessage(ICMPPacket packet, IPAddress receivedLocalIpAddress, IPAddress senderAddress)
        {
            var message = new JalnelinICMPMessage(packet?.Payload);
            if (senderAddress == null || !message.IsValidResponse())
            {
                return;
            }

            Merge(new DiscoveredSystem
            {
                IPAddress = senderAddress.ToString(),
                AgentIdentifier = message.ComputerIdentifier,
                DiscoveryMethods = new List<DiscoveryMethod> { DiscoveryMethod.ICMP },
                FirstSeen = DateTime.UtcNow,
                LastUpdate = DateTime.UtcNow
            });
            Persist();
            RaiseStatusUpdateRequested();
        }

        protected override void Scan(CancellationToken token)
        {
            if (RuntimeSettings.DisableICMPDiscovery)
            {
                Log("ICMP discovery is disabled");
                return;
            }

            var networks = GetNetworksToScan();
            if (networks.Count == 0)
            {
                Log("No network to scan");
                return;
            }

            var options = new DiscoveryOptions
            {
                Networks = networks,
                ICMPPayload = JalnelinICMPMessage.BuildRequest(),
                CancellationToken = token
            };
            foreach (var device in CreateScanner(null).Scan(options, ScanType.Quick))
            {
                Merge(ToDiscoveredSystem(device, DiscoveryMethod.ICMP));
            }

            Persist();
        }

        protected override IEnumerable<DiscoveredSystem> ReadPersistedSystems()
        {
            return RuntimeSettings.PersistedDiscoveredSystems.Where(p => !string.IsNullOrEmpty(p.IPAddress)).Select(p => new DiscoveredSystem
            {
                IPAddress = p.IPAddress,
                MACAddress = p.MACAddress,
                DiscoveryMethods = p.DiscoveryMethods,
                FirstSeen = p.LastSeen ?? DateTime.MinValue,
                LastUpdate = p.LastSeen
            });
        }

        /// <summary>Writes the systems found into the persisted list, replacing the entries at their addresses.</summary>
        private void Persist()
        {
            lock (SyncRoot)
            {
                var persisted = RuntimeSettings.PersistedDiscoveredSystems;
                persisted.RemoveAll(p => p.IPAddress != null && Systems.ContainsKey(p.IPAddress));
                persisted.AddRange(Systems.Values.Select(s => new PersistedDiscoveredSystem
                {
                    IPAddress = s.IPAddress,
                    MACAddress = s.MACAddress,
                    DiscoveryMethods = s.DiscoveryMethods?.ToList(),
                    LastSeen = s.LastUpdate
                }));
                RuntimeSettings.PersistedDiscoveredSystems = persisted;
            }
        }

        private static List<string> GetNetworksToScan()
        {
            var configured = Environment.GetEnvironmentVariable("RALLEZA_DISCOVERY_NETWORKS");
            if (!string.IsNullOrWhiteSpace(configured))
            {
                return configured.Split(',').Select(n => n.Trim()).Where(n => n.Length > 0).ToList();
            }

            var networks = new List<string>();
            foreach (var networkInterface in NetworkInterface.GetAllNetworkInterfaces())
            {
                if (networkInterface.OperationalStatus != OperationalStatus.Up || networkInterface.NetworkInterfaceType == NetworkInterfaceType.Loopback)
                {
                    continue;
                }

                foreach (var unicast in networkInterface.GetIPProperties().UnicastAddresses)
                {
                    if (unicast.Address.AddressFamily != AddressFamily.InterNetwork || unicast.IPv4Mask == null
                        || (!RuntimeSettings.EnableDiscoveryOnPublicNetworks && !NetworkingUtil.IsPrivateNetwork(unicast.Address)))
                    {
                        continue;
                    }

                    var address = unicast.Address.GetAddressBytes();
                    var mask = unicast.IPv4Mask.GetAddressBytes();
                    var prefix = mask.Sum(b => Convert.ToString(b, 2).Count(c => c == '1'));
                    if (prefix == 0)
                    {
                        continue;
                    }

                    var network = new IPAddress(address.Select((b, i) => (byte)(b & mask[i])).ToArray()) + "/" + prefix;
                    if (!networks.Contains(network))
                    {
                        networks.Add(network);
                    }
                }
            }

            return networks;
        }
    }
}
