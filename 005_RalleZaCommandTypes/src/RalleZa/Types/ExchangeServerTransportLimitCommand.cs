namespace RalleZa.Types
{
    public enum ExchangeServerTransportLimitCommand
    {
    }
}
