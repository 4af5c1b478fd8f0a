using System;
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

        /// <summary>When a scan last found the system (UTC); cleared once its departure was reported.</summary>
        [DataMember]
        public DateTime? LastSeen { get; set; }
    }
}
