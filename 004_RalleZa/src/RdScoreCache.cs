using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using RalleZa.Types.RD;

/// <summary>
/// Gathers file transfer scores from the relay addresses, keeps them for 30 minutes and reports them to the server.
/// </summary>
public sealed class RdScoreCache : IDisposable
{
    /// <summary>
    /// Lifetime of the client's active session count cache.
    /// </summary>
    private static readonly TimeSpan ActiveSessionCountCacheTime = TimeSpan.FromSeconds(15);
    private readonly RelayAddressCache _relayAddressCache = new RelayAddressCache();
    private readonly FileTransferClient _fileTransferClient = new FileTransferClient(ActiveSessionCountCacheTime);

    private IEnumerable<RDScore> _fileTransferScores;
    private DateTime? _lastScoreCaptureTime;
    private Task _reporterTask;
    private readonly object _lockObj = new object();

    /// <summary>
    /// Gathers the file transfer scores in the background and reports them to the server.
    /// </summary>
    public void StartPublishing() =>
        Task.Run(OnTimeReporter);


    /// <summary>
    /// Gathers the file transfer scores in the background without reporting them.
    /// </summary>
    public void StartFetching() =>
        Task.Run(FetchFileTransferScores);


    private async Task SetFileTransferScore()
    {
        var fileTransferScores = await GetFileTransferScores();
        var requestManager = MonitorService.GetInstance().GetRequestManager2();
        requestManager.SetFileTransferScores(fileTransferScores.ToArray());
        // Set only after a successful report; if reporting throws, the next call refreshes again.
        _lastScoreCaptureTime = DateTime.Now;
    }


    /// <summary>
    /// Returns the cached file transfer scores, refreshing them first if they are older than 30 minutes and no refresh is running.
    /// </summary>
    private async Task<IEnumerable<RDScore>> GetFileTransferScores()
    {
        // The lock makes sure only one refresh starts at a time; callers that arrive during a
        // refresh await the same running task.
        lock (_lockObj)
        {
            if (NullCheckLastCaptureTime() && !IsTransferScoreUpdating())
            {
                _reporterTask = RefreshFileTransferScores();
            }
        }

        // Awaited outside the lock, since a lock cannot span an await.
        await _reporterTask;
        return _fileTransferScores;
    }


    /// <summary>
    /// Queries the score of every relay address, at most five at a time, and keeps those with active sessions.
    /// </summary>
    private async Task RefreshFileTransferScores()
    {
        IEnumerable<string> relayAddresses = await _relayAddressCache.GetRelayAddressesAsync();
        var tasks = new List<Task>();
        var scores = new List<RDScore>();
        using (var throttle = new SemaphoreSlim(5))
        {
            foreach (string relayAddress in relayAddresses)
            {
                // Wait blocks the calling thread until a slot frees up, which caps in-flight
                // queries at five.
                throttle.Wait();
                tasks.Add(Task.Run(async () =>
                {
                    try
                    {
                        RDScore score = await _fileTransferClient.QueryScoreAsync(relayAddress);
                        lock (scores)
                        {
                            scores.Add(score);
                        }
                    }
                    finally
                    {
                        // Released in finally so a failing query never uses up a slot for good;
                        // the failure still faults WhenAll and the refresh.
                        throttle.Release();
                    }
                }));
            }

            await Task.WhenAll(tasks);
        }

        // Deferred query: the filter runs again on each enumeration. Null scores and those with
        // zero score or zero sessions are dropped.
        _fileTransferScores = scores.Where(e => e is {Score: > 0, ActiveSessionCount: > 0});
    }


    /// <summary>
    /// True when nothing has been captured yet or the last capture is over 30 minutes old. Only
    /// SetFileTransferScore sets the time, so fetching alone refreshes on every call.
    /// </summary>
    private bool NullCheckLastCaptureTime() =>
        _lastScoreCaptureTime == null || _lastScoreCaptureTime.Value.AddMinutes(30) < DateTime.Now;


    /// <summary>
    /// A null task counts as not updating.
    /// </summary>
    private bool IsTransferScoreUpdating() =>
        _reporterTask?.IsCompleted == false;


    /// <inheritdoc />
    public void Dispose()
    {
        try
        {
            _fileTransferClient?.Dispose();
            // Task.Dispose throws if the task is still running; the catch below logs that case.
            _reporterTask?.Dispose();
        }
        catch (Exception e)
        {
            MonitorService.LogException(e);
        }
    }


    /// <summary>
    /// Exceptions are logged here because the task returned by Task.Run is never observed.
    /// </summary>
    private async Task OnTimeReporter()
    {
        try
        {
            await SetFileTransferScore();
        }
        catch (Exception e)
        {
            MonitorService.LogException(e);
        }
    }


    private async Task FetchFileTransferScores()
    {
        try
        {
            await GetFileTransferScores();
        }
        catch (Exception e)
        {
            MonitorService.LogException(e);
        }
    }
}
