namespace RalleZa.Types
{
    public enum SCOMMonitoredObjectTaskResultCommand
    {
    }
}
