/*
 * Runs file transfer jobs in the background. QueueTransfer builds a request from an event id and
 * runs it through TransferAsync on a thread-pool task, which downloads, uploads or deletes files
 * by operation type. One client, built with the one-hour interval, moves the data. The other,
 * built with the one-minute interval, only deletes a failed transfer on the relay. Start and
 * failure are reported through the shared event reporter, and Dispose releases both clients.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Task = System.Threading.Tasks.Task;
using RalleZa.Service.Configuration;
using RalleZa.Types;
using RalleZa.Types.FileTransfer;

/// <summary>This FileTransferManager</summary>
public sealed class FileTransferManager : IDisposable
{
    /// <summary>This eventReporter</summary>
    private readonly FileTransferEventReporter eventReporter;

    /// <summary>This transferClient</summary>
    private FileTransferClient transferClient = new FileTransferClient(FileTransferClient.OneHourInterval);

    /// <summary>This statusClient</summary>
    private FileTransferClient statusClient = new FileTransferClient(FileTransferClient.OneMinuteInterval);

    /// <summary>
    /// Initializes a new instance of the FileTransferManager class.
    /// </summary>
    /// <param name="eventReporter">This eventReporter</param>
    public FileTransferManager(FileTransferEventReporter eventReporter)
    {
        this.eventReporter = eventReporter;
    }

    /// <summary>This queueTransfer</summary>
    /// <param name="eventId">This eventId</param>
    public void QueueTransfer(string eventId)
    {
        // The task is never awaited, so the method returns at once and every failure must be
        // handled inside this lambda; nothing reaches the caller.
        Task.Run(async () =>
        {
            FileTransferRequest fileTransfer = null;
            // The Begin trace line records both ids, while the End and Failed lines carry only
            // this one, so it links the lines of one transfer.
            var transferId = Guid.NewGuid();

            try
            {
                TraceLog.Trace(
                    AppTraceOptions.FileTransferOperation,
                    $"Begin {transferId} {eventId}");

                fileTransfer = new FileTransferRequest(eventId);

                // ReportTransferStarted runs from inside TransferAsync, when a size is passed to
                // this callback, not at this point.
                await this.TransferAsync(fileTransfer, size => this.eventReporter.ReportTransferStarted(fileTransfer, size));

                TraceLog.Trace(
                    AppTraceOptions.FileTransferOperation,
                    $"End {transferId}");
            }
            catch (Exception e)
            {
                TraceLog.Trace(
                    AppTraceOptions.FileTransferOperation,
                    $"Failed {transferId} {e}");

                // A FileTransferException keeps its own error type and a TaskCanceledException
                // becomes Canceled. Anything else stays Undefined, and the message is always the
                // exception's own.
                var errorType = FileTransferErrorType.Undefined;
                var errorMessage = e.Message;

                if (e is FileTransferException transferException)
                {
                    errorType = transferException.GetErrorType();
                }
                else if (e is TaskCanceledException)
                {
                    errorType = FileTransferErrorType.Canceled;
                }

                try
                {
                    if (fileTransfer.OperationType.IsDownloadOrUpload())
                    {
                        await this.statusClient.DeleteTransferAsync(fileTransfer.RelayAddress, fileTransfer.AgentParameter, errorType, true);
                    }
                }
                catch (Exception ex)
                {
                    TraceLog.Trace(
                        AppTraceOptions.FileTransferOperation,
                        ex);
                }

                // Relay cleanup and reporting each have their own catch. A failed delete still
                // lets the failure be reported, and neither step can escape the background task.
                try
                {
                    this.eventReporter.ReportTransferFailed(fileTransfer, errorType, errorMessage);
                }
                catch (Exception ex)
                {
                    TraceLog.Trace(
                        AppTraceOptions.FileTransferOperation,
                        ex);
                }
            }
        });
    }

    /// <summary>This dispose</summary>
    public void Dispose()
    {
        this.transferClient?.Dispose();
        this.statusClient?.Dispose();
    }

    /// <summary>This transferAsync</summary>
    /// <param name="fileTransfer">This fileTransfer</param>
    /// <param name="reportSize">This reportSize</param>
    /// <returns>This task</returns>
    private async Task TransferAsync(FileTransferRequest fileTransfer, Action<int> reportSize)
    {
        switch (fileTransfer.OperationType)
        {
            case FileTransferOperationType.Download:
                // Only the first path is used. A unique name avoids overwriting an existing file,
                // and the data lands in the partial-extension file, which is renamed only after
                // the download returns.
                FileUtilities.EnsureDirectory(fileTransfer.Paths.First());
                var targetPath = FileUtilities.GetUniqueFilePath(fileTransfer.Paths.First());
                var tempPath = targetPath + Constants.PartialFileExtension;

                await this.transferClient.DownloadFileAsync(fileTransfer.RelayAddress, fileTransfer.AgentParameter, tempPath, reportSize);

                FileUtilities.StripTempExtension(tempPath);
                break;

            case FileTransferOperationType.Upload:
                // A single path that is not a directory is sent as is, under its own file name.
                // Several paths, or one folder, are zipped and sent under the Settings.ActionsDir
                // name, and that archive is deleted after the upload.
                var isSingleFile = fileTransfer.Paths.Count == 1 && (File.GetAttributes(fileTransfer.Paths.Single()) & FileAttributes.Directory) != FileAttributes.Directory;
                var filePath = isSingleFile ? fileTransfer.Paths.Single() : FileUtilities.ZipFiles(fileTransfer.Paths);

                reportSize((int)new FileInfo(filePath).Length);

                var fileName = isSingleFile ? Path.GetFileName(fileTransfer.Paths.Single()) : Settings.ActionsDir;

                await this.transferClient.UploadFileAsync(fileTransfer.RelayAddress, fileTransfer.AgentParameter, filePath, fileName);

                if (!isSingleFile)
                {
                    FileUtilities.DeleteIfExists(filePath, true);
                }

                break;

            case FileTransferOperationType.DeleteToRecycleBin:
                // Deletion is refused unless the runtime setting allows it, which QueueTransfer
                // reports as FileDeleteNotAllowed. The combined size of all paths is reported
                // before anything is deleted.
                if (!RuntimeSettings.GetIsFileDeleteAllowed())
                {
                    throw new FileTransferException(Resource.FileTransferHandler_File_Delete_Not_Allowed, FileTransferErrorType.FileDeleteNotAllowed, null);
                }

                reportSize(FileUtilities.GetTotalSize(fileTransfer.Paths));

                FileUtilities.DeleteAll(fileTransfer.Paths);
                break;

            default:
                throw new FileTransferException($"{Resource.UndefinedFileTransferOperationType} {fileTransfer.OperationType}", FileTransferErrorType.Undefined, null);
        }
    }
}
