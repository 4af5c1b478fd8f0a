using System.Runtime.Serialization;

namespace RalleZa.Types.SystemRegistry.Actions
{
    [DataContract]
    public class RegistryActionRequest
    {
        [DataMember]
        public RegistryActionType Action { get; set; }

        [DataMember]
        public string KeyPath { get; set; }
    }
}
