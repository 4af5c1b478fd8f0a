/*
 * Runs an OS patching add-on for an agent. A protobuf Policy received as settings becomes a
 * configured UpdateScheduler and RebootPromptController. When the scheduler or a RUN command
 * fires, HandlePatchCommand runs a Windows update phase through PatchInstallCoordinator and then a
 * third-party phase through SoftwarePatchInstaller. Each pass is recorded as an AddonEvent whose
 * Details hold a serialized OSPatchEvents, kept in a list guarded by lockobj and persisted with
 * SaveEvents; completed events feed status reporting and are dropped once reported. The restart
 * state carries progress between passes, and the init flag makes a second pass or ad hoc install
 * return while one is running.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using Google.Protobuf;
using Localization;
using RalleZa.Types;
using RalleZa.Types.Addons;
using RalleZa.Types.Addons.OSPatch;
using RalleZa.Service.Configuration;
using RalleZa.Service.Configuration.Interfaces;
using RalleZa.Service.Configuration.Communication;
using PatchStartType = RalleZa.Types.Addons.OSPatch.OSPatchEvents.Types.PatchStartType;

internal sealed partial class OSPatchAddon : AddonAgent {

    /// <summary>
    /// Raised from HandlePatchCommand: patchStarting once the init guard passes, patchFinished from
    /// FinishPatching, which only runs when the pass did not end waiting.
    /// </summary>
    public delegate void PatchFinishedHandler();
    public delegate void PatchStartingHandler();

    /// <summary>
    /// Event history guarded by lockobj; it stays null until EnsureEventsLoaded or AddStatusEvent
    /// fills it, and PopulateStatusDetails treats null as nothing to report.
    /// </summary>
    private volatile List<AddonEvent> events;
    /// <summary>
    /// The current event and its decoded details form one pair: UpdateCurrentEvent edits
    /// osPatchEvents and writes it back into addonEvent.Details, so both are replaced and cleared
    /// together.
    /// </summary>
    private volatile AddonEvent addonEvent;
    private volatile OSPatchEvents osPatchEvents;
    /// <summary>
    /// True while an active policy is applied; HandleRevokeSettings clears it first so
    /// FinishPatching does not rebuild scheduling afterwards.
    /// </summary>
    private volatile bool patching;
    /// <summary>
    /// Guard shared by HandlePatchCommand and CustomCommand: each sets it before work and clears it
    /// in finally, and a call that finds it set logs and returns.
    /// </summary>
    private volatile bool init;
    private volatile Policy policy;
    private volatile GlobalPolicy globalPolicy;
    private volatile UpdateScheduler patch;
    /// <summary>
    /// Cached copy of RuntimeSettings.NextPatchStatusPublishTime; null means not loaded yet, while
    /// the default(DateTime) set by ResetNextPatchStatusPublishTime already counts as due.
    /// </summary>
    private DateTime? nextPublishTime;
    /// <summary>
    /// Non-null only while a phase or an ad hoc install is running; Install reads these to turn
    /// progress into status bits.
    /// </summary>
    private volatile PatchInstallCoordinator windowsUpdatesTask;
    private volatile SoftwarePatchInstaller thirdpartyUpdatesTask;
    private volatile RebootPromptController rebootPrompt;
    private readonly ISessionObserver workflows;
    public PatchStartingHandler patchStarting;
    public PatchFinishedHandler patchFinished;
    private readonly IPatchManagementHistoryService patchManagementHistoryService;
    private readonly object lockobj = new object();
    /// <summary>
    /// One Random shared by all instances, used only for the delay before the next status publish.
    /// </summary>
    private static readonly Lazy<Random> random = new Lazy<Random>();

    internal OSPatchAddon(Func<IRequestManager> requestManager) : base(AddonType.OS_PATCH, requestManager) {

        // Builds the pipeline that ApplySettings feeds through workflows: a rule collector and a
        // provider registry, each with its own instances of the same eight providers, plus
        // operations and key and identity helpers shared by the writers.
        IProcessorFactory ruleCollector = new CompositeRuleCollector(new RegistrySettingsProvider(), new WindowsUpdateRegistrySettings(), new RegistryValueSet(), new RegistryEntryFactory(), new RegistryValueProvider(), new UpdatePolicyProvider(), new RegistryEntryProvider(), new UpdateSettingsProvider());
        IProcessorProvider providerRegistry = new CompositeProviderRegistry(new RegistrySettingsProvider(), new WindowsUpdateRegistrySettings(), new RegistryValueSet(), new RegistryEntryFactory(), new RegistryValueProvider(), new UpdatePolicyProvider(), new RegistryEntryProvider(), new UpdateSettingsProvider());
        IProcessorCollection operations = new OperationCollection();
        IHandleResolver keyFactory = new RegistryKeyFactory();
        IIdentityProvider identityProvider = new AssemblyTypeIdentity();

        // Writer chosen per ConfigurationState: NotConfigured goes to CommandProcessor, Disabled
        // to RegistryConfigWriter, Enabled to RegistryPolicyWriter.
        IDictionary<ConfigurationState, IMessageRouter> writersDictionary = new Dictionary<ConfigurationState, IMessageRouter>(){
                                { ConfigurationState.NotConfigured, new CommandProcessor(keyFactory, identityProvider) },
                                { ConfigurationState.Disabled, new RegistryConfigWriter(keyFactory, identityProvider) },
                                { ConfigurationState.Enabled, new RegistryPolicyWriter(keyFactory, identityProvider) }
                            };
        IGroupingService groupingService = new RegistryPolicyDispatcher(writersDictionary);
        IHandleProvider serviceFactory = new ServiceFactory();
        IObSink sink = new DeviceBatchProcessor(groupingService, serviceFactory);

        this.workflows = new ItemUpdateHandler(ruleCollector, providerRegistry, operations, sink);

        // Taken once from the MonitorService singleton and passed to each PatchInstallCoordinator.
        this.patchManagementHistoryService = MonitorService.GetInstance().GetPatchManagementHistoryService();
    }

    protected override bool SupportsActiveEvents() {
        return false;
    }

    public List<WUpdate> GetUpdates() {
        // Reads the field once so a concurrent reset to null cannot fall between the check and the
        // copy; callers get a new list, empty when there is no current event.
        OSPatchEvents current = osPatchEvents;
        return (current?.Updates != null) ? current.Updates.ToList() : new List<WUpdate>();
    }

    private OSPatchStatus GetStatus() {
        // Status is a long on the base class; these casts expose it as OSPatchStatus flag bits.
        return (OSPatchStatus) Status;
    }

    private void SetStatus(OSPatchStatus value) {
        Status = (long) value;
    }

    public bool IsAdhocInstallRunning() {
        // The field is nulled when an install phase ends, so this falls back to false between
        // installs.
        return (thirdpartyUpdatesTask == null) ? false : (thirdpartyUpdatesTask.GetPhase() != SoftwarePatchInstaller.PatchPhase.Idle);
    }

    /// <summary>
    /// Publishes progress as status bits: the six progress flags are cleared, then at most one is
    /// set, from the third-party installer if one exists, otherwise from Windows Update status.
    /// Other bits such as LISTENING_FOR_COMMANDS are kept.
    /// </summary>
    public override void Install() {
        try {
            // With RequiresLicenseCheck false or no active policy, the status is left untouched.
            if (!RequiresLicenseCheck()) {
                return;
            }
            if (!patching) {
                return;
            }
            SetStatus(GetStatus() & ~OSPatchStatus.PATCHING_COMPLETED);
            SetStatus(GetStatus() & ~OSPatchStatus.DOWNLOADING_UPDATES);
            SetStatus(GetStatus() & ~OSPatchStatus.INSTALLING_UPDATES);
            SetStatus(GetStatus() & ~OSPatchStatus.PATCHING_IDLE);
            SetStatus(GetStatus() & ~OSPatchStatus.PATCHING_FAILED);
            SetStatus(GetStatus() & ~OSPatchStatus.SEARCHING_UPDATES);
            // Copied to a local because the field is set to null when a phase ends, which could
            // fall between the check and GetPhase.
            SoftwarePatchInstaller installer = this.thirdpartyUpdatesTask;
            if (installer != null) {
                // The third-party installer takes priority; a phase not listed here leaves all six
                // progress bits cleared.
                switch (installer.GetPhase()) {
                    case SoftwarePatchInstaller.PatchPhase.Idle:
                        SetStatus(GetStatus() | OSPatchStatus.PATCHING_IDLE);
                        break;
                    case SoftwarePatchInstaller.PatchPhase.Installing:
                        SetStatus(GetStatus() | OSPatchStatus.INSTALLING_UPDATES);
                        break;
                    case SoftwarePatchInstaller.PatchPhase.Completed:
                        SetStatus(GetStatus() | OSPatchStatus.PATCHING_COMPLETED);
                        break;
                    case SoftwarePatchInstaller.PatchPhase.Failed:
                        SetStatus(GetStatus() | OSPatchStatus.PATCHING_FAILED);
                        break;
                }
            } else {
                if (this.windowsUpdatesTask != null) {
                    // GetWindowsUpdates throws when the monitor has no Windows Update service; the
                    // catch below only logs, leaving the progress bits cleared.
                    WUStatus updatesStatus = GetWindowsUpdates().GetStatus();
                    if (updatesStatus != null) {
                        // WUState values outside these five leave no progress bit set.
                        switch (updatesStatus.State) {
                            case WUState.Installing:
                                SetStatus(GetStatus() | OSPatchStatus.INSTALLING_UPDATES);
                                break;
                            case WUState.Searching:
                                SetStatus(GetStatus() | OSPatchStatus.SEARCHING_UPDATES);
                                break;
                            case WUState.Idle:
                                SetStatus(GetStatus() | OSPatchStatus.PATCHING_IDLE);
                                break;
                            case WUState.Downloading:
                                SetStatus(GetStatus() | OSPatchStatus.DOWNLOADING_UPDATES);
                                break;
                            case WUState.Completed:
                                SetStatus(GetStatus() | OSPatchStatus.PATCHING_COMPLETED);
                                break;
                        }
                    } else {
                        LogMessage(Strings.Warning_The_Updates_Status_JustReturn__);
                    }
                }
            }
        } catch (Exception ex) {
            LogException(ex);
        }
    }

    public override void Execute() {
        //  Has not any commands to be executed
    }

    /// <summary>
    /// Empty or unparsable bytes, or a policy without General, throw before any state changes. When
    /// SaveLicenseData returns false the current policy is kept and false is returned, which
    /// OnInstall turns into DEATH status.
    /// </summary>
    protected override bool ApplySettings(AddonAgentSettingsDetails value) {
        if (value?.Settings == null) { throw new Exception(Strings.Error_Attempt_To_Read__Windows_Patchinh_Data___Null_); }
        if (value.Settings.Length < 1) { throw new Exception(Strings.Error_OSPatch_Settings_length_invalid); }

        Policy policy = Policy.Parser.ParseFrom(value.Settings);
        if (policy?.General == null) { throw new Exception(Strings.Error_Invalid_OS_Patch_Settings); }

        // Cleared once a valid policy has parsed, even if the save below then returns false.
        SetStatus(GetStatus() & ~OSPatchStatus.THIRDPARTY_POLICY_NOT_SPECIFIED);

        if (!SaveLicenseData(value.Settings)) {
            LogMessage(Strings.Info_Settings_WriteFile_Skip);
            return false;
        }

        LogMessage(Strings.Info_01_Setting_Differ);

        this.policy = policy;
        this.policy.SettingsId = value.Id;

        PolicySettings policySettings = new PolicySettings(this.policy);
        // A command's settings change and a status answer's refresh can apply settings at the
        // same time; the writers hold one list of operations, so one policy is written at a time.
        lock (this.workflows) {
            this.workflows.OnSessionStarted(policySettings);
        }

        // An inactive policy is still stored and written through workflows, but scheduling and
        // reboot prompting are torn down.
        if (value.Active) {
            HandleNewSettings();
        } else {
            HandleRevokeSettings();
        }
        return true;
    }

    /// <summary>
    /// Stores the global policy passed to both patch phases; null settings clear it. Both paths
    /// return true, so a parse failure surfaces only as an exception.
    /// </summary>
    protected override bool ShouldApplyGeneralSettings(AddonAgentSettingsDetails value) {
        LogMessage(Strings.Info_Init_02_AddonOsPatch_CommandHandler___1_);
        if (value?.Settings == null) {
            SaveSettingsData((value?.Settings));
            this.globalPolicy = null;
            return true;
        }
        GlobalPolicy globalPolicy = GlobalPolicy.Parser.ParseFrom(value.Settings);
        SaveSettingsData(value.Settings);
        this.globalPolicy = globalPolicy;
        return true;
    }

    /// <summary>
    /// Startup order: one-time cleanup, then device settings, then global settings. Any exception
    /// or false result is logged and status ends at DEATH instead of LISTENING_FOR_COMMANDS.
    /// </summary>
    protected override void OnInstall(String[] settings) {
        try {
            RemoveBranchReadiness();
            if (!ApplySettings(GetSettings2(false))) {
                throw new Exception(Strings.Error_Init_HandleNewSettingsWriting);
            }
            if (!ShouldApplyGeneralSettings(GetGeneralSettings(false))) {
                throw new Exception(Strings.Error_Init_HandleGlobalSettingsWriting);
            }
            SetStatus(OSPatchStatus.LISTENING_FOR_COMMANDS);
        } catch (Exception e) {
            LogException(e);
            SetStatus(OSPatchStatus.DEATH);
        }
    }

    /// <summary>
    /// Copies completed events (STATUS_UPDATED set) into the outgoing status; events still in
    /// progress stay local, and with no events loaded the entry is left as is.
    /// </summary>
    protected override void PopulateStatusDetails(AddonAgentStatusDetails entry) {
        if (entry == null) {
            throw new Exception(Strings.Error_AddonOsPatch_HandleStatus___1_);
        }
        lock (lockobj) {
            if (events == null) {
                LogMessage(Strings.Info_05_Events_null);
                return;
            }
            // ToList takes a snapshot, so the report does not share the list that OnStatusReported
            // later edits.
            entry.AddedUpdatedEvents = this.events.Where(e => (e.Status & (int) (EventStatus.STATUS_UPDATED)) == (int) (EventStatus.STATUS_UPDATED)).ToList();
        }

    }

    /// <summary>
    /// Loads the publish time on first use, then retries only once it is due. Example: after
    /// CompleteEvent(false) draws a 12-minute delay, retries are refused for 12 minutes; after a
    /// reset the value is DateTime.MinValue and is always due. A null value compares as false.
    /// </summary>
    protected override bool ShouldRetryStatus() {
        GetNextPatchStatusPublishTime();
        return this.nextPublishTime <= DateTime.Now && base.ShouldRetryStatus();
    }

    protected override bool ShouldReportStatus() {
        // Loads persisted events if needed; a report is due whenever any event carries
        // STATUS_UPDATED.
        EnsureEventsLoaded();
        return this.events.Any(e => (e.Status & (int) (EventStatus.STATUS_UPDATED)) == (int) (EventStatus.STATUS_UPDATED));
    }

    /// <summary>
    /// After a report the publish time is reset and every event whose Identifier appears in the
    /// report is dropped. If the current event is marked STATUS_UPDATED or REPORTED, the current
    /// pair is cleared so the next pass starts fresh.
    /// </summary>
    protected override void OnStatusReported(AddonAgentStatusDetails addonStatus) {
        AddonAgentStatusDetails details = addonStatus;
        ResetNextPatchStatusPublishTime();
        if (details == null || details.AddedUpdatedEvents == null || details.AddedUpdatedEvents.Count == 0) {
            return;
        }
        lock (lockobj) {
            if (this.events != null) {
                this.events.RemoveAll(x => details.AddedUpdatedEvents.Any(y => y.Identifier == x.Identifier));
                if (addonEvent != null) {
                    if (((addonEvent.Status & (int) (EventStatus.STATUS_UPDATED)) == (int) (EventStatus.STATUS_UPDATED)) || ((addonEvent.Status & (int) (EventStatus.REPORTED)) == (int) (EventStatus.REPORTED))) {
                        addonEvent = null;
                        osPatchEvents = null;
                    }
                }
                SaveEvents(this.events);
            }
        }
    }

    /// <summary>
    /// Unknown or unparsable command numbers are logged and ignored. RUN and INSTALL_ADHOC_APP both
    /// stop the scheduler and end any reboot prompt, then run synchronously on this call.
    /// </summary>
    protected override void OnCustomCommand(int type, string[] e) {
        OSPatchCommandType patchType;
        try {
            patchType = EnumType.Parse<OSPatchCommandType>(type);
            if (patchType == null || patchType == OSPatchCommandType.UNKNOWN) {
                LogMessage(String.Format(Strings.Error__Is_Not_Recognized_As_A_Defined_Command__Command_Ignored__, type));
                return;
            }
        }
        catch (Exception e1) {
            LogMessage(Strings.Error_OS_patching_custom_command_unknown_01 + e1);
            return;
        }
        try {
            if (patchType == OSPatchCommandType.RUN) {
                LogMessage(Strings.Info_05_Event_RUN);
                // RUN needs a stored policy and otherwise does nothing; scheduling is restored
                // through FinishPatching once the pass ends without waiting.
                if (policy != null) {
                    patch?.Stop();
                    rebootPrompt?.FinishRebootPrompting(true);
                    patching = true;
                    HandlePatchCommand(false, PatchStartType.Manually);
                }
            }
            if (patchType == OSPatchCommandType.INSTALL_ADHOC_APP) {
                LogMessage(Strings.Info_05_Event_INSTALL_ADHOC_APP);
                patch?.Stop();
                rebootPrompt?.FinishRebootPrompting(true);
                patching = true;
                CustomCommand(e);
                try {
                    // patching was set above, so this restarts the scheduler and prompt stopped at
                    // the start of the command unless settings were revoked meanwhile.
                    if (patching) {
                        HandleNewSettings();                 // Check if there are new settings pending to set...
                    }
                } catch (Exception e1) {
                    LogMessage(String.Format(Strings.Warn___After_CustomCommand__HandleNewSettings___Exception___0__, e1));
                }
            }
        } catch (Exception e1) {
            LogMessage(String.Format(Strings.Warn_OSPatching_ExecuteCommand_For__0___For__00___Exception_, patchType, e1));
        }
    }

    /// <summary>
    /// Creates the scheduler and reboot prompt once and reuses them; each call reconfigures both
    /// from policy.General. The scheduler's start event is wired to HandlePatchCommand here, so
    /// scheduled passes arrive through that method.
    /// </summary>
    private void HandleNewSettings() {
        if (policy == null) {
            throw new Exception(Strings.Error_HandleNewSettings_policy_null);
        }
        if (policy.General == null) {
            throw new Exception(Strings.Info_HandleNewSettings_policy_General_null);
        }
        if (this.patch == null) {
            this.patch = new UpdateScheduler(this);
            this.patch.AddPatchStartedHandler(HandlePatchCommand);
        }

        this.patch.Configure(policy.General);

        if (this.rebootPrompt == null) {
            this.rebootPrompt = new RebootPromptController(this);
            MonitorService.GetInstance().BindRebootPromptSource(rebootPrompt);
        }
        rebootPrompt.StartRebootPrompting(policy.General);
        patching = true;
    }

    private void HandleRevokeSettings() {
        // Cleared before disposal so a pass that finishes later does not rebuild these through
        // FinishPatching; both objects are nulled so the next HandleNewSettings creates fresh
        // ones.
        patching = false;
        if (patch != null) {
            patch.RemovePatchStartedHandler(HandlePatchCommand);
            patch.Dispose();
            patch = null;
        }

        if (rebootPrompt != null) {
            rebootPrompt.FinishRebootPrompting(false);
            rebootPrompt.Dispose();
            rebootPrompt = null;
        }
    }

    /// <summary>
    /// args[2] is the application path and args[3] the autoUpdate flag; fewer than four entries are
    /// rejected. Convert.ToBoolean accepts only "True" or "False" in any case, so other text throws
    /// into the catch below.
    /// </summary>
    private void CustomCommand(string[] args) {
        if (args.Length < 4) {
            LogMessage(Strings.Error_CustomCommand_for_AdHocApp_args_ + string.Join(@" ", args) + @" ...! Command ignored!");
            return;
        }
        if (init) {
            LogMessage(Strings.Warn_AddonOSPatch_ExecuteCommand_ignored_because_is_initializing);
            return;
        }
        init = true;
        try {
            string appPath = args[2];
            bool autoUpdate = Convert.ToBoolean(args[3]);
            LogMessage(Strings.Info_02_windowsInstallationBuilder_ExecuteInstallation__started);
            this.thirdpartyUpdatesTask = new SoftwarePatchInstaller(this, policy, GetRequestManagerFactory());
            this.thirdpartyUpdatesTask.InstallApplication(appPath, autoUpdate);
            LogMessage(Strings.Info_02_windowsInstallationBuilder_ExecuteInstallation__completed);
        } catch (Exception ex) {
            LogException(ex);
            // Marks the current event with ERROR and appends an error with SOFTWARE source, then
            // clears the restart state.
            addonEvent.Status |= (int) (EventStatus.ERROR);
            UpdateCurrentEvent(delegate (AddonEvent te, OSPatchEvents tose) {
                tose.Errors.Add(new Error() { Generated = DateTime.UtcNow.Ticks, Message = (Strings.Error_Exception_Begins + ex.Message + Strings.New_Line_New_Line__For_Details_check_olp_log_ats_file_at_Agent_folder_), ErrorSource = Error.Types.ErrorSource.SOFTWARE });
                return true;
            });
            this.SetRestartState(RestartState.NONE);
        } finally {
            // Clearing the task makes IsAdhocInstallRunning false and lets Install fall back to
            // Windows Update status.
            thirdpartyUpdatesTask = null;
            init = false;
            LogMessage(Strings.Info_201_01_Task_Workflow_Initializing_Completed);
        }
    }

    /// <summary>
    /// A policy-change start only deals with a pending reboot; otherwise the Windows phase runs,
    /// then the third-party phase. Either phase may set wait, which returns at once and skips
    /// FinishPatching, leaving the event open for a later pass.
    /// </summary>
    private void HandlePatchCommand(bool softwarePatch, PatchStartType startType) {
        if (init) {
            LogMessage(Strings.Info_201_00_Task_Workflow_Initializing__Ignored_);
            return;
        }
        bool wait = false, policyUpdatePending = false;
        init = true;
        patchStarting?.Invoke();
        LogMessage(Strings.Info_202_HandlePatchCommand_installationPatchingStart + startType.ToString());
        try {
            // Only loads persisted events; the event edited by this pass is whichever one is
            // current after that load or an earlier AddStatusEvent.
            CreateOSPatchEvent();

            // Read before any phase changes it; it decides whether this pass resumes after a
            // Windows phase or a pending reboot.
            RestartState prevState = this.GetRestartState();

            if (startType == PatchStartType.ApplyUpdatesPolicyChange) {
                LogMessage(Strings.Info_202_HandlePatchCommand__Starting_Policy_Change);
                // The finally block below sets this flag; while it is false this path returns and
                // FinishPatching runs.
                if (!RuntimeSettings.PatchingCanRebootOnSchedule) {
                    LogMessage(Strings.Info_202_HandlePatchCommand__Policy_Change_Requested__But_Policy_Change_IS_Disabled);
                    return;
                }
                General.Types.PromptBehavior promptBehavior = this.policy.General.PromptBehavior;
                // With PROMPT_USER or PROMPT_LOGAFTER no status event is added and a needed reboot
                // is snoozed for fifteen minutes; other behaviors record an event and request a
                // delayed reboot, setting wait so FinishPatching is skipped.
                bool pendingPolicy = 
                    promptBehavior == General.Types.PromptBehavior.PROMPT_USER || 
                    promptBehavior == General.Types.PromptBehavior.PROMPT_LOGAFTER;

                if (!pendingPolicy) {
                    AddStatusEvent(startType, EventStatus.NONE);
                }
                if (IsRebootRequired()) {
                    if (pendingPolicy) {
                        rebootPrompt.SnoozeForFifteenMinutes();
                    }
                    else {
                        RequestReboot(RestartState.PENDING_REBOOT, false);
                        LogMessage(Strings.Info_204_HandlePatchCommand_patchRunType_01);
                        wait = true;
                    }
                }
                else {
                    LogMessage(Strings.Error_ApplyingPolicyChange_EnabledRestart_No_Reboot_are_pending);
                }
                return;
            }

            // A reboot is already pending: nothing is installed, and FinishPatching in the finally
            // block resets the restart state to NONE.
            if (prevState == RestartState.PENDING_REBOOT) {
                return;
            }

            // Skipped when the state is already WINDOWS_PATCHED, for software-only passes, and
            // when ShouldInstallWindowsUpdates says no.
            bool windowsPatch = prevState != RestartState.WINDOWS_PATCHED && !softwarePatch && ShouldInstallWindowsUpdates(policy);
            if (windowsPatch) {
                try {
                    LogMessage(Strings.Info_202_HandlePatchCommand_PreInstallationPatchInit);
                    windowsUpdatesTask = new PatchInstallCoordinator(globalPolicy, policy, this, patchManagementHistoryService, GetRequestManagerFactory());
                    bool result;
                    windowsUpdatesTask.ProcessPatchStart(startType, out wait, out result);
                    policyUpdatePending |= result;
                    LogMessage(Strings.Info_202_HandlePatchCommand_PreInstallationPatchCompleted);
                    // Returning here keeps the restart state as the coordinator left it and skips
                    // marking the phase done.
                    if (wait) {
                        return;
                    }
                }
                catch (Exception e) {
                    HandlePatchError(e, false);
                }
                finally {
                    windowsUpdatesTask = null;
                }
                // Also reached after an error. The mark matters when the third-party phase below
                // waits, since the next pass then skips the Windows phase; otherwise
                // FinishPatching resets it to NONE.
                this.SetRestartState(RestartState.WINDOWS_PATCHED);
            }

            // A null count compares false, so the phase needs at least one software rule in the
            // device or global policy; device 0 rules and global 2 rules is enough.
            bool thirdPartyAllowed = policy.SoftwareRules?.Count > 0 || globalPolicy?.SoftwareRules?.Count > 0;
            if (DataFactory.IsThirdPartyPatchSupported() && thirdPartyAllowed) {
                try {
                    LogMessage(Strings.Info_202_HandlePatchCommand_installationPatchingHandling);
                    thirdpartyUpdatesTask = new SoftwarePatchInstaller(globalPolicy, policy, this, startType, GetRequestManagerFactory());
                    bool result;
                    thirdpartyUpdatesTask.Execute(out wait, out result);
                    policyUpdatePending  |= result;
                    LogMessage(Strings.Info_202_HandlePatchCommand_installationPatchingHandling_02);
                    if (wait) {
                        return;
                    }
                }
                catch (Exception e) {
                    HandlePatchError(e, true);
                }
                finally {
                    thirdpartyUpdatesTask = null;
                }
            }
        }
        catch (Exception e) {
            // Errors outside the two phases, including the policy-change path, are recorded with
            // CORE source.
            HandlePatchError(e, null);
            return;
        }
        finally {
            // Waiting passes keep the event open and the restart state as set. Otherwise the pass
            // completes, and if a phase reported a pending policy update while a reboot is still
            // needed, the next policy-change start may reboot. init is cleared on every path.
            if (!wait) {
                FinishPatching();
                if (IsRebootRequired() && policyUpdatePending && (startType != PatchStartType.ApplyUpdatesPolicyChange)) {
                    RuntimeSettings.PatchingCanRebootOnSchedule = true;
                }
            }
            init = false;
            LogMessage(Strings.Info_201_01_Task_Workflow_Initializing_Completed);
        }
    }

    /// <summary>
    /// Order: restart state to NONE, event completed with a randomized publish delay, listeners
    /// notified, then scheduling restored when a policy is active.
    /// </summary>
    private void FinishPatching() {
        this.SetRestartState(RestartState.NONE);
        CompleteEvent(false);
        patchFinished?.Invoke();
        if (patching) {
            HandleNewSettings();                 // Check if there are new settings pending to set...
        }
    }

    /// <summary>
    /// softwareError picks the source: true gives SOFTWARE, false WINDOWS, null CORE with a generic
    /// message. The ERROR bit and error entry go onto the current event, and the restart state is
    /// reset to NONE.
    /// </summary>
    private void HandlePatchError(Exception e, bool? softwareError) {
        Exception localE = e;
        LogException(localE);
        addonEvent.Status |= (int) (EventStatus.ERROR);
        Error.Types.ErrorSource errorSource = Error.Types.ErrorSource.CORE;
        string message = null;
        if (softwareError.HasValue) {
            bool isSoftwarePatch = softwareError.GetValueOrDefault();
            if (isSoftwarePatch) {
                message = Strings.Info_04_Software_patching_exceptions_;
                errorSource = Error.Types.ErrorSource.SOFTWARE;
            } else {
                message = Strings.Info_03_Windows_patching_exceptions_;
                errorSource = Error.Types.ErrorSource.WINDOWS;
            }
        } else {
            message = Strings.Info_07_Generic_patching_process_exception_;
        }
        UpdateCurrentEvent(delegate (AddonEvent te, OSPatchEvents tose) {
            tose.Errors.Add(new Error() { Generated = DateTime.UtcNow.Ticks, Message = message + Strings.Error_Exception__ + localE.Message, ErrorSource = errorSource });
            return true;
        });
        this.SetRestartState(RestartState.NONE);
    }

    /// <summary>
    /// No policy means install. A WindowsUpdates policy installs only when AutomaticUpdate is
    /// INSTALL_ONLY; of the other policy types only ThirdpartytAgentOnly returns true.
    /// </summary>
    private static bool ShouldInstallWindowsUpdates(Policy policy) {
        if (policy == null) { return true; }
        if (policy.Type == PatchPolicyType.WindowsUpdates) {
            General policyGeneral = policy.General;
            return policyGeneral == null ? false : policyGeneral.AutomaticUpdate == General.Types.AutomaticUpdate.INSTALL_ONLY;
        }
        return policy.Type == PatchPolicyType.ThirdpartytAgentOnly;
    }

    /// <summary>
    /// A null result from LoadEvents becomes an empty list. A last event lacking STATUS_UPDATED was
    /// not finished, so it becomes current again and its Details are decoded.
    /// </summary>
    private void EnsureEventsLoaded() {
        if (events != null) {
            return;
        }
        lock (lockobj) {
            this.events = LoadEvents() ?? new List<AddonEvent>();
            if (this.events.Count > 0) {
                AddonEvent last = this.events.Last();
                if ((last.Status & (int) (EventStatus.STATUS_UPDATED)) != (int) (EventStatus.STATUS_UPDATED)) {
                    addonEvent = last;
                    osPatchEvents = OSPatchEvents.Parser.ParseFrom(addonEvent.Details);
                }
            }
        }
    }

    /// <summary>
    /// The new event is inactive, stamped with UTC now and a 32-hex-digit identifier (format N has
    /// no hyphens), with an OSPatchEvents holding the start type. It is appended and saved at once;
    /// the previous current event stays in history.
    /// </summary>
    internal void AddStatusEvent(PatchStartType startType, EventStatus value) {
        AddonEvent localAddonEvent = new AddonEvent() {
            Active = false,
            AddonTypeId = AddonType.OS_PATCH.Id,
            Date = DateTime.UtcNow,
            Identifier = Guid.NewGuid().ToString("N"),
            Status = (int) value
        };

        lock (lockobj) {
            addonEvent = localAddonEvent;
            osPatchEvents = new OSPatchEvents() {
                StartType = startType
            };
            addonEvent.Details = osPatchEvents.ToByteArray();
            if (this.events == null) {
                this.events = new List<AddonEvent>();
            }
            this.events.Add(addonEvent);
            SaveEvents(this.events);
        }
    }

    private void CreateOSPatchEvent() {
        EnsureEventsLoaded();
    }

    /// <summary>
    /// The callback runs under lockobj on the current pair; returning true serializes osPatchEvents
    /// back into Details and saves all events, false leaves storage untouched.
    /// </summary>
    internal void UpdateCurrentEvent(Func<AddonEvent, OSPatchEvents, bool> func) {
        lock (lockobj) {
            if (func(addonEvent, osPatchEvents)) {
                addonEvent.Details = osPatchEvents.ToByteArray();
                SaveEvents(this.events);
            }
        }
    }

    /// <summary>
    /// STATUS_UPDATED makes the event reportable through ShouldReportStatus; the next publish time
    /// is scheduled even without a current event.
    /// </summary>
    internal void CompleteEvent(bool updated) {
        if (addonEvent != null) {
            lock (lockobj) {
                addonEvent.Status |= (int) (EventStatus.STATUS_UPDATED);
                SaveEvents(this.events);
            }
        }
        ConfigureNextPatchStatusPublishTime(updated);
    }

    internal static bool IsRebootRequired() {
        // Throws through GetWindowsUpdates when the Windows Update service is absent.
        return GetWindowsUpdates().GetSettings().RebootRequired;
    }

    internal static IWindowsUpdates GetWindowsUpdates() {
        IWindowsUpdates value = MonitorService.GetInstance().GetWindowsUpdates();
        if (value == null) {
            throw new Exception(Strings.Error_Windows_updates_not_initialized__Policy_will_be_ignored);
        }
        return value;
    }

    internal void RequestReboot(RestartState state, bool immediate) {
        // Read before the restart is recorded so the snooze history goes onto the event with the
        // restart time and RESTARTED bit.
        List<RebootSnooze> snoozes = rebootPrompt?.GetSnoozeHistory();
        this.SetRestartState(state);

        UpdateCurrentEvent(delegate (AddonEvent ae, OSPatchEvents ose) {
            ose.Restarts.Add(DateTime.UtcNow.Ticks);
            ae.Status |= (int) (EventStatus.RESTARTED);
            if (snoozes?.Any() == true) {
                ose.RebootSnoozes.Add(snoozes);
            }
            return true;
        });
        // Delay given to shutdown /r /t: 5 seconds when immediate; otherwise 0 only for
        // RESTART_AFTER_PATCHING with NotifyLoggedInUsers, else 300 seconds.
        if (immediate) {
            Process.Start(@"shutdown", @" /r /t 5");
        } else {
            if (this.policy?.General.RebootOption == General.Types.RebootOption.RESTART_AFTER_PATCHING) {
                if (policy?.General.NotifyLoggedInUsers == true) {
                    Process.Start(@"shutdown", @"/r /t 0");
                }
                else {
                    Process.Start(@"shutdown", @"/r /t 300");
                }
            }
            else {
                Process.Start(@"shutdown", @"/r /t 300");
            }
        }
    }

    private void GetNextPatchStatusPublishTime() {
        // Loads only when the cache is null, so a reset value is kept until the next
        // CompleteEvent.
        if (!nextPublishTime.HasValue) {
            nextPublishTime = RuntimeSettings.NextPatchStatusPublishTime;
        }
    }

    private void ConfigureNextPatchStatusPublishTime(bool updated) {
        // Next(1, 30) excludes 30, so a non-updated completion waits 1 to 29 minutes; a draw of 17
        // makes the publish due 17 minutes from now. Updated completions are due at once.
        nextPublishTime = updated ? DateTime.Now : DateTime.Now.AddMinutes(random.Value.Next(1, 30));
        RuntimeSettings.NextPatchStatusPublishTime = nextPublishTime.Value;
    }

    private void ResetNextPatchStatusPublishTime() {
        // default(DateTime) is DateTime.MinValue, always at or before now, so ShouldRetryStatus
        // treats status as due.
        nextPublishTime = default(DateTime);
        RuntimeSettings.RemoveNextPatchStatusPublishTime();
    }

    private static void RemoveBranchReadiness() {
        // If a command throws, the flag stays false and all three run again on the next OnInstall.
        if (!RuntimeSettings.BranchReadinessRemoved) {
            RunFirstCleanupCommand();
            RunSecondCleanupCommand();
            RunThirdCleanupCommand();
            RuntimeSettings.BranchReadinessRemoved = true;
        }
    }

    private static void RunFirstCleanupCommand() {
        // Each cleanup runs one CommandTraceOperation from two resolved strings; all three share
        // the first string and differ only in the second.
        CommandTraceOperation operation = new CommandTraceOperation(StringResolver.GetString(-3814255), StringResolver.GetString(-3822505));
        operation.Execute();
    }

    private static void RunSecondCleanupCommand() {
        CommandTraceOperation operation = new CommandTraceOperation(StringResolver.GetString(-3814255), StringResolver.GetString(-3822404));
        operation.Execute();
    }

    private static void RunThirdCleanupCommand() {
        CommandTraceOperation operation = new CommandTraceOperation(StringResolver.GetString(-3814255), StringResolver.GetString(-3822437));
        operation.Execute();
    }
}
