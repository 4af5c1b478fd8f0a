using System.Runtime.Serialization;

namespace RalleZa.Types
{
    [DataContract]
    public class SNMPNotification
    {
        [DataMember]
        public string AgentIdentifier { get; set; }

        [DataMember]
        public string Value { get; set; }

        [DataMember]
        public string VariableIdentifier { get; set; }
    }
}
