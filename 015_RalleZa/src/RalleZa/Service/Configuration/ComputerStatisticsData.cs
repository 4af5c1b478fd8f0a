namespace RalleZa.Service.Configuration
{
    /// <summary>
    /// The running averages of the agent's statistics collection: each value set is one sample,
    /// averaged with the samples before it until the collection is reset.
    /// </summary>
    public sealed class ComputerStatisticsData
    {
        private readonly object sync = new object();
        private long cpuTotal;
        private long freeMemoryTotal;
        private int cpuSamples;
        private int memorySamples;

        /// <summary>Adds a processor usage sample (percent); reading gives the average.</summary>
        public int AverageCPUUsage
        {
            get { lock (sync) { return cpuSamples == 0 ? 0 : (int)(cpuTotal / cpuSamples); } }
            set { lock (sync) { cpuTotal += value; cpuSamples++; } }
        }

        /// <summary>Adds a free memory sample (percent); reading gives the average.</summary>
        public int AverageFreeMemoryPercentage
        {
            get { lock (sync) { return memorySamples == 0 ? 0 : (int)(freeMemoryTotal / memorySamples); } }
            set { lock (sync) { freeMemoryTotal += value; memorySamples++; } }
        }

        /// <summary>The averages so far, and starts a new collection.</summary>
        public RalleZa.Types.ComputerStatistics TakeAndReset()
        {
            lock (sync)
            {
                var statistics = new RalleZa.Types.ComputerStatistics
                {
                    AverageCPUUsage = AverageCPUUsage,
                    AverageFreeMemoryPercentage = AverageFreeMemoryPercentage,
                    Samples = cpuSamples
                };
                cpuTotal = freeMemoryTotal = 0;
                cpuSamples = memorySamples = 0;
                return statistics;
            }
        }
    }
}
