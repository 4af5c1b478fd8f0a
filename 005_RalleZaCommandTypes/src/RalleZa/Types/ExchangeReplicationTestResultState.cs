namespace RalleZa.Types
{
    public enum ExchangeReplicationTestResultState
    {
    }
}
