/// <summary>
/// The agent's trace titles and messages; the messages are format strings ({0} the session id or
/// the error).
/// </summary>
internal static class MonitorStringManager
{
    internal static class TitlesConstants
    {
        internal const string StartRemoteDesktopServerRequest = "Start remote desktop server request";
        internal const string PersistentNotificationQueue = "Persistent notification queue";
    }

    internal static class MessageConstants
    {
        internal const string UserRequestedRemoteDesktopOnServer = "A user requested a remote desktop session on server session {0}.";
        internal const string ConnectionToRemoteControlSessionStartedOnServer = "The connection to the remote control session started on server session {0}.";
        internal const string RequestingUserAgentStartProcessProtcol = "Requesting the user agent of session {0} to start the remote desktop.";
        internal const string FindingCorrespondingLine = "Found the user agent of session {0}.";
    }

    internal static class ExceptionConstants
    {
        internal const string UnknownExceptionOccured = "An unknown exception occurred: {0}";
    }
}
