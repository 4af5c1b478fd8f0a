namespace RalleZa.Types.FileTransfer
{
    public enum FileTransferErrorType
    {
        AnotherOperationInProgress,
        Canceled,
        ErrorOccurredWhenCheckingFreeSpace,
        FileDeleteNotAllowed,
        FileOrDirectoryNotFound,
        FileSystemObjectCannotBeRenamed,
        IoError,
        LocallyCancelled,
        NoError,
        NoFreeSpaceAvailable,
        None,
        OperationAborted,
        OperationMayBeRetried,
        REMOTE_DELETE_NOT_ALLOWED,
        RM_CLIENT_CANCELLED,
        RM_UNKNOWN,
        UnableToCommunicateWithRemoteHost,
        Undefined,
        Unknown,
    }
}
