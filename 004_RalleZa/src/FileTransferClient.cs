using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using Task = System.Threading.Tasks.Task;
using RalleZa.Types;
using RalleZa.Types.FileTransfer;
using RalleZa.Types.RD;
using Newtonsoft.Json;

/// <summary>
///     Wraps an instance of HttpClient that is periodically recreated to avoid
///     Socket Exhaustion issue.
/// </summary>
public sealed class FileTransferClient : IDisposable
{
    private readonly TimeSpan httpClientTimeout;

    /// <summary>
    ///     In accordance with Microsoft's guidelines (https://docs.microsoft.com/en-us/xamarin/cross-platform/deploy-test/internet-connectivity?tabs=windows),
    ///     we should not create a new HttpClient per request, and instead should wrap a single instance of an HttpClient
    ///     within a class.
    /// </summary>
    /// <remarks><see cref="recreationInterval"/> fixes a known issue with regard to HttpClient specifically with HTTPS connections.</remarks>
    private HttpClient fileTransferHttpClient;

    /// <summary>
    /// Helps to automatically recreate the client. <see cref="TimeSpan"/> can be configured with <see cref="recreationInterval"/>.
    /// </summary>
    private readonly Timer recreationTimer;

    /// <summary>
    /// Tracks the pending requests so that the client is not recreated while it is in use.
    /// </summary>
    private int concurrentTasks;

    /// <summary>
    /// The amount of time that the http client should be destroyed and recreated. This logic helps to resolve HTTPS issues.
    /// </summary>
    private readonly TimeSpan recreationInterval = TimeSpan.FromHours(3);

    public static readonly TimeSpan OneHourInterval = TimeSpan.FromHours(1);
    public static readonly TimeSpan OneMinuteInterval = TimeSpan.FromMinutes(1);
    private static readonly TimeSpan DelayPollingLongPolling = TimeSpan.FromMinutes(1);

    public FileTransferClient(TimeSpan httpClientTimeout)
    {
        this.httpClientTimeout = httpClientTimeout;

        // The first client is built here because the timer only replaces it after the first full
        // recreationInterval.
        fileTransferHttpClient = GetHttpClient();

        recreationTimer = new Timer((_) =>
        {
            try
            {
                // A read-only compare is used so the swap is skipped whenever any request is in
                // flight; the count can still rise right after this check, so a request may start
                // on the client about to be disposed.
                if (Interlocked.CompareExchange(ref concurrentTasks, 0, 0) == 0)
                {
                    /// See https://stackoverflow.com/questions/38471305/what-does-httpclient-dispose-actually-do
                    var oldHttpClient = fileTransferHttpClient;
                    fileTransferHttpClient = GetHttpClient();
                    oldHttpClient.Dispose();
                }
            }
            catch (Exception exc)
            {
                Console.WriteLine(exc);
                // The exception is rethrown from a timer callback, where nothing awaits it.
                throw;
            }
        }, null, recreationInterval, recreationInterval);
    }

    public async Task<RDScore> QueryScoreAsync(string url)
    {
        HttpResponseMessage response = null;

        // Every public request method increments here and decrements in finally, so the timer sees
        // a nonzero count for the whole request, including failures.
        Interlocked.Increment(ref concurrentTasks);

        try
        {
            var request = new HttpRequestMessage(HttpMethod.Get, url);
            request.Headers.Add("X-MMAgentKey",
                UrlTokenCodec.EncodeTokenParts(new[] { "Test's", Guid.NewGuid().ToString() }));

            // Score is the elapsed time of SendAsync only, which with ResponseContentRead includes
            // reading the body; JSON parsing is excluded.
            var stopwatch = new Stopwatch();

            stopwatch.Start();

            response = await fileTransferHttpClient.SendAsync(request, HttpCompletionOption.ResponseContentRead);

            stopwatch.Stop();

            response.EnsureSuccessStatusCode();

            var jsonContent = await response.Content.ReadAsStringAsync();
            // The anonymous template only fixes the shape; a missing CurrentNumberOfSessions field
            // deserializes to 0, not to the template value 1.
            var content = JsonConvert.DeserializeAnonymousType(jsonContent, new { CurrentNumberOfSessions = 1 });

            return new RDScore
            {
                Uri = url, Score = stopwatch.ElapsedMilliseconds, ActiveSessionCount = content.CurrentNumberOfSessions
            };
        }
        catch (Exception exc)
        {
            MonitorService.LogException(exc);
            // Any failure, including a non-success status or bad JSON, yields null instead of an
            // exception, so callers must handle a null score.
            return null;
        }
        finally
        {
            try { response?.Dispose(); }
            catch (Exception exc)
            {
                TraceLog.Trace("Exception", string.Format("An exception occured in HttpClientHelper.DownloadBlob for UploadBlob::Dispose: {0}", exc), false);
            }

            Interlocked.Decrement(ref concurrentTasks);
        }
    }

    /// <summary>
    /// Throws recoverable exceptions. </summary> <exception cref="FileTransferException"/> <param name="requestUrl">The remote URI to which the binary data should be sent.</param> <param name="authToken">The X-MMAgentKey to set in the request.</param> <param name="filePath">The path of the file to send.</param> <param name="fileName">The file name to report with the request.</param> <returns>A <see cref="Task"/> that represents the asynchronous operation</returns>
    public async Task UploadFileAsync(string requestUrl, string authToken, string filePath, string fileName)
    {
        HttpWebRequest request = (HttpWebRequest)WebRequest.Create(requestUrl);
        request.Method = "POST";
        request.Headers.Add("X-MMAgentKey", authToken);
        // ContentLength is set from the file size because buffering is disabled below; a file
        // whose size changes between this line and the read loop makes the request body length
        // disagree with the header.
        request.ContentLength = new FileInfo(filePath).Length;
        request.ContentType = "application/octet-stream";
        request.Headers.Add("X-MMAgentLogFileName", "filename=" + Uri.EscapeDataString(fileName));
        // With buffering off the body streams straight to the socket instead of being held in
        // memory, which requires the explicit ContentLength.
        request.AllowWriteStreamBuffering = false;

        var responseStreamBuffer = new byte[4096];

        using (var requestStream = await request.GetRequestStreamAsync())
        {
            using (var fileStream = new FileStream(filePath, FileMode.Open, FileAccess.Read))
            {
#pragma warning disable CA1835 // Prefer the 'Memory'-based overloads for 'ReadAsync' and 'WriteAsync'
                int sizeOfNextPacket;
                while ((sizeOfNextPacket = await fileStream.ReadAsync(responseStreamBuffer, 0, responseStreamBuffer.Length)) > 0)
                {
                    await requestStream.WriteAsync(responseStreamBuffer, 0, sizeOfNextPacket);
                    // Flushing every 4096-byte chunk pushes each packet onto the wire as it is
                    // read.
                    await requestStream.FlushAsync();
                }
#pragma warning restore CA1835 // Prefer the 'Memory'-based overloads for 'ReadAsync' and 'WriteAsync'
            }
        }

        using (var response = await request.GetResponseAsync())
        {
            var httpResponse = (HttpWebResponse)response;
            // Any status from 200 to 299 passes; for example 204 gives "204", which starts with
            // "2".
            if (!((int)httpResponse.StatusCode).ToString().StartsWith("2"))
            {
                throw new FileTransferException(string.Format("Response with non-successful http status code {0}", (int)httpResponse.StatusCode), FileTransferErrorType.UnableToCommunicateWithRemoteHost, null);
            }
        }
    }

    /// <summary>
    /// Throws recoverable exceptions. </summary> <exception cref="FileTransferException"/> <param name="url">The URL to receive the file</param> <param name="authToken">The X-MMAgentKey to set in the request.</param> <param name="destinationPath">The path to where the file should be downloaded to.</param> <param name="progressCallback">The action that receives the expected size of the file</param> <returns>A <see cref="Task"/> that represents the asynchronous operation</returns>
    public async Task DownloadFileAsync(string url, string authToken, string destinationPath, Action<int> progressCallback)
    {
        HttpResponseMessage response = null;
        long totalBytesWritten = 0;

        Interlocked.Increment(ref concurrentTasks);

        try
        {
            var request = new HttpRequestMessage(HttpMethod.Get, url);
            request.Headers.Add("X-MMAgentKey", authToken);

            // ResponseHeadersRead returns once headers arrive so the body can be streamed; this
            // matters because MaxResponseContentBufferSize is 4096 and a buffered read of a larger
            // body would fail.
            response = await fileTransferHttpClient.SendAsync(request, HttpCompletionOption.ResponseHeadersRead);
            response.EnsureSuccessStatusCode();

            // The expected size comes from the x-ms-meta-size header, not Content-Length; a
            // missing header throws, and a value above int.MaxValue overflows Convert.ToInt32.
            var contentLength = Convert.ToInt32(response.Headers.GetValues("x-ms-meta-size").First());
            progressCallback(contentLength);
            // Disk space is checked before the file is created, so a shortage fails without
            // leaving a partial file.
            FileUtilities.CheckDiskSpace(destinationPath, contentLength, 10);

            var responseStream = await response.Content.ReadAsStreamAsync();

            // CreateNew throws if the destination already exists, so an earlier file is never
            // overwritten.
            using (var fileStream = new FileStream(destinationPath, FileMode.CreateNew, FileAccess.ReadWrite))
            {
                var responseStreamBuffer = new byte[4096];
                var cancellationTokenSource = new CancellationTokenSource();
                var cancellationToken = cancellationTokenSource.Token;

                try
                {
                    try
                    {
                        while (!cancellationToken.IsCancellationRequested)
                        {
                            Task<int> readTask = responseStream.ReadAsync(responseStreamBuffer, 0, responseStreamBuffer.Length, cancellationToken);

                            /// This delay task is required to check periodically if the stream has been stuck and no exception had been thrown.
                            Task delayTask = Task.Delay(DelayPollingLongPolling, cancellationToken);

                            Task completedTask = await Task.WhenAny(readTask, delayTask);

                            if (ReferenceEquals(completedTask, delayTask))
                            {
                                /// Terminate 'stale' response stream.
                                cancellationTokenSource.Cancel();
                                // Cancelling stops the read and the loop; the byte count below
                                // will then differ from the expected size and the transfer fails.
                                break;
                            }

                            var stream = await readTask;

                            /// If no data has been read, then we have reached the end of the stream.
                            if (stream > 0)
                            {
                                await fileStream.WriteAsync(responseStreamBuffer, 0, stream);
                                await fileStream.FlushAsync();
                                totalBytesWritten += stream;

                                continue;
                            }

                            break;
                        }

                        // A short stream, a stall, or extra bytes all end here as a size mismatch.
                        if (totalBytesWritten != contentLength)
                        {
                            throw new FileTransferException(
                                "The byte count of a file does not match what was written or is expected.",
                                FileTransferErrorType.UnableToCommunicateWithRemoteHost,
                                null);
                        }
                    }
                    catch (Exception exc)
                    {
                        if (exc is FileTransferException) { throw; }

                        // Cancellation maps to OperationAborted; any other error is marked
                        // retryable.
                        throw new FileTransferException(exc.Message, exc is OperationCanceledException ? FileTransferErrorType.OperationAborted : FileTransferErrorType.OperationMayBeRetried, exc);
                    }
                }
                finally
                {
                    cancellationTokenSource.Dispose();

                    // On any mismatch, including exceptions before the loop finished, the handle
                    // is closed first so the partial file can be deleted.
                    if (totalBytesWritten != contentLength)
                    {
                        fileStream.Dispose();
                        FileUtilities.DeleteIfExists(destinationPath, true);
                    }
                }
            }
        }
        finally
        {
#pragma warning disable CA1031 // Do not catch general exception types
            try { response?.Dispose(); }
            catch (Exception exc)
            {
                TraceLog.Trace("Exception", string.Format("An exception occured in HttpClientHelper.DownloadBlob for UploadBlob::Dispose: {0}", exc), false);
            }
#pragma warning restore CA1031 // Do not catch general exception types

            Interlocked.Decrement(ref concurrentTasks);
        }
    }

    /// <summary>
    /// Throws recoverable exceptions. </summary> <param name="url">The URL of the transfer</param> <param name="authToken">The X-MMAgentKey to set in the request.</param> <param name="errorType">The <see cref="FileTransferErrorType"/> to send with the request.</param> <param name="ignoreErrors">Iff true, failures of the request are rethrown to the caller.</param> <returns>A <see cref="Task"/> that represents the asynchronous operation</returns>
    public async Task DeleteTransferAsync(string url, string authToken, FileTransferErrorType errorType, bool ignoreErrors)
    {
        Interlocked.Increment(ref concurrentTasks);

        HttpResponseMessage response = null;

        try
        {
            var request = new HttpRequestMessage(HttpMethod.Delete, url);
            request.Headers.Add("X-MMAgentKey", authToken);
            request.Headers.Add($"x-mm-file-transfer-error-type", ((int)errorType).ToString());

            response = await fileTransferHttpClient.SendAsync(request, HttpCompletionOption.ResponseContentRead);
            response.EnsureSuccessStatusCode();
        }
        catch
        {
            // Despite the parameter name, errors propagate only when ignoreErrors is true; when
            // false, failures are swallowed.
            if (ignoreErrors) { throw; }
        }
        finally
        {
            try { response?.Dispose(); }
            catch (Exception exc)
            {
                TraceLog.Trace("Exception", string.Format("An exception occured in HttpClientHelper.DownloadBlob for UploadBlob::Dispose: {0}", exc), false);
            }

            Interlocked.Decrement(ref concurrentTasks);
        }
    }

    public void Dispose()
    {
        try
        {
            fileTransferHttpClient?.Dispose();
            recreationTimer?.Dispose();
        }
        catch (Exception exc)
        {
            MonitorService.LogException(exc);
        }
    }

    /// <summary>
    /// MaxResponseContentBufferSize of 4096 limits buffered reads, so only small JSON responses can
    /// use ResponseContentRead.
    /// </summary>
    private HttpClient GetHttpClient() => new HttpClient { Timeout = httpClientTimeout, MaxResponseContentBufferSize = 4096 };
}
