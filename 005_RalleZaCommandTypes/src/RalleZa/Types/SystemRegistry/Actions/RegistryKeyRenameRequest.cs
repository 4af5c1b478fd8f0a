using System.Runtime.Serialization;

namespace RalleZa.Types.SystemRegistry.Actions
{
    [DataContract]
    public class RegistryKeyRenameRequest : RegistryActionRequest
    {
        [DataMember]
        public string KeyNewName { get; set; }
    }
}
