using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RalleZa.Types.Discovery
{
    [DataContract]
    public class PersistedDiscoveredSystem
    {
        [DataMember]
        public string IPAddress { get; set; }

        [DataMember]
        public string MACAddress { get; set; }

        [DataMember]
        public List<DiscoveryMethod> DiscoveryMethods { get; set; }
    }
}
