using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Threading.Tasks;
using RalleZa.Types;
using RalleZa.Types.FileTransfer;
using RalleZa.Types.SystemRegistry;
using RalleZa.Types.SystemRegistry.ImportExport;
using Newtonsoft.Json;

/// <summary>
/// This class represents a handler for remote registry import requests.
/// </summary>
public sealed class RegistryImporter : IDisposable
{
    // The registry utilities used to retrieve the operation request.
    private readonly RegistryUtilities _registryUtilities;

    // The handler receiving the import results.
    private readonly IRegistryResultHandler _resultHandler;

    // The resource locker mechanism.
    private readonly ReaderWriterLockGuard _resourceLocker;

    // The file transfer progress reporter.
    private readonly FileTransferEventReporter _transferEventReporter;

    // The file transfer clients.
    private FileTransferClient _downloadClient = new FileTransferClient(FileTransferClient.OneHourInterval);
    /// <summary>
    /// This client is used only to tell the relay to drop a failed transfer, and it gets a shorter
    /// interval than the download client.
    /// </summary>
    private FileTransferClient _cleanupClient = new FileTransferClient(FileTransferClient.OneMinuteInterval);

    // The folder holding the local copies of the registry import files.
    private static string _importFolderPath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + StringResolver.GetString(-3914019);

    // The trace flag, also used as the name of the locked resource.
    private static string TraceFlag => StringResolver.GetString(-3914227);

    #region Constructor

    /// <summary>
    /// Initializes a new instance of the RegistryImporter class.
    /// </summary>
    /// <param name="registryUtilities">The registry utilities used to retrieve the operation request.</param>
    /// <param name="resultHandler">The handler receiving the import results.</param>
    /// <param name="resourceLocker">The resource locker mechanism.</param>
    /// <param name="transferEventReporter">The file transfer progress reporter.</param>
    public RegistryImporter(RegistryUtilities registryUtilities, IRegistryResultHandler resultHandler, ReaderWriterLockGuard resourceLocker, FileTransferEventReporter transferEventReporter)
    {
        _registryUtilities = registryUtilities;
        _resultHandler = resultHandler;
        _resourceLocker = resourceLocker;
        _transferEventReporter = transferEventReporter;
    }

    #endregion

    #region Exposed Methoeds

    /// <summary>
    /// Imports a remote registry. Starts by making a local cache copy of the Registry import file.
    /// Afterwards, checks for resource availability, and imports the contents of the Registry file.
    /// </summary>
    /// <param name="encodedAgentParameter">The Base64 encoded parameter, which holds contents such as the file path and a unique identifier (for partial transfers chunk retrieval).</param>
    /// <returns>Void, as this method is run as a task that is not being awaited on.</returns>
    public void BeginImport(string encodedAgentParameter)
    {
        // The import runs on a background task that is never awaited, so this returns at once. A
        // result reaches the handler only when a file name was decoded; otherwise nothing is
        // reported.
        System.Threading.Tasks.Task.Run(async () =>
        {
            var (importResult, fileName) = await ProcessRegistryImport(encodedAgentParameter);
            if (fileName != null)
            {
                _resultHandler.OnImportResult(fileName, importResult);
            }
        });
    }

    #endregion

    #region Internal Methods

    /// <summary>
    /// Processes Registry import file contents.
    /// Starts by processing/deserializing the operation request JSON received containing the relay additional parameters information.
    /// Afterwards, makes a local cache copy of the Registry import file.
    /// Then, checks for resource availability, and proceeds with the import of the Registry file.
    /// </summary>
    /// <param name="encodedAgentParameter">The Base64 encoded parameter, which holds contents such as the file path and a unique identifier (for partial transfers chunk retrieval).</param>
    /// <returns>The import result along with the name of the imported file.</returns>
    private async Task<(RegistryImportResult, string)> ProcessRegistryImport(string encodedAgentParameter)
    {
        // The result is created before any step so that every exit path returns the same object,
        // with ErrorCode set on each failure.
        var importResult = new RegistryImportResult();
        string fileName = null;
        RegistryFileOperationRequest requestDetails;

        try
        {
            // Unwrap encoded parameter to the request JSON and the file name.
            string requestJson = _registryUtilities.DecodeRegistryCreateKeyRequest(encodedAgentParameter, out fileName);

            // Initialize operation head import result object to return from request JSON contents.
            importResult.RequestJson = requestJson;

            // Deserialize request details.
            requestDetails = JsonConvert.DeserializeObject<RegistryFileOperationRequest>(requestJson);
        }
        catch (Exception e)
        {
            // The message holds the raw encoded parameter and the full exception. fileName may
            // still be null here, in which case BeginImport drops this result.
            string errorMessage = string.Format("HandleRemoteRegistryImport: could not process encoded agent parameter {0}: {1}. Skipping processing.", encodedAgentParameter, e);
            TraceLog.Trace(TraceFlag, errorMessage, false);
            importResult.ErrorCode = RegistryError.GenericFailure;
            importResult.ErrorMessage = errorMessage;
            return (importResult, fileName);
        }

        TraceLog.Trace(TraceFlag, StringResolver.GetString(-3915717) + fileName + StringResolver.GetString(-3852498) + encodedAgentParameter + StringResolver.GetString(-3807248), false);

        // Make a local copy of the transferred Registry file.
        string checkpointFilePath = null;
        try
        {
            // Building the path inside this try means a failure there also tells the relay to drop
            // the transfer.
            checkpointFilePath = GetCheckpointFilePath(fileName);
            await TransferRegistryFileAsync(checkpointFilePath, requestDetails);
        }
        catch (Exception e)
        {
            // The exception is mapped to a transfer error type so the relay is told why the
            // transfer was dropped. Anything that is neither a transfer error nor a cancellation
            // is reported as Unknown.
            FileTransferErrorType errorType;
            var transferException = e as FileTransferException;
            if (transferException != null)
            {
                errorType = transferException.GetErrorType();
            }
            else if (e is TaskCanceledException)
            {
                errorType = FileTransferErrorType.Canceled;
            }
            else
            {
                errorType = FileTransferErrorType.Unknown;
            }

            // Let the relay drop the failed transfer.
            await _cleanupClient.DeleteTransferAsync(requestDetails.RelayAddress, requestDetails.EncodedAgentParameter, errorType, true);

            string errorMessage = string.Format(StringResolver.GetString(-3915759), e);
            TraceLog.Trace(TraceFlag, errorMessage, false);
            importResult.ErrorCode = RegistryError.FileTransferFailed;
            importResult.ErrorMessage = errorMessage;
            return (importResult, fileName);
        }

        // Check for resource availability.
        if (!_resourceLocker.TryEnterWrite(TraceFlag))
        {
            // The write lock is tried, not waited for, so a concurrent import fails with
            // ResourceLocked instead of queuing. The finally below is not reached on this path, so
            // nothing is released here.
            importResult.ErrorCode = RegistryError.ResourceLocked;
            TraceLog.Trace(TraceFlag, StringResolver.GetString(-3915673) + fileName + StringResolver.GetString(-3901039), false);
            return (importResult, fileName);
        }

        // The try starts only after TryEnterWrite succeeded, so ExitWrite in the finally always
        // pairs with a lock this call holds.
        try
        {
            TraceLog.Trace(TraceFlag, StringResolver.GetString(-3915704) + fileName + StringResolver.GetString(-3852498) + encodedAgentParameter + StringResolver.GetString(-3807248), false);

            // Start importing the remote registry file and store the return value as the error code.
            importResult.ErrorCode = ImportRegistryInCurrentWorkflow(checkpointFilePath);

            // Trace result if import failed
            if (importResult.ErrorCode > 0)
            {
                // Only error codes above zero are traced as failures.
                TraceLog.Trace(TraceFlag, string.Format(StringResolver.GetString(-3915610), fileName, encodedAgentParameter, importResult.ErrorCode), false);
            }

            return (importResult, fileName);
        }
        catch (Exception e)
        {
            TraceLog.Trace(TraceFlag, string.Format("ImportRegistry: process registry {0} file {1} operation failed: {2}.", fileName, encodedAgentParameter, e), false);
            importResult.ErrorCode = RegistryError.GenericFailure;
            // The caller gets only e.Message, while the trace above keeps the full exception.
            importResult.ErrorMessage = e.Message;
            return (importResult, fileName);
        }
        finally
        {
            // In any case, the process import must release its own resource lock and remove the local copy.
            _resourceLocker.ExitWrite(TraceFlag);
            // A failed delete is only traced, so it never replaces the import result already being
            // returned.
            try
            {
                FileUtilities.DeleteIfExists(checkpointFilePath, true);
            }
            catch (Exception e)
            {
                TraceLog.Trace(TraceFlag, string.Format(StringResolver.GetString(-3914981), checkpointFilePath, fileName, e), false);
            }
        }
    }

    /// <summary>
    /// Downloads the Registry file to import into its local copy.
    /// </summary>
    /// <param name="checkpointFilePath">The local file path to download into.</param>
    /// <param name="requestDetails">The operation request details.</param>
    /// <returns>The local file path.</returns>
    private async Task<string> TransferRegistryFileAsync(string checkpointFilePath, RegistryFileOperationRequest requestDetails)
    {
        // The target folder must exist before the download client writes into it.
        FileUtilities.EnsureDirectory(checkpointFilePath);
        var checkpointAction = new Action<int>(progress =>
        {
            _transferEventReporter.ReportTransferStarted(new FileTransferRequest(requestDetails, FileTransferOperationType.Download, checkpointFilePath), progress);
        });

        // Make a local copy of the transferred Registry file.
        await _downloadClient.DownloadFileAsync(requestDetails.RelayAddress, requestDetails.EncodedAgentParameter, checkpointFilePath, checkpointAction);
        return checkpointFilePath;
    }

    /// <summary>
    /// Gets the path of the local cache copy of the Registry file to import.
    /// </summary>
    /// <param name="fileName">The name of the Registry file.</param>
    /// <returns>The Registry file path.</returns>
    private string GetCheckpointFilePath(string fileName)
    {
        // For fileName "abc" this gives the import folder followed by "\abc.txt". The same name
        // always maps to the same local file.
        return _importFolderPath + @"\" + fileName + ".txt";
    }

    /// <summary>
    /// Imports registry file content by running the system registry import tool.
    /// </summary>
    /// <param name="inputFilePath">The registry file to import.</param>
    /// <returns>The import error code.</returns>
    private RegistryError ImportRegistryInCurrentWorkflow(string inputFilePath)
    {
        try
        {
            // Refuse paths that would break out of the quoted command line argument.
            if (inputFilePath != null && inputFilePath.IndexOf('"') >= 0)
            {
                throw new ArgumentException("The registry file path contains invalid characters.");
            }

            // Only standard error is redirected, so its text can go into the failure message.
            // Redirection requires UseShellExecute to be false.
            var startInfo = new ProcessStartInfo
            {
                FileName = StringResolver.GetString(-3914536),
                Arguments = StringResolver.GetString(-3914921) + inputFilePath + StringResolver.GetString(-3832832),
                RedirectStandardOutput = false,
                RedirectStandardError = true,
                UseShellExecute = false,
                CreateNoWindow = true,
                WindowStyle = ProcessWindowStyle.Hidden
            };

            using (var process = Process.Start(startInfo))
            {
                // Wait up to five minutes for the import to complete.
                if (!process.WaitForExit(300000))
                {
                    try
                    {
                        // Kill throws if the process has already exited, so errors are swallowed
                        // here and the timeout is still reported.
                        process.Kill();
                        process.WaitForExit(1000);
                    }
                    catch
                    {
                    }

                    throw new TimeoutException(StringResolver.GetString(-3914944));
                }

                // Standard error is read only after the process has exited or the wait has passed.
                string errorOutput = process.StandardError.ReadToEnd();
                // Only exit code 0 counts as success; any other code becomes an exception carrying
                // the code and the error text.
                if (process.ExitCode == 0)
                {
                    return RegistryError.Success;
                }

                throw new Exception(string.Format(StringResolver.GetString(-3914861), process.ExitCode, errorOutput));
            }
        }

        // This exception may occur when trying to access a path where the user does not have requested permission.
        catch (UnauthorizedAccessException)
        {
            // Access denial is returned as a code and is not thrown, so the caller records it as
            // the import result.
            return RegistryError.UnauthorizedAccessException;
        }
        catch (Exception e)
        {
            // Every other failure is rewrapped, including the timeout and the quote check.
            // ProcessRegistryImport then turns it into GenericFailure.
            throw new Exception(string.Format(StringResolver.GetString(-3914778), e), e);
        }
    }

    #endregion

    /// <summary>
    /// Clean the used resources.
    /// </summary>
    public void Dispose()
    {
        // Dispose the file transfer clients.
        _downloadClient?.Dispose();
        _cleanupClient?.Dispose();
    }
}
