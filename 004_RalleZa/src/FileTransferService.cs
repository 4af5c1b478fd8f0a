/*
 * Runs file transfers in the background. StartTransfer starts an unawaited task per transfer ID,
 * which builds a FileTransferContext and hands it to ProcessTransferAsync, where the operation
 * type picks the branch. Downloads receive a zip into a temp directory and extract it, uploads
 * send either a single file or a transfer zip, and deletes remove the listed items when runtime
 * settings allow. Progress values reach the reporter through a callback. A failure is mapped to a
 * FileTransferErrorType, pushed to the status endpoint for download or upload operations, and then
 * reported as an error; failures in those two steps are only traced.
 */
using RalleZa.Service.Configuration;
using RalleZa.Types;
using RalleZa.Types.FileTransfer;
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Task = System.Threading.Tasks.Task;

public sealed class FileTransferService : IDisposable {

    private readonly FileTransferReporter _reporter;
    /// <summary>
    /// Separate clients for the transfer and status endpoints, both owned by this instance and
    /// released in Dispose.
    /// </summary>
    private readonly TransferClient _transferClient = new TransferClient(TransferClient.TransferEndpoint);
    private readonly TransferClient _statusClient = new TransferClient(TransferClient.StatusEndpoint);

    public FileTransferService(FileTransferReporter reporter) { _reporter = reporter; }

    /// <summary>
    /// A fire and forget task wrapper task for file uploads and downloads
    /// </summary>
    /// <param name="requestTransferId">ID of file transfer operation to handle</param>
    public void StartTransfer(string requestTransferId) {
        // Nothing awaits this task, so exceptions must be handled inside the lambda; the outer
        // catch is the only place they surface.
        TaskEx.Run(async () => {
            FileTransferContext request = null;
            // A fresh ID per call tags the trace lines of this run, so concurrent transfers can be
            // told apart in the log.
            Guid fileTransferUIManagerId = Guid.NewGuid();
            try {
                TraceLog.Trace(MTLogCategory.FILETRANSFER, $"[UT:{fileTransferUIManagerId.ToString()}] [FI:{requestTransferId}] Started file transfer UI manager.");
                request = new FileTransferContext(requestTransferId);
                await ProcessTransferAsync(request, progress => _reporter.ReportTransferEvent(request, progress));
                TraceLog.Trace(MTLogCategory.FILETRANSFER, $"[UT:{fileTransferUIManagerId.ToString()}] Transfer UI manager finished.");
            } catch (Exception ex) {
                TraceLog.Trace(MTLogCategory.FILETRANSFER, $"[UT:{fileTransferUIManagerId.ToString()}] Unhandled Exception. {ex}");
                // Defaults to RM_UNKNOWN; a FileTransferException supplies its own type, and a
                // TaskCanceledException becomes RM_CLIENT_CANCELLED.
                FileTransferErrorType error = FileTransferErrorType.RM_UNKNOWN;
                string errorMessage = ex.Message;
                FileTransferException transferException = ex as FileTransferException;
                if (transferException != null) {
                    error = transferException.GetErrorType();
                } else if (ex is TaskCanceledException) {
                    error = FileTransferErrorType.RM_CLIENT_CANCELLED;
                }

                // Each notification step has its own try, so a failed status push still lets the
                // error report run.
                try {
                    if (request.OperationType.IsDownloadOrUpload()) {
                        await _statusClient.SendFileTransferProgressUpdateAsync(request.SignalRTransferId, request.JWTs, error, true);
                    }
                } catch (Exception progressException) {
                    TraceLog.Trace(MTLogCategory.FILETRANSFER, progressException);
                }

                try {
                    _reporter.ReportTransferError(request, error, errorMessage);
                } catch (Exception reportException) {
                    TraceLog.Trace(MTLogCategory.FILETRANSFER, reportException);
                }
            }
        });
    }

    private async Task ProcessTransferAsync(FileTransferContext request, Action<int> callback) {
        switch (request.OperationType) {
            case FileTransferOperationType.DOWNLOAD: {
                    FileTransferHelper.ValidateTargetDirectory(request.Sources.First());
                    string requestTempDirectory = FileTransferHelper.CreateTempDirectory(request.Sources.First());
                    // The download is received as a zip inside the temp directory, and it is
                    // extracted and deleted only after the receive completes.
                    string filenameZipTarget = requestTempDirectory + ServiceConstants.SENDING_FILE_DIRECTORY_ZIP;
                    await _transferClient.ReceiveFileChunkAsync(request.SignalRTransferId, request.JWTs, filenameZipTarget, callback);
                    FileTransferHelper.ExtractAndDeleteTransferZip(filenameZipTarget);
                    break;
                }
            case FileTransferOperationType.UPLOAD: {
                    // File mode means exactly one source that is not a directory. Several sources,
                    // or a single directory, go through a transfer zip instead, and that zip is
                    // removed after sending.
                    bool fileMode = request.Sources.Count == 1 && !((File.GetAttributes(request.Sources.Single()) & FileAttributes.Directory) == FileAttributes.Directory);
                    string uploadFilename = fileMode ? request.Sources.Single() : FileTransferHelper.GetTransferZipLocation(request.Sources);
                    // For uploads the callback gets the byte length of whatever is sent, cast to
                    // int, before sending starts.
                    callback((int)new FileInfo(uploadFilename).Length);
                    string metadata = fileMode ? Path.GetFileName(request.Sources.Single()) : ServiceConstants.SENDING_FILE_DIRECTORY_ZIP;
                    await _transferClient.SendFileChunkAsync(request.SignalRTransferId, request.JWTs, uploadFilename, metadata);
                    if (!fileMode) {
                        FileTransferHelper.CleanupTransferFile(uploadFilename, true);
                    }
                    break;
                }
            case FileTransferOperationType.DELETE: {
                    if (!RuntimeSettings.GetIsFileDeleteAllowed()) {
                        throw new FileTransferException("File delete is not allowed.", FileTransferErrorType.REMOTE_DELETE_NOT_ALLOWED, null);
                    }
                    // For deletes the callback gets the item count before anything is removed.
                    callback(FileTransferHelper.GetItemCount(request.Sources));
                    FileTransferHelper.DeleteItems(request.Sources);
                    break;
                }
            default: throw new FileTransferException($"[{nameof(FileTransferService)}] Unknown operation type: {request.OperationType}", FileTransferErrorType.RM_UNKNOWN, null);
        }
    }

    public void Dispose() {
        _transferClient?.Dispose();
        _statusClient?.Dispose();
    }
}
