namespace RalleZa.Types.RD.Event
{
    /// <summary>
    /// The kind of a remote-control audit event. The first seven are the native library's values;
    /// the agent's names for the same events are aliases (a session the viewer starts or ends),
    /// the rest are events only the agent raises. Sent by the first name of a value.
    /// </summary>
    public enum ReportEventType
    {
        StartSessionEvent = 0,
        EndSessionEvent = 1,
        FileTransferEvent = 2,
        StartSessionEvent_V2 = 3,
        EndSessionEvent_V2 = 4,
        StartRecordingEvent = 5,
        EndRecordingEvent = 6,

        CONNECTED = StartSessionEvent,
        DISCONNECTED = EndSessionEvent,
        FileBulk = FileTransferEvent,
        USER_VIEW_STARTED = StartSessionEvent_V2,
        USER_VIEW_ENDED = EndSessionEvent_V2,

        FileTransferBegin = 7,
        LOGON = 8,
        LOGOFF = 9,
        ErrorEvents = 10,
    }
}
