using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RalleZa.Types
{
    [DataContract]
    public class SNMPAgents
    {
        [DataMember]
        public List<SNMPAgent> Agents { get; set; }
    }
}
