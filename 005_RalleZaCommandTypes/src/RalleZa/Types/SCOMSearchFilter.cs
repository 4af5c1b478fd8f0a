namespace RalleZa.Types
{
    public enum SCOMSearchFilter
    {
        All,
        MonitoredObjects,
        Alerts,
        Tasks
    }
}
