/*
 * An agent addon that runs anti-ransomware protection. It keeps a monitor session, installs its
 * server module through the module downloader, and reacts to detections raised by the monitor.
 * OnHeartbeat handles a detection: it notifies, may kill processes, may isolate protected folders
 * with an embedded script, may shut down, and queues an AddonEvent. That event is sent with the
 * next status report and pruned once reported. Module operations share _executionBarrier, which an
 * accepted asynchronous install keeps held until the PostInstallAction hooked in PrepareStatus
 * releases it; isolation and its revert share _isolationBarrier. Progress is kept as
 * RansomwareProtectionStatus bits in the base Status value.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using Autofac;
using Google.Protobuf;
using RalleZa.CommandHandlers.Common.ScriptRunners;
using RalleZa.Common;
using RalleZa.Service.Addons.RansomwareProtection.Types;
using RalleZa.Service.Configuration;
using RalleZa.Service.Configuration.Communication;
using RalleZa.Types;
using RalleZa.Types.Addons;
using RalleZa.Types.Addons.RansomwareProtection;

internal sealed partial class RansomwareProtectionAddon : AddonAgent
{
    /// <summary>
    /// Set after the first PrepareStatus run, so the PostInstallAction hook and the cleanup of old
    /// isolation values happen once.
    /// </summary>
    private bool _inited;

    /// <summary>
    /// Guards module install, cleanup and driver restart. An accepted asynchronous install leaves
    /// it held until the finally block of PostInstallAction releases it.
    /// </summary>
    private readonly ExecutionBarrier _executionBarrier = new ExecutionBarrier();

    /// <summary>
    /// Keeps the isolation script and the revert script from running at the same time as each
    /// other.
    /// </summary>
    private readonly ExecutionBarrier _isolationBarrier = new ExecutionBarrier();

    /// <summary>
    /// Guards the load-modify-save sequences on the persisted addon event list, used by detection
    /// handling, status population and pruning after a report.
    /// </summary>
    private readonly object _updateLock = new object();

    /// <summary>
    /// The monitor session; the detection handler attached in the constructor routes its events
    /// into OnHeartbeat.
    /// </summary>
    private readonly IRansomwareSession _heartbeat;

    public RansomwareProtectionAddon(Func<IRequestManager> getRequestManager)
        : base(AddonType.RANSOMWARE_PROTECTION, getRequestManager)
    {
        IgnoreDeletedEvents = true;
        _heartbeat = new RansomwareMonitor();
        _heartbeat.AddDetectionHandler(new AntiransomwareDetectionHandler(OnHeartbeat));
    }

    protected override bool SupportsActiveEvents()
    {
        return false;
    }

    /// <summary>
    /// Handles one detection. It notifies, records the detection flag, applies the policy's kill,
    /// isolation and shutdown actions, and persists an event whose Status is the OR of the actions
    /// achieved. Shutdown comes last, so the event is saved before the machine goes down.
    /// </summary>
    private void OnHeartbeat(AntiransomwareDetectionEvent evnt)
    {
        Policy ransomwareProtectionDetectionEventActions = GetPolicy();
        Event action = RansomwareMappingExtensions.ToPublicEvent(evnt);
        // Flags are ORed in as actions succeed. For example, all kills succeeding plus a shutdown
        // policy gives PROCESSES_KILLED | SHUTDOWN_INITIATED.
        EventStatus eventStatus = EventStatus.UNSPECIFIED;
        Notification notification = new Notification(NotificationType.RANSOMWARE_PROTECTION_DETECTION, RansomwareMappingExtensions.ToPublicNotificationPriority(ransomwareProtectionDetectionEventActions.DetectionNotificationPriority));
        // The same message, built from the computer and group names, is used both as the title and
        // as the first message line.
        NotificationMessage notificationMessage = new NotificationMessage(NotificationTemplate.RANSOMWARE_PROTECTION_DETECTION_TITLE, new string[2]
        {
            RuntimeSettings.ComputerName,
            RuntimeSettings.GroupName
        });
        notification.AddTitle(notificationMessage);
        notification.AddMessage(notificationMessage);
        notification.AddMessage(new NotificationMessage(NotificationTemplate.RANSOMWARE_PROTECTION_DETECTION_MESSAGE, new string[0]));
        MonitorService.GetInstance().ShouldNotify(notification, true);
        // Persisted detection flag; UpdateLocalStatus mirrors it into the
        // AntiransomwareDriverReportedDetection bit until a CLEAR command or cleanup resets it.
        RuntimeSettings.RansomwareProtectionDetection = true;
        if (ransomwareProtectionDetectionEventActions.KillDetectedProcs)
        {
            try
            {
                // Stays true unless a kill for some name throws. A name with no running process
                // counts as success, and empty names are skipped.
                bool flag = true;
                if (action.Processes != null)
                {
                    foreach (Event.Types.Process item in action.Processes)
                    {
                        if (string.IsNullOrEmpty(item.Name))
                        {
                            continue;
                        }
                        try
                        {
                            // Kills every running process that shares the reported name, not only
                            // the detected instance.
                            Process[] processesByName = Process.GetProcessesByName(item.Name);
                            foreach (Process process in processesByName)
                            {
                                process.Kill();
                            }
                        }
                        catch (Exception ex)
                        {
                            // A failure for one name is logged, and the loop goes on with the
                            // remaining names.
                            LogMessage(string.Format("Failed to kill process {0} with error {1}", item.Name, ex));
                            flag = false;
                        }
                    }
                }

                if (flag)
                {
                    eventStatus |= EventStatus.PROCESSES_KILLED;
                }
            }
            catch (Exception e)
            {
                LogMessage(string.Format("Failed to kill detected processes. {0}", e));
            }
        }

        // A local copy, so an isolation error can force a shutdown even when the policy does not
        // ask for one.
        bool shutdown = ransomwareProtectionDetectionEventActions.Shutdown;
        if (shutdown)
        {
            // SHUTDOWN_INITIATED reflects the policy setting only; a shutdown forced by an
            // isolation error shows in the event through the error flag.
            eventStatus |= EventStatus.SHUTDOWN_INITIATED;
        }

        if (ransomwareProtectionDetectionEventActions.IsolateNetwork)
        {
            try
            {
                // Returns false without an error when folders are already isolated or the
                // isolation barrier is busy. ErrorOccurs is set when no server address is known or
                // the script exits with code 1.
                if (TryIsolateProtectedLibraries(out var ErrorOccurs))
                {
                    eventStatus |= EventStatus.PROTECTED_FOLDERS_ISOLATED;
                }

                if (ErrorOccurs)
                {
                    eventStatus |= EventStatus.ERROR_DURING_PROTECTED_FOLDERS_ISOLATED;
                    // Isolation that could not be completed falls back to shutting the machine
                    // down.
                    shutdown = true;
                }
            }
            catch (Exception e5)
            {
                LogMessage("Failed to execute isolate script. " + e5);
            }
        }

        try
        {
            // Details holds the serialised protobuf Event. The new GUID identifier is what
            // OnStatusReported matches to drop this event after it has been reported.
            AddonEvent addonEvent = new AddonEvent
            {
                Identifier = Guid.NewGuid().ToString(),
                AddonTypeId = ((EnumType)GetAddonType()).Id,
                Active = false,
                Date = DateTime.UtcNow,
                Details = action.ToByteArray(),
                Status = (int)eventStatus
            };
            lock (_updateLock)
            {
                // LoadEvents may return null when nothing is stored yet, so a new list is started.
                List<AddonEvent> list = LoadEvents() ?? new List<AddonEvent>();
                list.Add(addonEvent);
                SaveEvents(list);
            }
        }
        catch (Exception e7)
        {
            LogMessage(string.Format("Failed to preserve event in the addon events collection. {0}", e7));
        }

        if (shutdown)
        {
            // Issues a start command for this addon's type id before the shutdown, the same step
            // RevertIsolationIfRequired takes before restarting.
            AddonManager.HandleStartCommand(CommandSettings.EncodeArguments(new object[] { ((EnumType)GetAddonType()).Id }));
            ActionFactory.ShutDown(handleResult: true);
        }
    }

    /// <summary>
    /// The base Status is a long; these two helpers reinterpret it as RansomwareProtectionStatus
    /// flags. Each clear or set below is a separate read-modify-write.
    /// </summary>
    private RansomwareProtectionStatus GetStoredStatus()
    {
        return (RansomwareProtectionStatus)Status;
    }

    private void SetStoredStatus(RansomwareProtectionStatus status)
    {
        Status = (long)status;
    }

    /// <summary>
    /// Throws when no module downloader exists. The first call hooks PostInstallAction and clears
    /// old isolation values; every call then tries to enable the heartbeat as a required-module
    /// download.
    /// </summary>
    protected override void PrepareStatus()
    {
        ModuleDownloader serverModuleDownloader = MonitorService.GetInstance().GetModuleDownloader();
        if (serverModuleDownloader == null)
        {
            throw new Exception("Cannot process device command because module downloader is unavailable.");
        }

        if (!_inited)
        {
            // Only the RansomwareProtection module configuration gets the hook; if it is absent,
            // no hook is attached.
            ServerModuleConfiguration obj = serverModuleDownloader.Configuration?.ServerModuleConfigurations?.FirstOrDefault((ServerModuleConfiguration e) => ServerModuleType.RansomwareProtection == e.Type);
            if (obj != null)
            {
                // Runs when the downloader finishes an install. Its finally releases
                // _executionBarrier, which EnableHeartbeatIfNecessary and OnInstall leave held
                // once InstallModule accepts the request.
                obj.PostInstallAction = delegate (ServerModuleType e)
                {
                    try
                    {
                        PerformInstallation(e, serverModuleDownloader);
                    }
                    catch (Exception e2)
                    {
                        LogException(e2);
                    }
                    finally
                    {
                        _executionBarrier.Release();
                    }
                };
            }

            RuntimeSettings.DeleteOldIsolationValues();
            _inited = true;
        }

        EnableHeartbeatIfNecessary(downloadForRequiredModule: true);
    }

    /// <summary>
    /// If the module is not installed and the monitor is inactive, it records a failure and stops.
    /// If the module is not installed but the monitor is active, the install bits stay unchanged
    /// and the method continues. An installed module sets ModuleInstalled. It then syncs the local
    /// bits, re-saves the license, updates the identity and configures the monitor from the policy.
    /// </summary>
    private void PerformInstallation(ServerModuleType module, ModuleDownloader svrModuleDownloader)
    {
        if (!svrModuleDownloader.IsModuleInstalled(module, false, false))
        {
            if (!_heartbeat.IsActive())
            {
                SetStoredStatus(GetStoredStatus() & ~RansomwareProtectionStatus.WaitingModuleInstall);
                SetStoredStatus(GetStoredStatus() & ~RansomwareProtectionStatus.ModuleInstalled);
                SetStoredStatus(GetStoredStatus() | RansomwareProtectionStatus.ModuleInstallationFailure);
                return;
            }
        }
        else
        {
            SetStoredStatus(GetStoredStatus() & ~RansomwareProtectionStatus.WaitingModuleInstall);
            SetStoredStatus(GetStoredStatus() & ~RansomwareProtectionStatus.ModuleInstallationFailure);
            SetStoredStatus(GetStoredStatus() | RansomwareProtectionStatus.ModuleInstalled);
        }

        UpdateLocalStatus();
        // The settings or their Settings may be null. The license is saved only when present, and
        // the identity update then receives nulls.
        AddonAgentSettingsDetails currentSettings = GetSettings2(false);
        if (currentSettings?.Settings != null)
        {
            SaveLicenseData(currentSettings.Settings);
        }

        UpdatePersistedIdentity(null, currentSettings?.Id, currentSettings?.Version);
        _heartbeat.Configure(RansomwareMappingExtensions.ToServiceConfiguration(GetPolicy()));
    }

    /// <summary>
    /// Periodic entry point: it acts only when a license check is required and the monitor is
    /// active, and then retries enabling without forcing a reconfigure.
    /// </summary>
    public override void Execute()
    {
        if (!RequiresLicenseCheck())
        {
            return;
        }

        if (!_heartbeat.IsActive())
        {
            return;
        }

        EnableHeartbeatIfNecessary(false);
    }

    private void EnableHeartbeatIfNecessary(bool downloadForRequiredModule)
    {
        if (!RequiresLicenseCheck())
        {
            return;
        }

        // A local copy, so the method can hand off the duty to release by nulling it, while
        // finally releases only what it still owns.
        ExecutionBarrier executionBarrier = _executionBarrier;
        // A busy barrier means another module operation is running, so this call is skipped
        // silently.
        if (!executionBarrier.TryLock())
        {
            return;
        }

        bool flag;
        try
        {
            ModuleDownloader serverModuleDownloader = MonitorService.GetInstance().GetModuleDownloader();
            if (serverModuleDownloader == null)
            {
                throw new Exception("Cannot process device command because module downloader is unavailable.");
            }

            // Decides whether to reconfigure. From PrepareStatus (true) with the module installed,
            // it releases and reconfigures. From Execute (false) with the module installed, it
            // only releases. With the module missing and the install accepted, nothing is
            // configured here; PerformInstallation configures it later.
            flag = downloadForRequiredModule;
            if (!serverModuleDownloader.IsModuleInstalled(ServerModuleType.RansomwareProtection, false, false))
            {
                _heartbeat.Start();
                flag = true;
                if (serverModuleDownloader.InstallModule(ServerModuleType.RansomwareProtection))
                {
                    flag = false;
                    // Ownership of the barrier passes to PostInstallAction; nulling keeps both the
                    // release below and the finally from freeing it early.
                    executionBarrier = null;
                }
            }

            // The barrier is released before Configure, so monitor configuration runs outside it.
            executionBarrier?.Release();
            executionBarrier = null;
            if (flag)
            {
                // Also runs when the install request was refused, so the monitor still gets the
                // current policy.
                _heartbeat.Configure(RansomwareMappingExtensions.ToServiceConfiguration(GetPolicy()));
            }
        }
        catch (Exception e)
        {
            LogException(e);
            return;
        }
        finally
        {
            // Releases only when an exception came before the explicit release.
            executionBarrier?.Release();
        }
    }

    /// <summary>
    /// Cleanup under the execution barrier. It starts the monitor, uninstalls the module if
    /// installed, resets the status to Stopped, clears detection and reverts isolation without a
    /// restart. Returns false when the barrier is busy or something throws; otherwise it returns
    /// what TryExecute writes to performed.
    /// </summary>
    public override bool ApplySettings(PersistedAddonSettings parameter, AddonSettingsContext context)
    {
        bool performed = false;
        try
        {
            bool flag = _executionBarrier.TryExecute(delegate
            {
                ModuleDownloader serverModuleDownloader = MonitorService.GetInstance().GetModuleDownloader();
                if (serverModuleDownloader == null)
                {
                    throw new Exception("Unable to cleanup anti-ransomware module, because downloader is unavailable");
                }

                _heartbeat.Start();
                if (serverModuleDownloader.IsModuleInstalled(ServerModuleType.RansomwareProtection, true, false))
                {
                    serverModuleDownloader.UninstallModule(ServerModuleType.RansomwareProtection);
                }

                // Replaces all status bits with Stopped rather than clearing them one by one.
                SetStoredStatus(RansomwareProtectionStatus.Stopped);
                RuntimeSettings.RansomwareProtectionDetection = false;
                // suppressRestart is true, so cleanup does not restart the machine after a revert.
                RevertIsolationIfRequired(true);
                return true;
            }, ref performed);
            if (!flag)
            {
                LogMessage("Unable to cleanup anti-ransomware module because another ransomware module operation is in progress");
                return false;
            }
        }
        catch (Exception e)
        {
            LogMessage($"Failed to cleanup antiransomware module with exception {e}");
            return false;
        }

        return performed;
    }

    /// <summary>
    /// Skips while the execution barrier is held or no license check is required. Otherwise it sets
    /// or clears AntiransomwareDriverFailed according to whether the monitor is active.
    /// </summary>
    public override void Install()
    {
        if (IsIsolationInProgress() || !RequiresLicenseCheck())
        {
            return;
        }

        if (!_heartbeat.IsActive())
        {
            // The same conditions are checked again after the IsActive query, so a module
            // operation that took the barrier in the meantime keeps the failure bit from being
            // set.
            if (IsIsolationInProgress() || !RequiresLicenseCheck())
            {
                return;
            }

            SetStoredStatus(GetStoredStatus() | RansomwareProtectionStatus.AntiransomwareDriverFailed);
        }
        else
        {
            SetStoredStatus(GetStoredStatus() & ~RansomwareProtectionStatus.AntiransomwareDriverFailed);
            UpdateLocalStatus();
        }
    }

    /// <summary>
    /// Mirrors two persisted RuntimeSettings flags into their status bits and leaves every other
    /// bit as it is.
    /// </summary>
    private void UpdateLocalStatus()
    {
        if (RuntimeSettings.RansomwareProtectionDetection)
        {
            SetStoredStatus(GetStoredStatus() | RansomwareProtectionStatus.AntiransomwareDriverReportedDetection);
        }
        else
        {
            SetStoredStatus(GetStoredStatus() & ~RansomwareProtectionStatus.AntiransomwareDriverReportedDetection);
        }

        if (RuntimeSettings.Isolated)
        {
            SetStoredStatus(GetStoredStatus() | RansomwareProtectionStatus.ProtectedFoldersIsolated);
        }
        else
        {
            SetStoredStatus(GetStoredStatus() & ~RansomwareProtectionStatus.ProtectedFoldersIsolated);
        }
    }

    /// <summary>
    /// Applies server-sent settings: it starts the monitor, stores the license, configures the
    /// monitor from the policy and clears AgentSettingsFailure. It returns true; exceptions
    /// propagate to the caller.
    /// </summary>
    protected override bool ApplySettings(AddonAgentSettingsDetails settingsDetails)
    {
        _heartbeat.Start();
        SaveLicenseData(settingsDetails.Settings);
        _heartbeat.Configure(RansomwareMappingExtensions.ToServiceConfiguration(GetPolicy()));
        SetStoredStatus(GetStoredStatus() & ~RansomwareProtectionStatus.AgentSettingsFailure);
        return true;
    }

    /// <summary>
    /// CLEAR resets only the runtime flag, and the status bit follows at the next
    /// UpdateLocalStatus. ISOLATE discards the script error, so no shutdown follows. Unknown ids
    /// are ignored.
    /// </summary>
    protected override void OnCustomCommand(int commandTypeId, string[] args)
    {
        if (commandTypeId == ((EnumType)RansomwareProtectionCommandType.CLEAR).Id)
        {
            RuntimeSettings.RansomwareProtectionDetection = false;
        }
        else if (commandTypeId == ((EnumType)RansomwareProtectionCommandType.ISOLATE).Id)
        {
            TryIsolateProtectedLibraries(out var _);
        }
        else if (commandTypeId == ((EnumType)RansomwareProtectionCommandType.REVERT_ISOLATION).Id)
        {
            // Uses the default suppressRestart of false, so a successful revert restarts the
            // machine.
            RevertIsolationIfRequired();
        }
    }

    /// <summary>
    /// Returns true only when the script exits with 0 and Isolated is set. scriptError covers a
    /// missing server address and exit code 1.
    /// </summary>
    private bool TryIsolateProtectedLibraries(out bool scriptError)
    {
        scriptError = false;
        // A quick check before taking the barrier; it is repeated after the lock, since another
        // isolation may have finished in between.
        if (RuntimeSettings.Isolated)
        {
            LogMessage("Unable to isolate protected libraries, because folders are already isolated");
            return false;
        }

        bool Locked = false;
        try
        {
            Locked = _isolationBarrier.TryLock();
            if (!Locked)
            {
                LogMessage("Unable to isolate protected libraries, because another isolation operation is in progress");
                return false;
            }

            if (RuntimeSettings.Isolated)
            {
                LogMessage("Unable to isolate protected libraries, because folders are already isolated");
                return false;
            }

            // The address is passed as the script's only argument. An empty address is reported as
            // a script error, so OnHeartbeat falls back to shutdown.
            string text = ServerAddressResolver.GetServerAddress();
            if (string.IsNullOrEmpty(text))
            {
                scriptError = true;
                return false;
            }

            ScriptRunner.ScriptResult scriptResult;
            // The embedded resource is read as text and run as a C# script through ScriptRunner
            // with a RuntimeSettingsAdapter.
            using (MemoryStream stream = new MemoryStream(EmbeddedResources.GetBinaryResourceOne()))
            using (StreamReader reader = new StreamReader(stream))
            using (ScriptRunner scriptRunner = ScriptRunnerFactory.Create(ScriptRunnerTypeEnum.CSharp, reader.ReadToEnd(), new RuntimeSettingsAdapter(), new string[1] { text }))
            {
                scriptResult = scriptRunner.Run(true);
                // Exit code 1 is flagged as an error without logging the output. Any other nonzero
                // code logs the code and the output. Both cases return false.
                scriptError = scriptResult.ExitCode == 1;
                if (scriptResult.ExitCode != 0L)
                {
                    if (!scriptError)
                    {
                        LogMessage($"Script failed with exit code: {scriptResult.ExitCode}");
                        LogMessage(scriptResult.Output);
                    }

                    return false;
                }
            }
        }
        catch (Exception e)
        {
            LogMessage($"Failed to run isolation script with exception {e}");
            return false;
        }
        finally
        {
            if (Locked)
            {
                _isolationBarrier.Release();
            }
        }

        // Set only on exit code 0, after finally has released the barrier.
        RuntimeSettings.Isolated = true;
        LogMessage("Successfully isolated protected libraries");
        return true;
    }

    /// <summary>
    /// Reverts isolation through the second embedded script under the isolation barrier. On success
    /// it clears Isolated, issues a start command and restarts, unless suppressRestart is set.
    /// </summary>
    private void RevertIsolationIfRequired(bool suppressRestart = false)
    {
        if (!RuntimeSettings.Isolated)
        {
            LogMessage("Skip revert isolation, because isolation is not applied");
            return;
        }

        // TryExecute yields false when the barrier is busy; the delegate checks Isolated again
        // inside the barrier.
        bool flag = _isolationBarrier.TryExecute(delegate
        {
            if (!RuntimeSettings.Isolated)
            {
                LogMessage("Skip revert isolation, because isolation is not applied");
            }
            else
            {
                try
                {
                    ScriptRunner.ScriptResult scriptResult;
                    using (MemoryStream stream = new MemoryStream(EmbeddedResources.GetBinaryResourceTwo()))
                    using (StreamReader reader = new StreamReader(stream))
                    using (ScriptRunner scriptRunner = ScriptRunnerFactory.Create(ScriptRunnerTypeEnum.CSharp, reader.ReadToEnd(), new RuntimeSettingsAdapter(), null))
                    {
                        scriptResult = scriptRunner.Run(true);
                        if (scriptResult.ExitCode != 0L)
                        {
                            LogMessage($"Failed to revert isolation with code {scriptResult.ExitCode}");
                            LogMessage(scriptResult.Output);
                            // A nonzero exit leaves Isolated true, so a later revert can try
                            // again.
                            return;
                        }
                    }

                    RuntimeSettings.Isolated = false;
                    LogMessage("Successfully reverted isolation");
                    AddonManager.HandleStartCommand(CommandSettings.EncodeArguments(new object[] { ((EnumType)GetAddonType()).Id }));
                    if (!suppressRestart)
                    {
                        ActionFactory.Restart(handleResult: true);
                    }
                }
                catch (Exception e)
                {
                    LogMessage($"Failed to run restore isolation script with exception {e}");
                }
            }
        });
        if (!flag)
        {
            LogMessage("Unable to revert isolation, because another isolation operation is in progress");
        }
    }

    /// <summary>
    /// Copies pending events into the outgoing status under the lock, so the load cannot interleave
    /// with a detection's save.
    /// </summary>
    protected override void PopulateStatusDetails(AddonAgentStatusDetails status)
    {
        lock (_updateLock)
        {
            status.AddedUpdatedEvents = LoadEvents();
        }
    }

    /// <summary>
    /// Reports only when at least one event is stored; a null list counts as zero.
    /// </summary>
    protected override bool ShouldReportStatus()
    {
        return (LoadEvents()?.Count ?? 0) > 0;
    }

    /// <summary>
    /// Driver restart command. It takes the execution barrier and clears four install and driver
    /// bits, then either records a blocking agent, reconfigures an installed module, or starts an
    /// install.
    /// </summary>
    protected override void OnInstall(string[] args)
    {
        bool Locked = _executionBarrier.TryLock();
        if (!Locked)
        {
            LogMessage("Unable to restart anti-ransomware driver, because another module operation is in progress");
            return;
        }

        try
        {
            ModuleDownloader serverModuleDownloader = MonitorService.GetInstance().GetModuleDownloader();
            SetStoredStatus(GetStoredStatus() & ~RansomwareProtectionStatus.ModuleInstallationFailure);
            SetStoredStatus(GetStoredStatus() & ~RansomwareProtectionStatus.ModuleInstalled);
            SetStoredStatus(GetStoredStatus() & ~RansomwareProtectionStatus.AntiransomwareDriverNotInstalled);
            SetStoredStatus(GetStoredStatus() & ~RansomwareProtectionStatus.AntiransomwareDriverFailed);
            // An existing agent reported by the checker resolved from the lifetime scope blocks
            // the restart and is recorded as ModuleInstallationFailure.
            if (MonitorService.GetInstance().lifetimeScope.Resolve<IObveniaEdrAgentChecker>().GetAgentExistenceStatus())
            {
                LogMessage("agent already installed, no need to restart anti-ransomware");
                SetStoredStatus(GetStoredStatus() | RansomwareProtectionStatus.ModuleInstallationFailure);
                return;
            }

            // An installed module is reconfigured synchronously, and finally releases the barrier.
            if (serverModuleDownloader.IsModuleInstalled(ServerModuleType.RansomwareProtection, false, true))
            {
                PerformInstallation(ServerModuleType.RansomwareProtection, serverModuleDownloader);
            }
            else
            {
                _heartbeat.Start();
                if (!serverModuleDownloader.InstallModule(ServerModuleType.RansomwareProtection))
                {
                    SetStoredStatus(GetStoredStatus() | RansomwareProtectionStatus.ModuleInstallationFailure);
                    return;
                }

                // An accepted install keeps the barrier held; PostInstallAction releases it after
                // PerformInstallation.
                Locked = false;
            }
        }
        catch (Exception e)
        {
            LogException(e);
            return;
        }
        finally
        {
            if (Locked)
            {
                _executionBarrier.Release();
            }
        }
    }

    /// <summary>
    /// True while _executionBarrier is held, including the span between an accepted install and its
    /// PostInstallAction.
    /// </summary>
    private bool IsIsolationInProgress()
    {
        return _executionBarrier.IsLocked;
    }

    /// <summary>
    /// After a report, removes the stored events whose Identifier appeared in it. Events saved by
    /// OnHeartbeat since PopulateStatusDetails have other GUIDs and stay.
    /// </summary>
    protected override void OnStatusReported(AddonAgentStatusDetails status)
    {
        if ((status.AddedUpdatedEvents?.Count ?? 0) != 0)
        {
            lock (_updateLock)
            {
                List<AddonEvent> addonEvents = LoadEvents();
                // Example: stored {A,B,C} and reported {A,B} saves {C}.
                addonEvents = addonEvents.Where((AddonEvent e) => status.AddedUpdatedEvents.All((AddonEvent statusEvent) => statusEvent.Identifier != e.Identifier)).ToList();
                SaveEvents(addonEvents);
            }
        }
    }
}
