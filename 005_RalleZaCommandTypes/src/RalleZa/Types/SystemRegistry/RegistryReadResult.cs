using System.Runtime.Serialization;

namespace RalleZa.Types.SystemRegistry
{
    [DataContract]
    public class RegistryReadResult
    {
        [DataMember]
        public SystemRegistryKey Key { get; set; }

        [DataMember]
        public SystemRegistryKey SuperKeys { get; set; }
    }
}
