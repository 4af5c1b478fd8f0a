using System.Runtime.Serialization;

namespace RalleZa.Types
{
    /// <summary>
    /// A configured SNMP agent and whether it answered the agent's last poll.
    /// </summary>
    [DataContract]
    public class SNMPAgent
    {
        [DataMember]
        public string Identifier { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public SNMPAgentState State { get; set; }
    }
}
