using System;
using System.Collections.Generic;
using System.Net;
using RalleZa.Types.Discovery;
using RalleZa.Types.NetworkMonitoring;

namespace RalleZa.Service.Configuration.Discovery.Interfaces
{
    /// <summary>Finds the devices of the networks the server gives the probe to monitor.</summary>
    public interface INetworkMonitoringDiscoveryManager
    {
        event Action StatusUpdateRequested;

        event Action DiscoveryScanEnded;

        /// <summary>Raised with the device identifier when a monitored device was found at another address.</summary>
        event Action<string, IPAddress> DeviceIPAddressChanged;

        bool IsDiscovering { get; }

        void Start();

        void Stop();

        IList<DiscoveredSystem> GetDiscoveredSystems(bool includePersisted);

        DiscoveryProbeStatus GetProbeStatus(bool includeCounts);

        /// <param name="treeView">Nest each device below the discovered router its route passes last; otherwise all hang below the probe.</param>
        TopologyMapNodeModel GetNetworkGlueTopologyMap(bool treeView);
    }
}
