namespace RalleZa.Types.FileTransfer
{
    /// <summary>
    /// Why a file transfer failed; None and NoError both mean it did not.
    /// </summary>
    public enum FileTransferErrorType
    {
        None = 0,
        NoError = None,
        AnotherOperationInProgress,
        Canceled,
        ErrorOccurredWhenCheckingFreeSpace,
        FileDeleteNotAllowed,
        FileOrDirectoryNotFound,
        FileSystemObjectCannotBeRenamed,
        IoError,
        LocallyCancelled,
        NoFreeSpaceAvailable,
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
