using System.Runtime.Serialization;
using Microsoft.Win32;

namespace RalleZa.Types.SystemRegistry
{
    [DataContract]
    public class SystemRegistryValue
    {
        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public RegistryValueKind Type { get; set; }

        [DataMember]
        public object Data { get; set; }

        [DataMember]
        public RegistryError Error { get; set; }
    }
}
