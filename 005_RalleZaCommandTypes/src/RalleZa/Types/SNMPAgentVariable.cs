using System.Runtime.Serialization;

namespace RalleZa.Types
{
    /// <summary>
    /// A monitored variable of an SNMP agent (Identifier is its object identifier) with the value
    /// of the last poll.
    /// </summary>
    [DataContract]
    public class SNMPAgentVariable
    {
        [DataMember]
        public string Identifier { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public string Value { get; set; }

        [DataMember]
        public SNMPAgentVariableState State { get; set; }
    }
}
