/*
 * Installs, checks and removes an antivirus product for the agent, reporting progress as a bitmask
 * of BitdefenderStatus flags stored in the base addon status. Installation is a chain: OnInstall
 * or startDownload installs the BitdefenderRMM module, continueInstallAfterDERM then installs the
 * Bitdefender module, and continueInstallAfterDE asks the server for an installer link, downloads
 * the installer, runs it and polls until the product reports as installed. Each module step either
 * hands off to the next through the PostInstallAction callbacks registered in PrepareStatus or,
 * when InstallModule returns false in the OnInstall path, calls the next step directly. The
 * installInProgress flag keeps the install and removal entry points from overlapping. Static
 * fields cache the installed and out-of-date checks for one minute and remember the first removal
 * failure.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.AccessControl;
using System.Security.Principal;
using System.ServiceProcess;
using System.Threading;
using ELLEDEX.Framework.Utils;
using ELLEDEX.Framework.Utils.Net;
using RalleZa.CommandTypes.Operations;
using RalleZa.Service.Configuration;
using RalleZa.Types;
using RalleZa.Types.Addons;
using RalleZa.Types.Addons.Bitdefender;

/// <summary>
/// Addon agent whose public overrides (PrepareStatus, OnInstall, Install, Execute, ApplySettings,
/// OnCustomCommand) are the entry points; the private methods below carry the multi-step install
/// and the local product queries.
/// </summary>
internal sealed class BitdefenderAddon : AddonAgent
{
    /// <summary>
    /// Set when an install or removal chain starts and cleared on every path that ends it; while
    /// true, OnInstall, Install, startDownload and both ApplySettings overloads return early.
    /// </summary>
    private bool installInProgress;
    /// <summary>
    /// True only when startDownload started the chain; on failure the continuations then just log,
    /// instead of clearing Enabled and Requesting and setting DownloadFailed.
    /// </summary>
    private bool automaticInstall;
    /// <summary>
    /// Keeps the PostInstallAction callbacks from being assigned more than once per instance.
    /// </summary>
    private bool postInstallActionsRegistered;
    /// <summary>
    /// Set by checkIfTransitionToDEIsPossible once the product reports as installed; until then
    /// OnCustomCommand ignores every command, and a successful ApplySettings clears it again.
    /// </summary>
    private bool installVerified;

    /// <summary>
    /// Folder that receives downloaded installers and whose access rules order66 adjusts.
    /// </summary>
    private static readonly string InstallerFolder = Path.Combine(LegacyModuleChecks.AV_INSTALLATION_DIR, "v2");

    public BitdefenderAddon(Func<RalleZa.Service.Configuration.Communication.IRequestManager> getter)
        : base(AddonType.BITDEFENDER, getter)
    {
        this.IgnoreDeletedEvents = true;
    }

    /// <summary>
    /// Static, so shared by every instance: installed and installedCache hold the last install
    /// check and the UTC time it was made. Setting installedCache to DateTime.MinValue makes the
    /// next cached check query again.
    /// </summary>
    private static bool installed;
    private static DateTime installedCache;
    /// <summary>
    /// Same one-minute cache pattern as installed, for localBitDefenderIsOutOfDate.
    /// </summary>
    private static bool outOfDate;
    private static DateTime outOfDateCache;
    /// <summary>
    /// uninstallFailTimestamp holds the first failure only; later failures leave it alone, so
    /// Install's 12-hour retry window counts from that first attempt.
    /// </summary>
    private static bool uninstallFailed;
    private static DateTime uninstallFailTimestamp;

    /// <summary>
    /// The base class stores status as a long; this view and SetStatus convert it to and from the
    /// flags enum. Every change is a read-modify-write, so consecutive SetStatus lines each re-read
    /// the value the previous line wrote.
    /// </summary>
    private new BitdefenderStatus Status { get => (BitdefenderStatus)base.Status; }
    private void SetStatus(BitdefenderStatus value) => base.Status = (long)value;

    /// <summary>
    /// Throws when there is no module downloader. Otherwise it hooks the module callbacks once,
    /// then starts an automatic install when the base class reports that a license check is
    /// required.
    /// </summary>
    protected override void PrepareStatus()
    {
        var moduleDownloader = MonitorService.GetInstance().GetModuleDownloader();
        if (moduleDownloader == null)
        {
            throw new Exception("Unable to enable Bitdefender, ModuleDownloader is null");
        }


        if (!postInstallActionsRegistered)
        {
            // handle the post install action for the Bitdefender agent (so we can set the current status when DE is installed)
            postInstallActionsRegistered = true;
            var cfg = moduleDownloader.Configuration;
            if (cfg?.ServerModuleConfigurations != null)
            {
                // Each callback wraps its continuation in try/catch, so an exception from the
                // install chain is logged here instead of being thrown to whoever invokes the
                // action.
                var rmmModule = cfg.ServerModuleConfigurations.FirstOrDefault(e => e.Type == ServerModuleType.BitdefenderRMM);
                if (rmmModule != null)
                {
                    rmmModule.PostInstallAction = _ =>
                                                        {
                                                            try { this.continueInstallAfterDERM(); }
                                                            catch (Exception ex) { LogException(ex); }
                                                        };
                }
                var deModule = cfg.ServerModuleConfigurations.FirstOrDefault(e => e.Type == ServerModuleType.Bitdefender);
                if (deModule != null)
                {
                    deModule.PostInstallAction = _ =>
                                                                            {
                                                                                try { this.continueInstallAfterDE(); }
                                                                                catch (Exception ex) { LogException(ex); }
                                                                            };
                }
            }
        }

        if (this.RequiresLicenseCheck())
        {
            this.startDownload();
        }
    }

    /// <summary>
    /// Always false, and PopulateStatusDetails and OnStatusReported below have no body.
    /// </summary>
    protected override bool ShouldReportStatus()
    {
        return false;
    }

    /// <summary>
    /// Expects exactly two non-blank parameters: the DERM link value first and the DE link value
    /// second. They are persisted under the keys that continueInstallAfterDE reads later. A
    /// validation or save error is only logged, and the install below still runs.
    /// </summary>
    protected override void OnInstall(string[] parameters)
    {
        // If we are already installing it, we skip the event. 
        if (installInProgress)
        {
            return;
        }

        try
        {
            if (parameters?.Length != 2 || string.IsNullOrWhiteSpace(parameters[0]) || string.IsNullOrWhiteSpace(parameters[1]))
            {
                throw new Exception("Invalid uninstall parameters: " + (parameters == null || parameters.Length == 0 ? "No parameter passed" : string.Join(" ", parameters)));
            }

            // LoadSettings may return null or a settings object with no Entries, so both are
            // created here before the two keys are written.
            var settings = this.LoadSettings() ?? new PersistedAddonSettings();
            // update persisted settings with new values just in case
            if (settings.Entries == null)
            {
                settings.Entries = new Dictionary<string, string>();
            }

            settings.Entries["BD-downloadLink-DERM-URI"] = parameters[0];
            settings.Entries["BD-downloadLink-DE-URI"] = parameters[1];
            this.SavePersistedSettingsSafe(settings);
        }
        catch (Exception ex)
        {
            LogException(ex);
        }

        // Set before any module work so a concurrent Install, startDownload or ApplySettings call
        // backs off while this chain is running.
        installInProgress = true;
        // reset some flags
        this.SetStatus(this.Status & ~BitdefenderStatus.DownloadFailed);
        this.SetStatus(this.Status & ~BitdefenderStatus.Enabled);
        this.SetStatus(this.Status & ~BitdefenderStatus.NotInstalled);

        var moduleDownloader = MonitorService.GetInstance().GetModuleDownloader();
        // check, just in case if Bitdefender RMM is installed
        if (!moduleDownloader.IsModuleInstalled(ServerModuleType.BitdefenderRMM, false, true))
        {
            // Stops the addon host before the module downloader installs anything.
            killrPackRemovalServices();
            // When InstallModule returns false, the next step runs right away; otherwise it is
            // left to the PostInstallAction registered in PrepareStatus.
            if (!moduleDownloader.InstallModule(ServerModuleType.BitdefenderRMM))
            {
                this.continueInstallAfterDERM();
            }
        }
        else
        {
            this.continueInstallAfterDERM();
        }
    }

    /// <summary>
    /// Removal path. It returns false when an install is running or removal has failed, and true
    /// after every status flag has been cleared. Removal itself is attempted only when both modules
    /// and the local product are all present.
    /// </summary>
    public override bool ApplySettings(PersistedAddonSettings persistedAddonSettings, AddonSettingsContext context)
    {
        if (this.installInProgress)
        {
            return false;
        }

        this.installInProgress = true;
        // Adjusts the installer folder's access rules before any module check.
        order66();

        var moduleDownloader = MonitorService.GetInstance().GetModuleDownloader();
        if (moduleDownloader.IsModuleInstalled(ServerModuleType.BitdefenderRMM, true, false) &&
            moduleDownloader.IsModuleInstalled(ServerModuleType.Bitdefender, true, false) &&
            localBitDefenderIsInstalled(false))
        {
            try
            {
                // Asks the local addon service to uninstall the product and throws on timeout or
                // error, so a failure here skips both module removals below.
                startBDRM();
                // remove Bitdefender files just in case
                try { moduleDownloader.UninstallModule(ServerModuleType.BitdefenderRMM); }
                catch (Exception ex) { LogException(ex); }
                try { moduleDownloader.UninstallModule(ServerModuleType.Bitdefender); }
                catch (Exception ex) { LogException(ex); }
                uninstallFailed = false;
                LogMessage($"Bitdefender RS is installed & running. Removal CMD has been executed. Status: {this.Status}");
            }
            catch (Exception ex)
            {
                LogMessage($"Failed to uninstall BD RMM. Message: {ex.Message}");
                // Only the first failure is timestamped, so repeated failures do not push back the
                // 12-hour retry checked in Install.
                if (!uninstallFailed)
                {
                    uninstallFailTimestamp = DateTime.UtcNow;
                    uninstallFailed = true;
                }
            }
        }

        // Also true for a failure recorded on an earlier call, until Install clears
        // uninstallFailed after 12 hours.
        if (uninstallFailed)
        {
            SetStatus(Status & ~BitdefenderStatus.Uninstalling);
            SetStatus(Status | BitdefenderStatus.RSUninstallFailed);
            this.installInProgress = false;
            return false;
        }

        // Clears every member of BitdefenderStatus except UNKNOWN, one member at a time, so any
        // combination of flags is removed without naming each one.
        foreach (var status in Enum.GetValues(typeof(BitdefenderStatus)).OfType<BitdefenderStatus>())
        {
            if (status != BitdefenderStatus.UNKNOWN)
            {
                SetStatus(Status & ~status);
            }
        }

        // Forces the next cached install check to query again instead of reusing a result from
        // before removal.
        installedCache = DateTime.MinValue;
        this.installVerified = false;
        this.installInProgress = false;
        return true;
    }

    /// <summary>
    /// This overload accepts settings only when no install or removal is running.
    /// </summary>
    protected override bool ApplySettings(AddonAgentSettingsDetails settings)
    {
        return !this.installInProgress;
    }

    /// <summary>
    /// Refreshes the install-related status flags when a license check is required. Every exception
    /// is logged and swallowed.
    /// </summary>
    public override void Install()
    {
        try
        {
            if (this.installInProgress)
            {
                return;
            }
            if (!this.RequiresLicenseCheck())
            {
                return;
            }

            // Uses the one-minute cache, so repeated calls within a minute do not query the addon
            // service again.
            var installed = localBitDefenderIsInstalled(true);
            if (!installed)
            {
                // Re-checks the guards, because the install query above can block in
                // WaitForAddonManager while another path starts an install.
                if (this.installInProgress || !this.RequiresLicenseCheck())
                {
                    return;
                }

                this.SetStatus(this.Status | BitdefenderStatus.NotInstalled);
                // When removal had failed and the product is now gone, the whole status is
                // replaced with UNKNOWN, dropping NotInstalled and RSUninstallFailed together.
                if (this.Status.HasFlag(BitdefenderStatus.RSUninstallFailed))
                {
                    this.SetStatus(BitdefenderStatus.UNKNOWN);
                }
                return;
            }

            this.SetStatus(this.Status & ~BitdefenderStatus.NotInstalled);

            if (this.Status.HasFlag(BitdefenderStatus.RSUninstallFailed))
            {
                // try again 12h after the initial attempt
                if ((DateTime.UtcNow - uninstallFailTimestamp).TotalHours >= 12)
                {
                    this.SetStatus(this.Status & ~BitdefenderStatus.RSUninstallFailed);
                    this.SetStatus(this.Status & ~BitdefenderStatus.Uninstalling);
                    uninstallFailed = false;
                }
            }

            // Sets or clears OutOfDate from a result cached for one minute; a failed query counts
            // as not out of date.
            if (localBitDefenderIsOutOfDate())
            {
                this.SetStatus(this.Status | BitdefenderStatus.OutOfDate);
            }
            else
            {
                this.SetStatus(this.Status & ~BitdefenderStatus.OutOfDate);
            }

            if (!this.installVerified)
            {
                checkIfTransitionToDEIsPossible();
            }
        }
        catch (Exception ex)
        {
            LogException(ex);
        }
    }

    /// <summary>
    /// Uses an uncached install check; startDownload only acts when one of the two modules is
    /// missing.
    /// </summary>
    public override void Execute()
    {
        if (this.RequiresLicenseCheck() && localBitDefenderIsInstalled(false))
        {
            this.startDownload();
        }
    }

    protected override void PopulateStatusDetails(AddonAgentStatusDetails settings)
    {
    }

    protected override void OnStatusReported(AddonAgentStatusDetails settings)
    {
    }

    /// <summary>
    /// Maps id to a BitdefenderCommandType and forwards UPDATE, QUICK_SCAN or FULL_SCAN to the
    /// local addon service. Commands are dropped until the install is verified, and when a module
    /// or the product is missing.
    /// </summary>
    protected override void OnCustomCommand(int id, string[] parameters)
    {
        if (!this.installVerified)
        {
            LogMessage(String.Format("Bitdefender is installing agent, addon command {0} ignored", id));
            return;
        }

        BitdefenderCommandType type;
        BitdefenderStatus? statusFlag;
        try
        {
            var moduleDownloader = MonitorService.GetInstance().GetModuleDownloader();
            // first check if module is downloaded
            if (moduleDownloader != null)
            {
                if (!moduleDownloader.IsModuleInstalled(ServerModuleType.BitdefenderRMM, true, false) ||
                    !moduleDownloader.IsModuleInstalled(ServerModuleType.Bitdefender, true, false))
                {
                    throw new Exception("Module not installed/downloaded");
                }
            }

            if (!localBitDefenderIsInstalled(false))
            {
                throw new Exception("Bitdefender AV is not installed. Will not process update/quick scan/full scan commands");
            }

            type = EnumType.Parse<BitdefenderCommandType>(id);

            if (type == null || BitdefenderCommandType.UNKNOWN == type)
            {
                LogMessage("Unknown command");
                return;
            }
        }
        catch (Exception ex)
        {
            LogMessage($"Invalid status commands parameter: {id}. Message: {ex.Message}");
            return;
        }

        // Stays null until a branch sets a flag, so the catch below clears only a flag that was
        // actually raised.
        statusFlag = null;

        try
        {
            AddonManager.GetHost().WaitForAddonManager(60);
            // Each branch raises a transient status flag, sends one request, and throws on a null
            // or error reply; both scan types share the Scaning flag.
            if (type == BitdefenderCommandType.UPDATE)
            {
                statusFlag = BitdefenderStatus.InstallingUpdates;
                this.SetStatus(this.Status | BitdefenderStatus.InstallingUpdates);
                var resultPayload = AddonsClient.CreateConnected().BitdefenderStartUpdate();
                if (resultPayload == null)
                {
                    throw new Exception("Unable to send BitdefenderStartUpdate command");
                }

                if (resultPayload.IsError)
                {
                    throw new Exception(resultPayload.ErrorMessage ?? "Unknown error");
                }
            }
            else if (type == BitdefenderCommandType.QUICK_SCAN)
            {
                statusFlag = BitdefenderStatus.Scaning;
                this.SetStatus(this.Status | BitdefenderStatus.Scaning);
                var resultPayload = AddonsClient.CreateConnected().BitdefenderStartQuickScan();
                if (resultPayload == null)
                {
                    throw new Exception("Unable to send BitdefenderStartQuickScan command");
                }

                if (resultPayload.IsError)
                {
                    throw new Exception(resultPayload.ErrorMessage ?? "Unknown error");
                }
            }
            else if (type == BitdefenderCommandType.FULL_SCAN)
            {
                statusFlag = BitdefenderStatus.Scaning;
                this.SetStatus(this.Status | BitdefenderStatus.Scaning);
                var resultPayload = AddonsClient.CreateConnected().BitdefenderStartFullScan();
                if (resultPayload == null)
                {
                    throw new Exception("Unable to send BitdefenderStartFullScan command");
                }

                if (resultPayload.IsError)
                {
                    throw new Exception(resultPayload.ErrorMessage ?? "Unknown error");
                }
            }
            else
            {
                throw new Exception("Invalid command type parameter: " + type + ". This should not happen");
            }

            // The flag covers only the time until the request returns, and it is cleared on
            // success here or on failure in the catch.
            this.SetStatus(this.Status & ~statusFlag.Value);
        }
        catch (Exception ex)
        {
            LogMessage($"Failed to execute command: {type}. Message: {ex}");
            if (statusFlag.HasValue)
            {
                this.SetStatus(this.Status & ~statusFlag.Value);
            }
        }
    }

    /// <summary>
    /// Second step of the install chain, run after the BitdefenderRMM module step. It stops on a
    /// missing module, finishes early if the product is already present, aborts if the chain was
    /// cancelled, and otherwise installs the Bitdefender module.
    /// </summary>
    private void continueInstallAfterDERM()
    {
        var moduleDownloader = MonitorService.GetInstance().GetModuleDownloader();
        if (!moduleDownloader.IsModuleInstalled(ServerModuleType.BitdefenderRMM, false, false))
        {
            // Only a chain started by OnInstall reports the failure through status flags; an
            // automatic chain just logs it. Both flags are reset either way so a later attempt can
            // start.
            if (!this.automaticInstall)
            {
                this.SetStatus(this.Status & ~BitdefenderStatus.Enabled);
                this.SetStatus(this.Status & ~BitdefenderStatus.Requesting);
                this.SetStatus(this.Status | BitdefenderStatus.DownloadFailed);
            }
            else
            {
                LogMessage("Bitdefender install failed. Stopping install of RMM and DE.");
            }
            this.installInProgress = false;
            this.automaticInstall = false;
            return;
        }

        try
        {
            // check if Bitdefender is installed via official method (should not happen, but just in case)
            if (localBitDefenderIsInstalled(false))
            {
                this.SetStatus(this.Status & ~BitdefenderStatus.DownloadFailed);
                this.SetStatus(this.Status & ~BitdefenderStatus.Requesting);
                this.SetStatus(this.Status | BitdefenderStatus.Enabled);
                // Invalidates the cache, then checkIfTransitionToDEIsPossible clears
                // installInProgress and marks the install as verified.
                installedCache = DateTime.MinValue;
                this.installInProgress = false;
                this.checkIfTransitionToDEIsPossible();
                this.UpdatePersistedIdentity(null, null, null);
                return;
            }

            // installInProgress can be cleared while the module was installing, for example by
            // checkIfTransitionToDEIsPossible or by the end of ApplySettings; in that case the
            // chain stops here.
            if (!this.installInProgress)
            {
                this.SetStatus(this.Status & ~BitdefenderStatus.Enabled);
                this.SetStatus(this.Status & ~BitdefenderStatus.Requesting);
                this.SetStatus(this.Status | BitdefenderStatus.DownloadFailed);
                this.installInProgress = false;
                this.automaticInstall = false;
                LogMessage("Bitdefender install is no longer in progress. Stopping install of DE.");
                return;
            }

            if (moduleDownloader.IsModuleInstalled(ServerModuleType.Bitdefender, false, true))
            {
                this.continueInstallAfterDE();
            }
            else
            {
                killrPackRemovalServices();
                // Same hand-off as in OnInstall: the next step is called directly only when
                // InstallModule returns false.
                if (!moduleDownloader.InstallModule(ServerModuleType.Bitdefender))
                {
                    this.continueInstallAfterDE();
                }
            }
        }
        catch (Exception ex)
        {
            LogException(ex);
        }
    }

    /// <summary>
    /// With enableCache, a result less than one minute old is reused. Example: a check at 10:00:00
    /// serves calls until 10:00:59, and a call at 10:01:00 queries again. Every query, cached or
    /// not, stores its result and time, including a false produced by an exception.
    /// </summary>
    private static bool localBitDefenderIsInstalled(bool enableCache)
    {
        if (enableCache)
        {
            if ((DateTime.UtcNow - installedCache).TotalMinutes < 1.0)
            {
                return installed;
            }
        }
        bool isInstalled;
        try
        {
            AddonManager.GetHost().WaitForAddonManager(60);
            isInstalled = AddonsClient.CreateConnected().BitdefenderIsInstalled().Result;
            if (!isInstalled)
            {
                // The service lookup is a fallback used only when the addon service answers false.
                isInstalled = BitdefenderAddon.localBitDefenderIsInstalledBackupService();
            }
        }
        catch (Exception ex)
        {
            LogMessage("Failed to check if Bitdefender is installed. Message: " + ex.Message);
            isInstalled = false;
        }
        installed = isInstalled;
        installedCache = DateTime.UtcNow;
        return isInstalled;
    }

    /// <summary>
    /// Reports true when any installed Windows service name matches the literal, ignoring case; any
    /// error while listing services gives false.
    /// </summary>
    private static bool localBitDefenderIsInstalledBackupService()
    {
        try
        {
            return ServiceController.GetServices().Any(e => "BITDEFENDER_PRS".Equals(e.ServiceName, StringComparison.InvariantCultureIgnoreCase));
        }
        catch
        {
            return false;
        }
    }

    /// <summary>
    /// Final step of the install chain. It needs both modules, gets an installer URL from the
    /// server using the persisted link values, downloads the installer into InstallerFolder unless
    /// it is already there, runs it silently and waits for the product to appear.
    /// </summary>
    private void continueInstallAfterDE()
    {
        var moduleDownloader = MonitorService.GetInstance().GetModuleDownloader();
        if (!moduleDownloader.IsModuleInstalled(ServerModuleType.BitdefenderRMM, false, false) ||
            !moduleDownloader.IsModuleInstalled(ServerModuleType.Bitdefender, false, false))
        {
            if (!this.automaticInstall)
            {
                this.SetStatus(this.Status & ~BitdefenderStatus.Enabled);
                this.SetStatus(this.Status & ~BitdefenderStatus.Requesting);
                this.SetStatus(this.Status | BitdefenderStatus.DownloadFailed);
            }
            else
            {
                LogMessage("Bitdefender modules are not installed. Stopping install.");
            }
            this.automaticInstall = false;
            this.installInProgress = false;
            return;
        }

        try
        {
            if (localBitDefenderIsInstalled(false))
            {
                this.SetStatus(this.Status & ~BitdefenderStatus.DownloadFailed);
                this.SetStatus(this.Status & ~BitdefenderStatus.Requesting);
                this.SetStatus(this.Status | BitdefenderStatus.Enabled);
                installedCache = DateTime.MinValue;
                this.installInProgress = false;
                this.automaticInstall = false;
                return;
            }

            var persistedAddonSettings = this.LoadSettings();
            // Both keys written by OnInstall must be present; otherwise the throw below is caught,
            // logged and handled like any other install failure.
            if (persistedAddonSettings?.Entries == null ||
                persistedAddonSettings.Entries.Count < 2 ||
                !persistedAddonSettings.Entries.ContainsKey("BD-downloadLink-DERM-URI") ||
                !persistedAddonSettings.Entries.ContainsKey("BD-downloadLink-DE-URI")
                )
            {
                throw new Exception("Download parameters are missing from server response. Transition cannot be performed");
            }

            var downloadUri = this.returnDownloadedLink(persistedAddonSettings.Entries["BD-downloadLink-DERM-URI"], persistedAddonSettings.Entries["BD-downloadLink-DE-URI"]);
            // An empty link after all retries sets DownloadFailed whether or not the install is
            // automatic.
            if (string.IsNullOrWhiteSpace(downloadUri))
            {
                this.SetStatus(this.Status & ~BitdefenderStatus.Enabled);
                this.SetStatus(this.Status & ~BitdefenderStatus.Requesting);
                this.SetStatus(this.Status | BitdefenderStatus.DownloadFailed);
                this.installInProgress = false;
                this.automaticInstall = false;
                return;
            }

            // A malformed link makes the Uri constructor throw, which is handled by the catch at
            // the end of this method.
            Uri uriResult = new Uri(downloadUri);
            if (!Directory.Exists(BitdefenderAddon.InstallerFolder))
            {
                Directory.CreateDirectory(BitdefenderAddon.InstallerFolder);
            }

            // The file name is the URL-decoded last path segment, reduced to its file-name part.
            var rmmFileName = Path.GetFileName(WebDecoding.DecodeUrl(uriResult.Segments.LastOrDefault()) ?? string.Empty);
            var rmmFile = Path.Combine(BitdefenderAddon.InstallerFolder, rmmFileName);
            var installerFolderFullPath = Path.GetFullPath(BitdefenderAddon.InstallerFolder).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar);
            // Rejects an empty name and any name whose full path does not sit directly in the
            // installer folder. Example: a name of ".." resolves to the folder's parent, whose
            // directory is the grandparent, so the comparison fails and the method throws.
            if (string.IsNullOrEmpty(rmmFileName) ||
                !string.Equals(Path.GetDirectoryName(Path.GetFullPath(rmmFile)), installerFolderFullPath, StringComparison.OrdinalIgnoreCase))
            {
                throw new Exception("Invalid installer file name in download link");
            }
            // A file already at this path is reused and run without downloading it again.
            if (!File.Exists(rmmFile))
            {
                var rs = RuntimeSettings.ProxySettings;
                System.ComponentModel.AsyncCompletedEventArgs    downloadResult = null;
                var stopWatch = new Stopwatch();
                using (ManualResetEvent waitHandle = new ManualResetEvent(false))
                {
                    WebClient client = new WebClient();
                    try
                    {
                        // Explicit proxy settings, with credentials, take precedence; otherwise
                        // the system default proxy is used when enabled, and a null proxy means
                        // WebClient connects directly.
                        IWebProxy proxy = null;
                        if (rs != null)
                        {
                            proxy = new WebProxy(rs.Server, rs.Port);
                            proxy.Credentials = new NetworkCredential(rs.Username, rs.Password);
                        }
                        else if (RuntimeSettings.UseDefaultSystemProxySettings)
                        {
                            proxy = WebRequest.DefaultWebProxy;
                        }
                        client.Proxy = proxy;
                        // The completion handler records the result and signals the wait. It
                        // checks IsClosed because the event is disposed when the using block ends.
                        client.DownloadFileCompleted += (_, args) =>
                                                        {
                                                            downloadResult = args;
                                                            if (!waitHandle.SafeWaitHandle.IsClosed)
                                                            {
                                                                waitHandle.Set();
                                                            }
                                                        };
                        stopWatch.Start();
                        client.DownloadFileAsync(uriResult, rmmFile);
                        // Waits with no timeout until the download completes, fails or is
                        // cancelled.
                        waitHandle.WaitOne();
                        stopWatch.Stop();
                    }
                    finally
                    {
                        ((IDisposable) client).Dispose();
                    }
                }
                // Turns each bad outcome into an exception, rethrowing the download's own error
                // as-is; the catch at the end then handles it like any other failure.
                if (downloadResult == null)
                {
                    throw new Exception("waitHandle never triggered. Unknown error");
                }
                else if (downloadResult.Cancelled)
                {
                    throw new Exception("Download Cancelled");
                }
                else if (downloadResult.Error != null)
                {
                    throw downloadResult.Error;
                }
                if (!IOOperations.FileExists(rmmFile))
                {
                    throw new Exception("Downloaded file is missing");
                }
            }

            // Runs the installer with fixed silent arguments and allows up to 30 minutes. On
            // timeout it tries to kill the process, ignores a failed kill, and throws.
            int processExitCode = 0;
            using (var pman = new Process())
            {
                pman.StartInfo.FileName = rmmFile;
                pman.StartInfo.Arguments = "/silent /exclude_package_status_tracked";
                LogMessage("Bitdefender DERM start with '/silent /exclude_package_status_tracked'");
                if (!pman.Start())
                {
                    throw new Exception("Process unable to start");
                }
                else if (!pman.WaitForExit((int)TimeSpan.FromMinutes(30).TotalMilliseconds))
                {
                    try
                    {
                        pman.Kill();
                    }
                    catch
                    {
                    }
                    throw new Exception("Process timeout");
                }
                else
                {
                    processExitCode = pman.ExitCode;
                    LogMessage($"Bitdefender DERM process exited with ExitCode = {pman.ExitCode}");
                }
            }

            switch (processExitCode)
            {
                case 0:// this is success
                    // On exit code 0, polls without the cache every 10 seconds for up to 5
                    // minutes, then checks once more and throws if the product still does not
                    // report as installed.
                    var dateTime = DateTime.Now;
                    while ((DateTime.Now - dateTime).TotalMinutes < 5)
                    {
                        if (localBitDefenderIsInstalled(false))
                        {
                            break;
                        }
                        Thread.Sleep(TimeSpan.FromSeconds(10));
                    }
                    if (!localBitDefenderIsInstalled(false))
                    {
                        throw new Exception("Downloaded RMM process returned success code, but not installed");
                    }
                    this.SetStatus(this.Status & ~BitdefenderStatus.Requesting);
                    this.SetStatus(this.Status & ~BitdefenderStatus.DownloadFailed);
                    this.SetStatus(this.Status | BitdefenderStatus.Enabled);
                    installedCache = DateTime.MinValue;
                    this.installInProgress = false;
                    // Records the id and version from GetSettings2 as the persisted identity;
                    // either may be null when no settings come back.
                    var addonSettings = this.GetSettings2(false);
                    this.UpdatePersistedIdentity(null, addonSettings?.Id, addonSettings?.Version);
                    return;
                // These two exit codes add ManualDERMRemoval and then fall through to the throw
                // below, as every non-zero code does.
                case 3010:
                case 3017:
                    this.SetStatus(this.Status | BitdefenderStatus.ManualDERMRemoval);
                    break;
            }
            throw new Exception(string.Format("Downloaded RMM process returned unsuccessfull code = {0}", processExitCode));
        }
        catch (Exception ex)
        {
            LogException(ex);
            // Status flags are changed only for a chain started by OnInstall; installInProgress is
            // cleared either way so a later call can start again.
            if (!this.automaticInstall)
            {
                this.SetStatus(this.Status & ~BitdefenderStatus.Requesting);
                this.SetStatus(this.Status & ~BitdefenderStatus.Enabled);
                this.SetStatus(this.Status | BitdefenderStatus.DownloadFailed);
            }
            this.installInProgress = false;
        }
    }

    /// <summary>
    /// Automatic install started by PrepareStatus and Execute. It installs whichever module is
    /// missing first, BitdefenderRMM before Bitdefender, and does nothing when both are present.
    /// </summary>
    private void startDownload()
    {
        if (this.installInProgress)
        {
            return;
        }

        try
        {
            order66();
            var moduleDownloader = MonitorService.GetInstance().GetModuleDownloader();
            if (moduleDownloader == null)
            {
                throw new Exception("Invalid module downloader mechanism");
            }

            if (!moduleDownloader.IsModuleInstalled(ServerModuleType.BitdefenderRMM, false, false))
            {
                this.installInProgress = true;
                this.automaticInstall = true;
                killrPackRemovalServices();
                // Unlike OnInstall, a false return does not run the next step; both flags are
                // reset so a later call can try again.
                if (!moduleDownloader.InstallModule(ServerModuleType.BitdefenderRMM))
                {
                    // can't be downloaded for now because of some error in the ModuleDownloader
                    installInProgress = false;
                    automaticInstall = false;
                }
            }
            else
            {
                if (!moduleDownloader.IsModuleInstalled(ServerModuleType.Bitdefender, false, false))
                {
                    installInProgress = true;
                    automaticInstall = true;
                    killrPackRemovalServices();
                    if (!moduleDownloader.InstallModule(ServerModuleType.Bitdefender))
                    {
                        installInProgress = false;
                        automaticInstall = false;
                    }
                }
            }
        }
        catch (Exception ex)
        {
            LogException(ex);
        }
    }

    /// <summary>
    /// Always clears installInProgress, even when the product is missing, then marks the install as
    /// verified once an uncached check reports it installed.
    /// </summary>
    private void checkIfTransitionToDEIsPossible()
    {
        this.installInProgress = false;
        if (!localBitDefenderIsInstalled(false))
        {
            return;
        }

        LogMessage("Bitdefender DE fully installed & RS file is present");
        if (!this.installVerified)
        {
            this.installVerified = true;
        }
    }

    /// <summary>
    /// Runs only when the installer folder exists. If the folder has no inherited access rules, it
    /// turns inheritance from the parent folder back on and saves the ACL. Every error is logged
    /// and swallowed.
    /// </summary>
    private static void order66()
    {
        try
        {
            if (Directory.Exists(BitdefenderAddon.InstallerFolder))
            {
                var directoryInfo = Directory.GetAccessControl(BitdefenderAddon.InstallerFolder);
                // GetAccessRules(false, true, ...) counts inherited rules only; explicit rules are
                // not counted.
                if (directoryInfo.GetAccessRules(false, true, typeof(NTAccount)).Count == 0)
                {
                    directoryInfo.SetAccessRuleProtection(false, true);
                    Directory.SetAccessControl(BitdefenderAddon.InstallerFolder, directoryInfo);
                    LogMessage("Action 66 executed. Folder access has been restricted to SYSTEM and ADMIN roles");
                }
            }
        }
        catch (Exception ex)
        {
            LogMessage("Failed to change folder access rights. Message: " + ex.Message);
        }
    }

    /// <summary>
    /// Always uses the one-minute cache. The addon service answers "up to date", so the stored
    /// value is its negation, and an error result or exception counts as not out of date and is
    /// cached too.
    /// </summary>
    private static bool localBitDefenderIsOutOfDate()
    {
        if ((DateTime.UtcNow - BitdefenderAddon.outOfDateCache).TotalMinutes < 1.0)
        {
            return BitdefenderAddon.outOfDate;
        }
        bool result;
        try
        {
            AddonManager.GetHost().WaitForAddonManager(60);
            using (var client = AddonsClient.CreateConnected())
            {
                var booleanResult = client.BitdefenderIsUpToDate();
                if (booleanResult.IsError)
                {
                    throw new Exception(booleanResult.ErrorMessage);
                }
                result = !booleanResult.Result;
            }
        }
        catch (Exception ex)
        {
            LogException(ex);
            result = false;
        }
        BitdefenderAddon.outOfDate = result;
        BitdefenderAddon.outOfDateCache = DateTime.UtcNow;
        return result;
    }

    /// <summary>
    /// Stops the addon host and logs any error. Later calls that need the host first wait in
    /// WaitForAddonManager.
    /// </summary>
    private static void killrPackRemovalServices()
    {
        try
        {
            AddonManager.GetHost().Stop();
        }
        catch (Exception ex)
        {
            LogException(ex);
        }
    }

    /// <summary>
    /// Sends the two persisted link values, plus the encrypted proxy settings, to the server and
    /// returns the first non-blank link. It makes up to five requests and sleeps one minute after
    /// each empty reply, so it can block for about five minutes before returning null.
    /// </summary>
    private string returnDownloadedLink(string drmm, string de)
    {
        int numberOfTries = 0;
        var delimiter = '\u01c1'.ToString();
        var runtimeSettings = RuntimeSettings.ProxySettings;
        // Server, port, user name and password are joined with the single-character delimiter and
        // encrypted; the value is null when no proxy settings are configured.
        var proxy = runtimeSettings == null ? null : Encryption.Encrypt($"{runtimeSettings.Server}{delimiter}{runtimeSettings.Port}{delimiter}{runtimeSettings.Username}{delimiter}{runtimeSettings.Password}");
        while (numberOfTries < 5)
        {
            var link = this.GetRequestManagerFactory().Invoke().BitdefenderGetDownloadLink(BitdefenderPackageRequest.Create(drmm, de, proxy));
            if (!string.IsNullOrWhiteSpace(link))
            {
                return link;
            }
            ++numberOfTries;
            Thread.Sleep(TimeSpan.FromMinutes(1));
        }
        return null;
    }

    /// <summary>
    /// Asks the local addon service to uninstall the product, then stops the addon host. When the
    /// server-side integration flag is off it only logs and returns, and ApplySettings then treats
    /// the removal as successful.
    /// </summary>
    private static void startBDRM()
    {
        if (!RuntimeSettings.BitdefenderNewIntegrationEnabledOnServer)
        {
            LogMessage("BitdefenderUninstall not called. BitdefenderNewIntegrationEnabledOnServer was set to false");
            return;
        }
        AddonManager.GetHost().WaitForAddonManager(60);
        BooleanResult uninstallResult = null;
        // The call runs through the delegate's BeginInvoke so the wait below can give up after 30
        // minutes. An exception inside the call becomes an error result instead of being lost on
        // that thread.
        var uninstallAction = new Action(() =>
                                                    {
                                                        try { uninstallResult = AddonsClient.CreateConnected().BitdefenderUninstall(); }
                                                        catch (Exception ex) { uninstallResult = new BooleanResult { IsError = true, ErrorMessage = ex.Message }; }
                                                    });
        var uninstallActionList = uninstallAction.BeginInvoke(null, null);
        if (!uninstallActionList.AsyncWaitHandle.WaitOne(TimeSpan.FromMinutes(30)))
        {
            throw new Exception("Bitdefender uninstall from backup service timeout (30 min)");
        }
        // A null result, for example when the service returns nothing, is not treated as an error.
        if (uninstallResult?.IsError ?? false)
        {
            throw new Exception(uninstallResult.ErrorMessage ?? "Error executing BitdefenderUninstaller from backups");
        }

        killrPackRemovalServices();
    }
}
