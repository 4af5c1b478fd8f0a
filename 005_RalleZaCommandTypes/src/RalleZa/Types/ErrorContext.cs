namespace RalleZa.Types
{
    public enum ErrorContext
    {
        Cpu,
        HighCpuUsageActivePerformance,
        LowCpuUsageActivePerformance,
        LowMemoryActivePerformance,
        PingCheck,
        PingMonitor,
        SingleExecution
    }
}
