using System.Runtime.Serialization;

namespace RalleZa.Types
{
    [DataContract]
    public class PCConfigurationService
    {
        [DataMember]
        public string Description { get; set; }

        [DataMember]
        public string Name { get; set; }
    }
}
