namespace RalleZa.Types
{
    public enum WSUSSynchronizationResult
    {
        Unknown,
        Succeeded,
        Failed,
        Canceled
    }
}
