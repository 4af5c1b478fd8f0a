using System.Runtime.Serialization;

namespace RalleZa.Types
{
    [DataContract]
    public class SNMPConfigAgentVariable
    {
        [DataMember]
        public string Identifier { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public SNMPConfigVariableType Type { get; set; }
    }
}
