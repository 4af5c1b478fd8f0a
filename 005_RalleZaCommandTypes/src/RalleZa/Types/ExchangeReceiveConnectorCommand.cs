namespace RalleZa.Types
{
    /// <summary>
    /// Action on an Exchange connector, sent by number in the request arguments.
    /// </summary>
    public enum ExchangeReceiveConnectorCommand
    {
        Enable,
        Disable
    }
}
