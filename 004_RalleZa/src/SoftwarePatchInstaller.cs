/*
 * Plans and runs software install, update and uninstall operations driven by product rules,
 * persisting progress so the work can resume after a reboot. A constructor merges the rules and
 * marks the addon's restart state as resuming. Execute then makes sure the SMClient module and AMS
 * are present through UpdateProxy, and either loads saved pending operations or builds new ones
 * from an AMS scan. It runs each unfinished operation and saves the list to a JSON state file
 * after every step. HandleExitCode turns each exit code into an operation status, an event record
 * and possibly a restart, and Execute returns early when a reboot is needed so the saved file
 * drives the next run.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using ELLEDEX.Framework.Utils;
using RalleZa.Service.Addons.PatchManagement.Software.ProxyTypes.StdIn;
using RalleZa.Service.Configuration;
using RalleZa.Service.Configuration.Communication;
using RalleZa.Types;
using RalleZa.Types.Addons;
using RalleZa.Types.Addons.OSPatch;
using Newtonsoft.Json;

using static RalleZa.Service.Configuration.LegacyModuleChecks;
using static RalleZa.Types.Addons.OSPatch.OSPatchEvents.Types;
using static RalleZa.Types.Addons.OSPatch.RestartState;

internal sealed partial class SoftwarePatchInstaller
{
    /// <summary>
    /// Upper bound for waiting on the SMClient post-install callback in UpdateProxy.
    /// </summary>
    private static readonly TimeSpan INSTALLATION_TIMEOUT = TimeSpan.FromHours(4);
    /// <summary>
    /// IsAmsInstalled treats the existence of this file as proof that AMS is installed; it is also
    /// handed to every InstallerClient as its output path.
    /// </summary>
    private static readonly string _standardOutputFilePath = Path.Combine(PATCH_INSTALLATION_DIR, "PatchMyPC-NMSStdOut.xml");
    /// <summary>
    /// JSON list of PendingOperation rewritten after each step so a run cut short by a reboot can
    /// resume; it is deleted once the list is empty or the run ends.
    /// </summary>
    private static readonly string _resumedUpdatesFilePath = Path.Combine(PATCH_INSTALLATION_DIR, "ResumedSoftwareUpdates.txt");

    private readonly Policy _policy;
    private readonly OSPatchAddon _osPatchAddon;
    private readonly Func<IRequestManager> _getRequestManager;
    /// <summary>
    /// Keyed by product ID, and the first rule seen for an ID wins: global rules are added before
    /// policy rules.
    /// </summary>
    private readonly Dictionary<string, SoftwareRule> _softwareRules;
    /// <summary>
    /// Only set on a fresh start (restart state Standard), so a resumed run never creates a second
    /// restore point.
    /// </summary>
    private readonly bool _createRestorePoint;
    /// <summary>
    /// True when the second constructor receives a null policy; Proxy then takes its feeds from
    /// GetGlobalFeeds instead of the policy.
    /// </summary>
    private readonly bool _cancelled;
    /// <summary>
    /// Cache filled by the first GetGlobalFeeds call.
    /// </summary>
    private List<Feed> _softwareFeeds;
    private PatchPhase _updatingState;

    /// <summary>
    /// Merges global and policy rules and throws if none are usable. Only when the restart state is
    /// Standard does it add a status event and read the restore-point flag. It then sets
    /// SoftwareInstallationResuming, so a restart in the middle of the run is seen as a resumption.
    /// </summary>
    public SoftwarePatchInstaller(GlobalPolicy globalPolicy, Policy policy, OSPatchAddon osPatchAddon, PatchStartType patchStartType, Func<IRequestManager> getRequestManager)
    {
        _policy = policy ?? throw new ArgumentNullException(nameof(policy), "Software update policy can't be null");
        _osPatchAddon = osPatchAddon ?? throw new ArgumentNullException(nameof(osPatchAddon), "OSPatch events can't be null");
        _getRequestManager = getRequestManager ?? throw new ArgumentNullException(nameof(getRequestManager));
        _softwareRules = new Dictionary<string, SoftwareRule>();

        // Add global policy rules.

        if (globalPolicy?.SoftwareRules?.Count > 0)
        {
            foreach (var softwareRule in globalPolicy.SoftwareRules)
            {
                // Duplicates are skipped rather than overwritten, so if both policies have rules
                // for product X (global Install, policy Remove), the global Install rule is kept.
                if (softwareRule != null && !String.IsNullOrWhiteSpace(softwareRule.ProductId) && !_softwareRules.ContainsKey(softwareRule.ProductId))
                    _softwareRules[softwareRule.ProductId] = softwareRule;
            }
        }

        // Add current policy rules.

        if (policy.SoftwareRules?.Count > 0)
        {
            foreach (var softwareRule in policy.SoftwareRules)
            {
                if (softwareRule != null && !String.IsNullOrWhiteSpace(softwareRule.ProductId) && !_softwareRules.ContainsKey(softwareRule.ProductId))
                    _softwareRules[softwareRule.ProductId] = softwareRule;
            }
        }

        // Also reached when every rule is null or has a blank product ID.
        if (_softwareRules.Count < 1)
            throw new Exception("No product installation and/or update rules in policy");

        // Example: if the state is already SoftwareInstallationResuming after a reboot, no new
        // status event is added and _createRestorePoint stays false.
        if (osPatchAddon.GetRestartState() == Standard)
        {
            _osPatchAddon.AddStatusEvent(patchStartType, EventStatus.None);
            _createRestorePoint = policy.General.CreateRestorePoint;
        }

        osPatchAddon.SetRestartState(SoftwareInstallationResuming);
        SetPhase(PatchPhase.Installing);
    }

    /// <summary>
    /// Records a SoftwareUpdateScanned status event and leaves the restart state unchanged; a null
    /// policy is accepted and marks the instance cancelled.
    /// </summary>
    public SoftwarePatchInstaller(OSPatchAddon osPatchAddon, Policy policy, Func<IRequestManager> getRequestManager)
    {
        _osPatchAddon = osPatchAddon ?? throw new ArgumentNullException(nameof(osPatchAddon));
        _policy = policy;
        _getRequestManager = getRequestManager ?? throw new ArgumentNullException(nameof(getRequestManager));

        if (policy == null)
            _cancelled = true;

        osPatchAddon.AddStatusEvent(PatchStartType.SoftwareUpdate, EventStatus.SoftwareUpdateScanned);
        SetPhase(PatchPhase.Installing);
    }

    public PatchPhase GetPhase() => _updatingState;

    private void SetPhase(PatchPhase updatingState)
    {
        _updatingState = updatingState;
    }

    /// <summary>
    /// Both out flags start false. suCheckPerformed becomes true only when at least one operation
    /// exists, and rebootRequired reflects the last operation run. Exceptions from UpdateProxy, the
    /// scan or the first save are thrown to the caller; only the install loop is wrapped.
    /// </summary>
    public void Execute(out bool rebootRequired, out bool suCheckPerformed)
    {
        rebootRequired = false;
        suCheckPerformed = false;

        // False means the module or AMS was still not detected after an install attempt.
        if (!UpdateProxy())
            throw new Exception("Software update module installation cancelled at customer request");

        SetPhase(PatchPhase.Installing);

        // A non-empty list means this is a resumed run: the scan is skipped, and the saved
        // statuses decide which items still run.
        List<PendingOperation> installations = LoadInstallations();

        if (installations == null || installations.Count == 0)
        {
            installations = new List<PendingOperation>();

            var addedProducts = GetAmsService(_softwareRules.Keys);
            var identified = new Dictionary<string, PatchProductInfo>();

            // Null results, blank IDs, a null latest version, repeated IDs and IDs with no rule
            // are each traced and skipped, so only the first valid result per product counts.
            foreach (var scanResult in addedProducts.ExecutedScans)
            {
                if (scanResult == null)
                {
                    TraceInfo("Software update scanner SDK returned null result. Skipping.");
                    continue;
                }

                if (String.IsNullOrWhiteSpace(scanResult.ProductId))
                {
                    TraceInfo("Software update scanner SDK returned a result with empty product ID. Skipping.");
                    continue;
                }

                if (scanResult.LatestSupportedVersion == null)
                {
                    TraceInfo($"Software update scanner SDK returned null for product with ID {scanResult.ProductId}. Skipping.");
                    continue;
                }

                if (identified.ContainsKey(scanResult.ProductId))
                {
                    TraceInfo($"Software update scanner SDK returned duplicate results for product with ID {scanResult.ProductId}. Skipping duplicate.");
                    continue;
                }

                if (!_softwareRules.TryGetValue(scanResult.ProductId, out var softwareRule))
                {
                    TraceInfo($"Software rule for product with ID {scanResult.ProductId} not found in either policies. Skipping.");
                    continue;
                }

                PendingOperation installation = null;

                // Decision table. Not installed with an Install rule gives an install. Installed
                // with an Update or Install rule and a newer version gives an update. Installed
                // with a Remove rule gives an uninstall. Example: installed 1.2, latest 1.3, rule
                // Install gives an Update. Not installed with an Update rule gives nothing.
                if (scanResult.LatestSupportedVersion.IsAvailable)
                {
                    if (!scanResult.IsInstalled && softwareRule.Action == SoftwareRule.Types.Action.Install)
                    {
                        installation = PendingOperation.CreateInstall(scanResult);
                    }
                    else if (scanResult.IsInstalled
                            && (softwareRule.Action == SoftwareRule.Types.Action.Update || softwareRule.Action == SoftwareRule.Types.Action.Install)
                            && IsUpdateCandidate(scanResult))
                    {
                        installation = PendingOperation.CreateUpdate(scanResult);
                    }
                    else if (scanResult.IsInstalled && softwareRule.Action == SoftwareRule.Types.Action.Remove)
                    {
                        // One product ID, resolved through StringResolver, is exempt from Remove
                        // rules.
                        if (scanResult.ProductId != StringResolver.GetString(-3819540))
                            installation = PendingOperation.CreateUninstall(scanResult);
                        else
                            TraceInfo($"uninstallation of product with ID {scanResult.ProductId} (Patch My PC Security Update) not allowed. Ignoring uninstallation rule for this product.");
                    }

                    if (installation != null)
                        installations.Add(installation);
                }
                else
                {
                    TraceInfo($"Product with ID {scanResult.ProductId} is not available. Skipping.");
                }

                // An event entry is added only when an operation was planned or the product is
                // unavailable; up-to-date products get no entry, so HandleExitCode finds none for
                // them.
                if (installation != null || !scanResult.LatestSupportedVersion.IsAvailable)
                    _osPatchAddon.UpdateCurrentEvent((addonEvent, events) => UpdateEvents(events, scanResult, softwareRule, installation));

                // Recorded even when no operation is planned, so later duplicates are caught and
                // the product is not reported as missing below.
                identified[scanResult.ProductId] = scanResult;
            }

            // Also lists IDs whose only results were filtered out above, because those never reach
            // identified.
            foreach (var id in _softwareRules.Keys.Except(identified.Keys))
                TraceInfo($"AMS returned no results for product with ID {id}");

            if (installations.Count > 0)
            {
                // A list that only holds uninstalls does not raise SoftwareInstallsNeeded.
                if (installations.Any(i => i.OperationToPerform != PendingOperation.OperationKind.Uninstall))
                {
                    _osPatchAddon.UpdateCurrentEvent((addonEvent, events) =>
                    {
                        addonEvent.Status |= (int)EventStatus.SoftwareInstallsNeeded;
                        return true;
                    });
                }
            }

            // Saved before anything runs so a reboot during the first operation still resumes; an
            // empty list deletes any old state file instead.
            SaveInstallations(installations);
        }

        try
        {
            if (installations.Count > 0)
            {
                suCheckPerformed = true;

                // Only on a fresh start with the policy's restore-point option set; a failed
                // restore point is recorded but does not stop the installs.
                if (_createRestorePoint)
                    CreateRestorePoint();

                foreach (var software in installations)
                {
                    // Done items are skipped, so after a resume only Pending or Started operations
                    // run again.
                    if (software.Status != PendingOperation.OperationStatus.Done)
                    {
                        rebootRequired = Install(software);
                        InstalledSoftware.TakeSnapshot(null);
                        // Saved after every operation so its new status survives a reboot that
                        // happens before the next one.
                        SaveInstallations(installations);

                        // Returning here skips the state-file deletion and leaves the restart
                        // state as resuming, so the next start continues with the remaining items.
                        if (rebootRequired)
                            return;
                    }
                }
            }

            // Everything finished, so the state file is removed.
            SaveInstallations();
        }
        catch (Exception ex)
        {
            // The exception becomes an InternalError entry in the events, and the state file is
            // deleted so the batch is not retried; the restart state is still reset below.
            _osPatchAddon.UpdateCurrentEvent((addonEvent, events) =>
            {
                events.Errors.Add(new RalleZa.Types.Addons.OSPatch.Error { Generated = DateTime.UtcNow.Ticks, Message = $"Software update exception. Message: {ex.Message}", ErrorSource = RalleZa.Types.Addons.OSPatch.Error.Types.ErrorSource.InternalError });
                return false;
            });

            SaveInstallations();
        }

        _osPatchAddon.SetRestartState(Standard);
    }

    /// <summary>
    /// A missing file, blank contents or JSON that fails to parse all yield an empty list, which
    /// makes Execute scan again. JSON holding null deserializes to null, which Execute also treats
    /// as empty.
    /// </summary>
    private static List<PendingOperation> LoadInstallations()
    {
        if (!IOOperations.FileExists(_resumedUpdatesFilePath))
            return new List<PendingOperation>();

        string resumedUpdatesFileContents = IOOperations.Read(_resumedUpdatesFilePath);

        if (String.IsNullOrWhiteSpace(resumedUpdatesFileContents))
        {
            TraceInfo("Resumed software updates file is empty");
            return new List<PendingOperation>();
        }

        try
        {
            return JsonConvert.DeserializeObject<List<PendingOperation>>(resumedUpdatesFileContents);
        }
        catch (Exception ex)
        {
            TraceInfo("Failed to deserialize software update self-state." + Environment.NewLine + ex);
            return new List<PendingOperation>();
        }
    }

    /// <summary>
    /// With no argument or an empty list it deletes the state file and only traces a failed delete.
    /// Otherwise it overwrites the file, and a write failure is thrown wrapped: Execute's catch
    /// handles it inside the loop, but the caller gets it from the first save.
    /// </summary>
    private static void SaveInstallations(List<PendingOperation> installations = null)
    {
        if (installations == null || installations.Count == 0)
        {
            // Delete state file

            if (IOOperations.FileExists(_resumedUpdatesFilePath))
            {
                try
                {
                    IOOperations.Delete(_resumedUpdatesFilePath);
                }
                catch (Exception ex)
                {
                    TraceInfo("Failed to delete software service state file" + Environment.NewLine + ex);
                }
            }

            return;
        }

        // Re-write state file

        string installationsJson = JsonConvert.SerializeObject(installations);

        try
        {
            IOOperations.Write(_resumedUpdatesFilePath, installationsJson, false);
        }
        catch (Exception ex)
        {
            throw new Exception("I/O error. Failed to save software updates self-state", ex);
        }
    }

    /// <summary>
    /// Adds a restart timestamp and the given status flag, then starts a process with one of two
    /// argument strings. Which string is used depends on whether users may handle the reboot and
    /// logged-in users are notified. It always returns true, so callers treat the reboot as
    /// required.
    /// </summary>
    private bool OnError(EventStatus eventStatus)
    {
        _osPatchAddon.UpdateCurrentEvent((addonEvent, events) =>
        {
            events.Restarts.Add(DateTime.UtcNow.Ticks);
            addonEvent.Status |= (int)eventStatus;
            return true;
        });

        if (_policy.General.RebootOption == global::RalleZa.Types.Addons.OSPatch.General.Types.RebootOption.AllowUsers && _policy.General.NotifyLoggedInUsers)
            Process.Start(StringResolver.GetString(-3822234), StringResolver.GetString(-3820651));
        else
            Process.Start(StringResolver.GetString(-3822234), StringResolver.GetString(-3821031));

        return true;
    }

    private void CreateRestorePoint()
    {
        // Returns false without trying when restore is unsupported or its status check fails; a
        // failure also sets SoftwareInstallationError.
        bool restorePointCreated = CreateWindowsRestorePoint();

        _osPatchAddon.UpdateCurrentEvent((addonEvent, events) =>
        {
            events.RestorePoint = new WURestorePoint();
            events.RestorePoint.Generated = DateTime.UtcNow.Ticks;
            events.RestorePoint.Failed = !restorePointCreated;

            if (!restorePointCreated)
            {
                addonEvent.Status |= (int)EventStatus.FailedToCreateRestorePoint;
                addonEvent.Status |= (int)EventStatus.SoftwareInstallationError;
            }
            else
            {
                addonEvent.Status |= (int)EventStatus.CreatedRestorePoint;
            }

            return true;
        });
    }

    /// <summary>
    /// Builds a new InstallerClient for each call, configured with the feed list and proxy
    /// password, and returns what the routine produces.
    /// </summary>
    private T Proxy<T>(Func<InstallerClient, T> routine)
    {
        if (routine == null)
            throw new ArgumentNullException(nameof(routine), "Routine can't be null");

        // The password is passed only when a proxy is enabled and both username and password are
        // non-blank; the username itself is not put in the config.
        bool useProxy = RuntimeSettings.UseProxyServer && !String.IsNullOrWhiteSpace(RuntimeSettings.ProxyServerUsername) && !String.IsNullOrWhiteSpace(RuntimeSettings.ProxyServerPassword);

        var proxyParameters = new FeedSourceConfig
        {
            Feeds = _cancelled ? GetGlobalFeeds() : _policy.SoftwareFeeds.Select(f => new Feed { Url = f.Url, ApiKey = f.ApiKey }).ToList(),
            Password = useProxy ? RuntimeSettings.ProxyServerPassword : null,
        };

        return routine(new InstallerClient(_standardOutputFilePath, proxyParameters, RuntimeSettings.DebugLog));
    }

    /// <summary>
    /// Fetched once, then cached. A null response is cached as an empty list, so the request is not
    /// repeated.
    /// </summary>
    private List<Feed> GetGlobalFeeds() => _softwareFeeds ?? (_softwareFeeds = _getRequestManager().GetSoftwareGlobalFeeds()?.Select(f => new Feed { Url = f.Url, ApiKey = f.ApiKey }).ToList() ?? new List<Feed>());

    /// <summary>
    /// Returns true at once when both the SMClient module and the AMS output file exist. Otherwise
    /// it reinstalls the module, waits for its post-install callback, and returns the result of
    /// checking both again.
    /// </summary>
    private bool UpdateProxy()
    {
        var moduleDownloader = MonitorService.GetInstance().GetModuleDownloader();

        if (moduleDownloader == null)
            throw new Exception("Module downloader not found");

        bool amsInstalled = IsAmsInstalled();
        bool isModuleInstalled = moduleDownloader.IsModuleInstalled(ServerModuleType.SMClient, false, false);

        if (isModuleInstalled && amsInstalled)
            return true;

        // The phase reads Updating while the module is reinstalled; Execute sets Installing again
        // afterwards.
        _updatingState = PatchPhase.Updating;

        // The module is registered but the AMS file is missing, so it is uninstalled first to
        // force a clean reinstall.
        if (!amsInstalled && isModuleInstalled)
            moduleDownloader.UninstallModule(ServerModuleType.SMClient);

        var moduleDownloaderConfiguration = moduleDownloader.Configuration;

        if (moduleDownloaderConfiguration?.ServerModuleConfigurations == null)
            throw new Exception("Module downloader configuration isn't initialized");

        var amsConfiguration = moduleDownloaderConfiguration.ServerModuleConfigurations.FirstOrDefault(e => ServerModuleType.SMClient == e.Type);

        if (amsConfiguration == null)
            throw new Exception("No SMClient configuration present");

        using (var mre = new ManualResetEvent(false))
        {
            // The callback is set before InstallModule so the completion signal cannot be missed.
            amsConfiguration.PostInstallAction = serverModuleType => mre.Set();

            // Deadline five minutes ahead, checked every 30 seconds, so the loop can wait up to
            // about five and a half minutes before timing out.
            DateTime moduleUpdateWaitStartTime = DateTime.Now.AddMinutes(5);

            while (!moduleDownloader.Initialized)
            {
                if (DateTime.Now > moduleUpdateWaitStartTime)
                    throw new TimeoutException("Module downloader initialization timed out");

                TraceInfo("Waiting for module downloader to initialize. Check again in 30 sec");
                Thread.Sleep(TimeSpan.FromSeconds(30));
            }

            if (!moduleDownloader.InstallModule(ServerModuleType.SMClient))
                throw new Exception("Failed to install AMS. Internal error");

            if (!mre.WaitOne(INSTALLATION_TIMEOUT))
                throw new Exception("AMS install timed out");
        }

        return moduleDownloader.IsModuleInstalled(ServerModuleType.SMClient, false, false) && IsAmsInstalled();
    }

    /// <summary>
    /// Sets the operation status, updates the matching event entry and returns whether a reboot was
    /// started. Every branch marks the operation Done except a ResumeAfterReboot that triggers a
    /// reboot.
    /// </summary>
    private bool HandleExitCode(PendingOperation operation, InstallerClient.SMClientExitCode exitCode, OperationResult2 result)
    {
        if (operation == null)
            throw new ArgumentNullException(nameof(operation), "Update can't be null");

        bool rebootRequired = false;
        bool failed = false;

        switch (exitCode)
        {
            case InstallerClient.SMClientExitCode.Success:
                operation.Status = PendingOperation.OperationStatus.Done;
                break;

            // The operation counts as successful; a reboot is only started when users are allowed
            // to handle reboots, otherwise it is left pending.
            case InstallerClient.SMClientExitCode.RebootIsRequired:
                operation.Status = PendingOperation.OperationStatus.Done;

                if (_policy.General.GetRebootOption() == global::RalleZa.Types.Addons.OSPatch.General.Types.RebootOption.AllowUsers)
                    rebootRequired = OnError(EventStatus.RebootRequired);

                break;
            // Seen on an operation already marked Started, meaning it was retried after a reboot,
            // this code is treated as a failure. On first sight it triggers a reboot under
            // AllowUsers and marks the item Started so the resumed run retries it; otherwise it
            // fails.
            case InstallerClient.SMClientExitCode.ResumeAfterReboot:

                if (operation.Status == PendingOperation.OperationStatus.Started)
                {
                    operation.Status = PendingOperation.OperationStatus.Done;
                    failed = true;
                }
                else
                {
                    if (_policy.General.GetRebootOption() == global::RalleZa.Types.Addons.OSPatch.General.Types.RebootOption.AllowUsers)
                        rebootRequired = OnError(EventStatus.RebootRequired);

                    if (rebootRequired)
                    {
                        operation.Status = PendingOperation.OperationStatus.Started;
                    }
                    else
                    {
                        operation.Status = PendingOperation.OperationStatus.Done;
                        failed = true;
                    }
                }

                break;
            case InstallerClient.SMClientExitCode.ProductIsAlreadyInstalled:
                operation.Status = PendingOperation.OperationStatus.Done;
                break;

            // Any other exit code counts as a failure.
            default:
                operation.Status = PendingOperation.OperationStatus.Done;
                failed = true;
                break;
        }

        _osPatchAddon.UpdateCurrentEvent((addonEvent, events) =>
        {
            // Entries are matched by product ID. With no entry, nothing is recorded and the false
            // return leaves the event unchanged.
            var softwareUpdate = events.SoftwareUpdates.FirstOrDefault(su => su.Id == operation.ScanResult.ProductId);

            if (softwareUpdate == null)
                return false;

            softwareUpdate.OperationTime = DateTime.UtcNow.Ticks;
            softwareUpdate.Failed = failed;
            // The raw exit code is stored whatever the outcome, including 0 on success.
            softwareUpdate.ErrorCode = (uint)exitCode;
            softwareUpdate.ErrorMessage = result?.ErrorMessage ?? String.Empty;
            if (softwareUpdate.Failed)
                addonEvent.Status |= (int)EventStatus.SoftwareInstallationError;

            return true;
        });

        return rebootRequired;
    }

    /// <summary>
    /// Adds one SoftwareUpdate entry per planned or unavailable product. The name falls back from
    /// the installed display name to the rule's product name, then to empty. An OperationKind
    /// outside the three known values throws.
    /// </summary>
    private static bool UpdateEvents(OSPatchEvents events, PatchProductInfo current, SoftwareRule softwareRule, PendingOperation installation)
    {
        var softwareUpdate = new SoftwareUpdate();

        softwareUpdate.Id = current.ProductId;

        var productName = current.InstallationInfo?.ProductDisplayName;

        if (String.IsNullOrWhiteSpace(productName))
            productName = softwareRule.ProductName ?? String.Empty;

        softwareUpdate.Name = productName;

        softwareUpdate.OperationTime = DateTime.UtcNow.Ticks;
        softwareUpdate.OldVersion = current.InstallationInfo?.Version ?? String.Empty;

        if (installation != null)
        {
            switch (installation.OperationToPerform)
            {
                case PendingOperation.OperationKind.Install:
                    softwareUpdate.OperationType = RalleZa.Types.Addons.OSPatch.SoftwareUpdate.Types.OperationType.Install;
                    softwareUpdate.NewVersion = current.LatestSupportedVersion.ProductVersion;
                    break;

                case PendingOperation.OperationKind.Update:
                    softwareUpdate.OperationType = RalleZa.Types.Addons.OSPatch.SoftwareUpdate.Types.OperationType.Update;
                    softwareUpdate.NewVersion = current.LatestSupportedVersion.ProductVersion;
                    break;

                case PendingOperation.OperationKind.Uninstall:
                    softwareUpdate.OperationType = RalleZa.Types.Addons.OSPatch.SoftwareUpdate.Types.OperationType.Uninstall;
                    break;

                default:
                    throw new ArgumentOutOfRangeException();
            }
        }
        else if (!current.LatestSupportedVersion.IsAvailable)
        {
            softwareUpdate.OperationType = RalleZa.Types.Addons.OSPatch.SoftwareUpdate.Types.OperationType.ProductNotAvailable;
        }

        events.SoftwareUpdates.Add(softwareUpdate);

        return false;
    }

    /// <summary>
    /// Returns true when the product is not installed or reports no installed version. It returns
    /// false when the available version is missing or either version fails to parse. Otherwise it
    /// compares numerically: installed "1.2.0" against available "1.10.0" gives true. A single-part
    /// string such as "5" fails to parse and gives false.
    /// </summary>
    private bool IsUpdateCandidate(PatchProductInfo availableUpdate)
    {
        if (availableUpdate == null)
            throw new ArgumentNullException(nameof(availableUpdate), "Available update can't be null");

        if (!availableUpdate.IsInstalled || availableUpdate.InstallationInfo?.Version == null)
            return true;

        if (availableUpdate.LatestSupportedVersion?.ProductVersion == null)
            return false;

        if (!Version.TryParse(availableUpdate.InstallationInfo.Version, out var installedVersion))
        {
            TraceInfo($"Product with ID {availableUpdate.ProductId} claims to be installed, but version {availableUpdate.InstallationInfo.Version} is invalid.");
            return false;
        }

        if (!Version.TryParse(availableUpdate.LatestSupportedVersion.ProductVersion, out var availableVersion))
        {
            TraceInfo($"Available version for product with ID {availableUpdate.ProductId} is invalid ({availableUpdate.LatestSupportedVersion.ProductVersion}).");
            return false;
        }

        return installedVersion < availableVersion;
    }

    private static bool CreateWindowsRestorePoint()
    {
        var restorePoint = new SystemRestoreManager();

        if (!restorePoint.IsRestoreSupported() || !restorePoint.GetRestoreStatus())
            return false;

        TraceInfo("Creating Windows restore point...");
        var result = restorePoint.CreateRestorePoint();
        TraceInfo($"Windows restore point creation {(result ? "complete" : "failed")}");

        return result;
    }

    /// <summary>
    /// Blank text is dropped without logging.
    /// </summary>
    private static void TraceInfo(string text)
    {
        if (String.IsNullOrWhiteSpace(text))
            return;

        TraceLog.Trace(StringResolver.GetString(-3817969), text, false);
    }

    private static bool IsAmsInstalled() => IOOperations.FileExists(_standardOutputFilePath);

    /// <summary>
    /// Only Updating and Installing are set in this class.
    /// </summary>
    public enum PatchPhase
    {
        Updating = 0,
        Installing = 1,
        Idle = 2,
        Completed = 3,
        Failed = 4,
    }

    /// <summary>
    /// Serialized to the state file; the public fields and parameterless constructor let JSON
    /// deserialization fill it back in.
    /// </summary>
    public sealed class PendingOperation
    {
        public PatchProductInfo ScanResult;
        public OperationKind OperationToPerform;
        public OperationStatus Status;

        public PendingOperation()
        {
        }

        /// <summary>
        /// A null scan result is rejected; every new operation starts as Pending.
        /// </summary>
        public PendingOperation(PatchProductInfo scanResult, OperationKind operationToPerform)
        {
            if (scanResult == null)
                throw new ArgumentNullException(nameof(scanResult), StringResolver.GetString(-3820095));

            ScanResult = scanResult;
            OperationToPerform = operationToPerform;
            Status = OperationStatus.Pending;
        }

        public static PendingOperation CreateInstall(PatchProductInfo scanResult) => new PendingOperation(scanResult, OperationKind.Install);

        public static PendingOperation CreateUpdate(PatchProductInfo scanResult) => new PendingOperation(scanResult, OperationKind.Update);

        public static PendingOperation CreateUninstall(PatchProductInfo scanResult) => new PendingOperation(scanResult, OperationKind.Uninstall);

        public enum OperationKind
        {
            Install = 1,
            Update = 2,
            Uninstall = 3,
        }

        /// <summary>
        /// An operation goes from Pending to Done, or to Started when a ResumeAfterReboot reboot
        /// was triggered; a Started item that reports ResumeAfterReboot again becomes Done.
        /// </summary>
        public enum OperationStatus
        {
            Pending = 1,
            Started = 2,
            Done = 3,
        }
    }
}
