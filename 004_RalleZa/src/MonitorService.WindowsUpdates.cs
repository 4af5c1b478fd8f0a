/*
 * Connects the service to Windows Update and several side features. Update commands enter through
 * HandleRequest2. It parses the flag and GUID arguments and hands off to helpers, and each helper
 * first calls EnsureWindowsUpdatesReady. That method resolves the update component from the
 * Autofac scope once, keeps it in the shared windowsUpdates field, and wires its events to
 * notifications, reboot scheduling and state reporting. Results go back through requestManager.
 * The rest of the file holds small accessors, discovery and deployment handlers, and a nested host
 * that installs the endpoint backup agent and reports its status from its own child lifetime
 * scope.
 */
using Autofac;
using RalleZa.CommandHandlers.Automation;
using RalleZa.Common.Logging;
using RalleZa.CommonWrapper.Helpers;
using RalleZa.Service.Configuration;
using RalleZa.Service.Configuration.Communication;
using RalleZa.Service.Configuration.Discovery.Interfaces;
using RalleZa.Service.Configuration.Integration.Obvenia.EndpointBackup;
using RalleZa.Service.Configuration.Interfaces;
using RalleZa.Service.Configuration.Management.WSUS;
using RalleZa.Service.Configuration.Models;
using RalleZa.Service.Configuration.Networking.Virtualization;
using RalleZa.Service.Configuration.Profiles;
using RalleZa.Service.Configuration.Recording;
using RalleZa.Types;
using RalleZa.Types.Addons.OSPatch.WindowsUpdates;
using RalleZa.Types.Deployment;
using RalleZa.Types.Discovery;
using RalleZa.Types.Integrations.Obvenia.EndpointBackup;
using RalleZa.Types.Unexpected;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.ServiceProcess;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Task = System.Threading.Tasks.Task;
using CheckForUpdatesOptions = RalleZa.Service.Configuration.WindowsUpdates.CheckForUpdatesOptions;
using UpdateStateChangedEventArgs = RalleZa.Service.Configuration.WindowsUpdates.UpdateStateChangedEventArgs;

public sealed partial class MonitorService : ServiceBase, IRuleChecker, INotificationFilter, IErrorReporter, ICommandService, IDisposable
{
    private void ResolvePatchHistoryService()
    {
        // OnUpdateStateChanged reads this field, so this must run before any update state event
        // arrives, or that handler fails and flags the event as not handled.
        this.patchHistoryService = lifetimeScope.Resolve<IPatchManagementHistoryService>();
    }

    private void HandleRequest2(Request e)
    {
        // The && stops IsUpdateServiceAvailable from running when the component could not be
        // resolved, because that method reads windowsUpdates without a null check.
        var isWUServiceEnabledOrSupported = EnsureWindowsUpdatesReady() && IsUpdateServiceAvailable();
        // The request is dropped only when updates are unusable and the command is also missing
        // from allowedCommands. An allowed command still runs when updates are unusable, but the
        // service is not enabled first.
        if (!isWUServiceEnabledOrSupported & !allowedCommands.Contains(e.Command))
        {
            LogMessage(string.Format(StringResolver.GetString(-3903422), e.Command));
            return;
        }

        if (isWUServiceEnabledOrSupported)
        {
            // The Windows Update service is enabled before every command, so a service that was
            // turned off gets switched back on whenever a command is handled.
            windowsUpdates.EnableWindowsUpdateService();
        }

        switch (e.Command)
        {
            case Command.WIN_UPDATES_GET_STATUS:
                ReportWindowsUpdateStatus();
                return;
            case Command.WIN_UPDATES_CHECK_IMPORTANT:
                (bool, bool) parameters = ParseFlags(e.Arguments);
                bool optional = parameters.Item1;
                bool important = parameters.Item2;
                StartUpdatesCheck(optional, important, false, false);
                return;
            case Command.WIN_UPDATES_DOWNLOAD:
                parameters = ParseFlags(e.Arguments);
                optional = parameters.Item1;
                important = parameters.Item2;

                StartUpdatesCheck(optional, important, true, false);
                return;
            case Command.WIN_UPDATES_DOWNLOAD_AND_INSTALL:
                parameters = ParseFlags(e.Arguments);
                optional = parameters.Item1;
                important = parameters.Item2;
                StartUpdatesCheck(optional, important, true, true);
                return;
            case Command.WIN_UPDATES_INSTALL_UPDATES:
                // An empty or blank argument string gives an empty list, and InstallUpdates then
                // installs every update instead of a selection.
                List<string> guids = SplitArguments(e.Arguments);
                InstallUpdates(guids);
                return;
            case Command.WIN_UPDATES_HIDE_UPDATE:
                string updateGuid = e.Arguments;
                HideUpdate(updateGuid);
                return;
            case Command.WIN_UPDATES_SEND_STATUS:
                // GetWindowsUpdates returns null when the component cannot be resolved, and the
                // null-conditional then skips the call.
                GetWindowsUpdates()?.EmitUpdatesState();
                // Commands that match no case fall through and do nothing.
                return;
        }

        (bool, bool) ParseFlags(string arguments)
        {
            // Position 0 is the optional flag and position 1 is the important flag, and only the
            // character '1' means true. For example, "10" gives (true, false), "1" gives (true,
            // true) because important defaults to on, and "x1" gives (false, true).
            bool first = false;
            bool second = true;
            if (!string.IsNullOrWhiteSpace(e.Arguments) && arguments.Length > 0)
            {
                first = arguments[0] == '1';
            }
            if (!string.IsNullOrWhiteSpace(e.Arguments) && arguments.Length > 1)
            {
                second = arguments[1] == '1';
            }
            return (first, second);
        }
    }

    private void CheckForUpdatesIfDue()
    {
        if (!EnsureWindowsUpdatesReady())
        {
            return;
        }

        // For example, if the last check ran at 10:00, a call at 12:59 gives 2.98 hours and is
        // skipped, while a call at 13:00 runs the check.
        bool checkWU =
             // WU was never triggered.
             !lastUpdateCheck.HasValue
             // At least every 3 hours (just check, no configuration is applied).
             || (DateTime.Now - lastUpdateCheck.Value).TotalHours >= 3d;
        // IsUpdateServiceAvailable is safe to call here because EnsureWindowsUpdatesReady has just
        // succeeded.
        checkWU &= IsUpdateServiceAvailable();
        // The environment does not override the configuration settings.
        checkWU &= !RuntimeSettings.DisableAutomaticWindowsUpdateChecks;

        if (!checkWU)
        {
            return;
        }

        windowsUpdates.EnableWindowsUpdateService();

        try
        {
            CheckForUpdatesOptions options = new CheckForUpdatesOptions
            {
                Install = false,
                Restart = false,
                AllRecommended = false,
                ImportantOrCritical = true
            };
            // This automatic check only searches for important and critical updates and never
            // installs or restarts.
            windowsUpdates.BeginUpdatesCheck(options);

            // The timestamp is stored only after BeginUpdatesCheck returns without throwing, so a
            // failed start is tried again on the next call instead of waiting three hours.
            lastUpdateCheck = DateTime.Now;
        }
        catch (Exception e)
        {
            LogException(e);
        }
    }

    /// <summary>
    /// Unlike the timed check, this runs on demand with no three-hour limit and passes the caller's
    /// install and restart choices through unchanged.
    /// </summary>
    private void StartUpdatesCheck(bool optional, bool important, bool install = false, bool restart = false)
    {
        if (!EnsureWindowsUpdatesReady())
        {
            return;
        }

        try
        {
            CheckForUpdatesOptions options = new CheckForUpdatesOptions()
            {
                Install = install,
                Restart = restart,
                AllRecommended = optional,
                ImportantOrCritical = important
            };
            windowsUpdates.BeginUpdatesCheck(options);

            // Status is reported right after the check begins, so the server first sees the state
            // at that moment and not the result of the check.
            ReportWindowsUpdateStatus();
        }
        catch (Exception e)
        {
            LogException(e);
        }
    }

    private void InstallUpdates(List<string> guids)
    {
        if (!EnsureWindowsUpdatesReady())
        {
            return;
        }

        try
        {
            if (guids == null || guids.Count == 0)
            {
                // A null or empty selection installs all updates.
                windowsUpdates.InstallAllUpdates(false);
            }
            else
            {
                windowsUpdates.InstallSelectedUpdatesAsync(guids);
            }

            ReportWindowsUpdateStatus();
        }
        catch (Exception e)
        {
            LogException(e);
        }
    }

    private void HideUpdate(string guid)
    {
        if (!EnsureWindowsUpdatesReady())
        {
            return;
        }

        try
        {
            // The call is not awaited, so only exceptions thrown while starting it reach this
            // catch.
            windowsUpdates.HideUpdateAsync(guid, null, false);
        }
        catch (Exception e)
        {
            LogException(e);
        }
    }

    private void ReportWindowsUpdateStatus()
    {
        if (!EnsureWindowsUpdatesReady())
        {
            return;
        }

        try
        {
            WUStatus wuStatus = windowsUpdates.GetStatus();
            requestManager.SetWUUpdatesStatus(wuStatus);
        }
        catch (Exception e)
        {
            LogException(e);
        }
    }

    /// <summary>
    /// Resolves the component lazily and subscribes its events only on the first successful
    /// resolution. Later calls return true at once, so the handlers are never added twice. If
    /// Resolve throws, the field stays null, false is returned, and the next call tries again.
    /// </summary>
    private bool EnsureWindowsUpdatesReady()
    {
        try
        {
            if (windowsUpdates != null)
            {
                return true;
            }

            windowsUpdates = lifetimeScope.Resolve<IWindowsUpdates>();

            // The handler gets the count of optional updates and the count of important updates.
            // It builds one notification per Windows Updates configuration that has something to
            // show.
            windowsUpdates.OnCriticalOrImportantUpdatesAvailable += (optional, important) =>
            {
                var configurations = RuntimeSettings.GetWindowsUpdatesConfiguration();
                foreach (var config in configurations)
                {
                    // A configuration that ignores important updates treats their count as zero.
                    // With optional = 0 and important = 2, such a configuration sends nothing.
                    var importantToUse = config.IgnoreImportant ? 0 : important;

                    if (optional + importantToUse > 0) // Only show if there are optional or critical updates
                    {
                        // The base priority is Critical when optional updates exist and Warning
                        // otherwise. It is passed to the configuration, which returns the priority
                        // that is actually used.
                        var priority = config.GetWindowsUpdatesNotificationPriority(optional > 0 ? NotificationPriority.Critical : NotificationPriority.Warning);
                        var notification = NotificationsHelpers.CreateNotification(
                            NotificationType.WINDOWS_UPDATES_AVAILABLE,
                            priority,
                            config.Metadata);

                        // The template depends on which counts are nonzero: both counts, only the
                        // optional count, or only the important count.
                        if (optional > 0)
                        {
                            // We might have important
                            if (importantToUse > 0)
                            {
                                var message = new NotificationMessage(NotificationTemplate.WINDOWS_UPDATES_AVAILABLE_IMPORTANT_OPTIONAL,
                                        optional.ToString(),
                                        importantToUse.ToString(),
                                        RuntimeSettings.ComputerName,
                                        RuntimeSettings.GroupName);

                                notification.AddTitle(message);
                                notification.AddMessage(message);
                            }
                            else
                            {
                                var message = new NotificationMessage(NotificationTemplate.WINDOWS_UPDATES_AVAILABLE_IMPORTANT,
                                        optional,
                                        optional.ToString(),
                                        RuntimeSettings.ComputerName,
                                        RuntimeSettings.GroupName);

                                notification.AddTitle(message);
                                notification.AddMessage(message);
                            }

                        }
                        else if (importantToUse > 0) // Only important
                        {
                            var important_message = new NotificationMessage(NotificationTemplate.WINDOWS_UPDATES_AVAILABLE_OPTIONAL,
                                    importantToUse,
                                    importantToUse.ToString(),
                                    RuntimeSettings.ComputerName,
                                    RuntimeSettings.GroupName);

                            notification.AddTitle(important_message);
                            notification.AddMessage(important_message);
                        }

                        // The second argument is false on every notification call in this file.
                        ShouldNotify(notification, false);
                    }
                }
            };

            windowsUpdates.OnRebootRequest += () =>
            {
                string Msg = StringResolver.GetString(-3902679);
                // The restart time shown to users is now plus TIMEOUT. For example, a request at
                // 14:00:00 announces 14:05:00 and schedules a restart in 300 seconds.
                DateTime restart = DateTime.Now;
                const int TIMEOUT = 5; // Minutes
                restart = restart.AddMinutes(TIMEOUT);
                DataFactory.SendMessageToAllLoggedInUsers(Msg + restart.ToLongTimeString() + StringResolver.GetString(-3902594));
                ScheduleRestart(TIMEOUT * 60); // ScheduleRestart requires seconds
            };

            windowsUpdates.OnRebootPending += NotifyRebootPending;

            windowsUpdates.OnUpdatesInstallationFinished += () =>
            {
                // The flag is only ever set to true here. A finished installation that needs no
                // reboot leaves any earlier value unchanged.
                if (OSPatchAddon.IsRebootRequired())
                {
                    RuntimeSettings.PatchingCanRebootOnSchedule = true;
                }
            };

            windowsUpdates.OnUpdatesStateChanged += OnUpdateStateChanged;

            return true;
        }
        catch (Exception ex)
        {
            LogException(ex);
        }

        return false;
    }

    /// <summary>
    /// Returns null instead of throwing when the component cannot be resolved, so callers must
    /// handle null.
    /// </summary>
    public IWindowsUpdates GetWindowsUpdates()
    {
        if (!EnsureWindowsUpdatesReady())
        {
            return null;
        }
        return windowsUpdates;
    }

    private void NotifyRebootPending()
    {
        // Sends one reboot-pending notification per Windows Updates configuration, each with that
        // configuration's metadata and its own priority derived from Warning.
        var configurations = RuntimeSettings.GetWindowsUpdatesConfiguration();
        foreach (var config in configurations)
        {
            var notification = NotificationsHelpers.CreateNotification(
                NotificationType.WINDOWS_UPDATES_RESTART_REQUIRED,
                config.GetWindowsUpdatesNotificationPriority(NotificationPriority.Warning),
                config.Metadata);

            // Include the Computer Name in the title
            var message = new NotificationMessage(NotificationTemplate.WINDOWS_UPDATES_REBOOT_PENDING_TITLE,
                    RuntimeSettings.ComputerName,
                    RuntimeSettings.GroupName);

            notification.AddTitle(message);
            notification.AddMessage(message);

            notification.AddMessage(new NotificationMessage(NotificationTemplate.WINDOWS_UPDATES_REBOOT_PENDING));

            ShouldNotify(notification, false);
        }
    }

    private void OnUpdateStateChanged(object sender, UpdateStateChangedEventArgs e)
    {
        try
        {
            // Only history entries that have not been reported yet are chosen from the successful
            // ones in the event.
            var installationHistoryInformation = this.patchHistoryService
                .GetInstallationsToReport(e.SuccessfulHistoryEntries);

            AvailableUpdate[] availableUpdates = e.AvailableUpdates
                .Select(WindowsUpdateMapper.ToAvailableUpdate)
                .ToArray();

            InstalledUpdate[] installedUpdates = e.InstalledUpdates
                .Select(WindowsUpdateMapper.ToInstalledUpdate)
                .ToArray();

            HistoryEntry[] historyEntries = installationHistoryInformation
                .Select(WindowsUpdateMapper.ToHistoryEntry)
                .ToArray();

            // Available updates are deduplicated, using the reboot-pending state, before they are
            // sent, while installed and history entries are sent as mapped.
            AvailableUpdate[] mappedUpdates = UpdateDeduplicator.DeduplicateUpdates(availableUpdates, e.RebootPending);
            this.requestManager
                .ProcessWindowsUpdatesV2(mappedUpdates, installedUpdates, historyEntries, e.Failures);

            // Data is marked as reported only after ProcessWindowsUpdatesV2 returns. If sending
            // throws, nothing is marked, and the same history is offered again on the next event.
            this.patchHistoryService.MarkDataAsReported(
                new ReportingData
                {
                    Failures = e.Failures,
                    AvailableRebootPending = e.RebootPending
                },
                installationHistoryInformation);
        }
        catch (Exception ex)
        {
            // The flag tells the code that raised the event that handling failed.
            e.IsEventHandlingFailed = true;
            LogException(ex);
        }
    }

    /// <summary>
    /// Precondition: windowsUpdates must already be resolved, because it is read without a null
    /// check. Availability holds if the service is enabled, or the OS patch addon is ready, or
    /// running with Windows Update disabled is not a supported feature. For example, a disabled
    /// service with the addon not ready and that feature supported gives false.
    /// </summary>
    private bool IsUpdateServiceAvailable()
    {
        bool available = windowsUpdates.IsWindowsUpdateServiceEnabled;
        available |= AddonManager.IsOsPatchReady() || !SupportedFeatures.IsDisabledWindowsUpdateSupported;
        return available;
    }

    private static bool IsAutomationCommand(Command command)
    {
        return automationCommands.Contains(command);
    }

    private Task ProcessRequestAsync(Request request, CancellationToken cancellationToken)
    {
        return GetServiceFacade().ResolveStore().ProcessRequestAsync(request, cancellationToken);
    }

    private Task ProcessCommandAsync(AgentTask task, CancellationToken cancellationToken)
    {
        return GetServiceFacade().ResolveQueue().ProcessAsync(task, cancellationToken);
    }

    private bool HasExpired()
    {
        // Expiry applies only while the settings cache is running. The result is true once the
        // current UTC time passes the cache's GetNow value.
        return GetServiceFacade().ResolveSettingsCache().IsRunning()
            && DateTime.UtcNow > GetServiceFacade().ResolveSettingsCache().GetNow();
    }

    private IVirtualizationDeviceFactory GetVirtualizationDeviceFactory()
    {
        return GetServiceFacade().ResolveVirtualizationDevices();
    }

    private ContainerHost GetServiceFacade()
    {
        // The container host is created on the first call and reused afterwards, and it is given
        // this service instance.
        return lazyAlb ?? (lazyAlb = new ContainerHost(this));
    }

    private IRequestManager GetRequestManager()
    {
        return GetRequestManager2();
    }

    private IRemoteCommandSink CreateContextAdapter()
    {
        return new RemoteDesktopSessionTracker(serviceContext);
    }

    private bool IsFeatureEnabled()
    {
        return ShouldStop();
    }

    private SessionRecordingManager CreateSessionRecordingManager()
    {
        // Recordings are tied to the folder that holds the running assembly.
        return new SessionRecordingManager(rcAgentManager, Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location));
    }

    private RegistryActionHandler CreateTaskFactory()
    {
        // The three lazy values are created on first use and shared with CreateTaskHost, so both
        // objects get the same store, queue and runner.
        return new RegistryActionHandler(lazyTaskStore.Value, lazyTaskQueue.Value, lazyTaskRunner.Value);
    }

    private RegistryFileService CreateTaskHost()
    {
        return new RegistryFileService(lazyTaskStore.Value, lazyTaskQueue.Value, lazyTaskRunner.Value, lazyAgentState.Value);
    }

    private IRequestManager GetUpdateRequestManager()
    {
        return requestManager;
    }

    private void StartService()
    {
        UpdateProxySettings(true);
    }

    private IRequestManager GetCommandRequestManager()
    {
        return requestManager;
    }

    private void RefreshRequestManager()
    {
        requestManager.Restart();
    }

    private void StopTimer()
    {
        // The null-conditional skips the stop when the proxy host was never created.
        fipsProxyHost?.Stop();
    }

    private void StopService()
    {
        UpdateProxySettings(false);
    }

    private void UpdateVMwareTopology()
    {
        try
        {
            // When there is no connection, an empty topology is still sent, so the server's view
            // is replaced and not left stale.
            VMwareTopology topology = new VMwareTopology();
            if (vmwareConnection != null)
            {
                topology = vmwareConnection.GetTopologyWarmed();
            }
            requestManager.SetVMwareTopology(topology);
        }
        catch (Exception ex)
        {
            LogException(ex);
        }
    }

    private bool IsNotificationBlocked(string notificationType)
    {
        return notificationFilter.IsNotificationBlocked(notificationType);
    }

    #region AutomationTasks
    private void ReportRunningAutomationTasks()
    {
        // Makes at most three attempts. Each exception is logged and uses up one attempt, and the
        // first attempt that does not throw ends the loop.
        const int maxAttempts = 3;
        int currentAttempt = 0;

        while (currentAttempt < maxAttempts)
        {
            try
            {
                var scriptsExecutor = GetAutomationTaskRunner();
                if (scriptsExecutor == null)
                {
                    throw new Exception(StringResolver.GetString(-3875332));
                }

                var runningTasks = scriptsExecutor.GetActiveSerials();
                // A null list from the runner still counts as success: nothing is sent and no
                // retry happens.
                if (runningTasks != null)
                {
                    requestManager.SetAutomationRunningTasks(new AutomationRunningTasks
                    {
                        RunningTasks = new List<AutomationTaskSerialNumber>(runningTasks)
                    });
                }
            }
            catch (Exception ex)
            {
                LogException(ex);
                currentAttempt++;
                continue;
            }

            break;
        }
    }

    /// <summary>
    /// Stops the Network Discovery
    /// </summary>
    private void StopDiscovery()
    {
        // Each failed precondition throws so that a single catch logs it and returns. Nothing
        // reaches the caller.
        try
        {
            if (!RuntimeSettings.DiscoveryEnabled)
            {
                throw new Exception(StringResolver.GetString(-3902572));
            }

            var discoveryManager = GetDiscoveryManager();
            if (discoveryManager == null)
            {
                throw new Exception(StringResolver.GetString(-3903656));
            }

            // Stop is called only while discovery is running, so calling this when idle does
            // nothing.
            if (discoveryManager.IsDiscovering)
            {
                discoveryManager.Stop();
            }
        }
        catch (Exception ex)
        {
            LogException(ex);
        }
    }

    /// <summary>
    /// Report to the server an unexpected event, retrying in case of failure.
    /// </summary>
    /// <param name="evt"></param>
    private void ReportUnexpectedEvent(Event evt)
    {
        // The report call is passed to Retry.Do along with a 300 ms interval and a count of 3.
        Retry.Do(() => requestManager.ReportUnexpectedEvent(evt), TimeSpan.FromMilliseconds(300), 3, true, null);
    }

    private void StartDiscovery2()
    {
        try
        {
            // The body requires discovery to be enabled and then cancels any running deployment.
            // It does not start discovery.
            if (!RuntimeSettings.DiscoveryEnabled)
            {
                throw new Exception(StringResolver.GetString(-3900394));
            }

            var deploymentManager = EnsureDeploymentManager();
            if (deploymentManager == null)
            {
                throw new Exception(StringResolver.GetString(-3900246));
            }

            deploymentManager.CancelDeployment();
        }
        catch (Exception ex)
        {
            LogException(ex);
        }
    }
    #endregion AutomationTasks

    private void ConfigureWatchdogTask()
    {
        try
        {
            // Calling this again brings the scheduled watchdog task in line with the current
            // setting, installing it or removing it.
            var watchdog = new TaskInstaller(lazyScheduledTasks.Value);

            if (RuntimeSettings.DisableWatchdogTask)
            {
                watchdog.Uninstall();
            }
            else
            {
                watchdog.Install();
            }
        }
        catch (Exception ex)
        {
            LogException(ex);
        }
    }

    private IRequestManager GetRequestHub()
    {
        return requestManager;
    }

    #region Notification Management Service
    private INotificationManager CreateNotificationManager(string machineId)
    {
        var tracer = new ContextTracer();
        // The machine id is stored as the tracer's context. The tracer's Trace and GetContext
        // methods serve as the submit callback and the context source, and the first delegate
        // always returns false.
        tracer.Context = machineId;
        Action<string, string> submitNotification = tracer.Trace;
        return CreateNotificationManager(() => false, submitNotification, tracer.GetContext, false);
    }
    #endregion

    /// <summary>
    /// Splits on commas, trims each item and drops blank ones. For example, " a, ,b " gives ["a",
    /// "b"], and null or whitespace gives an empty list, never null.
    /// </summary>
    internal static List<string> SplitArguments(string arguments)
    {
        List<string> result = new List<string>();
        if (string.IsNullOrWhiteSpace(arguments))
        {
            return result;
        }

        foreach (string item in arguments.Split(','))
        {
            if (item.Trim().Length > 0)
            {
                result.Add(item.Trim());
            }
        }
        return result;
    }

    private sealed class WsusSyncHandler
    {
        public Request request;
        public WSUSManager wsusManager;

        internal void Execute2()
        {
            try
            {
                int value;
                // Arguments must be a plain integer, which is cast straight to the synchronization
                // command enum. Text that is not a number is logged as a failure.
                if (!int.TryParse(request.Arguments, out value))
                {
                    throw new Exception(StringResolver.GetString(-3875539));
                }

                WSUSSynchronizationCommand command = (WSUSSynchronizationCommand)value;
                wsusManager.ExecuteSynchronizationCommand(command);
            }
            catch (Exception ex)
            {
                LogException(ex);
            }
        }
    }

    private sealed class DeploymentHandler
    {
        public Request request;
        public MonitorService owner;

        /// <summary>
        /// Runs a chain of checks on the request, the discovery setting and the deployment data.
        /// The first check that fails throws, and the catch logs it, so no deployment starts and
        /// nothing reaches the caller.
        /// </summary>
        internal void Execute3()
        {
            try
            {
                var context = new DeploymentContext();
                if (request == null)
                {
                    throw new Exception(StringResolver.GetString(-3875602));
                }

                if (string.IsNullOrWhiteSpace(request.Arguments))
                {
                    throw new Exception(StringResolver.GetString(-3875030));
                }

                if (!RuntimeSettings.DiscoveryEnabled)
                {
                    throw new Exception(StringResolver.GetString(-3874961));
                }

                // The split only checks that the part before the first separator is not blank. The
                // full, unsplit argument string is what gets deserialized.
                string[] parts = request.Arguments.Split(new[] { StringResolver.GetString(-3878514) }, StringSplitOptions.None);
                if (string.IsNullOrWhiteSpace(parts[0]))
                {
                    throw new Exception(StringResolver.GetString(-3874928));
                }

                context.Request = DeploymentRequest.Deserialize(request.Arguments);
                if (context.Request == null)
                {
                    throw new Exception(StringResolver.GetString(-3874878));
                }

                if (context.Request.IPAddresses == null)
                {
                    throw new Exception(StringResolver.GetString(-3875306));
                }

                if (context.Request.IPAddresses.Count < 1)
                {
                    throw new Exception(StringResolver.GetString(-3875255));
                }

                // When asked, the probe's active configuration is embedded as UTF-8 XML, with
                // account details turned off before the XML is produced.
                if (context.Request.UseConfigurationFromTheProbe)
                {
                    PCConfiguration configuration = RuntimeSettings.GetActiveConfiguration(new ExportSettings
                    {
                        IncludeProxySettings = context.Request.IncludeAgentProxySettings,
                        IncludeAgentSettingsProtectionPassword = context.Request.IncludeAgentSettingsProtectionPassword
                    });
                    if (configuration == null)
                    {
                        throw new Exception(StringResolver.GetString(-3875181));
                    }

                    configuration.IncludeAccountDetails = false;
                    string configurationXml = PCConfiguration.ConfigurationToXml(configuration);
                    if (string.IsNullOrWhiteSpace(configurationXml))
                    {
                        throw new Exception(StringResolver.GetString(-3875102));
                    }

                    context.Request.ConfigurationFile = Encoding.UTF8.GetBytes(configurationXml);
                }

                IDiscoveryManager discoveryManager = owner.GetDiscoveryManager();
                if (discoveryManager == null)
                {
                    throw new Exception(StringResolver.GetString(-3876568));
                }

                IList<DiscoveredSystem> discoveredSystems = discoveryManager.GetDiscoveredSystems(true);
                if (discoveredSystems == null)
                {
                    throw new Exception(StringResolver.GetString(-3876534));
                }

                // Where is deferred, so context.Matches runs only when StartDeployment enumerates
                // the targets.
                IEnumerable<DiscoveredSystem> targets = discoveredSystems.Where(context.Matches);

                DeploymentManager deploymentManager = owner.EnsureDeploymentManager();
                if (deploymentManager == null)
                {
                    throw new Exception(StringResolver.GetString(-3876462));
                }

                deploymentManager.StartDeployment(context.Request, targets);
            }
            catch (Exception ex)
            {
                LogException(ex);
            }
        }
    }

    private sealed partial class BackgroundCheckHost
    {
        /// <summary>
        /// Per-host state: installStarted limits RunInstall to one start, and retryCount and
        /// lastRunUtc are updated only by a successful status check. statusOverridden records that
        /// SetIntegrationStatus was called, and obveniaSupported caches the feature check after its
        /// first lookup.
        /// </summary>
        private readonly MonitorService owner;
        private bool installStarted;
        private ObveniaAgentInstaller installer;
        private volatile int retryCount;
        private readonly ILifetimeScope lifetimeScope;
        private bool statusOverridden;
        private bool? obveniaSupported;
        private DateTime lastRunUtc = DateTime.MinValue;

        public BackgroundCheckHost(MonitorService service)
        {
            var setup = new LifetimeScopeSetup();
            setup.Service = service;
            owner = setup.Service;
            // The child scope is built from the parent service's scope with this service
            // registered as an instance. Every Get method in this host resolves from it.
            lifetimeScope = setup.Service.lifetimeScope.BeginLifetimeScope(setup.RegisterServiceInstance);
        }

        private ILogger GetLogger()
        {
            return lifetimeScope.Resolve<NamedComponent>();
        }

        private IAuthProvider GetBackupSource()
        {
            return lifetimeScope.Resolve<IAuthProvider>();
        }

        private IInstallReporter GetBackupSink()
        {
            return lifetimeScope.Resolve<IInstallReporter>();
        }

        private IStatusMapper GetReportBuilder()
        {
            return lifetimeScope.Resolve<IStatusMapper>();
        }

        private ICacheStore GetBackupNotifier()
        {
            return lifetimeScope.Resolve<ICacheStore>();
        }

        private bool IsObveniaSupported()
        {
            if (!obveniaSupported.HasValue)
            {
                // The provider is asked only once, and later calls reuse the cached answer.
                obveniaSupported = lifetimeScope.Resolve<IObveniaEndpointBackupFeatureStatusProvider>().GetIsSupported();
            }
            return obveniaSupported.Value;
        }

        internal void StartAgentInstall(Request request)
        {
            owner.LogRequestDetails(request, null);
            // The install runs on a separate task, so this returns at once and failures are only
            // logged.
            Task.Factory.StartNew(() =>
            {
                try
                {
                    AgentInstallTaskArguments arguments = AgentInstallTaskArguments.Deserialize(request.Arguments);
                    ObveniaAgentInstaller agentInstaller = GetInstaller();
                    if (agentInstaller == null)
                    {
                        throw new Exception(StringResolver.GetString(-3876813));
                    }

                    // The start date is recorded and the stored installer state entry is removed
                    // before the new install begins.
                    RuntimeSettings.ObveniaEndpointBackupAgentInstallationStartDate = DateTime.UtcNow;
                    GetBackupNotifier().Remove2(ObveniaAgentInstaller.installerStateFileName);
                    agentInstaller.StartInstall(arguments);
                }
                catch (Exception ex)
                {
                    LogException(ex);
                }
            });
        }

        private ObveniaAgentInstaller GetInstaller()
        {
            if (installer != null)
            {
                return installer;
            }

            // The installer is created once and cached. It captures the proxy settings at that
            // moment, and later changes do not reach the cached instance.
            installer = new ObveniaAgentInstaller(GetBackupSource(), GetBackupSink(), GetReportBuilder(), GetLogger(),
                RuntimeSettings.UseDefaultSystemProxySettings, RuntimeSettings.ProxySettings);
            return installer;
        }

        internal void RunInstall()
        {
            if (installStarted)
            {
                return;
            }

            // The flag is set before the attempt, so a failed pending install is not retried by
            // later calls.
            installStarted = true;
            try
            {
                GetInstaller().StartPendingInstall();
            }
            catch (Exception e)
            {
                GetLogger().LogDebug(e.ToString());
            }
        }

        internal void StopInstaller()
        {
            try
            {
                GetLogger().LogDebug(StringResolver.GetString(-3876676));
                // The cached installer is stopped and then disposed. Every exception from these
                // steps is swallowed.
                GetInstaller().StopWorker();
                GetInstaller().Dispose();
                GetLogger().LogDebug(StringResolver.GetString(-3876612));
            }
            catch
            {
            }
        }

        internal void SetIntegrationStatus(bool status)
        {
            // Marks the status as set here and writes it to the runtime settings.
            statusOverridden = true;
            RuntimeSettings.ObveniaEndpointBackupIntegrationStatus = status;
        }

        internal sealed class CheckContext
        {
            public BackgroundCheckHost owner;
            public CancellationToken cancellationToken;

            internal void Run()
            {
                try
                {
                    // The status check is skipped while an install is running.
                    if (owner.GetInstaller().IsInstallRunning())
                    {
                        owner.GetLogger().LogDebug(StringResolver.GetString(-3876854));
                        return;
                    }

                    TextValueHolder token = owner.GetBackupSource().GetAuthTokenAsync(cancellationToken);
                    ObveniaInstallInfo installInfo = owner.GetReportBuilder().MapStatus(token);
                    owner.GetBackupSink().ReportStatus(installInfo);
                    // lastRunUtc and retryCount change only after the status is reported. On
                    // failure the exception is logged at debug level and both keep their old
                    // values.
                    owner.lastRunUtc = DateTime.UtcNow;
                    owner.retryCount = 0;
                }
                catch (Exception ex)
                {
                    owner.GetLogger().LogDebug(ex.ToString());
                }
            }
        }
    }
}
