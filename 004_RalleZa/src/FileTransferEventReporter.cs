using ELLEDEX.Framework.Utils;
using RalleZa.Service.Configuration.Communication;
using RalleZa.Types;
using RalleZa.Types.FileTransfer;

public sealed class FileTransferEventReporter
{
    /// <summary>
    /// Reports the start of a transfer with the operation size.
    /// </summary>
    public void ReportTransferStarted(FileTransferRequest request, int operationSize)
    {
        FileTransferEvent fileTransferEvent;
        fileTransferEvent = new FileTransferEvent
        {
            EventType = FileTransferEventType.TransferStart,
            OperationType = request.OperationType.ReverseIfDownloadOrUpload(),
            ClientAccountId = request.ClientAccountId,
            ClientIpAddress = request.ClientIpAddress,
            BrowserName = request.BrowserName,
            Paths = request.Paths,
            TotalSize = operationSize,
            ErrorType = FileTransferErrorType.None,
            ErrorMessage = string.Empty
        };

        IRequestManager requestManager = MonitorService.GetInstance().GetRequestManager2();
        requestManager.ReportFileTransferEvent(fileTransferEvent);
    }

    public void ReportTransferFailed(FileTransferRequest request, FileTransferErrorType errorType, string errorMessage)
    {
        FileTransferEvent fileTransferEvent;
        fileTransferEvent = new FileTransferEvent
        {
            EventType = FileTransferEventType.Failed,
            OperationType = request.OperationType.ReverseIfDownloadOrUpload(),
            ClientAccountId = request.ClientAccountId,
            ClientIpAddress = request.ClientIpAddress,
            BrowserName = request.BrowserName,
            Paths = request.Paths,
            TotalSize = -1,
            ErrorType = errorType,
            ErrorMessage = errorMessage
        };

        IRequestManager requestManager = MonitorService.GetInstance().GetRequestManager2();
        requestManager.ReportFileTransferEvent(fileTransferEvent);
    }
}
