/*
 * Runs a separate monitor process in this process's session and keeps it connected over a pipe
 * channel, retrying with growing delays when a launch or connection fails. Configure stores the
 * configuration message and starts a long-running worker. Start ends monitoring: it sets the stop
 * event, stops the active pipe and waits for the worker. The worker launches the executable found
 * beside the entry assembly as SYSTEM, sends it the configuration, then passes each detection
 * event it reads to the registered handlers and acknowledges it. IsActive only checks that this
 * executable exists.
 */
using ELLEDEX.Framework.Utils;
using ELLEDEX.Framework.Utils.Native;
using RalleZa;
using RalleZa.CommandHandlers.Management.OperatingSystem.Session;
using RalleZa.Service.Addons.RansomwareProtection.Types;
using RalleZa.Service.Configuration;
using RalleZa.Types;
using System;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using Task = System.Threading.Tasks.Task;

internal sealed class RansomwareMonitor : IRansomwareSession, IDisposable
{
    /// <summary>
    /// Set once a launched process has been sent its configuration, and reset when that connection
    /// ends.
    /// </summary>
    private readonly ManualResetEventSlim connectedEvent = new ManualResetEventSlim();

    /// <summary>
    /// Starts set, so the object counts as stopped until Configure resets it. The worker runs while
    /// it is unset and also uses it as an interruptible delay between retries.
    /// </summary>
    private readonly ManualResetEventSlim stopEvent = new ManualResetEventSlim(true);

    private Task workerTask;

    /// <summary>
    /// Pipe from the latest successful launch. Start uses it to stop the pipe and Dispose uses it
    /// to dispose the pipe.
    /// </summary>
    private IRansomwareMonitor channel;

    private AntiransomwareSetConfigurationMessage configuration;

    private bool disposed;

    private AntiransomwareDetectionHandler detectionHandler;

    private static string GetProductName()
    {
        return GlobalBrandConfig.Instance.PathSafeProductName;
    }

    private static string GetCommandLineFormat()
    {
        return StringResolver.GetString(-3832530) + GlobalBrandConfig.Instance.PathSafeProductName +
               StringResolver.GetString(-3832548) + GetProductName() + StringResolver.GetString(-3832471);
    }

    /// <summary>
    /// Lock-free add. The handler is combined into the current delegate and published with
    /// CompareExchange. If another thread changed the field in between, the loop retries with the
    /// value it now sees, so no concurrent add or remove is lost.
    /// </summary>
    public void AddDetectionHandler(AntiransomwareDetectionHandler handler)
    {
        AntiransomwareDetectionHandler current = this.detectionHandler;
        AntiransomwareDetectionHandler previous;
        do
        {
            previous = current;
            current = Interlocked.CompareExchange<AntiransomwareDetectionHandler>(ref this.detectionHandler, (AntiransomwareDetectionHandler)Delegate.Combine(previous, handler), previous);
        } while (current != previous);
    }

    /// <summary>
    /// Uses the same compare-and-retry pattern with Delegate.Remove. Removing a handler that was
    /// never added leaves the delegate unchanged.
    /// </summary>
    public void RemoveDetectionHandler(AntiransomwareDetectionHandler handler)
    {
        AntiransomwareDetectionHandler current = this.detectionHandler;
        AntiransomwareDetectionHandler previous;
        do
        {
            previous = current;
            current = Interlocked.CompareExchange<AntiransomwareDetectionHandler>(ref this.detectionHandler, (AntiransomwareDetectionHandler)Delegate.Remove(previous, handler), previous);
        } while (current != previous);
    }

    public bool IsActive()
    {
        return IOOperations.FileExists(GetInstallFolder() + StringResolver.GetString(-3832389));
    }

    /// <summary>
    /// The stop event is reset before the worker starts, because the loop exits at once while the
    /// event is set.
    /// </summary>
    public void Configure(AntiransomwareSetConfigurationMessage message)
    {
        this.configuration = message;
        this.stopEvent.Reset();
        this.workerTask = Task.Factory.StartNew(new Action(this.RunWatchdogLoop), TaskCreationOptions.LongRunning);
    }

    /// <summary>
    /// Returns at once if already stopped, which includes the initial state. Otherwise it sets the
    /// event so both worker loops exit, stops the active pipe, then blocks until the worker task
    /// finishes.
    /// </summary>
    public void Start()
    {
        if (this.stopEvent.IsSet)
        {
            return;
        }
        this.stopEvent.Set();
        IRansomwareMonitor activeChannel = this.channel;
        if (activeChannel != null)
        {
            activeChannel.Stop();
        }
        Task task = this.workerTask;
        if (task == null)
        {
            return;
        }
        task.Wait();
    }

    /// <summary>
    /// Folder of the entry assembly, passed through CorrectPath. The monitor executable and service
    /// paths are built by appending to it.
    /// </summary>
    private static string GetInstallFolder()
    {
        string folder = IOOperations.CorrectPath(IOOperations.ExtractPath(Assembly.GetEntryAssembly().Location));
        return folder;
    }

    /// <summary>
    /// Each pass creates a pipe with a fresh GUID-based name, launches the monitor with arguments
    /// naming that pipe, and serves it until stopped or until an exception ends the connection.
    /// Afterwards the process is killed, the pipe disposed, and the worker waits 2^attempt × 500
    /// ms, capped at 100000 ms. So attempt 0 waits 500 ms, attempt 3 waits 4000 ms, and from
    /// attempt 8 (128000 ms) the cap applies.
    /// </summary>
    private void RunWatchdogLoop()
    {
        string installFolder = GetInstallFolder();
        string executablePath = installFolder + StringResolver.GetString(-3832389);
        int sessionId = UserSessionManager.GetCurrentProcessSessionId();
        int attempt = 0;
        ProcessWaitHandle processWaitHandle = null;
        while (!this.stopEvent.IsSet)
        {
            PipeChannel pipe = null;
            // Starts as 0 rather than null. CreateProcessAsSystem overwrites it through its out
            // parameter, and the kill step after the pass acts on whatever value it then holds.
            uint? processId = new uint?(0U);
            try
            {
                string channelId = Guid.NewGuid().ToString(StringResolver.GetString(-3809067));
                pipe = new PipeChannel(GetProductName(), channelId);
                // If the pipe is not active, the pass only logs and falls through to cleanup and
                // the back-off wait.
                if (!pipe.IsActive())
                {
                    TraceLog.Trace(StringResolver.GetString(-3832402), StringResolver.GetString(-3832445), false);
                }
                else
                {
                    // A subfolder of the start path is created if needed. After a failure, or when
                    // the start path is blank, the process is launched with a null working folder
                    // instead.
                    string workingFolder = RuntimeSettings.StartPath;
                    if (!string.IsNullOrWhiteSpace(workingFolder))
                    {
                        try
                        {
                            workingFolder += StringResolver.GetString(-3832359);
                            if (!IOOperations.FolderExist(workingFolder))
                            {
                                IOOperations.CreateFolder(workingFolder);
                            }
                        }
                        catch (Exception ex)
                        {
                            TraceLog.Trace(StringResolver.GetString(-3832402), string.Format(StringResolver.GetString(-3832361), ex), false);
                            workingFolder = null;
                        }
                    }
                    else
                    {
                        workingFolder = null;
                    }
                    string agentIdentifier = GetAgentIdentifier();
                    string servicePath = installFolder + StringResolver.GetString(-3832821);
                    string watchdogArguments = StringResolver.GetString(-3832832) + servicePath + StringResolver.GetString(-3832712);
                    string restartArguments = StringResolver.GetString(-3832832) + servicePath + StringResolver.GetString(-3832723);
                    // The format receives four arguments in this order: agent identifier, pipe
                    // channel id, then the two argument strings built around the service path.
                    string arguments = string.Format(GetCommandLineFormat(), new object[]
                    {
                        agentIdentifier,
                        channelId,
                        watchdogArguments,
                        restartArguments
                    });
                    int errorCode;
                    // The session id of the current process is passed explicitly, so the monitor
                    // runs as SYSTEM in that same session.
                    SafeProcessHandle safeProcessHandle = UserSessionManager.CreateProcessAsSystem(executablePath,
                        out errorCode, out processId, new uint?((uint)sessionId), false, workingFolder, arguments, false, false, false);
                    if (safeProcessHandle.IsInvalid)
                    {
                        TraceLog.Trace(StringResolver.GetString(-3832402),
                            string.Format(StringResolver.GetString(-3832749), executablePath, errorCode),
                            false);
                    }
                    else
                    {
                        // This handle outlives the pass. Once the loop ends, the worker waits on
                        // it and then disposes it.
                        processWaitHandle = new ProcessWaitHandle(safeProcessHandle);
                        // The configuration and an acknowledge are sent before the pipe is
                        // published in channel, so Start only ever stops a pipe whose process has
                        // been configured.
                        pipe.Send(ConfigMessageKind.Configuration, this.configuration);
                        pipe.Send(ConfigMessageKind.Acknowledge, null);
                        this.channel = pipe;
                        this.connectedEvent.Set();
                        // A successful connection resets the back-off, so the wait right after
                        // this connection drops is 500 ms again.
                        attempt = 0;
                        while (!this.stopEvent.IsSet)
                        {
                            // Polls until stopped. Each non-null event goes to a snapshot of the
                            // handler delegate and is then acknowledged, even when no handler is
                            // registered.
                            AntiransomwareDetectionEvent detectionEvent = pipe.GetLastDetectionEvent();
                            if (detectionEvent != null)
                            {
                                AntiransomwareDetectionHandler handler = this.detectionHandler;
                                if (handler != null)
                                {
                                    handler(detectionEvent);
                                }
                                pipe.Send(ConfigMessageKind.Acknowledge, null);
                            }
                        }
                    }
                }
            }
            catch (Exception ex2)
            {
                // Exceptions raised after a stop was requested are not logged.
                if (!this.stopEvent.IsSet)
                {
                    TraceLog.Trace(StringResolver.GetString(-3832402),
                        string.Format(StringResolver.GetString(-3832664), ex2), false);
                }
            }

            // Cleanup runs after every pass, successful or not. Its errors are ignored so the
            // retry loop keeps going.
            this.connectedEvent.Reset();
            try
            {
                if (processId != null)
                {
                    ActionFactory.KillProcess(processId.ToString());
                }

                pipe?.Dispose();
            }
            catch
            {
            }

            this.stopEvent.Wait((int)Math.Min(Math.Pow(2.0, attempt) * 500.0, 100000.0));
            attempt++;
        }

        if (processWaitHandle != null)
        {
            processWaitHandle.WaitOne();
        }

        if (processWaitHandle != null)
        {
            processWaitHandle.Dispose();
        }
    }

    /// <summary>
    /// With no server address, the result is the computer identifier plus a fixed suffix. Otherwise
    /// it joins the computer identifier, a separator and the address, and cuts the result to 75
    /// characters. For example, an 80-character combination keeps only its first 75 characters and
    /// loses the end of the address.
    /// </summary>
    private static string GetAgentIdentifier()
    {
        string serverAddress = ServerAddressResolver.GetServerAddress();
        string computerIdentifier = RuntimeSettings.ComputerIdentifier;
        if (string.IsNullOrEmpty(serverAddress))
        {
            return computerIdentifier + StringResolver.GetString(-3832583);
        }
        string identifier = computerIdentifier + StringResolver.GetString(-3832586) + serverAddress;
        if (identifier.Length > 75)
        {
            identifier = identifier.Remove(75);
        }

        return identifier;
    }

    /// <summary>
    /// Repeat calls do nothing because of the disposed flag. This releases the pipe and both events
    /// but does not stop the worker; Start does that.
    /// </summary>
    protected void Dispose3(bool disposing)
    {
        if (this.disposed)
        {
            return;
        }
        if (disposing)
        {
            IRansomwareMonitor activeChannel = this.channel;
            if (activeChannel != null)
            {
                activeChannel.Dispose();
            }
            ManualResetEventSlim manualResetEventSlim = this.connectedEvent;
            if (manualResetEventSlim != null)
            {
                manualResetEventSlim.Dispose();
            }

            ManualResetEventSlim manualResetEventSlim2 = this.stopEvent;
            if (manualResetEventSlim2 != null)
            {
                manualResetEventSlim2.Dispose();
            }
        }

        this.disposed = true;
    }

    public void Dispose()
    {
        this.Dispose3(true);
        System.GC.SuppressFinalize(this);
    }
}
