using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RalleZa.Types.NetworkMonitoring
{
    /// <summary>A node of a probe's topology map: the probe at the root, the devices below.</summary>
    [DataContract]
    public class TopologyMapNodeModel
    {
        [DataMember]
        public string Identifier { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public string IPAddress { get; set; }

        [DataMember]
        public string DeviceType { get; set; }

        [DataMember]
        public List<TopologyMapNodeModel> Children { get; set; } = new List<TopologyMapNodeModel>();
    }
}
