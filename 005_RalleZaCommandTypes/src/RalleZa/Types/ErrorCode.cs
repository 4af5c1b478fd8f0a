namespace RalleZa.Types
{
    /// <summary>
    /// What failed, in an error report to the server; the value is the report's event id. The
    /// agent reports each code once per run, except CommunicationError.
    /// </summary>
    public enum ErrorCode
    {
        GeneralFailure,
        GeneralMonitorError,
        Catchable,
        Uncatchable,
        CommunicationError,
        SYNC_FAILED,
        ServiceStarting,
        ServiceStartingFailed,
        UpdateService,
        ON_TIMER_ERROR,
        STATISTICS_COLLECTION_ERROR,
        HANDLE_REQUEST_EXCEPTION,
        NOTIFICATION_EXCEPTION,
        NotificationManager,
        HARDWARE_VALUE_NOTIFICATION_EXCEPTION,
        NotificationsLowStorageNew,
        NotificationsLowStorageOldDetailed,
        LowMemory,
        LOW_CPU_USAGE,
        PingFail,
        PortCheck,
        SendPortStatuses,
        SetLoggedInUsers,
        WakeOnLanFailed,
        RemoteControlDisabled,
        RemoteControlStartAfterRestart,
        EVENT_LOG_WATCHER_CONFIGURATION_FAILED_EX,
        EVENT_LOG_WATCHER_ENTRY_PROCESSING_FAILED_EX,
        EVENT_LOG_WATCHER_NOTIFICATION_CREATION_FAILED_EX,
        CmdWatchEventLog,
        CmdWatchEventLogCallback,
        CmdWatchEventLogRecordGot,
        HIGH_CPU_USAGE,
    }
}
