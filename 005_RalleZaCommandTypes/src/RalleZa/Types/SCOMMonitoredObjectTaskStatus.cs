namespace RalleZa.Types
{
    public enum SCOMMonitoredObjectTaskStatus
    {
    }
}
