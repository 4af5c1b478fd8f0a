using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RalleZa.Types.SystemRegistry
{
    [DataContract]
    public class SystemRegistryKey
    {
        [DataMember]
        public string KeyPath { get; set; }

        [DataMember]
        public bool HasSubkeys { get; set; }

        [DataMember]
        public List<SystemRegistryKey> Subkeys { get; set; }

        [DataMember]
        public List<SystemRegistryValue> Values { get; set; }

        [DataMember]
        public int ValuesTotalCount { get; set; }

        [DataMember]
        public RegistryError ErrorCode { get; set; }

        [DataMember]
        public string ErrorMessage { get; set; }
    }
}
