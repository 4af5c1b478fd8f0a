/*
 * Runs an antivirus addon agent. It downloads the antivirus packages through the module
 * downloader, runs their setup and uninstall processes, mirrors the product's state into status
 * bit flags, and turns its threat history into added and deleted events for status reports.
 * Installation is a chain: EnsureWebrootModule or OnInstall fetch the core module, the
 * downloader's post-install callbacks resume ContinueWebrootInstall and StartWebrootSetup, and a
 * successful setup ends in Activate. The fields _isInstalling, _isAutoInstalling and _isManaged
 * are shared by all these paths and gate most entry points. ShouldReportStatus must fill the event
 * lists before PopulateStatusDetails hands them over, and ApplySettings reverses the install by
 * running the uninstaller and removing the module.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Task = System.Threading.Tasks.Task;
using Google.Protobuf;
using ELLEDEX.Framework.Utils;
using ELLEDEX.Framework.Utils.Native;
using RalleZa.CommandHandlers.Management.OperatingSystem.Session;
using RalleZa.CommandTypes.Addons.Webroot;
using RalleZa.CommandTypes.Operations;
using RalleZa.Service.Configuration;
using RalleZa.Types;
using RalleZa.Types.Addons;
using RalleZa.Types.Addons.Webroot;
using Status = RalleZa.CommandTypes.Addons.Webroot.Status;

/// <summary>
/// All state flags live in the single long Status of the base agent, read and written through
/// GetWebrootStatus and SetWebrootStatus. Each flag change below is a separate read-modify-write of
/// that value, so consecutive changes build on each other.
/// </summary>
internal sealed class WebrootAddon : AddonAgent
{
    // Variable locali
    private bool _isInstalling;
    /// <summary>
    /// True only when EnsureWebrootModule started the install rather than OnInstall. While it is
    /// set, failure paths log a message instead of raising INST_NOTPRESENT, so an automatic attempt
    /// does not show as a missing installation.
    /// </summary>
    private bool _isAutoInstalling;
    /// <summary>
    /// Ensures PrepareStatus attaches the downloader post-install callbacks only once, on its first
    /// call.
    /// </summary>
    private bool _postInstallActionsRegistered;
    /// <summary>
    /// Set to true only by Activate once the antivirus reports itself installed, and cleared by
    /// ApplySettings. While it is false, status reads, custom commands, event collection and
    /// non-forced install checks are skipped.
    /// </summary>
    private bool _isManaged;
    private bool _isPolicyApplied;
    private int _activationCount;
    private DateTime _lastUpdateTime;
    /// <summary>
    /// Filled by ShouldReportStatus through CollectEvents and later copied into the report by
    /// PopulateStatusDetails, so the report carries whatever the last ShouldReportStatus call read.
    /// </summary>
    private List<AddonEvent> _addedUpdatedEvents;
    private List<string> _deletedEvents;

    // Costanti
    private static readonly TimeSpan ShortInterval = TimeSpan.FromMinutes(10.0);
    private static readonly TimeSpan LongInterval = TimeSpan.FromMinutes(30.0);

    // Locker
    private static readonly object SyncRoot = new object();

    // Implements WebrootAddon
    internal WebrootAddon(Func<RalleZa.Service.Configuration.Communication.IRequestManager> requestManagerFactory)
        : base(RalleZa.Types.Addons.AddonType.WEBROOT, requestManagerFactory)
    {
        IgnoreDeletedEvents = true;
    }

    /// <summary>
    /// Stato di WebRoot.
    /// </summary>
    private WebrootStatus GetWebrootStatus()
    {
        // The base stores the status as a long. The cast reinterprets the same bits as the flag
        // enum, and SetWebrootStatus casts them back without any change.
        return (WebrootStatus)this.Status;
    }

    /// <summary>
    /// Imposta lo stato di WebRoot.
    /// </summary>
    private void SetWebrootStatus(WebrootStatus status)
    {
        this.Status = (long)status;
    }

    /// <summary>
    /// Legge lo stato di WebRoot e aggiorna i flag di stato.
    /// </summary>
    public override void Install()
    {
        // Refreshes the status flags from the running antivirus. Every failure is caught at the
        // end and only logged, so a failed refresh keeps the previous flags, apart from a WARN bit
        // that was already cleared.
        try
        {
            // While a setup or an uninstall is running, that flow owns the flags, so the refresh
            // leaves them untouched.
            if (this._isInstalling) { return; }

            if (base.RequiresLicenseCheck())
            {
                // Forced so that the query runs even when the product is not yet managed. Without
                // forcing, IsWebrootInstalled would return false and WARN would be raised on an
                // installed product.
                if (this.IsWebrootInstalled(true))
                {
                    // Toglie il Flag Warn
                    this.SetWebrootStatus(this.GetWebrootStatus() & ~WebrootStatus.WARN);

                    // An installed but unmanaged product only loses WARN. The detailed scan,
                    // license, infection, management and cleaning bits are refreshed only after
                    // Activate has marked it managed.
                    if (!this._isManaged)
                    {
                        return;
                    }
                    AddonManager.GetHost().WaitForAddonManager(60);
                    using (AddonsClient webrootHelper = AddonsClient.CreateConnected())
                    {
                        // A null or error result is turned into an exception, so the bits below
                        // are not changed on a failed query.
                        Status getStatusResult = webrootHelper.WebrootGetStatus();
                        if (getStatusResult is null)
                        {
                            throw new Exception(StringResolver.GetString(-3831371));
                        }
                        else if (getStatusResult.IsError)
                        {
                            throw new Exception(getStatusResult.ErrorMessage ?? StringResolver.GetString(-3831304));
                        }

                        // Checked again after the remote call, so that if an install flow set the
                        // flag in the meantime the refresh exits without overwriting that flow's
                        // flags.
                        if (this._isInstalling) { return; }

                        // Check if Scanning
                        if (getStatusResult.Scanning)
                        {
                            // Each of the five blocks sets or clears one bit from one result
                            // field. For example, a previous value of INFECTED with Scanning true
                            // and Infected false ends as SCANNING, with the other bits following
                            // their own fields.
                            this.SetWebrootStatus(this.GetWebrootStatus() | WebrootStatus.SCANNING);
                        }
                        else
                        {
                            this.SetWebrootStatus(this.GetWebrootStatus() & ~WebrootStatus.SCANNING);
                        }

                        // Check if LicenseExpired
                        if (getStatusResult.LicenseExpired)
                        {
                            this.SetWebrootStatus(this.GetWebrootStatus() | WebrootStatus.LICENSE_EXPIRED);
                        }
                        else
                        {
                            this.SetWebrootStatus(this.GetWebrootStatus() & ~WebrootStatus.LICENSE_EXPIRED);
                        }

                        // Check if Infected
                        if (getStatusResult.Infected)
                        {
                            this.SetWebrootStatus(this.GetWebrootStatus() | WebrootStatus.INFECTED);
                        }
                        else
                        {
                            this.SetWebrootStatus(this.GetWebrootStatus() & ~WebrootStatus.INFECTED);
                        }

                        // Check if Managed
                        if (getStatusResult.Managed)
                        {
                            this.SetWebrootStatus(this.GetWebrootStatus() | WebrootStatus.MANAGED);
                        }
                        else
                        {
                            this.SetWebrootStatus(this.GetWebrootStatus() & ~WebrootStatus.MANAGED);
                        }

                        // Check if CurrentlyCleaning
                        if (getStatusResult.CurrentlyCleaning)
                        {
                            this.SetWebrootStatus(this.GetWebrootStatus() | WebrootStatus.CLEANING);
                        }
                        else
                        {
                            this.SetWebrootStatus(this.GetWebrootStatus() & ~WebrootStatus.CLEANING);
                        }
                    }
                }
                else
                {
                    // Reached when the product is not reported installed. WARN is raised unless a
                    // setup started meanwhile or the license check no longer applies.
                    if (this._isInstalling || !base.RequiresLicenseCheck())
                    {
                        return;
                    }

                    // Imposta il Flag Warn
                    this.SetWebrootStatus(this.GetWebrootStatus() | WebrootStatus.WARN);
                }
            }
        }
        catch (Exception ex)
        {
            AddonAgent.LogException(ex);
        }
    }

    /// <summary>
    /// Periodic work. When the license check applies and the managed product is reported installed,
    /// it re-checks that the core module is present, passing false so that Activate runs only if a
    /// module download returns false.
    /// </summary>
    public override void Execute()
    {
        if (base.RequiresLicenseCheck())
        {
            if (this.IsWebrootInstalled(false))
            {
                this.EnsureWebrootModule(false);
            }
        }
    }

    /// <summary>
    /// Builds the status preconditions. A missing module downloader throws here, before any
    /// callback is wired.
    /// </summary>
    protected override void PrepareStatus()
    {
        ModuleDownloader moduleDownloader = MonitorService.GetInstance().GetModuleDownloader();
        if (moduleDownloader is null)
        {
            throw new Exception(StringResolver.GetString(-3831358));
        }
        // The flag is set before the callbacks are attached. If the configuration has no module
        // list yet, registration is still marked done and is not retried.
        if (!this._postInstallActionsRegistered)
        {
            this._postInstallActionsRegistered = true;

            ModuleDownloaderConfiguration config = moduleDownloader.Configuration;
            if (config != null && config.ServerModuleConfigurations != null)
            {

                ServerModuleConfiguration serverModuleConfigWr = config.ServerModuleConfigurations.FirstOrDefault(a => ServerModuleType.Webroot == a.Type);
                if (serverModuleConfigWr != null)
                {
                    // When the downloader finishes installing the core module it calls
                    // OnWebrootModuleInstalled, which resumes the install chain at
                    // ContinueWebrootInstall.
                    serverModuleConfigWr.PostInstallAction = new Action<ServerModuleType>(this.OnWebrootModuleInstalled);
                }
                ServerModuleConfiguration serverModuleConfigWrInst = config.ServerModuleConfigurations.FirstOrDefault(a => ServerModuleType.WebrootInstaller == a.Type);
                if (serverModuleConfigWrInst != null)
                {
                    // When the installer module finishes downloading, OnInstallerModuleInstalled
                    // runs StartWebrootSetup.
                    serverModuleConfigWrInst.PostInstallAction = new Action<ServerModuleType>(this.OnInstallerModuleInstalled);
                }
            }
        }

        if (base.RequiresLicenseCheck())
        {
            // Passing true makes EnsureWebrootModule call Activate even when the module is already
            // present, so a product installed outside this agent becomes managed here.
            this.EnsureWebrootModule(true);
        }
    }

    protected override bool ShouldReportStatus()
    {
        try
        {
            if (this._isManaged && this.IsWebrootInstalled(false))
            {
                // The lists are kept in fields so PopulateStatusDetails can send exactly what was
                // checked. A report is due when either list is non-empty; for example, 0 new
                // threats and 1 threat no longer seen returns true. Any failure is logged and
                // returns false.
                this.CollectEvents(out this._addedUpdatedEvents, out this._deletedEvents);
                if (this._addedUpdatedEvents is null)
                {
                    throw new Exception(StringResolver.GetString(-3831694));
                }
                if (this._deletedEvents is null)
                {
                    throw new Exception(StringResolver.GetString(-3831727));
                }
                return this._addedUpdatedEvents.Count > 0 || this._deletedEvents.Count > 0;
            }
            else
            {
                return false;
            }
        }
        catch (Exception ex)
        {
            AddonAgent.LogException(ex);
            return false;
        }
    }

    protected override void PopulateStatusDetails(AddonAgentStatusDetails details)
    {
        // This method relies on ShouldReportStatus having run first to fill the event fields.
        if (details is null)
        {
            throw new Exception(StringResolver.GetString(-3831626));
        }

        // Non è gestito
        if (!this._isManaged)
        {
            // An unmanaged product only logs, and the event lists on the details stay as they
            // were.
            AddonAgent.LogMessage(StringResolver.GetString(-3831591));
        }
        else
        {
            // Re-checked because the product could have been removed since ShouldReportStatus
            // collected the events. The exception propagates to the caller.
            if(!this.IsWebrootInstalled(false))
            {
                throw new Exception(StringResolver.GetString(-3830917));
            }

            details.AddedUpdatedEvents = this._addedUpdatedEvents;
            details.DeletedEvents = this._deletedEvents;
        }
    }

    /// <summary>
    /// The reported events are read again from the antivirus at the next report, so nothing is
    /// kept of them here.
    /// </summary>
    protected override void OnStatusReported(AddonAgentStatusDetails details)
    {
    }

    /// <summary>
    /// Esegue un comando WebRoot
    /// </summary>
    protected override void OnCustomCommand(int commandId, string[] arguments)
    {
        // Non gestito
        if (!this._isManaged)
        {
            // Unmanaged products drop every command with only a log entry naming the command id.
            AddonAgent.LogMessage(string.Format(StringResolver.GetString(-3831117), commandId));
            return;
        }

        // Check Webroot modules
        WebrootCommandType webrootCommand;
        // Validation phase: any failure here is logged and the command is dropped before anything
        // is sent to the antivirus.
        try
        {                
            // Load module downloader configuration and check installed modules
            ModuleDownloader moduleDownloader = MonitorService.GetInstance().GetModuleDownloader();
            // With no module downloader available, the module check is skipped and only the
            // product install check below applies.
            if (moduleDownloader != null)
            {
                // checkVersion is true here, so a core module that is present but at the wrong
                // version also blocks the command.
                if (!moduleDownloader.IsModuleInstalled(ServerModuleType.Webroot, checkVersion: true, ignoreStateCache: false))
                {
                    throw new Exception(StringResolver.GetString(-3831063));
                }
            }

            // Verify if Webroot is installed
            if (!this.IsWebrootInstalled(false))
            {
                throw new Exception(StringResolver.GetString(-3830917));
            }

            // The numeric command id is mapped onto the command enum, and UNKNOWN ends the command
            // with a log entry.
            webrootCommand = EnumType.Parse<WebrootCommandType>(commandId);
            if (webrootCommand == null || WebrootCommandType.UNKNOWN == webrootCommand)
            {
                AddonAgent.LogMessage(StringResolver.GetString(-3831101));
                return;
            }
        }
        catch (Exception ex)
        {
            AddonAgent.LogMessage(StringResolver.GetString(-3828465) + ex);
            return;
        }

        // Process
        try
        {
            // Processing phase: errors from the antivirus call, and null or error results, are
            // logged together with the command name.
            AddonManager.GetHost().WaitForAddonManager(60);

            OperationResult webrootResult;
            // Only DEEP_SCAN, CLEANUP and UPDATE map to client calls. Any other parsed value
            // throws and ends in the log below.
            if (WebrootCommandType.DEEP_SCAN == webrootCommand)
            {
                webrootResult = AddonsClient.CreateConnected().WebrootDeepScan();
            }
            else if (WebrootCommandType.CLEANUP == webrootCommand)
            {
                webrootResult = AddonsClient.CreateConnected().WebrootCleanup();
            }
            else if (WebrootCommandType.UPDATE == webrootCommand)
            {
                webrootResult = AddonsClient.CreateConnected().WebrootUpdate();
                // Set right after the UPDATE call returns, before its result is checked, so an
                // update that reports an error still records this time.
                _lastUpdateTime = DateTime.Now;
            }
            else
            {
                throw new Exception(StringResolver.GetString(-3802210) + webrootCommand + StringResolver.GetString(-3805009));
            }

            if (webrootResult is null)
            {
                throw new Exception(StringResolver.GetString(-3828385));
            }
            else if (webrootResult.IsError)
            {
                throw new Exception(webrootResult.ErrorMessage ?? StringResolver.GetString(-3828348));
            }
        }
        catch (Exception ex)
        {
            AddonAgent.LogMessage(StringResolver.GetString(-3828287) + webrootCommand + StringResolver.GetString(-3802554) + ex);
        }
    }

    protected override void OnInstall(string[] arguments)
    {
        // A second install request while one is running is ignored.
        if (this._isInstalling) { return; }

        // Save AddonPersistData
        try
        {
            // arguments[0] is the installer folder. It is stored under the settings key that
            // StartWebrootSetup later reads, so the setup cannot run unless this save succeeded at
            // some point.
            if (arguments is null || arguments.Length < 1)
            {
                throw new Exception(StringResolver.GetString(-3828709));
            }

            if (!string.IsNullOrWhiteSpace(arguments[0]))
            {
                PersistedAddonSettings addonPersistData = this.LoadSettings() ?? new PersistedAddonSettings();
                if (addonPersistData.Entries is null)
                {
                    addonPersistData.Entries = new Dictionary<string, string>();
                }
                addonPersistData.Entries[StringResolver.GetString(-3828636)] = arguments[0];
                SavePersistedSettingsSafe(addonPersistData);
            }
            else
            {
                throw new Exception(StringResolver.GetString(-3828650));
            }
        }
        catch (Exception ex)
        {
            // A save failure is only logged and the install still starts. StartWebrootSetup will
            // then throw if no folder was ever stored.
            AddonAgent.LogException(ex);
        }


        // Start setup
        this._isInstalling = true;
        ModuleDownloader moduleDownloader = MonitorService.GetInstance().GetModuleDownloader();
        // Clears the three install-related bits and keeps the rest; for example,
        // INST_NOTPRESENT|WARN|INFECTED becomes INFECTED.
        this.SetWebrootStatus(this.GetWebrootStatus() & ~(WebrootStatus.INST_NOTPRESENT | WebrootStatus.INST_READY | WebrootStatus.WARN));

        // Install or just update module
        if (!moduleDownloader.IsModuleInstalled(ServerModuleType.Webroot, checkVersion: false, ignoreStateCache: true))
        {
            // Stops the addon manager host before the module files are installed.
            NotifyAddonManager();
            // When InstallModule returns false the chain continues here. Otherwise it continues
            // through the OnWebrootModuleInstalled callback registered in PrepareStatus.
            if (!moduleDownloader.InstallModule(ServerModuleType.Webroot))
            {
                this.ContinueWebrootInstall();
            }
        }
        else
        {
            this.ContinueWebrootInstall();
        }
    }

    public override bool ApplySettings(PersistedAddonSettings settings, AddonSettingsContext context)
    {
        // Uninstall path: runs the stored uninstaller, clears the status and removes the core
        // module from the downloader.
        AddonAgent.LogMessage(StringResolver.GetString(-3828567));
        // Cleared first, so even a refused request leaves the product unmanaged, and later status
        // and command calls skip it.
        this._isManaged = false;
        // Refused while another setup or uninstall holds the flag, returning false without
        // touching the status.
        if (this._isInstalling)
        {
            AddonAgent.LogMessage(StringResolver.GetString(-3828596));
            return false;
        }

        // Blocks the install flows and non-forced queries during the uninstall, and is cleared
        // again at the end of the method.
        this._isInstalling = true;

        ModuleDownloader moduleDownloader = MonitorService.GetInstance().GetModuleDownloader();
        // Only a core module present at the expected version triggers the uninstaller. Otherwise
        // the status is simply reset to 0.
        if (moduleDownloader.IsModuleInstalled(ServerModuleType.Webroot, checkVersion: true, ignoreStateCache: false))
        {
            try
            {
                string uninstaller = null;
                if (settings == null || settings.Entries == null || settings.Entries.Count < 1)
                {
                    throw new Exception(StringResolver.GetString(-3827914));
                }

                // The uninstaller path is the one SaveUninstallerFolder stored after a successful
                // setup. A missing or blank value throws and zeroes the status in the catch below.
                uninstaller = settings.Entries.ContainsKey(StringResolver.GetString(-3827945)) ? settings.Entries[StringResolver.GetString(-3827945)] : null;
                AddonAgent.LogMessage(StringResolver.GetString(-3827846) + uninstaller);
                if (string.IsNullOrWhiteSpace(uninstaller))
                {
                    throw new Exception(StringResolver.GetString(-3827904));
                }

                // Uninstall
                int exitCode = this.RunUninstaller(uninstaller, Path.Combine(RuntimeSettings.StartPath, StringResolver.GetString(-3827821) + DateTime.Now.Ticks.ToString() + StringResolver.GetString(-3827718)));

                // Set Unknown Status
                this.SetWebrootStatus((WebrootStatus)0L);

                // Log the exit code
                AddonAgent.LogMessage(StringResolver.GetString(-3827721) + exitCode.ToString());

                // Inizio: Dobbiamo essere sicuri che l'AddonManager non utilizzi il modulo che stiamo rimuovendo, ecco perchè aspettiamo fino a 30 secondi prima di tentare la disinstallazione.
                NotifyAddonManager();
                // Check periodically in the next 30 seconds for the addon manager execution availability
                for (int i = 0; i < 6; i++)
                {
                    // Up to 6 checks taken 5 s apart, so the wait lasts at most 30 s. It ends
                    // early as soon as the addon manager reports that it is no longer running, and
                    // the module removal below starts after that.
                    if (!ActionFactory.IsAddonManagerRunning())
                    {
                        break;
                    }
                    Thread.Sleep(5000);
                }
                // Fine

                // Delete Webroot from ModuleDownloader Storage
                try
                {
                    // A failed module removal is logged on its own, so the status already set to 0
                    // is kept.
                    moduleDownloader.UninstallModule(ServerModuleType.Webroot);
                }
                catch (Exception ex)
                {
                    AddonAgent.LogException(ex);
                }
            }
            catch (Exception ex)
            {
                // Any failure from settings, the uninstaller or its 2 minute timeout leaves the
                // status at 0.
                this.SetWebrootStatus((WebrootStatus)0L);
                AddonAgent.LogException(ex);
            }
        }
        else
        {
            this.SetWebrootStatus((WebrootStatus)0L);
        }

        this._isInstalling = false;
        NotifyAddonManager();
        // Returns false whether or not the uninstall succeeded.
        return false;
    }

    protected override bool ApplySettings(AddonAgentSettingsDetails details)
    {
        // The details-based overload accepts any settings without acting on them.
        return true;
    }

    /// <summary>
    /// Second step of the install chain, reached after the core module download or straight from
    /// OnInstall and the callback.
    /// </summary>
    private void ContinueWebrootInstall()
    {
        ModuleDownloader moduleDownloader = MonitorService.GetInstance().GetModuleDownloader();
        // Without the core module the install stops. A manual install shows INST_NOTPRESENT, while
        // an automatic one only logs, and both clear the install flags.
        if (!moduleDownloader.IsModuleInstalled(ServerModuleType.Webroot, checkVersion: false, ignoreStateCache: false))
        {
            if (!this._isAutoInstalling)
            {
                this.SetWebrootStatus(this.GetWebrootStatus() & ~WebrootStatus.INST_READY);
                this.SetWebrootStatus(this.GetWebrootStatus() & ~WebrootStatus.INST_FILES_INCOMPLETE);
                this.SetWebrootStatus(this.GetWebrootStatus() | WebrootStatus.INST_NOTPRESENT);
            }
            else
            {
                AddonAgent.LogMessage(StringResolver.GetString(-3802450));
            }
            this._isInstalling = false;
            this._isAutoInstalling = false;
        }
        else
        {
            try
            {
                // Forced because _isInstalling is still set at this point, so a non-forced check
                // would always return false.
                if (this.IsWebrootInstalled(true))
                {
                    this.SetWebrootStatus(this.GetWebrootStatus() & ~WebrootStatus.INST_NOTPRESENT);
                    this.SetWebrootStatus(this.GetWebrootStatus() & ~WebrootStatus.INST_FILES_INCOMPLETE);
                    this.SetWebrootStatus(this.GetWebrootStatus() | WebrootStatus.INST_READY);
                    this._isInstalling = false;
                    this._isAutoInstalling = false;
                    // The product is already installed, so activation makes it managed and the
                    // persisted identity is refreshed with null values.
                    this.Activate();
                    UpdatePersistedIdentity(null, null, null);
                }
                else
                {
                    // If the install flag was cleared meanwhile, the chain gives up and marks the
                    // product as not present instead of running the setup.
                    if (!this._isInstalling)
                    {
                        this.SetWebrootStatus(this.GetWebrootStatus() & ~WebrootStatus.INST_READY);
                        this.SetWebrootStatus(this.GetWebrootStatus() & ~WebrootStatus.INST_FILES_INCOMPLETE);
                        this.SetWebrootStatus(this.GetWebrootStatus() | WebrootStatus.INST_NOTPRESENT);
                        this._isInstalling = false;
                        this._isAutoInstalling = false;
                        AddonAgent.LogMessage(StringResolver.GetString(-3827765));
                        return;
                    }

                    // Avviamo l'installazione di WebrootInstaller
                    if (moduleDownloader.IsModuleInstalled(ServerModuleType.WebrootInstaller, checkVersion: false, ignoreStateCache: true))
                    {
                        this.StartWebrootSetup();
                    }
                    else
                    {
                        if (!moduleDownloader.InstallModule(ServerModuleType.WebrootInstaller))
                        {
                            this.StartWebrootSetup();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                AddonAgent.LogException(ex);
            }
        }
    }

    /// <summary>
    /// Avvia l'installazione di WebRoot
    /// </summary>
    private void StartWebrootSetup()
    {
        // Final step of the install chain: runs the setup unless the product is already installed,
        // then saves the uninstaller location and activates.
        ModuleDownloader moduleDownloader = MonitorService.GetInstance().GetModuleDownloader();

        // Stop if Installer or Core is not present
        if (!moduleDownloader.IsModuleInstalled(ServerModuleType.Webroot, checkVersion: false, ignoreStateCache: false) ||
            !moduleDownloader.IsModuleInstalled(ServerModuleType.WebrootInstaller, checkVersion: false, ignoreStateCache: false))
        {
            // Both the core and the installer modules are required. When either is missing, the
            // install ends the same way as in ContinueWebrootInstall.
            if (!this._isAutoInstalling)
            {
                this.SetWebrootStatus(this.GetWebrootStatus() & ~WebrootStatus.INST_READY);
                this.SetWebrootStatus(this.GetWebrootStatus() & ~WebrootStatus.INST_FILES_INCOMPLETE);
                this.SetWebrootStatus(this.GetWebrootStatus() | WebrootStatus.INST_NOTPRESENT);
            }
            else
            {
                AddonAgent.LogMessage(StringResolver.GetString(-3802428));
            }
            this._isAutoInstalling = false;
            this._isInstalling = false;
        }
        else
        {
            // Verifichiamo nuovamente se l'installazione è andata a buon fine
            try
            {
                // Forced re-check: a product that already got installed is only activated, without
                // running the setup again.
                if (this.IsWebrootInstalled(true))
                {
                    this.SetWebrootStatus(this.GetWebrootStatus() & ~WebrootStatus.INST_NOTPRESENT);
                    this.SetWebrootStatus(this.GetWebrootStatus() & ~WebrootStatus.INST_FILES_INCOMPLETE);
                    this.SetWebrootStatus(this.GetWebrootStatus() | WebrootStatus.INST_READY);
                    this._isInstalling = false;
                    this._isAutoInstalling = false;
                    this.Activate();
                }
                else
                {
                    string installerFolder = null;

                    // Retrieve Installer Directory
                    PersistedAddonSettings addonPersistData = this.LoadSettings();
                    // The installer folder comes from the settings saved by OnInstall. Missing
                    // settings or a blank folder throw into the catch below.
                    if (addonPersistData == null || addonPersistData.Entries == null || addonPersistData.Entries.Count < 1)
                    {
                        throw new Exception(StringResolver.GetString(-3827914));
                    }

                    installerFolder = addonPersistData.Entries.ContainsKey(StringResolver.GetString(-3828636)) ? addonPersistData.Entries[StringResolver.GetString(-3828636)] : null;
                    if (string.IsNullOrWhiteSpace(installerFolder))
                    {
                        throw new Exception(StringResolver.GetString(-3828210));
                    }

                    // Lanciamo il setup di installazione e catturiamo il codice di uscita
                    InstallerResult installerExitCode = this.RunInstaller(
                        LegacyModuleChecks.AV_INSTALLATION_DIR,
                        installerFolder,
                        null);
                    // After its argument checks, RunInstaller reports timeouts and exceptions as a
                    // result with HasError instead of throwing, so they end at the HasError check
                    // below.
                    if (installerExitCode == null)
                    {
                        throw new Exception(StringResolver.GetString(-3828126));
                    }

                    if (installerExitCode.HasError)
                    {
                        throw new Exception(installerExitCode.ErrorMessage ?? StringResolver.GetString(-3828060) + installerExitCode.ExitCode.ToString() + StringResolver.GetString(-3804412));
                    }

                    // Output is the directory read from the registry after the setup. It is stored
                    // as the uninstaller path that ApplySettings reads back.
                    if (string.IsNullOrWhiteSpace(installerExitCode.Output))
                    {
                        throw new Exception(StringResolver.GetString(-3828002));
                    }

                    this.SaveUninstallerFolder(installerExitCode.Output);
                    AddonAgent.LogMessage(StringResolver.GetString(-3829446) + installerExitCode.ExitCode.ToString());
                    this.SetWebrootStatus(this.GetWebrootStatus() & ~WebrootStatus.INST_FILES_INCOMPLETE);
                    if (installerExitCode.HasError)
                    {
                        this.SetWebrootStatus(this.GetWebrootStatus() & ~WebrootStatus.INST_READY);
                        this.SetWebrootStatus(this.GetWebrootStatus() | WebrootStatus.INST_NOTPRESENT);
                    }
                    else
                    {
                        this.SetWebrootStatus(this.GetWebrootStatus() & ~WebrootStatus.INST_NOTPRESENT);
                        this.SetWebrootStatus(this.GetWebrootStatus() | WebrootStatus.INST_READY);
                    }

                    // Aviamo l'aggiornamento del database da eseguire in maniera asincrona
                    try
                    {
                        // Polls Activate once a second for up to 60 s. For example, if the product
                        // reports installed on the third poll, WaitUntil returns true after about
                        // 3 s and a background task refreshes settings and updates the database;
                        // after a timeout neither happens.
                        if (this.WaitUntil(new Func<bool>(this.TryActivate), TimeSpan.FromSeconds(60.0)))
                        {
                            Task.Factory.StartNew(new Action(this.RefreshAndUpdate));
                        }
                    }
                    catch (Exception ex)
                    {
                        AddonAgent.LogException(ex);
                    }

                    // The identity is updated with the installer folder even when activation timed
                    // out.
                    UpdatePersistedIdentity(installerFolder, null, null);
                }
            }
            catch (Exception ex)
            {
                // On failure a manual install shows INST_NOTPRESENT. _isInstalling is cleared so
                // new attempts can start, while _isAutoInstalling keeps its value.
                AddonAgent.LogException(ex);
                if (!this._isAutoInstalling)
                {
                    this.SetWebrootStatus(this.GetWebrootStatus() & ~WebrootStatus.INST_FILES_INCOMPLETE);
                    this.SetWebrootStatus(this.GetWebrootStatus() & ~WebrootStatus.INST_READY);
                    this.SetWebrootStatus(this.GetWebrootStatus() | WebrootStatus.INST_NOTPRESENT);
                }
                this._isInstalling = false;
            }
        }
    }

    /// <summary>
    /// A false result means the product is not installed, the check was skipped, or the query
    /// failed. Any exception is logged and reported as false.
    /// </summary>
    private bool IsWebrootInstalled(bool force)
    {
        try
        {
            // Without force, the check answers false while an install runs or the product is
            // unmanaged. Callers that must know the real state pass true.
            if (this._isInstalling && !force)
            {
                return false;
            }
            if (!this._isManaged && !force)
            {
                return false;
            }
            AddonManager.GetHost().WaitForAddonManager(60);
            using (AddonsClient webrootHelper = AddonsClient.CreateConnected())
            {
                BooleanResult webrootResult = webrootHelper.WebrootIsInstalled();
                if (webrootResult is null)
                {
                    throw new Exception(StringResolver.GetString(-3829480));
                }
                else if (webrootResult.IsError)
                {
                    throw new Exception(webrootResult.ErrorMessage ?? StringResolver.GetString(-3829421));
                }
                return webrootResult.Result;
            }
        }
        catch (Exception ex)
        {
            AddonAgent.LogException(ex);
        }
        return false;
    }

    /// <summary>
    /// Clears both install flags before checking, so a failed activation still ends the install
    /// state and WaitUntil can keep polling.
    /// </summary>
    private bool Activate()
    {
        this._activationCount++;
        this._isInstalling = false;
        this._isAutoInstalling = false;

        // Se è stato installato
        if (this.IsWebrootInstalled(true))
        {
            AddonAgent.LogMessage(StringResolver.GetString(-3829345));
            // Avviamo il motore solo se NON era gestito come sistema
            if (!this._isManaged)
            {
                this._isManaged = true; // Viene gestito
                try
                {
                    this.ApplyPolicy(null);
                }
                catch (Exception ex)
                {
                    AddonAgent.LogException(ex);
                }
            }
            return true;
        }
        return false;
    }

    /// <summary>
    /// Makes sure the core module is present and, when checkInstallation ends up true, tries to
    /// activate the product.
    /// </summary>
    private void EnsureWebrootModule(bool checkInstallation)
    {
        // Skipped while another install or uninstall runs, which also stops repeated periodic
        // calls from starting a second download.
        if (this._isInstalling) { return; }

        try
        {
            ModuleDownloader moduleDownloader = MonitorService.GetInstance().GetModuleDownloader();
            if (moduleDownloader is null)
            {
                throw new Exception(StringResolver.GetString(-3829372));
            }


            if (!moduleDownloader.IsModuleInstalled(ServerModuleType.Webroot, checkVersion: false, ignoreStateCache: false))
            {
                // Marks an automatic install, so failure paths in the chain log a message instead
                // of raising INST_NOTPRESENT.
                this._isInstalling = true;
                this._isAutoInstalling = true;
                NotifyAddonManager();
                // When InstallModule returns false, the flags are cleared and activation is tried
                // here. When it returns true, the flags stay set, no activation happens here, and
                // the post-install callback carries on with ContinueWebrootInstall.
                if (!moduleDownloader.InstallModule(ServerModuleType.Webroot))
                {
                    this._isInstalling = false;
                    this._isAutoInstalling = false;
                    checkInstallation = true;
                }
                else
                {
                    checkInstallation = false;
                }
            }

            // Verifichiamo se WebRoot è già installato ma non esegue il setup successivo
            if (checkInstallation)
            {
                this.Activate();
            }
        }
        catch (Exception ex)
        {
            AddonAgent.LogException(ex);
        }
    }

    /// <summary>
    /// Recupera gli aggiornamenti degli eventi di WebRoot da quelli gia analizzati e genera nuovi eventi.
    /// </summary>
    private void CollectEvents(out List<AddonEvent> addedEvents, out List<string> deletedEvents)
    {
        // New lists are created on each call, so the fields set by ShouldReportStatus only hold
        // the latest call's events.
        addedEvents = new List<AddonEvent>();
        deletedEvents = new List<string>();

        // The events already known as active come from the base agent. ReadEvents compares against
        // them and saves them back with their updated Status.
        List<AddonActiveEvent> activeEvents = this.GetActiveEvents();
        this.ReadEvents(ref addedEvents, ref deletedEvents, ref activeEvents);
    }

    /// <summary>
    /// Imposta la gestione di WebRoot.
    /// </summary>
    private void ApplyPolicy(Policy policy)
    {
        // Only records that a policy was applied; the argument is not read.
        this._isPolicyApplied = true;
    }

    /// <summary>
    /// Recupera gli eventi di WebRoot event.
    /// </summary>
    private void ReadEvents(ref List<AddonEvent> addedEvents, ref List<string> deletedEvents, ref List<AddonActiveEvent> activeEvents)
    {
        // Eventi ricevuti durante la chiamata
        List<string> currentIdentifiers = new List<string>();
        // Failures are logged and leave whatever events were added to the lists before the error.
        try
        {
            using (AddonsClient webrootHelper = AddonsClient.CreateConnected())
            {
                // The active threat count N says how many of the newest history entries count as
                // current threats.
                IntegerResult activeThreatsResult = webrootHelper.WebrootGetActiveThreatsNumber();
                if (activeThreatsResult is null)
                {
                    throw new Exception(StringResolver.GetString(-3829706));
                }
                else if (activeThreatsResult.IsError)
                {
                    throw new Exception(activeThreatsResult.ErrorMessage ?? StringResolver.GetString(-3829753));
                }

                // Se ci sono threats
                if (activeThreatsResult.Result > 0)
                {
                    // Carichiamo le minacce individuate                            
                    Threats historyThreatsResult = webrootHelper.WebrootGetHistoryThreats();
                    if (historyThreatsResult is null)
                    {
                        throw new Exception(StringResolver.GetString(-3829573));
                    }
                    else if (historyThreatsResult.IsError)
                    {
                        throw new Exception(historyThreatsResult.ErrorMessage ?? StringResolver.GetString(-3829628));
                    }

                    // A missing file list returns early, which also skips marking old events
                    // deleted and saving the active events.
                    if(historyThreatsResult.Files == null)
                    {
                        return;
                    }

                    // Walks the last N history entries from the newest back. For example, with 10
                    // files and N = 3 it reads indexes 9, 8 and 7; if N exceeds the count it stops
                    // at index 0.
                    int startPos = historyThreatsResult.Files.Count - 1;
                    for (int index = startPos; index > startPos - activeThreatsResult.Result && index >= 0; index--)
                    {
                        Threat threat = historyThreatsResult.Files[index];
                        if (threat != null)
                        {
                            // The identifier combines the file path and the detection ticks, so
                            // the same file detected at a different time gives a new event.
                            string str = ComputeThreatIdentifier(threat);
                            if (!currentIdentifiers.Contains(str))
                            {
                                currentIdentifiers.Add(str);
                            }
                            // A threat already present among the active events, compared ignoring
                            // case, is kept as current but is not reported again.
                            if (!activeEvents.Any<AddonActiveEvent>(active => str.Equals(active.Identifier, StringComparison.InvariantCultureIgnoreCase)))
                            {
                                try
                                {
                                    // Status 1 marks a new active event, and 2 below marks one
                                    // that is no longer current. A missing detection time falls
                                    // back to the current UTC time.
                                    AddonEvent @event = new AddonEvent()
                                    {
                                        Identifier = str,
                                        Date = threat.DetectionTime ?? DateTime.UtcNow,
                                        Active = true,
                                        Status = 1
                                    };
                                    // The detail payload is a protobuf message serialized to
                                    // bytes. Its discovery time is stored as ticks, with 0 when no
                                    // detection time exists.
                                    Event webrootEvent = new Event()
                                    {
                                        FileName = threat.Path,
                                        ThreatName = threat.Name,
                                        DiscoveryTime = threat.DetectionTime.HasValue ? threat.DetectionTime.Value.Ticks : 0L
                                    };
                                    @event.Details = webrootEvent.ToByteArray();
                                    addedEvents.Add(@event);
                                }
                                catch (Exception ex)
                                {
                                    AddonAgent.LogException(ex);
                                }
                            }
                        }
                    }
                }

                // Impostiamo l'evento nei precedenti eventi attivi come non attivo
                foreach (AddonActiveEvent activeEvent in activeEvents)
                {
                    if ((activeEvent != null) && !string.IsNullOrWhiteSpace(activeEvent.Identifier))
                    {
                        if (!currentIdentifiers.Contains(activeEvent.Identifier) && (activeEvent.Status != 2))
                        {
                            activeEvent.Status = 2;
                            deletedEvents.Add(activeEvent.Identifier);
                        }
                    }
                }

                // Saved so that the next call sees Status 2 on removed events and does not report
                // them as deleted again.
                RuntimeSettings.SetAddonActiveEvents(this.GetAddonType().Id, activeEvents);
            }
        }
        catch (Exception ex)
        {
            AddonAgent.LogException(ex);
        }
    }

    /// <summary>
    /// Lancia la disinstallazione di WebRoot, al termine restituisce il codice di uscita
    /// </summary>
    /// <param name="uninstallerPath">Percorso del programma di disinstallazione di WebRoot</param>
    /// <param name="logFolder">Cartella di installazione del log</param>        
    /// <returns>
    /// Codice di uscita del processo di disinstallazione.
    /// </returns>
    private int RunUninstaller(string uninstallerPath, string logFolder)
    {
        // Returns the exit code, or throws on a blank path, invalid path characters or a wait past
        // 2 minutes.
        AddonAgent.LogMessage(StringResolver.GetString(-3828931) + uninstallerPath);
        if (string.IsNullOrWhiteSpace(uninstallerPath))
        {
            throw new Exception(StringResolver.GetString(-3828961));
        }
        // Rejects invalid path characters before the path is placed inside the command text.
        if (uninstallerPath.IndexOfAny(Path.GetInvalidPathChars()) >= 0)
        {
            throw new ArgumentException("Invalid uninstaller path.", nameof(uninstallerPath));
        }

        // Prepariamo il comando da eseguire
        StringBuilder installCommand = new StringBuilder(StringResolver.GetString(-3828896));
        // The command is a fixed prefix, the uninstaller path and a fixed suffix, plus an optional
        // log-folder argument closed by a quote.
        installCommand.Append(uninstallerPath);
        installCommand.Append(StringResolver.GetString(-3828898));
        if (!string.IsNullOrWhiteSpace(logFolder))
        {
            installCommand.Append(StringResolver.GetString(-3828917));
            installCommand.Append(logFolder);
            installCommand.Append('"');
        }
        string command = installCommand.ToString();

        // Determiniamo la currentSession
        uint consoleSessionId = UserSessionManager.GetConsoleSessionId();
        // The console session id decides which session receives the process started below.
        AddonAgent.LogMessage(string.Format(StringResolver.GetString(-3828923), consoleSessionId));

        // Lanciamo la proprio CMD come system
        int exitCode;
        // Starts an executable from the system directory as the system account in the console
        // session, passing the built command; the handle is disposed when the block ends.
        using (SafeProcessHandle processHandle = UserSessionManager.CreateProcessAsSystem(
            Path.Combine(Environment.SystemDirectory, StringResolver.GetString(-3828857)),
            out exitCode,
            out uint? processId,
            new uint?(consoleSessionId),
            true,
            null,
            command,
            false,
            true,
            false))
        {
            AddonAgent.LogMessage(string.Format(StringResolver.GetString(-3828747), consoleSessionId, exitCode));

            // Attende che il processo di disinstallazione termina per al massimo 2 Minuti
            if (!(UserSessionManager.WaitForProcessExit(processHandle, 120000)))
            {
                // Waits up to 120000 ms, which is 2 minutes. On a timeout it throws, and
                // ApplySettings then zeroes the status.
                throw new Exception(StringResolver.GetString(-3829217));
            }

            AddonAgent.LogMessage(StringResolver.GetString(-3827721) + exitCode.ToString());

            processHandle.Close();
        }

        // Restituisce il Codice di Uscita
        return exitCode;
    }

    /// <summary>
    /// Lancia il setup di WebRoot, al termine restituisce il codice e la cartella di installazione
    /// </summary>
    public InstallerResult RunInstaller(string defaultInstallFolder, string installerFolder, string logFolder)
    {
        // Argument and file checks sit before the try block, so they throw to the caller instead
        // of returning a result with HasError.
        AddonAgent.LogMessage(StringResolver.GetString(-3829136) + defaultInstallFolder + StringResolver.GetString(-3829167) + installerFolder);
        if (string.IsNullOrWhiteSpace(defaultInstallFolder))
        {
            throw new ArgumentNullException(StringResolver.GetString(-3829184), StringResolver.GetString(-3829059));
        }
        else if (!Directory.Exists(defaultInstallFolder))
        {
            throw new ArgumentException(StringResolver.GetString(-3829090), StringResolver.GetString(-3829007));
        }

        if (string.IsNullOrWhiteSpace(installerFolder))
        {
            throw new ArgumentNullException(StringResolver.GetString(-3829010), StringResolver.GetString(-3829029));
        }

        // The setup executable must exist inside the default install folder, and a missing one
        // throws.
        string installerPath = Path.Combine(defaultInstallFolder, StringResolver.GetString(-3829053));
        if (!File.Exists(installerPath))
        {
            throw new Exception(StringResolver.GetString(-3826382));
        }

        try
        {
            // Prepariamo il comando da eseguire
            StringBuilder installCommand = new StringBuilder(StringResolver.GetString(-3826431));
            // The installer path is quoted so that spaces in it stay a single argument, followed
            // by the folder attribute and fixed options.
            installCommand.Append('"');
            installCommand.Append(installerPath);
            installCommand.Append('"');
            StringBuilderExtensions.AppendAttribute(installCommand, StringResolver.GetString(-3826305), installerFolder);
            StringBuilderExtensions.AppendAttribute(installCommand, StringResolver.GetString(-3826326), StringResolver.GetString(-3826332));
            installCommand.Append(StringResolver.GetString(-3826348));
            if (!string.IsNullOrWhiteSpace(logFolder))
            {
                installCommand.Append(StringResolver.GetString(-3826368));
                installCommand.Append(logFolder);
            }
            string command = installCommand.ToString();
            AddonAgent.LogMessage(StringResolver.GetString(-3826253) + command);

            // Lanciamo il processo
            using (Process process = Process.Start(StringResolver.GetString(-3828857), command))
            {
                // A null process is turned into an exception, which the catch below returns as
                // HasError.
                if (process == null)
                {
                    throw new Exception(StringResolver.GetString(-3826293) + command + StringResolver.GetString(-3826220));
                }

                else
                {
                    // Kill process, installer error?
                    if (!process.WaitForExit(120000))
                    {
                        // After 2 minutes the setup is killed and reported as an error, without an
                        // exit code or an output directory.
                        process.Kill();
                        return new InstallerResult() { HasError = true, ErrorMessage = StringResolver.GetString(-3826639) };
                    }
                    else
                    {
                        // A completed run returns the exit code and the registry directory without
                        // checking the code; StartWebrootSetup then relies on Output not being
                        // blank.
                        int exitCode = process.ExitCode;
                        AddonAgent.LogMessage(StringResolver.GetString(-3829446) + exitCode.ToString());

                        // Read the directory path from the registry
                        string dirPath = RegistryLookup.FindProductKey(StringResolver.GetString(-3826668));
                        if (string.IsNullOrWhiteSpace(dirPath))
                        {
                            AddonAgent.LogMessage(StringResolver.GetString(-3826569) + dirPath);
                        }

                        return new InstallerResult() { ExitCode = exitCode, Output = dirPath };
                    }
                }
            }
        }
        catch (Exception ex)
        {
            AddonAgent.LogMessage(StringResolver.GetString(-3826602) + ex.Message);
            return new InstallerResult() { HasError = true, ErrorMessage = ex.Message };
        }
    }

    /// <summary>
    /// Calcola l'hash del percorso del file e del timestamp di rilevamento
    /// </summary>        
    private static string ComputeThreatIdentifier(Threat file)
    {
        // Without a detection time a fixed string stands in for the ticks, so the same path then
        // always gives the same identifier.
        if (file is null)
        {
            throw new ArgumentNullException(StringResolver.GetString(-3826527));
        }
        return Encryption.HashStringMD5(file.Path, file.DetectionTime.HasValue ? file.DetectionTime.Value.Ticks.ToString() : StringResolver.GetString(-3826530));
    }

    /// <summary>
    /// Salva i Dati Addon generati dopo l'installazione
    /// </summary>
    private void SaveUninstallerFolder(string installerFolder)
    {
        // Stores the uninstaller location under the key ApplySettings reads, adding or replacing
        // the entry. A blank value or any error is only logged, leaving the settings as they were.
        try
        {
            if (string.IsNullOrWhiteSpace(installerFolder))
            {
                throw new Exception(StringResolver.GetString(-3826552));
            }

            PersistedAddonSettings addonPersistData = this.LoadSettings() ?? new PersistedAddonSettings();
            if (addonPersistData.Entries == null)
            {
                addonPersistData.Entries = new Dictionary<string, string>();
            }

            if (addonPersistData.Entries.ContainsKey(StringResolver.GetString(-3827945)))
            {
                addonPersistData.Entries[StringResolver.GetString(-3827945)] = installerFolder;
            }
            else
            {
                addonPersistData.Entries.Add(StringResolver.GetString(-3827945), installerFolder);
            }

            SavePersistedSettingsSafe(addonPersistData);
        }
        catch (Exception ex)
        {
            AddonAgent.LogException(ex);
        }
    }

    /// <summary>
    /// Lancia l'aggiornamento del database di WebRoot.
    /// </summary>
    private static void UpdateDatabase()
    {
        // Requests a signature update on its own client connection. A null or error result is
        // logged and never reaches the caller.
        try
        {
            using (AddonsClient webrootHelper = AddonsClient.CreateConnected())
            {
                OperationResult updateWebrootResult = webrootHelper.WebrootUpdate();
                if (updateWebrootResult == null)
                {
                    throw new Exception(StringResolver.GetString(-3825868));
                }
                else if (updateWebrootResult.IsError)
                {
                    throw new Exception(updateWebrootResult.ErrorMessage ?? StringResolver.GetString(-3825804));
                }
            }
        }
        catch (Exception ex)
        {
            AddonAgent.LogException(ex);
        }
    }

    /// <summary>
    /// Stops the addon manager host. The callers do this before a module is installed or removed,
    /// and a failure to stop is logged and ignored.
    /// </summary>
    private static void NotifyAddonManager()
    {
        try
        {
            AddonManager.GetHost().Stop();
        }
        catch (Exception ex)
        {
            AddonAgent.LogException(ex);
        }
    }

    /// <summary>
    /// Attende ad intervalli di un secondo finche l'esecuzione della funzione invocata non è terminata, 
    /// oppure finchè non si è raggiunto il numero di secondi indicati nell'intervallo massimo di ricerca.
    /// </summary>
    private bool WaitUntil(Func<bool> condition, TimeSpan timeout)
    {
        // Sleeps before every check, so the condition first runs after 1 s. A 60 s timeout gives
        // at most 60 calls, returning as soon as one gives true.
        int elapsed = 0;
        bool result = false;
        while (!result && (elapsed < timeout.TotalMilliseconds))
        {
            Thread.Sleep(1000);
            elapsed += 1000;
            result = condition();
        }
        return result;
    }

    /// <summary>
    /// Downloader callback for the core module. Exceptions are caught here so they never reach the
    /// downloader.
    /// </summary>
    private void OnWebrootModuleInstalled(ServerModuleType moduleType)
    {
        try
        {
            this.ContinueWebrootInstall();
        }
        catch (Exception ex)
        {
            AddonAgent.LogException(ex);
        }
    }

    /// <summary>
    /// Downloader callback for the installer module, which resumes the chain at the setup step.
    /// </summary>
    private void OnInstallerModuleInstalled(ServerModuleType moduleType)
    {
        try
        {
            this.StartWebrootSetup();
        }
        catch (Exception ex)
        {
            AddonAgent.LogException(ex);
        }
    }

    /// <summary>
    /// Adapts Activate to the Func&lt;bool&gt; that WaitUntil polls.
    /// </summary>
    private bool TryActivate()
    {
        return this.Activate();
    }

    /// <summary>
    /// Runs on a background task started after activation: it refreshes settings first and then
    /// requests the database update, with any failure logged.
    /// </summary>
    private void RefreshAndUpdate()
    {
        try
        {
            // Forza l'aggiornamento dello status
            base.StartSettingsRefresh(false);
            UpdateDatabase();
        }
        catch (Exception ex)
        {
            AddonAgent.LogException(ex);
        }
    }

    /// <summary>
    /// Result of RunInstaller. A completed run sets ExitCode and Output, while a timeout or an
    /// exception sets HasError and ErrorMessage instead.
    /// </summary>
    internal sealed class InstallerResult
    {
        public int ExitCode;
        public string Output;
        public bool HasError;
        public string ErrorMessage;
    }
}
