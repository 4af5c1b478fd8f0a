/*
 * Carries out file-system requests in the background. Enqueue parses a request path into
 * CommandArguments, asks the result provider whether the request may run, and reports that verdict
 * through the event sink. Only when verification passes does it execute the create, move, copy,
 * rename or delete. Each stage has its own try block, so a failure is logged, reported with a
 * matching error type and ends the task without throwing to the caller.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;

using RalleZa.Types;
using RalleZa.Types.FileActions;

public sealed class FileActionHandler
{
    private readonly IFileActionResultProvider _resultProvider;
    private readonly IFileActionEvents _fileActionEvents;

    public FileActionHandler(IFileActionResultProvider resultProvider, IFileActionEvents fileActionEvents)
    {
        this._resultProvider = resultProvider;
        this._fileActionEvents = fileActionEvents;
    }

    public void Enqueue(string requestPath)
    {
        // The task is started and discarded, so Enqueue returns at once; callers learn the outcome
        // only through the event sink and the trace log.
        _ = System.Threading.Tasks.Task.Run(async () =>
        {
            CommandArguments fileActionArgs = null;

            try
            {
                // If parsing fails there is no service name to tag events with, so the failure is
                // only traced and no event is raised.
                fileActionArgs = new CommandArguments(requestPath);
            }
            catch (Exception ex)
            {
                TraceLog.Trace(nameof(FileActionHandler), $"Failed to create FileActionRequest from '{requestPath}'. {ex}", false);
                return;
            }

            try
            {
                // all further logging can now be correlated to this operation Id
                TraceLog.Trace(nameof(FileActionHandler), $"[{fileActionArgs.serviceName}] Performing file action: {requestPath}", true);

                // A null result means the request passed verification, while a value names the
                // reason it was rejected.
                FileActionErrorType? verificationResult = this._resultProvider.GetErrorType(fileActionArgs.request);

                if (verificationResult.HasValue)
                {
                    TraceLog.Trace(
                        nameof(FileActionHandler),
                        $"[{fileActionArgs.serviceName}] " +
                        $"Cloud operation '{requestPath}' " +
                        string.Format("verification failed. Reason: '{0}'. Code: {1}", ELLEDEX.Framework.Common.EnumExtension.ToDescription(verificationResult.Value), (int)verificationResult.Value),
                        false);
                }

                // operation couldn't be verified - it shouldn't be executed
                this._fileActionEvents.NotifyError(fileActionArgs.serviceName, !verificationResult.HasValue, verificationResult);

                // The verdict has already been reported in both cases, with the second argument
                // true only when verification passed, so a rejected request just stops here.
                if (verificationResult.HasValue)
                {
                    return;
                }
            }
            catch (Exception ex)
            {
                // An exception thrown during verification counts as a failed check and is reported
                // as InternalftpClientError.
                TraceLog.Trace(nameof(FileActionHandler), $"[{fileActionArgs.serviceName}] Failed to verify cloud operation '{requestPath}'. {ex}", false);
                this._fileActionEvents.NotifyError(fileActionArgs.serviceName, false, FileActionErrorType.InternalftpClientError);

                return;
            }

            try
            {
                TraceLog.Trace(nameof(FileActionHandler), $"[{fileActionArgs.serviceName}] Executing file action: {requestPath}", false);
                this.Execute(fileActionArgs.request);
                TraceLog.Trace(nameof(FileActionHandler), $"[{fileActionArgs.serviceName}] End of file action", false);
            }
            catch (Exception ex)
            {
                TraceLog.Trace(nameof(FileActionHandler), $"[{fileActionArgs.serviceName}] Failed file action. {ex}", false);
                // A TaskCanceledException maps to OperationCanceled, and every other exception
                // maps to InternalftpClientError.
                FileActionErrorType errorType = ex is TaskCanceledException ?
                                FileActionErrorType.OperationCanceled
                                : FileActionErrorType.InternalftpClientError;
                // Reporting failures are only traced, so an exception from the event sink cannot
                // escape the background task.
                try
                {
                    // Fields from the arguments are placed into event properties whose names
                    // differ from them, such as sourceKey into ClientIpAddress.
                    this._fileActionEvents.NotifyEvent(new FileActionEvent
                    {
                        EventType = FileActionEventType.Error,
                        OperationId = fileActionArgs.serviceName,
                        ErrorType = errorType,
                        ErrorMessage = ex.ToString(),
                        RequestJson = fileActionArgs.requestJson,
                        ClientAccountId = fileActionArgs.timeoutSeconds,
                        ClientIpAddress = fileActionArgs.sourceKey,
                        BrowserName = fileActionArgs.targetPath
                    });
                }
                catch (Exception innerEx)
                {
                    TraceLog.Trace(nameof(FileActionHandler), innerEx, false);
                }
            }
        });
    }

    /// <summary>
    /// Casts the request to the concrete type its ActionType names. A mismatch throws
    /// InvalidCastException, and an unknown type throws ArgumentOutOfRangeException; Enqueue
    /// catches both and reports them as errors.
    /// </summary>
    private void Execute(FileActionRequest fileActionReq)
    {
        switch (fileActionReq.ActionType)
        {
            case FileActionType.CreateFolder:
                CreateFolderRequest cfr = (CreateFolderRequest)fileActionReq;
                // CreateDirectory also creates missing parent folders and does nothing if the
                // folder already exists.
                Directory.CreateDirectory(Path.Combine(cfr.TargetPath, cfr.Name));
                return;
            case FileActionType.Move:
                MoveRequest mover = (MoveRequest)fileActionReq;
                MoveOrCopyPaths(mover.SourcePaths, mover.NewNames, mover.TargetPath, move: true);
                return;
            case FileActionType.Copy:
                CopyRequest copy = (CopyRequest)fileActionReq;
                MoveOrCopyPaths(copy.SourcePaths, copy.NewNames, copy.TargetPath, move: false);
                return;
            case FileActionType.Rename:
                RenameRequest renamer = (RenameRequest)fileActionReq;
                // The rename stays in the same folder. For example, a source of C:\a\b.txt with
                // the new name c.txt becomes C:\a\c.txt.
                var newPath = Path.Combine(
                    Path.GetDirectoryName(renamer.SourcePath),
                    renamer.NewName);
                MoveOrCopyPath(renamer.SourcePath, newPath, move: true);
                return;
            case FileActionType.Delete:
                DeleteRequest deleter = (DeleteRequest)fileActionReq;
                FileUtilities.DeleteAll(deleter.SourcePaths);
                return;
            default:
                throw new ArgumentOutOfRangeException(nameof(fileActionReq));
        }
    }

    /// <summary>
    /// Treats the path as a folder only when DirectoryExists says so; anything else goes to the
    /// File methods. File.Move, File.Copy without overwrite, and Directory.Move throw when the
    /// destination already exists.
    /// </summary>
    private static void MoveOrCopyPath(string sourcePath, string newPath, bool move)
    {
        bool itemIsFolder = FileSystemHelper.DirectoryExists(sourcePath);
        if (move)
        {
            // move
            if (itemIsFolder)
            {
                Directory.Move(sourcePath, newPath);
                return;
            }

            File.Move(sourcePath, newPath);

            return;
        }

        // copy
        if (itemIsFolder)
        {
            FileSystemHelper.CopyDirectory(sourcePath, newPath);
            return;
        }

        File.Copy(sourcePath, newPath);
    }

    /// <summary>
    /// Items are handled in order, so a failure stops the rest and leaves earlier items already
    /// moved or copied. When newNames is given, it needs an entry for every source path.
    /// </summary>
    private static void MoveOrCopyPaths(List<string> sourcePaths, List<string> newNames, string targetPath, bool move)
    {
        for (int sourcePathIndex = 0; sourcePathIndex < sourcePaths.Count; sourcePathIndex++)
        {
            var path = sourcePaths[sourcePathIndex];
            var name = newNames?[sourcePathIndex];
            // A null or blank name keeps the source's own name. For example, D:\x\report.doc
            // copied to E:\out becomes E:\out\report.doc.
            name = string.IsNullOrWhiteSpace(name) ? Path.GetFileName(path) : name;

            var newPath = Path.Combine(targetPath, name);
            MoveOrCopyPath(path, newPath, move);
        }
    }
}
