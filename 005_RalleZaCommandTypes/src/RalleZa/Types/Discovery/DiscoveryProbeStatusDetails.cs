using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RalleZa.Types.Discovery
{
    [DataContract]
    public class DiscoveryProbeStatusDetails
    {
        public DiscoveryProbeStatusDetails()
        {
        }

        public DiscoveryProbeStatusDetails(List<DiscoveredSystem> systems, DiscoveryProbeStatus status)
        {
            Systems = systems;
            Status = status;
        }

        [DataMember]
        public List<DiscoveredSystem> Systems { get; set; }

        [DataMember]
        public DiscoveryProbeStatus Status { get; set; }
    }
}
