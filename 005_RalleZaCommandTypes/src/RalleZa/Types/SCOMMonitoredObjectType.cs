namespace RalleZa.Types
{
    public enum SCOMMonitoredObjectType
    {
    }
}
