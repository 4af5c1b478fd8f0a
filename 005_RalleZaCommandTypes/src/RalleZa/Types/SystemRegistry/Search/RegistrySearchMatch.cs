using System.Runtime.Serialization;

namespace RalleZa.Types.SystemRegistry.Search
{
    [DataContract]
    public class RegistrySearchMatch
    {
        [DataMember]
        public string KeyPath { get; set; }

        [DataMember]
        public string ValueName { get; set; }

        [DataMember]
        public int ValueIndex { get; set; }
    }
}
