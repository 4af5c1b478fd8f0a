using System.Runtime.Serialization;

namespace RalleZa.Types.Discovery
{
    [DataContract]
    public class DiscoveredOS
    {
        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public string Family { get; set; }

        [DataMember]
        public string Vendor { get; set; }
    }
}
