using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RalleZa.Types
{
    [DataContract]
    public class SNMPAgentVariables
    {
        [DataMember]
        public string AgentIdentifier { get; set; }

        [DataMember]
        public List<SNMPAgentVariable> Variables { get; set; }
    }
}
