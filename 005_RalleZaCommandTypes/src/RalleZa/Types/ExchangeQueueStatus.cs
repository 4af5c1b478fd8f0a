namespace RalleZa.Types
{
    public enum ExchangeQueueStatus
    {
    }
}
