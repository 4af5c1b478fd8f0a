namespace RalleZa.Types
{
    public enum WSUSSynchronizationStatus
    {
    }
}
