using System.Runtime.Serialization;

namespace RalleZa.Types.Discovery
{
    [DataContract]
    public class DiscoveryProbeStatus
    {
        [DataMember]
        public DiscoveryStatus Status { get; set; }

        [DataMember]
        public string StatusString { get; set; }
    }
}
