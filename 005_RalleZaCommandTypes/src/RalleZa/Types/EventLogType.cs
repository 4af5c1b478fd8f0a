namespace RalleZa.Types
{
    public enum EventLogType
    {
    }
}
