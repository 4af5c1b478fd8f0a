/*
 * Keeps an addon manager process running. A background thread asks ActionFactory once a minute to
 * start the manager in the service session, and StatusCallback subscribers are raised each time a
 * start succeeds after the first one. Start creates or restarts that thread. WaitForAddonManager
 * also makes an immediate start attempt, then polls until the process runs and accepts an
 * AddonsClient connection. Stop and Dispose end the thread, ask the manager to stop, and kill it
 * if it is still running after about 2.5 seconds. The isWatching, isDisposed, recoveryPending and
 * hasStarted flags are shared between callers and the watch thread.
 */
using global::System;
using global::System.Threading;

public sealed class AddonManagerWatchdog : global::System.IDisposable
{
    /// <summary>
    /// Multicast list of subscribers. It is changed only by the compare-and-swap loops in Subscribe
    /// and Unsubscribe, so concurrent callers do not overwrite each other's changes.
    /// </summary>
    private AddonManagerWatchdog.StatusCallback statusChanged;
    private bool isWatching;
    /// <summary>
    /// Set while TryRecover runs, so an overlapping call from WaitForAddonManager or the watch loop
    /// returns false instead of starting a second attempt.
    /// </summary>
    private bool recoveryPending;
    /// <summary>
    /// False until the first successful start. That first success is not reported; every later
    /// success is reported to subscribers.
    /// </summary>
    private bool hasStarted;
    private global::System.Threading.Thread watchThread;
    private bool isDisposed;

    public AddonManagerWatchdog()
    { 
    }

    /// <summary>
    /// Builds the combined delegate from a snapshot and stores it only if the field still holds
    /// that snapshot. If another thread changed the field meanwhile, CompareExchange returns the
    /// newer value and the loop retries from it.
    /// </summary>
    public void Subscribe(AddonManagerWatchdog.StatusCallback callback)
    {
        AddonManagerWatchdog.StatusCallback current = this.statusChanged;
        AddonManagerWatchdog.StatusCallback expected;
        do
        {
            expected = current;
            AddonManagerWatchdog.StatusCallback combined = (AddonManagerWatchdog.StatusCallback)global::System.Delegate.Combine(expected, callback);
            current = global::System.Threading.Interlocked.CompareExchange(ref this.statusChanged, combined, expected);
        }
        while ((object)current != (object)expected);
    }

    /// <summary>
    /// Uses the same retry loop as Subscribe, with Delegate.Remove. Removing a callback that is not
    /// subscribed leaves the list as it was, and removing the last one leaves the field null.
    /// </summary>
    public void Unsubscribe(AddonManagerWatchdog.StatusCallback callback)
    {
        AddonManagerWatchdog.StatusCallback current = this.statusChanged;
        AddonManagerWatchdog.StatusCallback expected;
        do
        {
            expected = current;
            AddonManagerWatchdog.StatusCallback remaining = (AddonManagerWatchdog.StatusCallback)global::System.Delegate.Remove(expected, callback);
            current = global::System.Threading.Interlocked.CompareExchange(ref this.statusChanged, remaining, expected);
        }
        while ((object)current != (object)expected);
    }

    /// <summary>
    /// Does nothing after Dispose. Errors while starting the thread are traced, not thrown.
    /// </summary>
    public void Start()
    {
        if (this.isDisposed)
        {
            return;
        }
        try
        {
            this.SetWatching(enable: true);
        }
        catch (global::System.Exception ex)
        {
            AddonManagerWatchdog.WriteException(ex);
        }
    }

    /// <summary>
    /// Unlike Start, this runs even after isDisposed is set; Dispose depends on that to shut down.
    /// </summary>
    public void Stop()
    {
        try
        {
            AddonManagerWatchdog.WriteTrace(global::StringResolver.GetString(-3801121));
            this.StopAddonManager();
        }
        catch (global::System.Exception ex)
        {
            AddonManagerWatchdog.WriteException(ex);
        }
    }

    /// <summary>
    /// Blocks for up to about timeoutSeconds, polling every 2 seconds, and returns without error on
    /// timeout. The value is raised to at least 2, and the loop runs timeoutSeconds / 2 times: 7
    /// gives 3 polls, or up to about 6 seconds of sleep plus connection attempts.
    /// </summary>
    public void WaitForAddonManager(int timeoutSeconds)
    {
        if (this.isDisposed)
        {
            throw new global::System.Exception(global::StringResolver.GetString(-3801139));
        }
        if (timeoutSeconds < 2)
        {
            timeoutSeconds = 2;
        }
        // Start keeps the background loop running, and TryRecover makes a start attempt now
        // instead of waiting up to a minute for the loop.
        this.Start();
        this.TryRecover();
        for (int attempt = 0; attempt < timeoutSeconds / 2; attempt++)
        {
            if (!global::RalleZa.Service.Configuration.ActionFactory.IsAddonManagerRunning())
            {
                global::System.Threading.Thread.Sleep(global::System.TimeSpan.FromSeconds(2.0));
                continue;
            }
            try
            {
                // Being able to open and dispose a connection counts as ready. Any exception
                // counts as not ready yet and leads to another 2-second wait.
                using (global::AddonsClient.CreateConnected()) { }
            }
            catch
            {
                global::System.Threading.Thread.Sleep(global::System.TimeSpan.FromSeconds(2.0));
                continue;
            }
            break;
        }
    }

    /// <summary>
    /// isDisposed is set first so the watch loop exits at its next check and later Start or
    /// WaitForAddonManager calls are refused.
    /// </summary>
    public void Dispose()
    {
        this.isDisposed = true;
        AddonManagerWatchdog.WriteTrace(global::StringResolver.GetString(-3801585));
        this.Stop();
    }

    /// <summary>
    /// With enable true, creates a new thread when there is none or the previous one has ended, and
    /// starts a thread that is still unstarted; a running thread is left alone. With enable false,
    /// clears isWatching, aborts the thread and drops the reference.
    /// </summary>
    private void SetWatching(bool enable)
    {
        try
        {
            if (enable)
            {
                // Set before the thread starts so WatchLoop's while condition holds on its first
                // check.
                this.isWatching = true;
                if (this.watchThread == null || this.watchThread.ThreadState == global::System.Threading.ThreadState.Aborted || this.watchThread.ThreadState == global::System.Threading.ThreadState.Stopped)
                {
                    AddonManagerWatchdog.WriteTrace(global::StringResolver.GetString(-3801488));
                    this.watchThread = new global::System.Threading.Thread(new global::System.Threading.ThreadStart(this.WatchLoop));
                    this.watchThread.Name = global::StringResolver.GetString(-3801535);
                    this.watchThread.Start();
                    AddonManagerWatchdog.WriteTrace(global::StringResolver.GetString(-3801427));
                }
                else if (this.watchThread.ThreadState == global::System.Threading.ThreadState.Unstarted)
                {
                    AddonManagerWatchdog.WriteTrace(global::StringResolver.GetString(-3801488));
                    this.watchThread.Start();
                    AddonManagerWatchdog.WriteTrace(global::StringResolver.GetString(-3801427));
                }
            }
            else
            {
                this.isWatching = false;
                if (this.watchThread != null)
                {
                    AddonManagerWatchdog.WriteTrace(global::StringResolver.GetString(-3801351));
                    this.watchThread.Abort();
                    this.watchThread = null;
                    AddonManagerWatchdog.WriteTrace(global::StringResolver.GetString(-3801398));
                }
            }
        }
        catch (global::System.Exception ex)
        {
            AddonManagerWatchdog.WriteException(ex);
        }
    }

    /// <summary>
    /// Runs on the watch thread, making one TryRecover attempt per minute until isWatching is
    /// cleared or the object is disposed. The abort from SetWatching(false) is swallowed; any other
    /// exception is traced and ends the loop.
    /// </summary>
    private void WatchLoop()
    {
        try
        {
            while (this.isWatching)
            {
                if (this.isDisposed)
                {
                    return;
                }
                // The result is discarded; subscriber notification already happens inside
                // TryRecover.
                _ = this.TryRecover();
                global::System.Threading.Thread.Sleep(global::System.TimeSpan.FromMinutes(1.0));
            }
        }
        catch (global::System.Threading.ThreadAbortException)
        {
        }
        catch (global::System.Exception ex)
        {
            AddonManagerWatchdog.WriteException(ex);
        }
    }

    /// <summary>
    /// Returns true only when the start call reports success. It returns false when another attempt
    /// is in progress or an exception was traced. The finally block clears recoveryPending on every
    /// path, including the return of started.
    /// </summary>
    private bool TryRecover()
    {
        if (this.recoveryPending)
        {
            return false;
        }
        this.recoveryPending = true;
        try
        {
            // The trace delegate is created once and cached in a static holder, so every attempt
            // passes the same instance.
            global::System.Action<string> traceAction = AddonManagerWatchdog.TraceActionHolder.traceAction;
            if (traceAction == null)
            {
                traceAction = new global::System.Action<string>(AddonManagerWatchdog.WriteTrace);
                AddonManagerWatchdog.TraceActionHolder.traceAction = traceAction;
            }
            bool started = global::RalleZa.Service.Configuration.ActionFactory.StartAddonManagerInServiceSession(traceAction, true);
            if (started)
            {
                if (!this.hasStarted)
                {
                    this.hasStarted = true;
                }
                else
                {
                    // A subscriber that throws ends up in the catch below and is traced; the
                    // method then returns false even though the start succeeded.
                    this.NotifySubscribers();
                }
            }
            return started;
        }
        catch (global::System.Exception ex)
        {
            AddonManagerWatchdog.WriteException(ex);
        }
        finally
        {
            this.recoveryPending = false;
        }
        return false;
    }

    /// <summary>
    /// Ending the thread and sending the client Stop happen only while watching; the wait-and-kill
    /// part always runs. It checks up to 5 times, 500 ms apart, and kills the process if it is
    /// still running. All exceptions are swallowed, so Stop and Dispose do not throw from here.
    /// </summary>
    private void StopAddonManager()
    {
        if (this.isWatching)
        {
            try
            {
                this.SetWatching(enable: false);
            }
            catch
            {
            }
            try
            {
                using (global::AddonsClient client = global::AddonsClient.CreateConnected())
                {
                    client.Stop();
                }
            }
            catch
            {
            }
        }
        try
        {
            for (int i = 0; i < 5; i++)
            {
                if (!global::RalleZa.Service.Configuration.ActionFactory.IsAddonManagerRunning())
                {
                    break;
                }
                global::System.Threading.Thread.Sleep(500);
            }
            if (global::RalleZa.Service.Configuration.ActionFactory.IsAddonManagerRunning())
            {
                global::RalleZa.Service.Configuration.ActionFactory.KillAddonManager();
            }
        }
        catch
        {
        }
    }

    /// <summary>
    /// Callbacks run on whichever thread called TryRecover: the watch thread or a
    /// WaitForAddonManager caller.
    /// </summary>
    private void NotifySubscribers()
    {
        if (this.statusChanged != null)
        {
            this.statusChanged();
        }
    }

    private static void WriteTrace(string message)
    {
        global::RalleZa.Types.TraceLog.Trace(global::StringResolver.GetString(-3802842), message, false);
    }

    /// <summary>
    /// A null exception is ignored. Otherwise the full ToString, including the stack trace, goes to
    /// the trace log.
    /// </summary>
    private static void WriteException(global::System.Exception ex)
    {
        if (ex == null)
        {
            return;
        }
        AddonManagerWatchdog.WriteTrace(ex.ToString());
    }

    private static class TraceActionHolder
    {
        public static global::System.Action<string> traceAction;
    }

    /// <summary>
    /// Parameterless callback raised when a start succeeds after the first successful start.
    /// </summary>
    public delegate void StatusCallback();
}
