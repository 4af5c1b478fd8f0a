using System.Runtime.Serialization;

namespace RalleZa.Types.SystemRegistry.Actions
{
    [DataContract]
    public class RegistryValueEditRequest : RegistryActionRequest
    {
        [DataMember]
        public string ValueName { get; set; }

        [DataMember]
        public string ValueNewName { get; set; }

        [DataMember]
        public string Data { get; set; }
    }
}
