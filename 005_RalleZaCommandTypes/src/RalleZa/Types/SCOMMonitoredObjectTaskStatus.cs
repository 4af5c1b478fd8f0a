namespace RalleZa.Types
{
    public enum SCOMMonitoredObjectTaskStatus
    {
        Scheduled,
        Started,
        Succeeded,
        Failed,
        Cancelled
    }
}
