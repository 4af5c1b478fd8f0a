namespace RalleZa.Types.FileTransfer
{
    /// <summary>
    /// The kind of a file transfer; the upper-case spellings are the same values as the others.
    /// </summary>
    public enum FileTransferOperationType
    {
        Download,
        DOWNLOAD = Download,
        Upload,
        UPLOAD = Upload,
        Copy,
        Move,
        DELETE,
        DeleteToRecycleBin,
    }
}
