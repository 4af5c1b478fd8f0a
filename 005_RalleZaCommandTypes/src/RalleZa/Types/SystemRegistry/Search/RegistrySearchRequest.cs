using System.Runtime.Serialization;

namespace RalleZa.Types.SystemRegistry.Search
{
    [DataContract]
    public class RegistrySearchRequest
    {
        [DataMember]
        public string RootKeyPath { get; set; }

        [DataMember]
        public string SearchTerm { get; set; }

        [DataMember]
        public bool MatchExact { get; set; }

        [DataMember]
        public bool SearchInKeys { get; set; }

        [DataMember]
        public bool SearchInValueNames { get; set; }

        [DataMember]
        public bool SearchInValueData { get; set; }
    }
}
