namespace RalleZa.Types.RD
{
    /// <summary>
    /// The kind of remote session an agent id asks for; Unknown (an id of no kind) starts an
    /// ordinary remote desktop session.
    /// </summary>
    public enum SessionType
    {
        Unknown,
        Console,
        PrivateSession,
        EarlyBinding,
    }
}
