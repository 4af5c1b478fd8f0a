namespace RalleZa.Types
{
    /// <summary>
    /// Whether a device's last ping got a reply; Unknown before the first one.
    /// </summary>
    public enum PingResponseResultType
    {
        Unknown,
        Success,
        Failure
    }
}
