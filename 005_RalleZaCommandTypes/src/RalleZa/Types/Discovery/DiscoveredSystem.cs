using System;
using System.Runtime.Serialization;

namespace RalleZa.Types.Discovery
{
    [DataContract]
    public class DiscoveredSystem
    {
        [DataMember]
        public DateTime? LastUpdate { get; set; }
    }
}
