namespace RalleZa.Types
{
    public enum ExchangeServerTransportLimitCommand
    {
        SetMaxOutboundConnections,
        SetMaxPerDomainOutboundConnections,
        SetMaxConnectionRatePerMinute
    }
}
