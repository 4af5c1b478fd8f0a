namespace RalleZa.Types
{
    public enum SCOMMonitoredObjectType
    {
        Computer,
        Group,
        DistributedApplication
    }
}
