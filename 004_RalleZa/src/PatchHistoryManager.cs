/*
 * Keeps a persisted record of Windows update installs that failed or still wait for a reboot, so
 * they can be reported later. Results from agent patch runs (SaveInstallationsToReport) and
 * Windows update history entries (ProcessHistoryItems) become tracked entries, are checked against
 * failures already reported, and are tied to a policy through the recorded time windows of patch
 * runs. Identities, tracked installs, reported failures, policy runs and a SHA-256 hash of the
 * server URL are written together as one protobuf message to a single file, which Initialize loads
 * and each change rewrites. Processing and reporting first compare the current server hash with
 * the stored one and wipe all state and the file when it differs. Processing and reporting do
 * nothing or return empty arrays when the server does not advertise patch history support.
 */
using Google.Protobuf;
using Google.Protobuf.WellKnownTypes;
using ELLEDEX.Framework.Utils;
using RalleZa.Common.Extensions;
using RalleZa.CommandHandlers;
using RalleZa.Service.Addons.PatchManagement.OSPatch.Models;
using RalleZa.Service.Configuration;
using RalleZa.Service.Configuration.Enums;
using RalleZa.Service.Configuration.Extensions;
using RalleZa.Service.Configuration.Interfaces;
using RalleZa.Service.Configuration.Models;
using RalleZa.Types;
using RalleZa.Types.Addons.OSPatch;
using RalleZa.Types.Addons.OSPatch.WindowsUpdates;
using RalleZa.Types.Extensions;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using WindowsUpdateIdentity = RalleZa.Service.Addons.PatchManagement.OSPatch.Models.WindowsUpdateIdentity;

internal sealed partial class PatchHistoryManager : IPatchManagementHistoryService
{
    /// <summary>
    /// Result codes that mean nothing was left to do; failures carrying one of them are neither
    /// tracked from history nor reported from install results.
    /// </summary>
    private static readonly HashSet<uint> TreatAsSucceededCodes = new[] { WUErrorCodes.NoUpdatesToInstall, WUErrorCodes.UpdateAlreadyInstalled, WUErrorCodes.QueuedUpdateNotFound }.ToHashSet(t => (uint)t);

    /// <summary>
    /// A null feature set counts as unsupported, so nothing is recorded until the server has
    /// reported its features.
    /// </summary>
    public bool PatchHistorySupported => _serverConfigurationResolver.GetSupportedFeatures()?.SupportsPatchHistoryDetails == true;

    private readonly string _historyFileName;
    private readonly DateTime _serverStartupTime;
    /// <summary>
    /// Guards the collections and the file as a unit; it is a Monitor lock, so Initialize can call
    /// CheckHash and CleanupData while already holding it.
    /// </summary>
    private readonly object _lockObject = new object();
    private HashSet<WindowsUpdateIdentity> _updateIdentities = new HashSet<WindowsUpdateIdentity>();
    /// <summary>
    /// The bags are replaced rather than cleared on cleanup and load, so code that reads them
    /// without the lock works on whichever instance it picked up.
    /// </summary>
    private ConcurrentBag<WindowsUpdateInstall> _trackingUpdates = new ConcurrentBag<WindowsUpdateInstall>();
    private ConcurrentBag<WindowsUpdateInstallFailure> _reportedFailures = new ConcurrentBag<WindowsUpdateInstallFailure>();
    private ConcurrentBag<PatchPolicyRun> _patchPolicyRuns = new ConcurrentBag<PatchPolicyRun>();
    /// <summary>
    /// Stored server hash; null or blank means no server has been recorded yet, so CheckHash adopts
    /// the next hash without wiping anything.
    /// </summary>
    private string _hash = null;
    private readonly IBinaryFileStore _storageService;
    private readonly IServerConfigurationResolver _serverConfigurationResolver;
    private readonly IRuntimeSettings _runtimeSettings;

    public PatchHistoryManager(IBinaryFileStore storageService, IServerConfigurationResolver serverConfigurationResolver, IComputerDetailsService computerDetailsService, IRuntimeSettings runtimeSettings)
    {
        // Stored in UTC so it compares directly with the UTC dates of tracked entries in
        // IsWindowsUpdateInstallInProgress.
        _serverStartupTime = computerDetailsService.GetStartupTime().ToUniversalTime();
        // The history file lives under the runtime start path, with its name taken from the string
        // resolver.
        _historyFileName = Path.Combine(RuntimeSettings.StartPath, StringResolver.GetString(-3810862));
        _storageService = storageService;
        _serverConfigurationResolver = serverConfigurationResolver;
        _runtimeSettings = runtimeSettings;
    }

    public void ProcessHistoryItems(UpdateHistoryEntryModel[] historyItems)
    {
        if (!PatchHistorySupported) return;
        // Runs before taking the lock; if the server changed, CleanupData empties everything
        // first, so the items below are compared against fresh state.
        CheckHash();
        lock (_lockObject)
        {
            foreach (var historyItem in historyItems)
            {
                if (IsHistoryItemExistsInLocalCache(historyItem) || IsHistoryItemInfoExistsInFailures(historyItem)) continue;

                // Installing entries become RebootPending and Failed entries become Failed; other
                // statuses, including aborted ones, are skipped here after the duplicate checks.
                if (historyItem.Status == UpdateHistoryEntryStatus.Installing || historyItem.Status == UpdateHistoryEntryStatus.Failed)
                {
                    // One instant serves as start, end and installation date, so
                    // IsSameInstallation later matches this entry by exact date.
                    var historyItemInstallationDateTimestamp = ConvertDateTimeToTimestamp(historyItem.InstallationDate);
                    var policyId = GetPolicyIdOrNull(historyItem);

                    _trackingUpdates.Add(new WindowsUpdateInstall
                    {
                        UpdateId = historyItem.UpdateId,
                        RevisionNumber = historyItem.RevisionNumber,
                        Status = historyItem.Status == UpdateHistoryEntryStatus.Failed ? WindowsInstallStatus.Failed : WindowsInstallStatus.RebootPending,
                        InstalledByAgent = historyItem.InstalledByAgent,
                        PatchRunStartDate = historyItemInstallationDateTimestamp,
                        PatchRunEndDate = historyItemInstallationDateTimestamp,
                        InstallationDate = historyItemInstallationDateTimestamp,
                        PolicyId = policyId,
                        ResultCode = historyItem.ResultCode,
                        UpdateDetails = GetUpdateDetailsFromHistoryItem(historyItem)
                    });
                }
            }

            // Runs under the same lock so its changes to the collections go into the file written
            // next.
            PickReportedFailures();
            SaveLocalData();
        }
    }

    /// <summary>
    /// Only agent installs get a policy, found by the patch run whose inclusive window holds the
    /// item's date; when windows overlap, the pick follows the bag's enumeration order.
    /// </summary>
    private NullableInt64 GetPolicyIdOrNull(UpdateHistoryEntryModel historyItem)
    {
        if (!historyItem.InstalledByAgent) return null;

        var policyId = _patchPolicyRuns
            .LastOrDefault(e => e.PatchRunStartDate.ToDateTime() <= historyItem.InstallationDate && historyItem.InstallationDate <= e.PatchRunEndDate.ToDateTime())?.PolicyId;

        if (!policyId.HasValue) return null;

        return new NullableInt64 { Value = policyId.Value };
    }

    /// <summary>
    /// Returns true when a failed or aborted history entry should not be tracked again: its code
    /// counts as success, it was already reported at the same or a later date, or a failed tracked
    /// entry already describes the same installation.
    /// </summary>
    private bool IsHistoryItemInfoExistsInFailures(UpdateHistoryEntryModel historyItem)
    {
        if (historyItem.Status == UpdateHistoryEntryStatus.Failed || historyItem.Status == UpdateHistoryEntryStatus.AbortedOrCancelled)
        {
            if (TreatAsSucceededCodes.Contains(historyItem.ResultCode)) return true;

            var failureAlreadyExists = _reportedFailures
                .Any(e => e.UpdateId == historyItem.UpdateId && e.RevisionNumber == historyItem.RevisionNumber && e.InstallationDate.ToDateTime().ToUniversalTime() >= historyItem.InstallationDate.ToUniversalTime() && e.ResultCode == historyItem.ResultCode); ;

            if (failureAlreadyExists) return true;

            var alreadyTrackedUpdates = _trackingUpdates
                .Where(e => e.UpdateId == historyItem.UpdateId && e.RevisionNumber == historyItem.RevisionNumber && e.Status == WindowsInstallStatus.Failed && IsSameInstallation(e, historyItem) && e.ResultCode == historyItem.ResultCode).ToArray();

            // Example: an entry from a patch run spanning 10:00:00 to 10:05:00 with no
            // installation date matches a history failure at 10:02:30 by window; it then receives
            // 10:02:30 and later matches only by that exact date.
            foreach (var alreadyTrackedUpdate in alreadyTrackedUpdates)
            {
                // Make sure we have the correct install date for later comparison
                alreadyTrackedUpdate.InstallationDate = alreadyTrackedUpdate.InstallationDate ?? ConvertDateTimeToTimestamp(historyItem.InstallationDate);
            }

            return CollectionChecks.ArrayHasItems(alreadyTrackedUpdates);
        }

        return false;
    }

    private WindowsUpdateDetails GetUpdateDetailsFromHistoryItem(UpdateHistoryEntryModel historyItem)
    {
        // Only Installing entries get details, which makes every RebootPending entry built from
        // history carry the title and description that GetDataToReport reads.
        if (historyItem.Status != UpdateHistoryEntryStatus.Installing) return null;

        return new WindowsUpdateDetails
        {
            Title = historyItem.Title ?? string.Empty,
            Description = historyItem.Description ?? string.Empty
        };
    }

    private static WindowsUpdateDetails GetUpdateDetailsFromInstallResult(InstallResult installResult)
    {
        // Only reboot-required results get details; together with InstallResultMissingReboot this
        // gives every RebootPending entry built from install results non-null details.
        if (!InstallIncludesUpdateDetails(installResult)) return null;

        return new WindowsUpdateDetails
        {
            Title = installResult.Title ?? string.Empty,
            Description = installResult.Description ?? string.Empty
        };
    }

    public void Initialize()
    {
        lock (_lockObject)
        {
            try
            {
                if (!_storageService.FileExists(_historyFileName))
                {
                    // With no file there are no reported failures to clear, so the pending cleanup
                    // request is simply dropped.
                    _runtimeSettings.ShouldCleanUpReportedPatchFailures = false;
                    return;
                }

                var historyFileData = _storageService.ReadAllBytes(_historyFileName);
                var parser = new MessageParser<WindowsUpdateIdentities>(() => new WindowsUpdateIdentities());
                var data = parser.ParseFrom(historyFileData);

                _updateIdentities.AddRangeSafe(data.Identities);
                _trackingUpdates = new ConcurrentBag<WindowsUpdateInstall>(data.TrackingUpdates);
                _reportedFailures = new ConcurrentBag<WindowsUpdateInstallFailure>(data.ReportedFailures);
                _patchPolicyRuns = new ConcurrentBag<PatchPolicyRun>(data.PatchPolicyRuns);
                _hash = data.ServerHash;

                // Compares the loaded hash with the current server; on a mismatch CleanupData
                // wipes the just-loaded data and deletes the file.
                CheckHash();

                // A file without a hash gets rewritten below so the current server hash is stored
                // in it.
                var hashMissing = string.IsNullOrWhiteSpace(data.ServerHash) && !string.IsNullOrWhiteSpace(_hash);

                if (_runtimeSettings.ShouldCleanUpReportedPatchFailures && !_reportedFailures.IsEmpty)
                {
                    Trace(string.Format(StringResolver.GetString(-3811274), _reportedFailures.Count));

                    // Reusing the flag forces a save so the cleared failure list reaches the file.
                    hashMissing = true;
                    _reportedFailures = new ConcurrentBag<WindowsUpdateInstallFailure>();
                }

                if (hashMissing) SaveLocalData();

                _runtimeSettings.ShouldCleanUpReportedPatchFailures = false;

                Trace(StringResolver.GetString(-3811218) + string.Format(StringResolver.GetString(-3811243), _updateIdentities.Count) + string.Format(StringResolver.GetString(-3811155), _trackingUpdates.Count)
                    + string.Format(StringResolver.GetString(-3811199), _reportedFailures.Count) + string.Format(StringResolver.GetString(-3811102), _patchPolicyRuns.Count));
            }
            catch (Exception ex)
            {
                // Any read or parse failure discards all data and deletes the file, so a damaged
                // file is not read again at the next start.
                Trace(ex);
                CleanupData();
            }
        }
    }

    public void SaveInstallationsToReport(long? policyId, DateTime start, DateTime end, IEnumerable<InstallResult> installResults)
    {
        if (!PatchHistorySupported) return;

        CheckHash();

        // The run window is widened at the end by one second before the same trim as the start, so
        // history entries stamped in the run's last second still fall inside it.
        var patchRunStartTimestamp = ConvertDateTimeToTimestamp(start.Trim(TimeSpan.TicksPerSecond));
        var patchRunEndTimestamp = ConvertDateTimeToTimestamp(end.AddTicks(TimeSpan.TicksPerSecond).Trim(TimeSpan.TicksPerSecond));

        // Runs are recorded only for positive policy ids; a null or non-positive id leaves no
        // window for GetPolicyIdOrNull to match.
        if (policyId.HasValue && policyId > 0)
        {
            _patchPolicyRuns.Add(new PatchPolicyRun
            {
                PolicyId = policyId.Value,
                PatchRunStartDate = patchRunStartTimestamp,
                PatchRunEndDate = patchRunEndTimestamp
            });
        }

        lock (_lockObject)
        {
            // Failed or download-failed results become Failed entries and reboot-required results
            // become RebootPending; ids are lower-cased to match the identity comparison in
            // GetInstallationsToReport.
            var results = installResults
                .Where(e => InstallResultIncludedInReport(e) || InstallResultMissingReboot(e))
                .Select(e => new WindowsUpdateInstall
                {
                    UpdateId = e.UpdateId.ToLowerInvariant(),
                    RevisionNumber = e.RevisionNumber,
                    PatchRunStartDate = patchRunStartTimestamp,
                    PatchRunEndDate = patchRunEndTimestamp,
                    Status = InstallResultIncludedInReport(e) ? WindowsInstallStatus.Failed : WindowsInstallStatus.RebootPending,
                    ResultCode = e.Status == InstallResultStatus.DOWNLOAD_FAILED ? 0x80240034u : e.Result,
                    InstalledByAgent = true,
                    PolicyId = policyId > 0 ? new NullableInt64 { Value = policyId.Value } : (NullableInt64)null,
                    UpdateDetails = GetUpdateDetailsFromInstallResult(e)
                })
                .ToArray();

            // Nothing is saved when no result qualifies, though a policy run added above stays in
            // memory until the next save.
            if (!CollectionChecks.ArrayHasItems(results)) return;

            _trackingUpdates.AddRange(results);

            SaveLocalData();
        }
    }

    public ICollection<InstallationDetails> GetInstallationsToReport(ICollection<InstallationDetails> updates)
    {
        // Returns a new array holding only the updates whose lower-cased id and revision are not
        // among the stored identities; an empty input gives an empty array.
        if (!updates.Any()) return new InstallationDetails[0];

        // Filters against a copy so the stored set is not enumerated while other code may change
        // it.
        var updateIdentities = new HashSet<WindowsUpdateIdentity>(_updateIdentities);

        return updates.Where(e =>
        {
            var identity = new WindowsUpdateIdentity { UpdateId = e.UpdateId.ToLowerInvariant(), RevisionNumber = e.RevisionNumber };
            return !updateIdentities.Contains(identity);
        }).ToArray();
    }

    /// <summary>
    /// Builds the report from tracked entries only, read without the lock; when patch history is
    /// unsupported both lists are empty.
    /// </summary>
    public ReportingData GetDataToReport()
    {
        CheckHash();

        var reportingData = new ReportingData();

        reportingData.AvailableRebootPending = !PatchHistorySupported ? new AvailableUpdate[0] : _trackingUpdates
            .Where(e => e.Status == WindowsInstallStatus.RebootPending)
            .Select(e => new AvailableUpdate
            {
                UpdateId = e.UpdateId,
                RevisionNumber = e.RevisionNumber,
                Title = e.UpdateDetails.Title,
                Description = e.UpdateDetails.Description,
                Status = AvailableUpdateStatus.RebootPending
            })
            .ToArray();

        reportingData.Failures = !PatchHistorySupported ? new WindowsUpdateFailureModel[0] : _trackingUpdates
            .Where(e => e.Status == WindowsInstallStatus.Failed)
            .Select(MapFailure)
            .ToArray();

        return reportingData;
    }

    /// <summary>
    /// If server hash is changed (e.g. different server) -> delete history data
    /// </summary>
    private void CheckHash()
    {
        // A null hash, from a missing server URL or a hashing failure, leaves stored state and
        // hash untouched.
        var hash = GetHash();
        if (hash == null) return;

        if (!string.IsNullOrWhiteSpace(_hash) && _hash != hash)
        {
            Trace(StringResolver.GetString(-3811123) + _hash + StringResolver.GetString(-3810515) + hash + StringResolver.GetString(-3810545));
            CleanupData();
        }

        _hash = hash;
    }

    private string GetHash()
    {
        var serverUrl = _serverConfigurationResolver.GetServerUrl();

        if (serverUrl == null) return null;

        try
        {
            // The URL serves as both input and key, so the same URL always gives the same hash.
            return Encryption.HashStringSHA256(serverUrl, serverUrl);
        }
        catch (Exception ex)
        {
            Trace(ex);
            return null;
        }
    }

    public void CleanupData()
    {
        lock (_lockObject)
        {
            Trace(StringResolver.GetString(-3810453));
            _updateIdentities.Clear();
            _trackingUpdates = new ConcurrentBag<WindowsUpdateInstall>();
            _reportedFailures = new ConcurrentBag<WindowsUpdateInstallFailure>();
            _patchPolicyRuns = new ConcurrentBag<PatchPolicyRun>();
            // Clearing the hash lets the next CheckHash adopt the current server without
            // triggering another cleanup.
            _hash = null;

            if (_storageService.FileExists(_historyFileName))
            {
                _storageService.DeleteFile(_historyFileName);
            }

            _runtimeSettings.ShouldCleanUpReportedPatchFailures = false;
        }
    }

    private static Timestamp ConvertDateTimeToTimestamp(DateTime date) => Timestamp.FromDateTime(date.ToUniversalTime());

    /// <summary>
    /// Combines id, revision, UTC ticks and result code through a format string from the string
    /// resolver, so the same failure always gives the same text.
    /// </summary>
    private static string GetHashInput(string updateId, int revision, DateTime dateTime, uint hResult)
    {
        return string.Format(StringResolver.GetString(-3810486), updateId, revision, dateTime.ToUniversalTime().Ticks, hResult);
    }

    private static void Trace(string message)
    {
        TraceLog.Trace(StringResolver.GetString(-3810372), message, false);
    }

    private static void Trace(Exception exception)
    {
        TraceLog.Trace(StringResolver.GetString(-3810372), exception, false);
    }

    /// <summary>
    /// Callers hold the lock; the whole file is rewritten from a snapshot of all four collections
    /// and the hash.
    /// </summary>
    private void SaveLocalData()
    {
        var dataToSave = new WindowsUpdateIdentities();

        foreach (var identity in _updateIdentities)
        {
            dataToSave.Identities.Add(identity);
        }

        foreach (var install in _trackingUpdates)
        {
            dataToSave.TrackingUpdates.Add(install);
        }

        foreach (var failure in _reportedFailures)
        {
            dataToSave.ReportedFailures.Add(failure);
        }

        foreach (var run in _patchPolicyRuns)
        {
            dataToSave.PatchPolicyRuns.Add(run);
        }

        // Protobuf string fields reject null, so a missing hash is saved as an empty string, which
        // Initialize treats as no hash.
        dataToSave.ServerHash = _hash ?? string.Empty;

        _storageService.WriteAllBytes(_historyFileName, dataToSave.ToByteArray());
    }

    /// <summary>
    /// Download failures always count; install failures count unless their code is one treated as
    /// success.
    /// </summary>
    private static bool InstallResultIncludedInReport(InstallResult entry)
    {
        return (entry.Status == InstallResultStatus.INSTALL_FAILED && !TreatAsSucceededCodes.Contains(entry.Result)) || entry.Status == InstallResultStatus.DOWNLOAD_FAILED;
    }

    private static bool InstallResultMissingReboot(InstallResult entry)
    {
        return entry.Status == InstallResultStatus.INSTALLED_REBOOT_REQUIRED;
    }

    private static bool InstallIncludesUpdateDetails(InstallResult entry)
    {
        return entry.Status == InstallResultStatus.INSTALLED_REBOOT_REQUIRED;
    }

    /// <summary>
    /// The date is the exact installation date when known, otherwise the end of the patch run
    /// window.
    /// </summary>
    private static WindowsUpdateFailureModel MapFailure(WindowsUpdateInstall failedTrackedUpdate)
    {
        return new WindowsUpdateFailureModel
        {
            UpdateId = failedTrackedUpdate.UpdateId,
            RevisionNumber = failedTrackedUpdate.RevisionNumber,
            Date = GetDateTimeFromTimestamp(failedTrackedUpdate),
            HResult = failedTrackedUpdate.ResultCode,
            AgentSettingId = failedTrackedUpdate.PolicyId?.Value,
            IsAgentOperation = failedTrackedUpdate.InstalledByAgent
        };
    }

    private static DateTime GetDateTimeFromTimestamp(WindowsUpdateInstall failedTrackedUpdate)
    {
        return (failedTrackedUpdate.InstallationDate ?? failedTrackedUpdate.PatchRunEndDate).ToDateTime();
    }

    /// <summary>
    /// An exact UTC date match is required when the tracked entry has one; otherwise any history
    /// date inside the inclusive run window matches.
    /// </summary>
    internal static bool IsSameInstallation(WindowsUpdateInstall windowsUpdateInstall, UpdateHistoryEntryModel updateHistoryEntry)
    {
        if (windowsUpdateInstall.InstallationDate != null)
        {
            return windowsUpdateInstall.InstallationDate.ToDateTime().ToUniversalTime() == updateHistoryEntry.InstallationDate.ToUniversalTime();
        }

        return windowsUpdateInstall.PatchRunStartDate.ToDateTime().ToUniversalTime() <= updateHistoryEntry.InstallationDate.ToUniversalTime()
            && updateHistoryEntry.InstallationDate.ToUniversalTime() <= windowsUpdateInstall.PatchRunEndDate.ToDateTime().ToUniversalTime();
    }

    /// <summary>
    /// True for a RebootPending entry dated at or before the startup time taken at construction.
    /// </summary>
    private bool IsWindowsUpdateInstallInProgress(WindowsUpdateInstall item)
    {
        return item.Status == WindowsInstallStatus.RebootPending &&
            GetDateTimeFromTimestamp(item) <= _serverStartupTime;
    }
}
