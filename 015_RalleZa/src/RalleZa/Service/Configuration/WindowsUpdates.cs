using RalleZa.Service.Configuration.Enums;
using RalleZa.Service.Configuration.Extensions;
using RalleZa.Service.Configuration.Helpers;
using RalleZa.Types;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Linq;
using System.Threading;
using System.Reflection;
using Microsoft.Win32;
using RalleZa.Service.Configuration.Models;
using RalleZa.Service.Configuration.Mappers;
using RalleZa.Service.Configuration.Interfaces;
using RalleZa.Service.Configuration.Utilities;

using WUApiLib;
using RalleZa.Types.Addons.OSPatch;
using RalleZa.Types.Addons.OSPatch.WindowsUpdates;
using AutomaticUpdates = WUApiLib.AutomaticUpdates;
using Task = System.Threading.Tasks.Task;

namespace RalleZa.Service.Configuration
{
    [Obfuscation(Exclude = true, Feature = "renaming")]
    public class WindowsUpdates : IWindowsUpdates
    {
        /// <summary>
        /// Raised by FindUpdates only when the check was not asked to install and at least one
        /// unhidden critical or important update was counted; the counts stay zero unless
        /// CheckForUpdatesOptions.ImportantOrCritical was set.
        /// </summary>
        public delegate void CriticalOrImportantUpdatesAvailable(int criticalCount, int importantCount);
        public event CriticalOrImportantUpdatesAvailable OnCriticalOrImportantUpdatesAvailable;

        /// <summary>
        /// Raised from RestartOrNotify when a reboot is required and the caller asked for a
        /// restart.
        /// </summary>
        public delegate void RebootRequestDelegate();
        public event RebootRequestDelegate OnRebootRequest;

        /// <summary>
        /// Raised from RestartOrNotify when a reboot is required but no restart was asked for.
        /// </summary>
        public delegate void RebootPendingDelegate();
        public event RebootPendingDelegate OnRebootPending;

        /// <summary>
        /// Raised after DownloadAndInstallUpdates has saved its results and emitted state, before
        /// the restart decision; it is skipped if an earlier step in that method threw.
        /// </summary>
        public delegate void UpdatesInstallationFinishedDelegate();
        public event UpdatesInstallationFinishedDelegate OnUpdatesInstallationFinished;

        /// <summary>
        /// Raised by EmitUpdatesState only when something changed or failures are pending; a
        /// handler can set IsEventHandlingFailed so that the same data is sent again on the next
        /// call.
        /// </summary>
        public event EventHandler<UpdateStateChangedEventArgs> OnUpdatesStateChanged;

        /// <summary>
        /// Boxed into an object and passed to the FindUpdates thread. Restart set to null means
        /// that when nothing matches no restart decision is made; when an install runs, null is
        /// treated as false, so a needed reboot is only announced through OnRebootPending.
        /// </summary>
        public struct CheckForUpdatesOptions
        {
            public bool Install;
            public bool? Restart;
            public bool AllRecommended;
            public bool ImportantOrCritical;
        }

        /// <summary>
        /// Snapshot of the data EmitUpdatesState collected; RebootPending holds the merged entries
        /// from GetMergedAvailableUpdates.
        /// </summary>
        public class UpdateStateChangedEventArgs : EventArgs
        {
            internal UpdateStateChangedEventArgs(
                IList<WUUpdate> availableUpdates,
                IList<WUUpdate> installedUpdates,
                IList<InstallationDetails> successfulHistoryEntries,
                AvailableUpdate[] rebootPending,
                WindowsUpdateFailureModel[] failures)
            {
                AvailableUpdates = availableUpdates;
                InstalledUpdates = installedUpdates;
                SuccessfulHistoryEntries = successfulHistoryEntries;
                RebootPending = rebootPending;
                Failures = failures;
            }
            public IList<WUUpdate> AvailableUpdates { get; }
            public IList<WUUpdate> InstalledUpdates { get; }
            public IList<InstallationDetails> SuccessfulHistoryEntries { get; }
            public AvailableUpdate[] RebootPending { get; }
            public WindowsUpdateFailureModel[] Failures { get; }
            /// <summary>
            /// Set by the handler when it could not store the data; EmitUpdatesState then keeps its
            /// previous hashes so the next call sees a change and sends again.
            /// </summary>
            public bool IsEventHandlingFailed { get; set; }
        }

        private const string LogSource = "Windows Updates";

        /// <summary>
        /// The first read creates the COM AutomaticUpdates object through the Lazy field below.
        /// </summary>
        public bool IsWindowsUpdateServiceEnabled => automaticUpdates.Value.ServiceEnabled;
        /// <summary>
        /// Lazy defers creating the COM object until it is first needed; the default Lazy mode
        /// makes sure only one instance is created even if several threads ask at once.
        /// </summary>
        private readonly Lazy<AutomaticUpdates> automaticUpdates = new Lazy<AutomaticUpdates>(() => new AutomaticUpdates());

        /// <summary>
        /// Holds the downloader while a batch download runs; it is set back to null after a
        /// download completes.
        /// </summary>
        private UpdateDownloader downloader;
        /// <summary>
        /// Set at the end of ApplyUpdates only when at least one update went through the install
        /// pass without an outer exception; GetStatus reports it.
        /// </summary>
        private DateTime? lastInstalled;
        /// <summary>
        /// Hash of the available and reboot-pending identities from the last report the handler
        /// accepted; it starts at 0, so the first EmitUpdatesState call sends unless the computed
        /// hash is also 0.
        /// </summary>
        private int availableUpdatesHash;
        /// <summary>
        /// Hash of the successful history identities from the last accepted report, stored together
        /// with availableUpdatesHash.
        /// </summary>
        private int successfulHistoryEntriesHash;

        /// <summary>
        /// Volatile so the background threads and callers read the latest phase; IDLE is the only
        /// value in which the Begin methods start new work.
        /// </summary>
        private volatile WUState state = WUState.IDLE;
        private readonly UpdateSearcher updateSearcher;
        private readonly UpdateHistorySearcher historyEntrySearcher;
        private readonly IPatchManagementHistoryService patchManagementHistoryService;


        public WindowsUpdates(
            IPatchManagementHistoryService patchManagementHistoryService,
            IComputerDetailsService computerDetailsService)
        {
            updateSearcher = new UpdateSearcher();
            historyEntrySearcher = new UpdateHistorySearcher(computerDetailsService);
            this.patchManagementHistoryService = patchManagementHistoryService;
        }

        /// <summary>
        /// Returns at once if the service is already enabled. If enabling throws, the error is
        /// logged only when the service still reads as disabled afterwards, so a call that threw
        /// but left the service enabled stays silent.
        /// </summary>
        public void EnableWindowsUpdateService()
        {
            if (IsWindowsUpdateServiceEnabled)
            {
                return;
            }
            try
            {
                automaticUpdates.Value.EnableService();
            }
            catch (Exception ex)
            {
                if (!IsWindowsUpdateServiceEnabled)
                {
                    TraceLog.Trace(LogSource, ex);
                }
            }
        }

        public WUSettings GetSettings()
        {
            WUSettings wuSettings = new WUSettings();
            wuSettings.ServiceEnabled = IsWindowsUpdateServiceEnabled;
            // Before Vista (major version below 6) the Update Agent's SystemInformation reports
            // pending reboots; on later systems the component based servicing registry key is
            // checked instead.
            wuSettings.RebootRequired = IsWindowsOlderThanVista() ? new WUApiLib.SystemInformation().RebootRequired : IsRebootRequiredByTrustedInstaller();
            return wuSettings;
        }

        private static bool IsWindowsOlderThanVista()
        {
            return Environment.OSVersion.Version.Major < 6;
        }

        private static bool IsRebootRequiredByTrustedInstaller()
        {
            try
            {
                // Only the existence of the RebootPending key counts; no values inside it are
                // read. A registry error is logged and treated as no reboot pending.
                using (RegistryKey registry = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Component Based Servicing\RebootPending"))
                {
                    return registry != null;
                }
            }
            catch (Exception ex)
            {
                TraceLog.Trace(LogSource, ex);
            }
            return false;
        }


        /// <summary>
        /// IncludeRecommendedUpdates exists only on IAutomaticUpdatesSettings2, so when the
        /// settings object does not support it the value is false. It is read fresh on each access,
        /// which happens once per update inside ToWUUpdate.
        /// </summary>
        private bool IncludeRecommended => (automaticUpdates.Value.Settings as IAutomaticUpdatesSettings2)?.IncludeRecommendedUpdates ?? false;

        /// <summary>
        /// Combines the current settings, the phase held in state, the searcher's last check time
        /// and the last install time; state may change on another thread right after it is read.
        /// </summary>
        public WUStatus GetStatus()
        {
            WUStatus wuStatus = new WUStatus();
            wuStatus.Settings = GetSettings();
            wuStatus.State = state;
            wuStatus.LastCheckForUpdates = updateSearcher.LastCheckedForAvailableUpdatesAt;
            wuStatus.LastInstalledUpdates = lastInstalled;
            return wuStatus;
        }

        /// <summary>
        /// When state is not IDLE the request is dropped without any notice beyond the log line
        /// above.
        /// </summary>
        public void BeginUpdatesCheck(CheckForUpdatesOptions options)
        {
            TraceLog.Trace(LogSource, "Checking for updates...");
            if (state == WUState.IDLE)
            {
                // The options struct is boxed for the ParameterizedThreadStart overload and
                // unboxed again in FindUpdates(object).
                Thread thread = new Thread(FindUpdates);
                thread.Priority = ThreadPriority.Lowest;
                thread.IsBackground = true;
                thread.Start(options);
            }
        }

        /// <summary>
        /// Returns available updates, installed updates and the latest successful history entries.
        /// Being silent, it raises no state event, and it resets state to IDLE when done.
        /// </summary>
        public (List<WUUpdate>, List<WUUpdate>, List<InstallationDetails>) CheckForUpdatesSilently(
            bool includeHidden,
            bool includeDrivers)
        {
            // We update state to idle only if we are completely sure that all the events have been fired after the search
            return SearchForUpdates(includeHidden, includeDrivers, updateStateToIdle: true, silent: true);
        }

        /// <summary>
        /// Searches for non-hidden updates without drivers and installs all of them on a background
        /// thread; the request is skipped when state is not IDLE.
        /// </summary>
        public void InstallAllUpdates(bool restart = false)
        {
            var options = new DownloadAndInstallUpdatesOptions
            {
                UpdatesToInstall = updateSearcher.SearchForUpdates(false, false),
                Restart = restart,
                Async = true
            };
            BeginDownloadingAndInstallingUpdates(options);
        }

        /// <summary>
        /// Drivers are included unless group policy excludes them; no restart is requested, so a
        /// needed reboot only raises OnRebootPending.
        /// </summary>
        public void InstallSelectedUpdatesAsync(List<string> updateIDs)
        {
            var options = new DownloadAndInstallUpdatesOptions
            {
                UpdatesToInstall = updateSearcher.FindUpdatesByIds(updateIDs, false, !GetGroupPolicyExcludeDriverUpdatesSettingValue()),
                Restart = false,
                Async = true
            };
            BeginDownloadingAndInstallingUpdates(options);
        }

        /// <summary>
        /// Runs synchronously and calls DownloadAndInstallUpdates directly, so it does not check
        /// state first. Unlike InstallSelectedUpdatesAsync it passes true as the second argument of
        /// FindUpdatesByIds. It returns one InstallResult per update that got a download or install
        /// outcome.
        /// </summary>
        public List<InstallResult> InstallSelectedUpdates(long? policyId, List<WUUpdate> updates, bool includeDrivers)
        {
            List<string> ids = updates.Select(u => u.Id).ToList();
            var options = new DownloadAndInstallUpdatesOptions
            {
                PolicyId = policyId,
                UpdatesToInstall = updateSearcher.FindUpdatesByIds(ids, true, includeDrivers),
                Restart = false,
                Async = false
            };
            return DownloadAndInstallUpdates(options);
        }

        public void HideUpdateAsync(string id, bool? includeDrivers, bool silent)
        {
            var options = new HideUpdateOptions
            {
                Id = id,
                IncludeDrivers = includeDrivers,
                Silent = silent
            };

            // Starts on the default task scheduler; the object overload of HideUpdate catches and
            // logs errors, so nothing is observed by the caller.
            new Task(HideUpdate, options).Start();
        }

        /// <summary>
        /// Task entry point that unboxes HideUpdateOptions and forwards it to the public
        /// HideUpdate.
        /// </summary>
        private void HideUpdate(object obj)
        {
            if (obj == null)
            {
                TraceLog.Trace(LogSource, "Skipped hide of update because of invalid options.");
                return;
            }
            try
            {
                HideUpdateOptions options = (HideUpdateOptions)obj;
                HideUpdate(options.Id, options.IncludeDrivers, options.Silent);
            }
            catch (Exception ex)
            {
                TraceLog.Trace(LogSource, ex);
            }
        }

        /// <summary>
        /// When includeDrivers is null, driver inclusion follows the group policy setting. Unless
        /// silent, the state is emitted afterwards with the same driver choice, so a hidden update
        /// drops out of the next report.
        /// </summary>
        public bool HideUpdate(string id, bool? includeDrivers, bool silent)
        {
            var include = includeDrivers ?? !GetGroupPolicyExcludeDriverUpdatesSettingValue();
            var result = updateSearcher.HideUpdate(id, include);
            if (!silent)
            {
                EmitUpdatesState(includeDrivers: include);
            }
            return result;
        }

        /// <summary>
        /// Returns true only when the policy value is exactly 1. A missing key or value gives
        /// false, and so does any read error, which is logged.
        /// </summary>
        private static bool GetGroupPolicyExcludeDriverUpdatesSettingValue()
        {
            const string keyName = @"SOFTWARE\Policies\Microsoft\Windows\WindowsUpdate";
            const string valueName = "ExcludeWUDriversInQualityUpdate";
            try
            {
                using (RegistryKey registry = Registry.LocalMachine.OpenSubKey(keyName))
                {
                    if (registry != null)
                    {
                        // GetValue returns the default 0 when the value is absent; a value that is
                        // not a DWORD makes the cast throw, which is caught below.
                        return (int)registry.GetValue(valueName, 0) == 1;
                    }
                }
            }
            catch (Exception ex)
            {
                TraceLog.Trace(LogSource, ex);
            }
            return false;
        }

        /// <summary>
        /// Thread entry point for BeginUpdatesCheck; a null argument is logged and ignored.
        /// </summary>
        private void FindUpdates(object obj)
        {
            if (obj == null)
            {
                TraceLog.Trace(LogSource, "Skipped windows update check because of invalid options.");
                return;
            }
            CheckForUpdatesOptions options = (CheckForUpdatesOptions)obj;
            FindUpdates(options);
        }

        /// <summary>
        /// Searches, filters updates by the options, then either notifies, installs, or makes a
        /// restart decision. state stays SEARCHING during the search and returns to IDLE only in
        /// the finally block at the end.
        /// </summary>
        private void FindUpdates(CheckForUpdatesOptions options)
        {
            try
            {
                int criticalCount = 0;
                int importantCount = 0;
                int recommendedCount = 0;
                bool includeDrivers = !GetGroupPolicyExcludeDriverUpdatesSettingValue();
                // When installing, the search emits no state; EmitUpdatesState runs later inside
                // DownloadAndInstallUpdates, and only if some update matched.
                List<WUUpdate> updatesList = SearchForUpdates(
                    silent: options.Install,
                    includeDrivers: includeDrivers,
                    updateStateToIdle: false
                ).Item1;
                List<string> updatesToInstall = new List<string>();
                foreach (WUUpdate update in updatesList)
                {
                    if (update.IsHidden || update == null)
                    {
                        continue;
                    }
                    // Example: with ImportantOrCritical set and AllRecommended not set, updates
                    // rated Critical, Moderate and Important give two ids, criticalCount 1 and
                    // importantCount 1.
                    if (options.ImportantOrCritical)
                    {
                        if (update.SeverityType == WUUpdateSeverity.Critical)
                        {
                            updatesToInstall.Add(update.Id);
                            criticalCount++;
                        }
                        else if (update.SeverityType == WUUpdateSeverity.Important)
                        {
                            updatesToInstall.Add(update.Id);
                            importantCount++;
                        }
                    }
                    // Checked independently of the severity filter, so one update can be counted
                    // in both recommendedCount and one of the severity counts.
                    if (options.AllRecommended && update.IsRecommended)
                    {
                        updatesToInstall.Add(update.Id);
                        recommendedCount++;
                    }
                }
                if (criticalCount > 0 || importantCount > 0 || recommendedCount > 0)
                {
                    // Recommended-only matches never raise the notification; they only matter when
                    // installing.
                    if (!options.Install && (criticalCount > 0 || importantCount > 0))
                    {
                        // Notify users
                        OnCriticalOrImportantUpdatesAvailable?.Invoke(criticalCount, importantCount);
                    }

                    if (options.Install)
                    {
                        // The matched ids are resolved again into IUpdate objects. Async is false
                        // because this already runs on the background thread, and a second thread
                        // would be blocked by the state check anyway.
                        DownloadAndInstallUpdatesOptions downloadOptions = new DownloadAndInstallUpdatesOptions()
                        {
                            Restart = options.Restart,
                            UpdatesToInstall = updateSearcher.FindUpdatesByIds(updatesToInstall, false, includeDrivers),
                            Async = false
                        };
                        DownloadAndInstallUpdates(downloadOptions);
                    }
                }
                else
                {
                    // With nothing to install, a reboot left pending from earlier work is still
                    // handled, but only when the caller set Restart.
                    if (options.Restart.HasValue)
                    {
                        RestartOrNotify(options.Restart.Value);
                    }
                }
            }
            catch (Exception ex)
            {
                TraceLog.Trace(LogSource, ex);
            }
            finally
            {
                // Any exit, including an exception, puts the service back to IDLE so later checks
                // and installs can start.
                state = WUState.IDLE;
            }
        }

        /// <summary>
        /// Marks state SEARCHING, collects available updates, installed updates and history, and
        /// passes the history to the patch management history service before any state is emitted.
        /// The returned lists are converted from the raw search results.
        /// </summary>
        private (List<WUUpdate>, List<WUUpdate>, List<InstallationDetails>) SearchForUpdates(
            bool includeHidden = false,
            bool includeDrivers = false,
            bool updateStateToIdle = true,
            bool silent = false)
        {
            // The log names the source chosen by UpdateSearcher.UseOnlineSearch.
            TraceLog.Trace(LogSource, $"Searching for updates (via {(UpdateSearcher.UseOnlineSearch ? "Microsoft Update" : "WSUS")})...");
            state = WUState.SEARCHING;
            try
            {
                List<IUpdate> searchResultUpdates = updateSearcher.SearchForUpdates(includeHidden, includeDrivers);
                List<IUpdate> installedUpdates = updateSearcher.SearchForHistory();
                var historyItems = historyEntrySearcher.Search();
                // Actualize the information about failures and final state of the updates
                patchManagementHistoryService.ProcessHistoryItems(historyItems);
                // Keep only the most recent successful entries per update because update history
                // contains multiple records for some updates
                var successfulItems = historyItems.TakeLatestSuccessful();

                TraceLog.Trace(LogSource, $"Found {searchResultUpdates.Count} available updates, {installedUpdates.Count} installed updates and {historyItems.Length} history updates.");
                if (!silent)
                {
                    // EmitUpdatesState performs its own search with hidden updates excluded,
                    // independent of includeHidden here.
                    EmitUpdatesState(includeDrivers: includeDrivers);
                }
                return (ToWUUpdate(searchResultUpdates), ToWUUpdate(installedUpdates), ToInstallationDetails(successfulItems));
            }
            finally
            {
                // FindUpdates passes false so that state stays SEARCHING until its own filtering
                // and installing finish.
                if (updateStateToIdle)
                {
                    state = WUState.IDLE;
                }
            }
        }

        /// <summary>
        /// Searches non-hidden updates, updates the history service, and compares hashes with the
        /// last accepted report so subscribers only get new data. When includeDrivers is null,
        /// group policy decides whether driver updates are included.
        /// </summary>
        public void EmitUpdatesState(bool? includeDrivers = null)
        {
            var include = includeDrivers ?? !GetGroupPolicyExcludeDriverUpdatesSettingValue();
            var updates = updateSearcher.SearchForUpdates(false, include);

            var historyItems = historyEntrySearcher.Search();
            // Actualize the information about failures and final state of the updates
            patchManagementHistoryService.ProcessHistoryItems(historyItems);
            var dataToReport = patchManagementHistoryService.GetDataToReport();

            var availableUpdates = GetMergedAvailableUpdates(updates, dataToReport.AvailableRebootPending);
            // Reboot-pending identities come first, and DistinctBy keeps the first entry for each
            // id and revision, so RebootPending wins. Example: update A revision 5 both pending
            // and available yields a single entry with status RebootPending.
            var availableHash = availableUpdates
                .Select(x => new AvailableWindowsUpdateIdentity
                {
                    UpdateId = x.UpdateId,
                    RevisionNumber = x.RevisionNumber,
                    Status = AvailableUpdateStatus.RebootPending
                })
                .Concat(updates.Select(x => new AvailableWindowsUpdateIdentity
                {
                    UpdateId = x.Identity.UpdateID,
                    RevisionNumber = x.Identity.RevisionNumber,
                    Status = AvailableUpdateStatus.Available
                }))
                .DistinctBy(x => new
                {
                    x.UpdateId,
                    x.RevisionNumber
                })
                .GetItemsHash();
            var updatesChanged = availableHash != availableUpdatesHash;

            // Keep only the most recent successful entries per update because update history
            // contains multiple records for some updates
            var successfulItems = historyItems.TakeLatestSuccessful();

            var successfulHash = successfulItems.Select(x => x.UpdateIdentity).GetItemsHash();
            var successfulChanged = successfulHash != successfulHistoryEntriesHash;

            // Pending failures always force a send, even when both hashes are unchanged.
            if (!updatesChanged
                && !successfulChanged
                && !dataToReport.Failures.Any())
            {
                TraceLog.Trace(LogSource, $"Sending updates to the server was skipped because no changes detected since the previous check.");
                return;
            }

            // Installed history is only searched once a send is certain.
            var installed = updateSearcher.SearchForHistory();

            TraceLog.Trace(LogSource, $"Sending updates to the server (available: {updates.Count}, installed: {installed.Count}, history entries: {successfulItems.Length}, reboot pending: {dataToReport.AvailableRebootPending.Length}, failures to report: {dataToReport.Failures.Length}) ...");

            var args = new UpdateStateChangedEventArgs(
                ToWUUpdate(updates),
                ToWUUpdate(installed),
                ToInstallationDetails(successfulItems),
                availableUpdates,
                dataToReport.Failures);
            OnUpdatesStateChanged?.Invoke(this, args);

            if (args.IsEventHandlingFailed)
            {
                // Receiver did not successfully accept and save the updates list so storing the hash should be skipped for the next check to try again
                return;
            }

            // Hashes are stored only after the handler accepted the data, so a failed handling is
            // retried on the next call.
            availableUpdatesHash = availableHash;
            successfulHistoryEntriesHash = successfulHash;
        }

        /// <summary>
        /// Returns one entry per reboot-pending update, in the same order. When the same id and
        /// revision is still among the available updates, its details are rebuilt from that IUpdate
        /// with status RebootPending; otherwise, or when extraction returns null, the stored entry
        /// is kept.
        /// </summary>
        private AvailableUpdate[] GetMergedAvailableUpdates(List<IUpdate> updates, AvailableUpdate[] rebootPendingUpdates)
        {
            // Keys are built from the lowercased UpdateID, so a reboot-pending entry matches only
            // if its UpdateId is also lowercase and the revision is equal.
            var existingAvailableUpdates = updates.ToDictionary(x => new WindowsUpdateIdentity
            {
                UpdateId = x.Identity.UpdateID?.ToLowerInvariant(),
                RevisionNumber = x.Identity.RevisionNumber
            });

            return rebootPendingUpdates.Select(x =>
            {
                if (!existingAvailableUpdates.TryGetValue(new WindowsUpdateIdentity
                {
                    UpdateId = x.UpdateId,
                    RevisionNumber = x.RevisionNumber,
                }, out var update))
                {
                    return x;
                }

                return update.ExtractAvailableUpdateFromIUpdate(AvailableUpdateStatus.RebootPending, IncludeRecommended) ?? x;
            }).ToArray();
        }

        private List<WUUpdate> ToWUUpdate(IEnumerable<IUpdate> updates)
        {
            // Updates for which extraction returns null are left out, so the result can be shorter
            // than the input.
            return updates.Select(update => update.ExtractWUUpdateFromIUpdate(IncludeRecommended)).Where(update => update != null).ToList();
        }

        private static List<InstallationDetails> ToInstallationDetails(IEnumerable<UpdateHistoryEntryModel> updates)
        {
            return updates.Select(x => x.ToInstallationDetails()).ToList();
        }

        /// <summary>
        /// Refuses to start while any phase is active. With Async the work runs on a
        /// lowest-priority background thread and any results are discarded; otherwise it runs on
        /// the caller's thread.
        /// </summary>
        private void BeginDownloadingAndInstallingUpdates(DownloadAndInstallUpdatesOptions options)
        {
            if (state != WUState.IDLE)
            {
                TraceLog.Trace(LogSource, "Skipped download / install because the state is not idle.");
                return;
            }

            if (options.Async)
            {
                Thread thread = new Thread(DownloadAndInstallUpdates);
                thread.Priority = ThreadPriority.Lowest;
                thread.IsBackground = true;
                thread.Start(options);
            }
            else
            {
                DownloadAndInstallUpdates(options);
            }
        }

        /// <summary>
        /// Thread entry point that unboxes the options struct.
        /// </summary>
        private void DownloadAndInstallUpdates(object obj)
        {
            DownloadAndInstallUpdates((DownloadAndInstallUpdatesOptions)obj);
        }

        /// <summary>
        /// Downloads all requested updates, installs those that downloaded, saves the results with
        /// the policy id and the UTC time span, emits state, and then decides on a restart.
        /// Exceptions are logged, and whatever results were collected so far are returned.
        /// </summary>
        private List<InstallResult> DownloadAndInstallUpdates(DownloadAndInstallUpdatesOptions options)
        {
            var result = new List<InstallResult>();
            try
            {
                TraceLog.Trace(LogSource, "Starting download / install updates.");

                var started = DateTime.UtcNow;
                var toInstall = new List<IUpdate>();
                var failedDownloadResults = new Dictionary<string, InstallResult>();

                var downloadResult = DownloadUpdates(options.UpdatesToInstall, failedDownloadResults);

                foreach (var update in options.UpdatesToInstall)
                {
                    if (update == null)
                    {
                        continue;
                    }
                    try
                    {
                        if (!update.IsDownloaded)
                        {
                            // An update that is not downloaded gets the specific failure
                            // DownloadUpdates recorded under its UpdateID, or else a generic
                            // DOWNLOAD_FAILED result with a fixed code.
                            result.Add((failedDownloadResults.TryGetValue(update.Identity.UpdateID, out var failedResult) ? failedResult : null) ??
                                update.ToInstallResult(InstallResultStatus.DOWNLOAD_FAILED,
                                    0x80240034u));
                        }
                        else
                        {
                            // IsDownloaded is checked per update, so updates already downloaded
                            // before this run are installed too.
                            toInstall.Add(update);
                        }
                    }
                    catch (Exception ex)
                    {
                        TraceLog.Trace(LogSource, ex);
                    }
                }

                result.AddRange(ApplyUpdates(toInstall));
                // ApplyUpdates resets state to IDLE in its finally block, so the service is marked
                // busy again while results are saved and EmitUpdatesState searches.
                state = WUState.SEARCHING;
                var finished = DateTime.UtcNow;

                patchManagementHistoryService.SaveInstallationsToReport(options.PolicyId, started, finished, result);
                EmitUpdatesState();
                OnUpdatesInstallationFinished?.Invoke();

                // A null Restart counts as false, so after an install a needed reboot is only
                // announced, never requested.
                RestartOrNotify(options.Restart.GetValueOrDefault());
            }
            catch (Exception ex)
            {
                TraceLog.Trace(LogSource, ex);
            }
            finally
            {
                state = WUState.IDLE;
            }
            return result;
        }

        private void RequestRestart()
        {
            OnRebootRequest?.Invoke();
        }

        private void NotifyRestartPending()
        {
            OnRebootPending?.Invoke();
        }

        /// <summary>
        /// Does nothing when no reboot is required; otherwise restart selects OnRebootRequest and
        /// its absence selects OnRebootPending.
        /// </summary>
        private void RestartOrNotify(bool restart)
        {
            if (GetSettings().RebootRequired)
            {
                if (restart)
                {
                    RequestRestart();
                }
                else
                {
                    NotifyRestartPending();
                }
            }
        }

        /// <summary>
        /// Accepts each EULA, splits updates by installation impact, installs the non-exclusive
        /// ones one by one, retries each failed one once, then installs the exclusive ones. Results
        /// are keyed by UpdateID, so a retry replaces the first result. An update whose EULA or
        /// impact check throws is skipped and gets no result.
        /// </summary>
        private List<InstallResult> ApplyUpdates(List<IUpdate> updates)
        {
            TraceLog.Trace(LogSource, "Applying updates...");
            var resultsDictionary = new Dictionary<string, InstallResult>();
            try
            {
                if (updates == null || updates.Count == 0)
                {
                    TraceLog.Trace(LogSource, "No updates to install.");
                    // Returning here still runs the finally block, so state becomes IDLE, but
                    // lastInstalled is not changed.
                    return new List<InstallResult>();
                }
                TraceLog.Trace(LogSource, "Setting update state...");
                state = WUState.INSTALLING;
                TraceLog.Trace(LogSource, "Listing updates...");
                List<IUpdate> exclusiveUpdates = new List<IUpdate>();
                List<IUpdate> nonExclusiveUpdates = new List<IUpdate>();
                foreach (IUpdate update in updates)
                {
                    try
                    {
                        TraceLog.Trace(LogSource, "Checking EULA...");
                        if (!update.EulaAccepted)
                        {
                            TraceLog.Trace(LogSource, "Accepting EULA...");
                            update.AcceptEula();
                        }
                        TraceLog.Trace(LogSource, "Adding update to install: " + update.Title);
                        if (update.InstallationBehavior.Impact == InstallationImpact.iiRequiresExclusiveHandling)
                        {
                            exclusiveUpdates.Add(update);
                        }
                        else
                        {
                            nonExclusiveUpdates.Add(update);
                        }
                    }
                    catch (Exception ex)
                    {
                        TraceLog.Trace(LogSource, ex);
                    }
                }
                if (nonExclusiveUpdates.Count > 0)
                {
                    TraceLog.Trace(LogSource, "Installing non exclusive updates...");
                    foreach (var update in nonExclusiveUpdates)
                    {
                        resultsDictionary[update.Identity.UpdateID] = Install(update);
                    }

                    // Example: with non-exclusive A and B where B returns INSTALL_FAILED, B is
                    // installed a second time and its final entry is the retry's result.
                    var failedUpdates = nonExclusiveUpdates
                        .Where(u => !resultsDictionary.TryGetValue(u.Identity.UpdateID, out var result)
                                    || result.Status == InstallResultStatus.INSTALL_FAILED)
                        .ToList();

                    foreach (var update in failedUpdates)
                    {
                        TraceLog.Trace(LogSource, "Trying to install failed update exclusively...");
                        resultsDictionary[update.Identity.UpdateID] = Install(update);
                    }
                }
                if (exclusiveUpdates.Count > 0)
                {
                    foreach (IUpdate update in exclusiveUpdates)
                    {
                        TraceLog.Trace(LogSource, "Installing exclusive update...");
                        resultsDictionary[update.Identity.UpdateID] = Install(update);
                    }
                }
                lastInstalled = DateTime.UtcNow;
            }
            catch (Exception ex)
            {
                TraceLog.Trace(LogSource, ex);
            }
            finally
            {
                // The caller sets state again afterwards for its reporting step.
                state = WUState.IDLE;
            }

            return resultsDictionary.Select(u => u.Value).ToList();
        }

        /// <summary>
        /// Installs one update through its own installer and maps the first result to an
        /// InstallResult, using the HResult as the result code, or uint.MaxValue when there is no
        /// result or the install threw. Updates that did not fail and were not reported as already
        /// installed are then committed when the installer supports IUpdateInstaller4.
        /// </summary>
        private static InstallResult Install(IUpdate update)
        {
            const uint alreadyInstalled = 0x00240006;
            InstallResult result;
            UpdateInstaller updateInstaller;
            try
            {
                updateInstaller = new UpdateInstaller()
                {
                    Updates = new UpdateCollection
                    {
                        update
                    }
                };
                var updateInstallationResult = updateInstaller.Install()?.GetUpdateResult(0);
                // A non-zero HResult is logged by its error name from OSPatchErrorCodesHelper;
                // zero or a missing result is logged as plain text.
                var hResultText = updateInstallationResult != null && updateInstallationResult.HResult != 0
                    ? OSPatchErrorCodesHelper.GetWUErrorNameByWUErrorCode((uint)updateInstallationResult.HResult)
                    : updateInstallationResult?.HResult.ToString() ?? "null";
                TraceLog.Trace(LogSource,
                    $"Finished installing update {update.Title}: HResult = {hResultText}, Result Code = {updateInstallationResult?.ResultCode.ToString() ?? "null"}, Reboot Required = {updateInstallationResult?.RebootRequired ?? false}");
                result = update.ToInstallResult(
                    status: MapToInstallResultStatus(updateInstallationResult),
                    resultCode: (uint?)updateInstallationResult?.HResult ?? uint.MaxValue);
            }
            catch (Exception ex)
            {
                TraceLog.Trace(LogSource, $"Failed to install update {update.Title}. Exception: {ex}");
                // An exception here skips the commit step entirely.
                return update.ToInstallResult(InstallResultStatus.INSTALL_FAILED, resultCode: uint.MaxValue);
            }
            // Commit is skipped for failed installs and for the alreadyInstalled result code.
            var needsCommit = result.Status != InstallResultStatus.INSTALL_FAILED &&
                              result.Result != alreadyInstalled;
            if (!needsCommit)
            {
                return result;
            }
            try
            {
                // Commit exists only on IUpdateInstaller4; without it the install result is
                // returned as it is.
                if (!(updateInstaller is IUpdateInstaller4 updateInstaller4))
                {
                    TraceLog.Trace(LogSource, "Commit function is not available.", true);
                    return result;
                }

                updateInstaller4.Commit(0);
                TraceLog.Trace(LogSource, $"Committed update installation for the update {update.Title}.");
            }
            catch (Exception ex)
            {
                // A failed commit is only logged; the install result already decided stays
                // unchanged.
                TraceLog.Trace(LogSource, $"Failed to commit install for the update {update.Title}. Exception: {ex}");
            }
            return result;
        }

        /// <summary>
        /// A required reboot takes precedence over the result code. Example: orcSucceeded with
        /// RebootRequired gives INSTALLED_REBOOT_REQUIRED, and a null result gives INSTALL_FAILED.
        /// </summary>
        private static InstallResultStatus MapToInstallResultStatus(IUpdateInstallationResult updateInstallResult)
        {
            if (updateInstallResult != null && updateInstallResult.RebootRequired)
            {
                return InstallResultStatus.INSTALLED_REBOOT_REQUIRED;
            }
            return updateInstallResult?.ResultCode == OperationResultCode.orcSucceeded ?
                InstallResultStatus.INSTALLED :
                InstallResultStatus.INSTALL_FAILED;
        }

        /// <summary>
        /// Downloads all updates in one high-priority batch and records each non-successful update
        /// in failedResults under its UpdateID. Returns 0 for an empty list, a full success or an
        /// exception, and otherwise the batch HResult. state is DOWNLOADING during the download and
        /// IDLE in the finally block.
        /// </summary>
        private uint DownloadUpdates(List<IUpdate> updates, Dictionary<string, InstallResult> failedResults)
        {
            try
            {
                if (updates == null || updates.Count == 0)
                {
                    return 0;
                }
                state = WUState.DOWNLOADING;

                downloader = new UpdateDownloader()
                {
                    Updates = new UpdateCollection(),
                    Priority = DownloadPriority.dpHigh
                };

                foreach (var update in updates)
                {
                    // Each update is unhidden before download, so installing a previously hidden
                    // update also makes it visible again.
                    update.IsHidden = false;
                    downloader.Updates.Add(update);
                }
                IDownloadResult updateDownloadResult = downloader.Download();

                TraceLog.Trace(LogSource, $"Download completed {(updateDownloadResult == null ? "with null result" : $"(HRESULT = {OSPatchErrorCodesHelper.GetWUErrorNameByWUErrorCode((uint)updateDownloadResult.HResult) ?? "0"}, Result Code = {updateDownloadResult.ResultCode.ToString()})")}.");

                try
                {
                    // Result index i matches updates[i] because updates were added to the
                    // collection in list order.
                    for (int i = 0; i < updates.Count; i++)
                    {
                        var updateResult = updateDownloadResult?.GetUpdateResult(i);
                        TraceLog.Trace(LogSource, $"Downloaded {updates[i].Title}{(updateResult == null ? " with null result" : $" (HRESULT = {OSPatchErrorCodesHelper.GetWUErrorNameByWUErrorCode((uint)updateResult.HResult) ?? "0"}, Result Code = {updateResult.ResultCode.ToString()})")}.");
                        if (updateResult.ResultCode != OperationResultCode.orcSucceeded)
                        {
                            var guidString = updates[i].Identity.UpdateID;
                            // unchecked keeps the bit pattern of a negative HResult when storing
                            // it as uint.
                            failedResults.Add(guidString, updates[i].ToInstallResult(InstallResultStatus.DOWNLOAD_FAILED, unchecked((uint)updateResult.HResult)));
                        }
                    }
                }
                catch { }

                downloader = null;
                return updateDownloadResult.ResultCode == OperationResultCode.orcSucceeded ? 0 : (uint)updateDownloadResult.HResult;
            }
            catch (Exception ex)
            {
                TraceLog.Trace(LogSource, ex);
            }
            finally
            {
                state = WUState.IDLE;
            }
            return 0;
        }

        #region Structs
        /// <summary>
        /// Passed boxed to the download thread; PolicyId is handed to SaveInstallationsToReport,
        /// and a null Restart means no restart is requested.
        /// </summary>
        struct DownloadAndInstallUpdatesOptions
        {
            public long? PolicyId;
            public List<IUpdate> UpdatesToInstall;
            public bool? Restart;
            public bool Async;
        }

        /// <summary>
        /// Boxed into the hide task's state object and read back in HideUpdate(object).
        /// </summary>
        struct HideUpdateOptions
        {
            public string Id;
            public bool? IncludeDrivers;
            public bool Silent;
        }
        #endregion
    }
}
