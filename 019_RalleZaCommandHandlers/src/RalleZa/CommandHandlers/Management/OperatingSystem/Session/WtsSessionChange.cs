namespace RalleZa.CommandHandlers.Management.OperatingSystem.Session
{
    /// <summary>
    /// The session change notifications (WM_WTSSESSION_CHANGE), with their Windows codes.
    /// </summary>
    public enum WtsSessionChange
    {
        WTS_CONSOLE_CONNECT = 1,
        WTS_CONSOLE_DISCONNECT = 2,
        WTS_REMOTE_CONNECT = 3,
        WTS_REMOTE_DISCONNECT = 4,
        WTS_SESSION_LOGON = 5,
        WTS_SESSION_LOGOFF = 6,
        WTS_SESSION_LOCK = 7,
        WTS_SESSION_UNLOCK = 8,
        WTS_SESSION_START = 10,
        WTS_SESSION_END = 11
    }
}
