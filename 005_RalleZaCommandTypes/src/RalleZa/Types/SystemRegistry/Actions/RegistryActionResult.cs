using System.Runtime.Serialization;

namespace RalleZa.Types.SystemRegistry.Actions
{
    [DataContract]
    public class RegistryActionResult
    {
        [DataMember]
        public RegistryError ErrorCode { get; set; }

        [DataMember]
        public string ErrorMessage { get; set; }

        [DataMember]
        public string RequestJson { get; set; }
    }
}
