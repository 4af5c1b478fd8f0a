using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RalleZa.Types
{
    /// <summary>
    /// The round trips of one pinged device in milliseconds, oldest first; -1 for a ping that got no reply.
    /// </summary>
    [DataContract]
    public class PingResponseResultHistory
    {
        [DataMember]
        public string Address { get; set; }

        [DataMember]
        public List<long> RoundtripTimes { get; set; }
    }
}
