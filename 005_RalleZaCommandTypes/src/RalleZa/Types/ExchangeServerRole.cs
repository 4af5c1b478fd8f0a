namespace RalleZa.Types
{
    public enum ExchangeServerRole
    {
    }
}
