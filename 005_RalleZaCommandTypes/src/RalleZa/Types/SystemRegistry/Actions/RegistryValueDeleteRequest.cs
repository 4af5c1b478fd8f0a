using System.Runtime.Serialization;

namespace RalleZa.Types.SystemRegistry.Actions
{
    [DataContract]
    public class RegistryValueDeleteRequest : RegistryActionRequest
    {
        [DataMember]
        public string ValueName { get; set; }
    }
}
