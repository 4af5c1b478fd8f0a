using System.Runtime.Serialization;
using RalleZa.Types.Discovery;

namespace RalleZa.Types.NetworkMonitoring
{
    [DataContract]
    public class NetworkMonitoringProbeStatus
    {
        [DataMember]
        public DiscoveryStatus Status { get; set; }

        [DataMember]
        public string StatusString { get; set; }
    }
}
