namespace RalleZa.CommandHandlers.Management.OperatingSystem.Session
{
    /// <summary>
    /// The connection state of a session (WTS_CONNECTSTATE_CLASS), with its Windows values.
    /// </summary>
    public enum WtsConnectState
    {
        WTSActive,
        WTSConnected,
        WTSConnectQuery,
        WTSShadow,
        WTSDisconnected,
        WTSIdle,
        WTSListen,
        WTSReset,
        WTSDown,
        WTSInit,
        WTSLogonScreen = 100
    }
}
