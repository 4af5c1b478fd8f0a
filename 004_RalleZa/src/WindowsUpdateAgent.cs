/*
 * Runs one Windows Update cycle for the patch addon, either evaluating or installing. It waits for
 * the update service, scans for updates, reports available, installed and historical data through
 * a request manager, and then sorts the scanned updates by approval status. RunInstallation drives
 * this whole path and fills the lists that callers read afterwards. GetUpdates returns the scanned
 * updates minus those blocked by a pending reboot, GetExclusiveUpdates returns the
 * approval-pending updates chosen for the mode, and GetApprovedUpdateIds returns the ids of
 * rejected updates to hide. In install mode no policy evaluation runs, so ProcessUpdates reads
 * approval status from whatever the addon's update list already holds.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using RalleZa.Common.Extensions;
using RalleZa.Service.Configuration;
using RalleZa.Service.Configuration.Communication;
using RalleZa.Service.Configuration.Interfaces;
using RalleZa.Service.Configuration.Models;
using RalleZa.Types;
using RalleZa.Types.Addons;
using RalleZa.Types.Addons.OSPatch;
using RalleZa.Types.Addons.OSPatch.WindowsUpdates;

internal sealed class WindowsUpdateAgent
{
    private static readonly string LogSource = StringResolver.GetString(-3817356);

    private readonly OSPatchAddon _addon;
    private readonly IWindowsUpdates _windowsUpdates;
    private readonly UpdateEvaluator _updateEvaluator;
    private readonly GlobalPolicy _globalPolicy;
    private readonly Policy _groupPolicy;
    private readonly IPatchManagementHistoryService _historyService;
    private readonly Func<IRequestManager> _managerFactory;

    /// <summary>
    /// Read from the group policy once, at construction, and passed to every scan to decide whether
    /// driver updates are included.
    /// </summary>
    private readonly bool _canInstallDrivers;

    private readonly List<WUUpdate> _installableUpdates; //Ready for installation
    /// <summary>
    /// Ids of rejected updates that are not yet hidden, collected only in evaluation mode.
    /// </summary>
    private readonly List<string> _updatesToHide;
    private bool _mustInstallExclusively;
    private List<WUUpdate> _updatesToInstall;

    public WindowsUpdateAgent(OSPatchAddon addon, GlobalPolicy globalPolicy, Policy groupPolicy,
        IPatchManagementHistoryService historyService, Func<IRequestManager> managerFactory)
    {
        _addon = addon;
        _windowsUpdates = OSPatchAddon.GetWindowsUpdates();
        _updateEvaluator = new UpdateEvaluator(managerFactory);
        SetUpdatesToInstall(new List<WUUpdate>());
        _installableUpdates = new List<WUUpdate>();
        _updatesToHide = new List<string>();
        _globalPolicy = globalPolicy;
        _groupPolicy = groupPolicy;
        _historyService = historyService;
        _managerFactory = managerFactory;

        _canInstallDrivers = groupPolicy.General.IncludeDriversUpdate;
    }

    public List<WUUpdate> GetExclusiveUpdates()
    {
        return _installableUpdates;
    }

    public List<string> GetApprovedUpdateIds()
    {
        return _updatesToHide;
    }

    /// <summary>
    /// Returns the flag set in EvaluateAgainstPolicies, which is true when an update needing
    /// exclusive installation has an evaluation result other than NotApplicable.
    /// </summary>
    public bool IsRebootPending()
    {
        return _mustInstallExclusively;
    }

    // Updates which can be only installed with no other update.
    private void MustInstallExclusively(bool value)
    {
        _mustInstallExclusively = value;
    }

    public List<WUUpdate> GetUpdates()
    {
        return _updatesToInstall;
    }

    private void SetUpdatesToInstall(List<WUUpdate> value)
    {
        _updatesToInstall = value;
    }

    // This method returns false if the evaluation failed.
    public bool RunInstallation(bool isInstall)
    {
        // This check can block for up to four hours while it polls once a minute. On timeout, an
        // error goes into the current event and the cycle returns false before any scan.
        if (!EnsureWindowsUpdateServiceIsRunningProperly(_windowsUpdates))
        {
            TraceLog.Trace(LogSource, "E_SRV_10593", false);
            _addon.UpdateCurrentEvent(delegate(AddonEvent _, OSPatchEvents events)
            {
                events.Errors.Add(new Error
                {
                    Generated = DateTime.UtcNow.Ticks,
                    Message = "E_SRV_10628",
                    ErrorSource = Error.Types.ErrorSource.WindowsUpdates
                });
                return false;
            });
            return false;
        }

        _windowsUpdates.EnableWindowsUpdateService();

        // The scan returns a tuple of available updates, already installed updates, and records
        // used to select installations that still need reporting.
        var evaluation = _windowsUpdates.CheckForUpdatesSilently(true, _canInstallDrivers);
        var availableUpdates = evaluation.Item1;
        var updatedUpdates = evaluation.Item2;
        var reportingRecords = evaluation.Item3;

        var reportingData = _historyService.GetDataToReport();
        var reportingInstallations = _historyService.GetInstallationsToReport(reportingRecords);

        // Available updates are deduplicated against those already waiting on a reboot before they
        // are sent.
        var availableUpdatesHistory = UpdateDeduplicator.DeduplicateUpdates(
            availableUpdates.Select(update => WindowsUpdateMapper.ToAvailableUpdate(update)),
            reportingData.AvailableRebootPending);

        // An update whose id and revision already appear as available and pending reboot is left
        // out of the install list.
        SetUpdatesToInstall(RemoveUpdatesBlockedByReboot(availableUpdates, reportingData));

        var managerToEvaluate = _managerFactory.Invoke();
        var history = managerToEvaluate.ProcessWindowsUpdatesV2(
            availableUpdatesHistory,
            updatedUpdates.Select(update => WindowsUpdateMapper.ToInstalledUpdate(update)).ToArray(),
            reportingInstallations.Select(update => WindowsUpdateMapper.ToHistoryEntry(update)).ToArray(),
            reportingData.Failures);

        // The data is marked as reported only after ProcessWindowsUpdatesV2 returns, so an
        // exception there leaves it unmarked.
        _historyService.MarkDataAsReported(reportingData, reportingInstallations);

        // In install mode the list is first narrowed to updates present in the current event; see
        // SyncUpdates.
        if (isInstall)
            SyncInstalledUpdates();

        // An empty install list or an empty evaluation history returns false here, before
        // ProcessUpdates runs. The exclusive and hide lists then keep their contents from the
        // previous run.
        if (GetUpdates().Count == 0 || history.Length == 0) return false;

        if (!isInstall)
            EvaluateAgainstPolicies(history);

        ProcessUpdates(isInstall);

        return true;
    }

    private static List<WUUpdate> RemoveUpdatesBlockedByReboot(
        List<WUUpdate> updates, ReportingData reportingData)
    {
        // With nothing pending a reboot, or nothing to filter, the same list instance is returned
        // rather than a copy.
        if (!CollectionChecks.ArrayHasItems(reportingData.AvailableRebootPending) ||
            !CollectionChecks.ListHasItems(updates))
            return updates;

        var rebootBlockedUpdates = reportingData
            .AvailableRebootPending
            .ToHashSet(x => new WindowsUpdateIdentity(x.UpdateId, x.RevisionNumber));

        // A match needs both the id and the revision, so the same id at a different revision stays
        // in the list.
        return updates.Where(update =>
            // Remove update with same Id and same Revision, to be installed.
            !rebootBlockedUpdates.Contains(
                new WindowsUpdateIdentity(update.Id, update.RevisionNumber)))
            .ToList();
    }

    private void SyncInstalledUpdates()
    {
        _addon.UpdateCurrentEvent(SyncUpdates);
    }

    private void EvaluateAgainstPolicies(UpdateEvaluationResult[] updatesEvaluationResults)
    {
        // First throws if an exclusive update has no evaluation result with the same id and
        // revision; the loop below has the same requirement for every update.
        MustInstallExclusively(GetUpdates().Any(updateToExclusiveInstallation =>
        {
            if (!updateToExclusiveInstallation.RequiresExclusiveInstallation)
                return false;
            var evaluationResult = updatesEvaluationResults.First(result =>
                result.UpdateId == updateToExclusiveInstallation.Id
                && result.RevisionNumber == updateToExclusiveInstallation.RevisionNumber);
            return evaluationResult.ApprovalStatus != ApprovalStatus.NotApplicable;
        }));

        foreach (var updateToInstall in GetUpdates())
        {
            var currentUpdate = updatesEvaluationResults.First(result =>
                result.UpdateId == updateToInstall.Id && result.RevisionNumber == updateToInstall.RevisionNumber);
            EvaluateAgainstPolicies(updateToInstall, currentUpdate);
        }
    }

    private void EvaluateAgainstPolicies(WUUpdate updateToEvaluate,
        UpdateEvaluationResult evaluationResult)
    {
        // A KB article that does not parse as an integer leaves kbArticle at 0.
        _ = int.TryParse(updateToEvaluate.KbArticle, out var kbArticle);
        var jsonUpdate = new WUpdate
        {
            Id = updateToEvaluate.Id,
            Generated = DateTime.UtcNow.Ticks,
            Severity = WuSeverityMapper.MapSeverity(updateToEvaluate.SeverityType),
            Title = updateToEvaluate.Title,
            Hidden = updateToEvaluate.IsHidden,
            Rule = evaluationResult.MatchedRule,
            ApprovalStatus = evaluationResult.ApprovalStatus,
            KbArticle = kbArticle
        };
        // GlobalRule is set only when a rule matched; otherwise it keeps its default.
        var hasRule = jsonUpdate.Rule != null;
        if (hasRule)
            jsonUpdate.GlobalRule = evaluationResult.ApprovalType == ApprovalType.GlobalApproval;

        // The trace shows the matched rule, or the approval status between slashes when no rule
        // matched.
        TraceLog.Trace(LogSource, "MATCHING UPD \"" + UpdateFormatter.FormatUpdate(updateToEvaluate) + "\", Rule=" +
                                  (hasRule
                                      ? StringResolver.GetString(-3817275) +
                                        OSPatchRuleFormatter.FormatRule(jsonUpdate.Rule)
                                      : string.Format("/{0}/",
                                          evaluationResult.ApprovalStatus)) + ". . .", false);

        // The delegate only appends and returns false, while SyncUpdates returns true only after
        // it removes entries.
        _addon.UpdateCurrentEvent(delegate(AddonEvent _, OSPatchEvents events)
        {
            events.Updates.Add(jsonUpdate);
            return false;
        });
    }


    /* Actions on updates:
     * - Process the available updates to install based on the policies configuration (install / ignore)
     * - Keep a list of update identifiers to ignore (hidden) so they aren't evaluated in next loop.
    */
    private void ProcessUpdates(bool isInstall)
    {
        // Both output lists are rebuilt from scratch on every call.
        GetExclusiveUpdates().Clear();
        GetApprovedUpdateIds().Clear();

        var updates = _addon.GetUpdates();

        foreach (var availableUpdate in GetUpdates())
        {
            // ! WUApiLib.IUpdate don't come with the approval status, that's why we match them like this ( the list on events)
            var u = updates.First(_ => _.Id == availableUpdate.Id);

            switch (u.ApprovalStatus)
            {
                case ApprovalStatus.ApprovalPending:

                    // A pending update is kept only when its exclusive-install requirement equals
                    // the mode. For example, with isInstall true, an update with
                    // RequiresExclusiveInstallation false is skipped; with isInstall false, only
                    // such non-exclusive updates are kept.
                    if (availableUpdate.RequiresExclusiveInstallation == isInstall)
                        GetExclusiveUpdates().Add(availableUpdate);
                    break;

                case ApprovalStatus.ApprovalRejected:
                    // If it is not an InstallUpdates operation, we mark for hidden particular updates.
                    if (!isInstall && !availableUpdate.IsHidden) GetApprovedUpdateIds().Add(availableUpdate.Id);

                    break;

                // NotApplicable, and any status not listed here, adds the update to neither list.
                case ApprovalStatus.NotApplicable:
                    break;
            }
        }
    }

    private bool EnsureWindowsUpdateServiceIsRunningProperly(IWindowsUpdates windowsUpdates)
    {
        if (windowsUpdates == null)
            throw new ArgumentNullException(StringResolver.GetString(-3816659), StringResolver.GetString(-3816678));

        var status = windowsUpdates.GetStatus();
        if (status != null && status.State == WUState.Running)
            return true;

        // Polls once a minute against a wall-clock deadline of 240 minutes; a null status counts
        // as not running.
        var timeout = TimeSpan.FromMinutes(240);
        var started = DateTime.Now;

        while (true)
        {
            status = windowsUpdates.GetStatus();
            if (status != null && status.State == WUState.Running)
                return true;

            if (DateTime.Now - started > timeout)
                return false;

            Thread.Sleep(TimeSpan.FromMinutes(1));
        }
    }

    private bool SyncUpdates(AddonEvent addonEvent, OSPatchEvents events)
    {
        // Drops from the install list every update whose id is not among the event's reported
        // updates.
        GetUpdates().RemoveAll(update => events.Updates.All(reported => reported.Id != update.Id));

        var changed = false;
        // Iterates backwards so that RemoveAt does not shift entries still to be visited. An entry
        // is removed only when its OperationTime is 0 and its id is no longer in the install list.
        for (var i = events.Updates.Count - 1; i >= 0; i--)
        {
            var reported = events.Updates[i];
            if (reported.OperationTime == 0L && GetUpdates().All(update => update.Id != reported.Id))
            {
                events.Updates.RemoveAt(i);
                changed = true;
            }
        }

        return changed;
    }
}
