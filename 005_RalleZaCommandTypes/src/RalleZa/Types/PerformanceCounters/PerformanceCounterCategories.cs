using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RalleZa.Types.PerformanceCounters
{
    /// <summary>The performance counter categories of the computer.</summary>
    [DataContract]
    public class PerformanceCounterCategories
    {
        [DataMember]
        public List<string> Categories { get; set; }
    }
}
