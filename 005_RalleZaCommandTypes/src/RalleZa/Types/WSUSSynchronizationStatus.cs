namespace RalleZa.Types
{
    public enum WSUSSynchronizationStatus
    {
        NotProcessing,
        Running
    }
}
