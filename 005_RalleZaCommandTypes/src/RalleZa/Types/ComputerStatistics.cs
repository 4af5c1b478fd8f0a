using System.Runtime.Serialization;

namespace RalleZa.Types
{
    /// <summary>The load the agent's statistics collection measured last.</summary>
    [DataContract]
    public class ComputerStatistics
    {
        [DataMember]
        public int AverageCPUUsage { get; set; }

        [DataMember]
        public int AverageFreeMemoryPercentage { get; set; }
    }
}
