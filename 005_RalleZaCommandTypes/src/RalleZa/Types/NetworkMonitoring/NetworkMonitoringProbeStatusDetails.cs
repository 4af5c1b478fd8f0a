using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using RalleZa.Types.Discovery;

namespace RalleZa.Types.NetworkMonitoring
{
    [DataContract]
    public class NetworkMonitoringProbeStatusDetails
    {
        public NetworkMonitoringProbeStatusDetails()
        {
        }

        public NetworkMonitoringProbeStatusDetails(DiscoveryProbeStatus status, bool networkMonitoringSupported, TopologyMapNodeModel topologyMap, IEnumerable<DiscoveredSystem> systems, DiscoveryProbeSettings settings)
        {
            Status = status;
            NetworkMonitoringSupported = networkMonitoringSupported;
            TopologyMap = topologyMap;
            Systems = systems?.ToList();
            Settings = settings;
        }

        [DataMember]
        public DiscoveryProbeStatus Status { get; set; }

        [DataMember]
        public bool NetworkMonitoringSupported { get; set; }

        [DataMember]
        public TopologyMapNodeModel TopologyMap { get; set; }

        [DataMember]
        public List<DiscoveredSystem> Systems { get; set; }

        [DataMember]
        public DiscoveryProbeSettings Settings { get; set; }
    }
}
