using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RalleZa.Types
{
    [DataContract]
    public class PingHistory
    {
        [DataMember]
        public string Address { get; set; }

        [DataMember]
        public List<long> LastPingRoundtripTime { get; set; }
    }
}
