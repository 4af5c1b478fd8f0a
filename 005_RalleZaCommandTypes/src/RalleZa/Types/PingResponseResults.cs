using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RalleZa.Types
{
    /// <summary>
    /// The last ping result of each device the agent pings.
    /// </summary>
    [DataContract]
    public class PingResponseResults
    {
        [DataMember]
        public List<PingResponseResult> Results { get; set; }
    }
}
