namespace RalleZa.WSB.Types
{
    public enum WSBOperationStatus
    {
        Unknown,
        Idle,
        InProgress,
    }
}
