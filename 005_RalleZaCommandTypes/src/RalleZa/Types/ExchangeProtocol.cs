namespace RalleZa.Types
{
    public enum ExchangeProtocol
    {
    }
}
