using System.Runtime.Serialization;

namespace RalleZa.Types
{
    /// <summary>The averages of the agent's statistics collection since it was started.</summary>
    [DataContract]
    public class ComputerStatistics
    {
        [DataMember]
        public int AverageCPUUsage { get; set; }

        [DataMember]
        public int AverageFreeMemoryPercentage { get; set; }

        [DataMember]
        public int Samples { get; set; }
    }
}
