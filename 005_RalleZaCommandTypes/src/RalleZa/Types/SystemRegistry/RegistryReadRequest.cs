using System.Runtime.Serialization;

namespace RalleZa.Types.SystemRegistry
{
    [DataContract]
    public class RegistryReadRequest
    {
        [DataMember]
        public string KeyPath { get; set; }

        [DataMember]
        public bool IncludeSubkeys { get; set; }

        [DataMember]
        public bool IncludeSuperKeys { get; set; }

        [DataMember]
        public bool IncludeValues { get; set; }

        [DataMember]
        public int ValuesPageIndex { get; set; }

        [DataMember]
        public int ValuesPageSize { get; set; }
    }
}
