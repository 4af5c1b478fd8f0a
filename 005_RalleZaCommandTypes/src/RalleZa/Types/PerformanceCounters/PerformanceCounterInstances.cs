using System.Runtime.Serialization;

namespace RalleZa.Types.PerformanceCounters
{
    [DataContract]
    public class PerformanceCounterInstances
    {
    }
}
