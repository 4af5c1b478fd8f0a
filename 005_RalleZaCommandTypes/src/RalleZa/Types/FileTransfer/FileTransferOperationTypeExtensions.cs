namespace RalleZa.Types.FileTransfer
{
    public static class FileTransferOperationTypeExtensions
    {
        public static bool IsDownloadOrUpload(this FileTransferOperationType operationType)
        {
            return operationType == FileTransferOperationType.Download || operationType == FileTransferOperationType.Upload;
        }

        /// <summary>
        /// A download becomes an upload and an upload a download, as the other side of the
        /// transfer sees it; other operations stay as they are.
        /// </summary>
        public static FileTransferOperationType ReverseIfDownloadOrUpload(this FileTransferOperationType operationType)
        {
            switch (operationType)
            {
                case FileTransferOperationType.Download:
                    return FileTransferOperationType.Upload;
                case FileTransferOperationType.Upload:
                    return FileTransferOperationType.Download;
                default:
                    return operationType;
            }
        }
    }
}
