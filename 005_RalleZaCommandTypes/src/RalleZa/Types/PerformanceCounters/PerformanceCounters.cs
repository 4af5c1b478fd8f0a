using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RalleZa.Types.PerformanceCounters
{
    /// <summary>The counters of a performance counter category's instance.</summary>
    [DataContract]
    public class PerformanceCounters
    {
        [DataMember]
        public List<string> Counters { get; set; }
    }
}
