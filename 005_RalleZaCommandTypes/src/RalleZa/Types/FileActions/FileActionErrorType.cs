namespace RalleZa.Types.FileActions
{
    public enum FileActionErrorType
    {
        InternalftpClientError,
        InvalidCopyPath,
        InvalidName,
        OperationCanceled,
        ParentFolderNotExist,
        PathIsNotWriteable,
        SourcePathNotExisted,
        TargetAlreadyExist,
    }
}
