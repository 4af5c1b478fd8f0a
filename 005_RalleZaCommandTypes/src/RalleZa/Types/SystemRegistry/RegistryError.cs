namespace RalleZa.Types.SystemRegistry
{
    /// <summary>
    /// Result of a registry operation. Success is 0 under each of its spellings; callers treat any
    /// greater value as a failure.
    /// </summary>
    public enum RegistryError
    {
        OK = 0,
        NoError = OK,
        None = OK,
        Success = OK,
        NotFound,
        KeyNotFound,
        AccessDenied,
        SecurityAccess,
        UnauthorizedAccessException,
        Unavailable,
        Busy,
        ResourceLocked,
        AnotherOperationIsBusyRerun,
        SyncInProgress,
        SyncTimeout,
        NotSupported,
        QueryFailed,
        OperationNotCompleted,
        RewritingRejected,
        FileTransferFailed,
        RegistryError,
        GenericFailure,
        Exception,
        OtherError,
        UnknownError,
        Unknown,
    }
}
