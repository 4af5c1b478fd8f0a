namespace RalleZa.Service.Configuration
{
    /// <summary>The load the last statistics collection measured.</summary>
    public sealed class ComputerStatisticsData
    {
        /// <summary>Percent of the processor in use.</summary>
        public int AverageCPUUsage { get; set; }

        /// <summary>Percent of the memory free.</summary>
        public int AverageFreeMemoryPercentage { get; set; }
    }
}
