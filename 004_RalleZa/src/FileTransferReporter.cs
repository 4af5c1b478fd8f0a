/*
 * Builds a FileTransferEvent from a FileTransferContext and sends it to the request manager taken
 * from the AgentRuntime instance. Both methods copy the same client, browser and path fields and
 * flip the operation type with ReverseIfDownloadOrUpload; they differ only in event type, size and
 * error fields.
 */
using RalleZa.Service.Configuration.Communication;
using RalleZa.Types.FileTransfer;

public sealed class FileTransferReporter
{
    /// <summary>
    /// Reports a transfer start with the given size and no error.
    /// </summary>
    public void ReportTransferEvent(FileTransferContext data, int size)
    {
        var fileTransferEvent = new FileTransferEvent
        {
            EventType = FileTransferEventType.TransferStart,
            OperationType = data.OperationType.ReverseIfDownloadOrUpload(),
            ClientAccountId = data.ClientAccountId,
            ClientIpAddress = data.ClientIpAddress,
            BrowserName = data.BrowserName,
            Paths = data.Paths,
            TotalSize = size,
            ErrorType = FileTransferErrorType.NoError,
            ErrorMessage = string.Empty
        };

        var server = AgentRuntime.GetInstance().GetRequestManager();
        server.ReportFileTransferEvent(fileTransferEvent);
    }

    /// <summary>
    /// Reports an interrupted transfer; TotalSize is -1 instead of a real size, and the caller's
    /// error type and message are passed through.
    /// </summary>
    public void ReportTransferError(FileTransferContext data, FileTransferErrorType errorType, string errorMessage)
    {
        var fileTransferEvent = new FileTransferEvent
        {
            EventType = FileTransferEventType.TransferInterrupt,
            OperationType = data.OperationType.ReverseIfDownloadOrUpload(),
            ClientAccountId = data.ClientAccountId,
            ClientIpAddress = data.ClientIpAddress,
            BrowserName = data.BrowserName,
            Paths = data.Paths,
            TotalSize = -1,
            ErrorType = errorType,
            ErrorMessage = errorMessage
        };

        var server = AgentRuntime.GetInstance().GetRequestManager();
        server.ReportFileTransferEvent(fileTransferEvent);
    }
}
