namespace RalleZa.Types
{
    public enum WSUSSynchronizationResult
    {
        Failed
    }
}
