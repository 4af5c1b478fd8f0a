namespace RalleZa.Types
{
    public enum ExchangeProtocol
    {
        OWA,
        ActiveSync,
        POP,
        IMAP,
        MAPI
    }
}
