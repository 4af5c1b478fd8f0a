namespace RalleZa.Types
{
    /// <summary>
    /// The state of a user's session as the tray helper in it reports it.
    /// </summary>
    public enum UserAgentStatus
    {
        Running,
        NotRunning,
        Stopped,
        Unavailable,
        Error,
        Idle,
        Locked,
        ActiveAndLoggedIn,
        ActiveAndLocked,
    }
}
