/*
 * Runs the per-session desktop process in one of two modes chosen by a command-line argument: a
 * support-request window or a hidden tray form. Main registers branding and tracing, and quits in
 * a non-interactive session or when a mutex named for product, mode and session already exists.
 * Otherwise it initializes the container and resolves the agent callback through Autofac. In tray
 * mode the callback's events drive the shared static trayForm, and a timer repeatedly notifies the
 * agent. Trace output goes to a local file when a flag is set and is relayed to the agent through
 * the callback.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Autofac;
using ELLEDEX.Framework.Utils;
using RalleZa;
using RalleZa.CommandHandlers.Communication;
using RalleZa.CommandHandlers.Management.OperatingSystem.Session;
using RalleZa.Types;
using RalleZa.Types.RebootPrompt;

internal sealed class Program
{
    /// <summary>
    /// Set only in tray mode, and handlers and RelayToAgent check it for null, so in support mode
    /// relaying does nothing.
    /// </summary>
    private static IDesktopAgentCallback agentCallback;
    /// <summary>
    /// Set by OnAgentExit; once true, the poll tick neither notifies the agent nor restarts the
    /// timer.
    /// </summary>
    private static bool isShuttingDown;
    private static TrayIconForm trayForm;
    /// <summary>
    /// Chosen once in Main; it selects the mutex suffix, which form runs and which exit path
    /// OnApplicationExit takes.
    /// </summary>
    private static bool isSupportRequestMode;
    /// <summary>
    /// Created already owned so a second instance's OpenExisting finds it; ReleaseInstanceMutex is
    /// called only on the support-mode exit path.
    /// </summary>
    private static Mutex instanceMutex;
    /// <summary>
    /// Carries icon visibility from CloseTrayForm to the next RunTrayForm; it starts false, so the
    /// first tray form begins with its icon hidden.
    /// </summary>
    private static bool trayWasVisible;
    private static int processId;
    /// <summary>
    /// The first tick comes after 1000 ms; OnPollTimerElapsed raises the interval to 3000 ms, so
    /// every later tick is 3 seconds apart.
    /// </summary>
    private static System.Timers.Timer pollTimer = new System.Timers.Timer(1000d);
    /// <summary>
    /// Stays null until InitializeTraceLog succeeds, and OnTrace checks it before writing.
    /// </summary>
    private static ELLEDEX.Framework.Utils.Log.Simple traceLog = null;

    public Program()
    {
    }

    /// <summary>
    /// Joins publisher, phone, email and website from the brand config with separator strings
    /// between them.
    /// </summary>
    public static string GetContactFooter()
    {
        return GlobalBrandConfig.Instance.PublisherName + StringTable.GetString2(972454814)
            + GlobalBrandConfig.Instance.PhoneSupport + StringTable.GetString2(972454798)
            + GlobalBrandConfig.Instance.EmailSupport + StringTable.GetString2(972454526)
            + GlobalBrandConfig.Instance.Website;
    }

    /// <summary>
    /// The null guard makes repeat calls do nothing, and failures are swallowed. If the log
    /// constructor throws, OnTrace is never subscribed and file logging stays off.
    /// </summary>
    private static void InitializeTraceLog()
    {
        if (traceLog != null)
        {
            return;
        }
        try
        {
            // The log file is placed in the entry assembly's directory.
            string path = IOOperations.CorrectPath(IOOperations.ExtractPath(Assembly.GetEntryAssembly().Location));
            traceLog = new ELLEDEX.Framework.Utils.Log.Simple(path + StringTable.GetString2(972454505), false);
            TraceLog.OnTrace += OnTrace;
            processId = Process.GetCurrentProcess().Id;
        }
        catch
        {
        }
    }

    private static void Main(string[] args)
    {
        // Must run first, because the log text, mutex name and contact footer all read
        // GlobalBrandConfig.Instance.
        GlobalBrandConfig.AddBrandConfig(ProductBrandConfig.GetInstance(), true);
        InitializeTraceLog();
        Log(StringTable.GetString2(972454469) + GlobalBrandConfig.Instance.ProductName + StringTable.GetString2(972454453));
        // A non-interactive session has no desktop to show a tray icon or form in, so the process
        // logs and quits. Mono reports every process as non-interactive, so there the check is not
        // made.
        if (!Environment.UserInteractive && !LocalChannel.IsMono)
        {
            Log(StringTable.GetString2(972454432) + Environment.UserName + StringTable.GetString2(972454624));
            return;
        }
        // Any argument containing the marker selects support mode; null args mean tray mode.
        isSupportRequestMode = args != null && args.Any(arg => arg.Contains(StringTable.GetString2(972454880)));
        // Checked before this instance creates its own mutex, so it does not find itself.
        if (IsAlreadyRunning(isSupportRequestMode))
        {
            Log(StringTable.GetString2(972454596));
            return;
        }
        // Name is product name plus mode suffix plus session id; for example, session 2 in tray
        // mode gets a different name from session 2 in support mode, so each mode can run once per
        // session.
        instanceMutex = new Mutex(true, GlobalBrandConfig.Instance.PathSafeProductName
            + (isSupportRequestMode ? StringTable.GetString2(972454545) : StringTable.GetString2(972454569))
            + Process.GetCurrentProcess().SessionId.ToString());
        try
        {
            Application.ApplicationExit += OnApplicationExit;
            // The container must exist before ServiceScope can resolve the callback on the next
            // line.
            ContainerBootstrap.InitializeContainer();
            IDesktopAgentCallback callback = ServiceScope.GetScope().Resolve<IDesktopAgentCallback>();
            if (!isSupportRequestMode)
            {
                Log(StringTable.GetString2(972454529));
                agentCallback = callback;
                // Only tray mode keeps the callback and subscribes to events. Support mode
                // resolves the callback only so that its support request reaches the agent.
                agentCallback.NotifyStateRefresh();
                Log(StringTable.GetString2(972449129));
                Log(StringTable.GetString2(972449076));
                SubscribeAgentEvents();
                Log(StringTable.GetString2(972449045));
                // Started only after SubscribeAgentEvents has attached the Elapsed handler, so no
                // tick is lost.
                pollTimer.Start();
            }
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            if (isSupportRequestMode)
            {
                // Blocks until the support form closes.
                Application.Run(new SupportRequestForm());
            }
            else
            {
                // Runs a message loop with no main form, so it returns only after
                // Application.Exit; Environment.Exit ends the process without returning.
                RunTrayForm();
            }
        }
        catch (Exception ex)
        {
            // Errors from setup or the message loop are logged and end the application, and the
            // finally below still disposes the scope.
            Log(StringTable.GetString2(972449276) + ex);
            Application.Exit();
        }
        finally
        {
            // The null-conditional covers a scope that was never created because setup failed
            // early.
            ServiceScope.GetScope()?.Dispose();
        }
    }

    /// <summary>
    /// Handles every TraceLog.OnTrace event, including those from Log, so each message can reach
    /// both the file and the agent.
    /// </summary>
    private static void OnTrace(string source, string message)
    {
        if (traceLog != null && AppSettings.IsCachedFlagEnabled())
        {
            try
            {
                // Each line holds the source, this process's id and the message, in the order set
                // by the format string.
                traceLog.Write(string.Format(StringTable.GetString2(972449250), source, processId, message));
            }
            catch
            {
            }
        }
        // Relaying happens whether or not file logging is enabled.
        RelayToAgent(source, message);
    }

    public static void CleanupService()
    {
        try
        {
            RemoteDesktopInterop.Shutdown();
            Log(StringTable.GetString2(972449246));
        }
        catch
        {
        }
    }

    /// <summary>
    /// Closes the tray form, then waits up to 300 one-second attempts (about five minutes) for the
    /// console desktop name to contain a marker. It waits up to 300 more for a named process in
    /// this session, pauses 10 seconds, then switches to the input desktop and restarts the tray
    /// there. Each wait stops early on success and moves on silently when it runs out.
    /// </summary>
    public static void SwitchToUserDesktop()
    {
        try
        {
            CloseTrayForm();
            for (int attempt = 0; attempt < 300; attempt++)
            {
                try
                {
                    if (UserSessionManager.GetConsoleSessionDesktopName().ToLowerInvariant().Contains(StringTable.GetString2(972449206)))
                    {
                        break;
                    }
                    Log(StringTable.GetString2(972449188));
                    Thread.Sleep(TimeSpan.FromSeconds(1d));
                }
                catch
                {
                    Log(StringTable.GetString2(972449161));
                    Thread.Sleep(TimeSpan.FromSeconds(1d));
                }
            }
            int sessionId = Process.GetCurrentProcess().SessionId;
            for (int attempt = 0; attempt < 300; attempt++)
            {
                if (Process.GetProcessesByName(StringTable.GetString2(972453715)).Any(process => process.SessionId == sessionId))
                {
                    break;
                }
                Log(StringTable.GetString2(972448837));
                Thread.Sleep(TimeSpan.FromSeconds(1d));
            }
            // Fixed extra delay after the process appears, before the switch.
            Thread.Sleep(TimeSpan.FromSeconds(10d));
            UserSessionManager.SwitchToInputDesktop(RestartOnInputDesktop);
        }
        catch (Exception ex)
        {
            Log(ex.ToString());
        }
    }

    /// <summary>
    /// Passed to SwitchToInputDesktop as its callback; RunTrayForm blocks in a new message loop on
    /// that desktop.
    /// </summary>
    private static void RestartOnInputDesktop()
    {
        try
        {
            Log(StringTable.GetString2(972454870) + UserSessionManager.GetCurrentThreadDesktopName());
            RunTrayForm();
            Log(StringTable.GetString2(972454834));
        }
        catch (Exception ex)
        {
            Log(ex.ToString());
        }
    }

    private static bool IsAlreadyRunning(bool supportMode)
    {
        return MutexExists(supportMode);
    }

    /// <summary>
    /// Each handler added here has a matching removal in UnsubscribeAgentEvents; keep the two lists
    /// in step, or a handler stays attached after exit.
    /// </summary>
    private static void SubscribeAgentEvents()
    {
        agentCallback.AddSignalHandler(OnAgentExit);
        agentCallback.AddFlagChangedHandler(OnTrayVisibilityChanged);
        agentCallback.AddStateChangedHandler(OnTrayIconRefresh);
        agentCallback.AddStringPairHandler(OnAgentMessage);
        agentCallback.AddNotifyHandler(OnAgentNotify);
        agentCallback.AddPromptHandler(OnAgentPrompt);
        agentCallback.AddSystemTrayMenuHandler(OnTrayMenuSettings);
        agentCallback.AddRebootPromptHandler(OnRebootPrompt);
        WinEventHook.RegisterHook(OnWinEvent);
        pollTimer.Elapsed += OnPollTimerElapsed;
    }

    /// <summary>
    /// The window hook and the timer handler are detached even when agentCallback is null.
    /// </summary>
    private static void UnsubscribeAgentEvents()
    {
        if (agentCallback != null)
        {
            agentCallback.RemoveSignalHandler(OnAgentExit);
            agentCallback.RemoveFlagChangedHandler(OnTrayVisibilityChanged);
            agentCallback.RemoveStateChangedHandler(OnTrayIconRefresh);
            agentCallback.RemoveStringPairHandler(OnAgentMessage);
            agentCallback.RemoveNotifyHandler(OnAgentNotify);
            agentCallback.RemovePromptHandler(OnAgentPrompt);
            agentCallback.RemoveSystemTrayMenuHandler(OnTrayMenuSettings);
            agentCallback.RemoveRebootPromptHandler(OnRebootPrompt);
        }
        WinEventHook.UnregisterHook(OnWinEvent);
        pollTimer.Elapsed -= OnPollTimerElapsed;
    }

    /// <summary>
    /// Stopping on entry and restarting at the end keeps ticks from overlapping when
    /// NotifyShutdownRequested is slow, since System.Timers.Timer raises Elapsed on thread-pool
    /// threads.
    /// </summary>
    private static void OnPollTimerElapsed(object sender, System.Timers.ElapsedEventArgs e)
    {
        pollTimer.Stop();
        if (pollTimer.Interval < 3000d)
        {
            pollTimer.Interval = 3000d;
        }
        try
        {
            if (!isShuttingDown && agentCallback != null)
            {
                agentCallback.NotifyShutdownRequested();
            }
        }
        catch (Exception ex)
        {
            Log(StringTable.GetString2(972448787) + ex);
        }
        // Once shutdown has begun, the timer stays stopped.
        if (!isShuttingDown)
        {
            pollTimer.Start();
        }
    }

    /// <summary>
    /// Support mode only releases the mutex. Tray mode detaches handlers, tells the agent the
    /// session closed and hides the icon, and any exception is logged.
    /// </summary>
    private static void OnApplicationExit(object sender, EventArgs e)
    {
        if (isSupportRequestMode)
        {
            ReleaseInstanceMutex();
            return;
        }
        try
        {
            UnsubscribeAgentEvents();
            if (agentCallback != null)
            {
                agentCallback.NotifySessionClosed();
            }
            trayForm.SetTrayVisible(false);
        }
        catch (Exception ex)
        {
            Log(StringTable.GetString2(972448769) + ex);
        }
    }

    /// <summary>
    /// Every hooked window event logs and calls CleanupService; the event arguments are not used.
    /// </summary>
    private static void OnWinEvent(IntPtr hook, uint eventType, IntPtr hwnd, int objectId, int childId, uint eventThread, uint eventTime)
    {
        Log(StringTable.GetString2(972449012));
        CleanupService();
    }

    /// <summary>
    /// isShuttingDown is set first so an in-flight poll tick does not restart the timer. The scope
    /// is disposed here because Environment.Exit ends the process without returning through Main's
    /// finally; Application.Exit runs only if Environment.Exit throws.
    /// </summary>
    private static void OnAgentExit()
    {
        isShuttingDown = true;
        if (agentCallback != null)
        {
            ServiceScope.GetScope()?.Dispose();
        }
        if (trayForm != null)
        {
            trayForm.SetTrayVisible(false);
        }
        try
        {
            Environment.Exit(0);
        }
        catch
        {
            Application.Exit();
        }
    }

    /// <summary>
    /// Exceptions are logged and not passed back to the agent.
    /// </summary>
    private static void OnTrayVisibilityChanged(bool visible)
    {
        try
        {
            trayForm.SetTrayVisible(visible);
        }
        catch (Exception ex)
        {
            Log(StringTable.GetString2(972449001) + ex);
        }
    }

    /// <summary>
    /// Exceptions are logged and not passed back to the agent.
    /// </summary>
    private static void OnTrayIconRefresh(bool state)
    {
        try
        {
            trayForm.RefreshTrayIcon(state);
        }
        catch (Exception ex)
        {
            Log(StringTable.GetString2(972448984) + ex);
        }
    }

    private static void OnAgentMessage(string title, string message)
    {
        try
        {
            ShowMessage(title, message);
        }
        catch (Exception ex)
        {
            Log(StringTable.GetString2(972448944) + ex);
        }
    }

    private static void OnAgentNotify()
    {
        try
        {
            if (trayForm != null)
            {
                trayForm.RefreshMessage();
            }
        }
        catch (Exception ex)
        {
            Log(StringTable.GetString2(972448940) + ex);
        }
    }

    /// <summary>
    /// When no tray form exists, this throws so the agent sees the failure; errors while showing
    /// the prompt are only logged. OnRebootPrompt and OnTrayMenuSettings follow the same rule.
    /// </summary>
    private static void OnAgentPrompt(string text, bool flag, Action onAccept, Action onDecline)
    {
        if (trayForm == null)
        {
            throw new Exception(StringTable.GetString2(972448927));
        }
        try
        {
            trayForm.RunOnInputDesktop(text, flag, onAccept, onDecline);
        }
        catch (Exception ex)
        {
            Log(StringTable.GetString2(972449609) + ex);
        }
    }

    private static void OnRebootPrompt(RebootPromptSettings settings)
    {
        if (trayForm == null)
        {
            throw new Exception(StringTable.GetString2(972449583));
        }
        try
        {
            trayForm.ShowRebootPrompt(settings);
        }
        catch (Exception ex)
        {
            Log(StringTable.GetString2(972449733) + ex);
        }
    }

    private static void OnTrayMenuSettings(SystemTrayMenuSettings settings)
    {
        if (trayForm == null)
        {
            throw new Exception(StringTable.GetString2(972449696));
        }
        try
        {
            trayForm.RebuildTrayMenu(settings);
        }
        catch (Exception ex)
        {
            Log(StringTable.GetString2(972449368) + ex);
        }
    }

    /// <summary>
    /// Does nothing while no tray form exists.
    /// </summary>
    private static void ShowMessage(string title, string message)
    {
        try
        {
            if (trayForm != null)
            {
                trayForm.ShowMessage(title, message);
            }
        }
        catch (Exception ex)
        {
            Log(StringTable.GetString2(972449337) + ex);
        }
    }

    /// <summary>
    /// Traces under a fixed source, which raises OnTrace, so each message is written to the file
    /// and relayed to the agent. Errors are swallowed so logging never breaks a caller.
    /// </summary>
    private static void Log(string message)
    {
        try
        {
            TraceLog.Trace(StringTable.GetString2(972449320), message, false);
        }
        catch
        {
        }
    }

    /// <summary>
    /// Records icon visibility before hiding the icon, so RunTrayForm can restore it. trayForm
    /// becomes null afterwards, which the null checks in the handlers rely on.
    /// </summary>
    private static void CloseTrayForm()
    {
        try
        {
            trayWasVisible = trayForm.IsIconVisible();
            trayForm.SetTrayVisible(false);
            trayForm.Close();
            trayForm.Dispose();
            trayForm = null;
        }
        catch (Exception ex)
        {
            Log(StringTable.GetString2(972449280) + ex);
        }
    }

    /// <summary>
    /// Show then Hide creates the form's window without leaving it on screen. The icon is then
    /// restored from trayWasVisible, and Application.Run() blocks on this thread.
    /// </summary>
    private static void RunTrayForm()
    {
        try
        {
            trayForm = new TrayIconForm();
            // The user's chat answers go to the agent.
            trayForm.AddActionListener(text => CallbackEvents.RaiseTextRequest(text));
            trayForm.Show();
            trayForm.Hide();
            trayForm.SetTrayVisible(trayWasVisible);
            Application.Run();
        }
        catch (Exception ex)
        {
            Log(StringTable.GetString2(972449534) + ex);
        }
    }

    /// <summary>
    /// OpenExisting throws when no mutex has that name, and any exception counts as not running.
    /// The name must be built exactly as in Main.
    /// </summary>
    private static bool MutexExists(bool supportMode)
    {
        try
        {
            using (Mutex.OpenExisting(GlobalBrandConfig.Instance.PathSafeProductName
                + (supportMode ? StringTable.GetString2(972454545) : StringTable.GetString2(972454569))
                + Process.GetCurrentProcess().SessionId.ToString()))
            {
                return true;
            }
        }
        catch
        {
            return false;
        }
    }

    /// <summary>
    /// Setting the field to null makes a second call do nothing; failures are logged.
    /// </summary>
    private static void ReleaseInstanceMutex()
    {
        try
        {
            if (instanceMutex != null)
            {
                instanceMutex.ReleaseMutex();
                instanceMutex.Close();
                instanceMutex.Dispose();
                instanceMutex = null;
            }
        }
        catch (Exception ex)
        {
            Log(StringTable.GetString2(972449492) + ex);
        }
    }

    /// <summary>
    /// Forwards each trace as a notification only while a callback is held, which happens only in
    /// tray mode.
    /// </summary>
    internal static void RelayToAgent(string source, string message)
    {
        if (agentCallback != null)
        {
            agentCallback.ShowNotification(source, message);
        }
    }
}
