using System.Runtime.Serialization;

namespace RalleZa.Types
{
    [DataContract]
    public class PCConfigurationNetworkInterface
    {
        [DataMember]
        public string Description { get; set; }

        [DataMember]
        public string Id { get; set; }

        [DataMember]
        public string Name { get; set; }
    }
}
