using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RalleZa.Types.PerformanceCounters
{
    /// <summary>The instances of a performance counter category.</summary>
    [DataContract]
    public class PerformanceCounterInstances
    {
        [DataMember]
        public List<string> Instances { get; set; }
    }
}
