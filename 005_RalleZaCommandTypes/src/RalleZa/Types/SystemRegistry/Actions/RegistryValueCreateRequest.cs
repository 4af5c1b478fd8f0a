using System.Runtime.Serialization;
using Microsoft.Win32;

namespace RalleZa.Types.SystemRegistry.Actions
{
    [DataContract]
    public class RegistryValueCreateRequest : RegistryActionRequest
    {
        [DataMember]
        public string ValueName { get; set; }

        [DataMember]
        public RegistryValueKind Type { get; set; }

        [DataMember]
        public string Data { get; set; }
    }
}
