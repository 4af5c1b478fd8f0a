using System;
using System.Collections.Generic;
using System.Net;
using RalleZa.Service.Configuration.Networking.ICMP;
using RalleZa.Types.Discovery;

namespace RalleZa.Service.Configuration.Discovery.Interfaces
{
    /// <summary>Finds the systems of the probe's own networks that an agent can be deployed to.</summary>
    public interface IDiscoveryManager
    {
        /// <summary>Raised when the status the server sees has changed.</summary>
        event Action StatusUpdateRequested;

        event Action DiscoveryScanEnded;

        bool IsDiscovering { get; }

        /// <summary>Starts a scan in the background; does nothing while one runs.</summary>
        void Start();

        void Stop();

        /// <param name="includePersisted">Also the systems kept from earlier scans.</param>
        IList<DiscoveredSystem> GetDiscoveredSystems(bool includePersisted);

        /// <param name="includeCounts">Fill in the number of systems found.</param>
        DiscoveryProbeStatus GetProbeStatus(bool includeCounts);

        /// <summary>Forgets the systems found only by this method.</summary>
        void CleanUpSystems(DiscoveryMethod discoveryMethod);

        /// <summary>Takes an agent's answer to the discovery's ICMP request.</summary>
        void ProcessICMPMessage(ICMPPacket packet, IPAddress receivedLocalIpAddress, IPAddress senderAddress);
    }
}
