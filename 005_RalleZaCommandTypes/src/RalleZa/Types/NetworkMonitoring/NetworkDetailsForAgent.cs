using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RalleZa.Types.NetworkMonitoring
{
    /// <summary>A network the server gives a probe to monitor, with its subnets and its devices.</summary>
    [DataContract]
    public class NetworkDetailsForAgent
    {
        [DataMember]
        public long Id { get; set; }

        [DataMember]
        public string Name { get; set; }

        /// <summary>The subnets to scan, each an address or a CIDR network (e.g. "192.168.1.0/24").</summary>
        [DataMember]
        public List<string> Subnets { get; set; }

        [DataMember]
        public NetworkSettings Settings { get; set; }

        [DataMember]
        public List<NetworkDeviceConfigurationForAgent> Devices { get; set; }
    }
}
