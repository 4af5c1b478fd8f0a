namespace RalleZa.Types
{
    public enum SCOMMonitoredObjectTaskResultCommand
    {
        Cancel,
        Rerun
    }
}
