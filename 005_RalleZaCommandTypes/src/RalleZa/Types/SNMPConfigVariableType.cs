using System.Runtime.Serialization;

namespace RalleZa.Types
{
    [DataContract]
    public class SNMPConfigVariableType
    {
        [DataMember]
        public string Id { get; set; }
    }
}
