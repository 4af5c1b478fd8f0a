namespace RalleZa.Types.RD.Event
{
    /// <summary>
    /// The route of a remote-control connection; None when the native library reports a value it
    /// does not know.
    /// </summary>
    public enum ConnectionType
    {
        None,
        Direct,
        Relay,
    }
}
