/*
 * Runs one Windows Update cycle for the patch add-on: waits for the update agent to be idle, scans
 * for updates, drops ones already known to be pending a reboot, and sends available, installed and
 * history data to the request manager for evaluation. The returned results are reported as add-on
 * events, and the approval statuses read back from the host decide which queued updates go into
 * pendingUpdates or deferredUpdateIds. A deferred run instead raises an event that trims the queue
 * to updates present in that event.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

using RalleZa.Common.Extensions;
using RalleZa.Service.Configuration;
using RalleZa.Service.Configuration.Interfaces;
using RalleZa.Service.Configuration.Models;
using RalleZa.Types;
using RalleZa.Types.Addons;
using RalleZa.Types.Addons.OSPatch;
using RalleZa.Types.Addons.OSPatch.WindowsUpdates;
using RalleZa.Service.Configuration.Communication;

sealed class WindowsUpdateAddon
{
    readonly AddonHostContext hostContext;
    readonly IWindowsUpdates windowsUpdates;
    readonly RequestManagerProvider requestManagerProvider;
    readonly GlobalPolicy globalPolicy;
    readonly Policy policy;
    readonly IPatchManagementHistoryService historyService;
    readonly Func<IRequestManager> requestManagerFactory;

    readonly bool includeDrivers;
    readonly List<WUUpdate> pendingUpdates;
    readonly List<string> deferredUpdateIds;

    bool installing;
    /// <summary>
    /// Replaced by each cycle with the scan's available updates minus reboot-pending ones;
    /// PruneUnreportedUpdates edits it in place.
    /// </summary>
    List<WUUpdate> updateQueue;

    public WindowsUpdateAddon(AddonHostContext eventSource, GlobalPolicy globalPolicy, Policy policy, IPatchManagementHistoryService historyService, Func<IRequestManager> requestManagerFactory)
    {
        hostContext = eventSource;
        windowsUpdates = AddonHostContext.GetWindowsUpdates();
        requestManagerProvider = new RequestManagerProvider(requestManagerFactory);
        SetUpdateQueue(new List<WUUpdate>());
        pendingUpdates = new List<WUUpdate>();
        deferredUpdateIds = new List<string>();
        this.globalPolicy = globalPolicy;
        this.policy = policy;
        this.historyService = historyService;
        this.requestManagerFactory = requestManagerFactory;
        includeDrivers = policy.General.IncludeDriversUpdate;
    }

    public List<WUUpdate> GetPendingUpdates() { return pendingUpdates; }

    public List<string> GetDeferredUpdateIds() { return deferredUpdateIds; }

    public bool IsInstalling() => installing;
    void SetInstalling(bool yes) => installing = yes;

    public List<WUUpdate> GetUpdateQueue()
    {
        return updateQueue;
    }
    void SetUpdateQueue(List<WUUpdate> updateQueue)    => this.updateQueue = updateQueue;

    /// <summary>
    /// Returns false when the agent never became idle, when nothing is queued, or when the request
    /// manager returned no results; otherwise true after statuses are updated. A deferred run skips
    /// per-update reports but still recomputes statuses.
    /// </summary>
    public bool RunUpdateCycle(bool deferred)
    {
        if (!WaitUntilIdle(windowsUpdates))
        {
            TraceLog.Trace(Constants.AmsApplication, "Windows Update process is not available for installation of exclusive updates! The patching operation will be aborted. It will not be resumed automatically by the agent later.", false);
            // The callback adds an error to the event's Errors list, and the cycle stops without
            // scanning.
            hostContext.RaiseEvent((evt, osPatchEvents) =>
            {
                osPatchEvents.Errors.Add(new Error
                {
                    Generated = DateTime.UtcNow.Ticks,
                    Message = "Windows Update process is not idle. Exclusive updates requirement could not be determined.",
                    ErrorSource = Error.Types.ErrorSource.WindowsUpdate
                });
                return false;
            });
            return false;
        }

        // Ensure WU Service is on.
        windowsUpdates.EnableWindowsUpdateService();

        // Find updates to be processed.
        var checkResult = windowsUpdates.CheckForUpdatesSilently(true, includeDrivers);
        var (availableUpdates, installedUpdates, installationResults) = (checkResult.Item1, checkResult.Item2, checkResult.Item3);

        ReportingData reportingData = historyService.GetDataToReport();
        // Installation results pass through the history service so only unreported ones are sent;
        // they are marked reported only after the request manager call returns.
        var installationDetails = historyService.GetInstallationsToReport(installationResults);

        // The server receives all available updates merged with reboot-pending data, while the
        // local queue excludes reboot-pending ones, so results may cover more updates than the
        // queue.
        var evaluatedUpdates = UpdateEvaluator.MergeRebootPending(availableUpdates.Select(WindowsUpdateMapper.ToAvailableUpdate), reportingData.AvailableRebootPending);
        SetUpdateQueue(ExcludeRebootPending(availableUpdates, reportingData));

        var requestManager = requestManagerFactory();
        var results = requestManager.ProcessWindowsUpdatesV2(
            evaluatedUpdates,
            installedUpdates.Select(WindowsUpdateMapper.ToInstalledUpdate).ToArray(),
            installationDetails.Select(WindowsUpdateMapper.ToHistoryEntry).ToArray(),
            reportingData.Failures);

        historyService.MarkDataAsReported(reportingData, installationDetails);

        // The pruning event is raised before the early return, so a deferred run raises it even
        // when the queue or results are empty.
        if (deferred)
        {
            RaisePatchingFinishedEvent();
        }
        if (GetUpdateQueue().Count == 0 || results.Length == 0)
        {
            return false;
        }

        if (!deferred)
        {
            ProcessUpdateResults(results);
        }

        UpdateTargetStatuses(deferred);

        return true;
    }

    static List<WUUpdate> ExcludeRebootPending(List<WUUpdate> updates, ReportingData reportingData)
    {
        if (!CollectionChecks.HasItems(reportingData.AvailableRebootPending) || !CollectionChecks.IsNotEmpty(updates))
            return updates;
        var rebootPendingIdentities = reportingData.AvailableRebootPending.ToHashSet(e => new WindowsUpdateIdentity(e.UpdateId, e.RevisionNumber));
        return updates
            .Where(e => !rebootPendingIdentities.Contains(new WindowsUpdateIdentity(e.Id, e.RevisionNumber)))
            .ToList();
    }

    void RaisePatchingFinishedEvent()
    {
        hostContext.RaiseEvent(PruneUnreportedUpdates);
    }

    void ProcessUpdateResults(UpdateEvaluationResult[] results)
    {
        // installing becomes true as soon as one queued exclusive update has a result other than
        // NotInstalled; non-exclusive updates are ignored, and a missing result makes First throw.
        SetInstalling(GetUpdateQueue().Any(update => {
            if (!update.RequiresExclusiveInstallation) return false;
            var res = results.First(result => result.UpdateId == update.Id && result.RevisionNumber == update.RevisionNumber);
            return res.ApprovalStatus != ApprovalStatus.NotInstalled;
                }));

        // Every queued update must have a result with the same id and revision, or First throws
        // InvalidOperationException.
        foreach (var update in GetUpdateQueue())
        {
            var result = results.First(hr => (hr.UpdateId == update.Id) && (hr.RevisionNumber == update.RevisionNumber));
            ReportUpdate(update, result);
        }
    }

    void ReportUpdate(WUUpdate update, UpdateEvaluationResult result)
    {
        // A non-numeric or empty KbArticle fails TryParse and leaves kb at 0.
        int.TryParse(update.KbArticle, out var kb);
        var raiseEventUpdate = new WUpdate
        {
            Id = update.Id,
            Generated = DateTime.UtcNow.Ticks,
            Severity = SeverityMapper.ToSeverity(update.SeverityType),
            Title = update.Title,
            Hidden = update.IsHidden,
            Rule = result.MatchedRule,
            ApprovalStatus = result.ApprovalStatus,
            KbArticle = kb
        };
        if(raiseEventUpdate.Rule != null)
        {
            raiseEventUpdate.GlobalRule = result.ApprovalType == ApprovalType.GlobalRule;
        }
        TraceLog.Trace(Constants.AmsApplication, $"{UpdateIdentityFormatter.GetFullName(update)} {(raiseEventUpdate.Rule != null ? RuleFormatter.ToText(raiseEventUpdate.Rule) : $"{result.ApprovalStatus}")} ", false);
        hostContext.RaiseEvent((e, osPatchEvents) =>
        {
            osPatchEvents.Updates.Add(raiseEventUpdate);
            return false;
        });
    }

    void UpdateTargetStatuses(bool deferred)
    {
        // Both lists are rebuilt from scratch on every call.
        GetPendingUpdates().Clear();
        GetDeferredUpdateIds().Clear();

        var osPatchUpdates = hostContext.GetUpdates();
        foreach (var update in GetUpdateQueue())
        {
            // Status is read from the host's recorded updates, not from the results; First throws
            // if a queued id was never recorded there.
            switch (osPatchUpdates.First(u => u.Id == update.Id).ApprovalStatus)
            {
                case ApprovalStatus.NotApproved:
                    // Example: a NotApproved exclusive update is pending only on a deferred run,
                    // and a NotApproved ordinary update only on a normal run.
                    if (update.RequiresExclusiveInstallation == deferred)
                    {
                        GetPendingUpdates().Add(update);
                    }
                    break;
                case ApprovalStatus.RuleSkip:
                    // RuleSkip ids are deferred only on normal runs and only for updates that are
                    // not hidden.
                    if (!deferred && !update.IsHidden)
                    {
                        GetDeferredUpdateIds().Add(update.Id);
                    }
                    break;
                case ApprovalStatus.NotInstalled:
                    break;
            }
        }
    }

    /// <summary>
    /// 'true' when idle for some reasonable time.
    /// </summary>
    /// <param name="osu">An instance of the updates extraction adapter.</param>
    bool WaitUntilIdle(IWindowsUpdates osu)
    {
        if (osu == null)
        {
            throw new ArgumentNullException(nameof(osu), $"{nameof(osu)} must not be null for this method to execute properly.");
        }

        // An idle agent returns at once without sleeping; a null status counts as not idle.
        if (osu.GetStatus()?.State == WUState.wusIdle)
        { 
            return true;
        }
        // Polls the status about once a minute and returns false once more than 240 minutes have
        // passed since polling began.
        var timeout = TimeSpan.FromMinutes(240);
        var started = DateTime.Now;
        for (; osu.GetStatus()?.State != WUState.wusIdle; Thread.Sleep(TimeSpan.FromMinutes(1)))
        {  
            if (DateTime.Now - started > timeout)
                return false;
        }
        return true;
    }

    /// <summary>
    /// Used as the deferred-run event callback; its result tells whether any entry was removed from
    /// evt.Updates.
    /// </summary>
    private bool PruneUnreportedUpdates(AddonEvent e, OSPatchEvents evt)
    {
        // First the queue keeps only updates whose id appears in the event's Updates list.
        GetUpdateQueue().RemoveAll(queued => evt.Updates.All(reported => reported.Id != queued.Id));
        var changed = false;
        // Walks backwards so RemoveAt does not shift unvisited items; a reported update is dropped
        // when its OperationTime is 0 and it is no longer queued.
        for (var index = evt.Updates.Count - 1; index >= 0; index--)
        {
            var reportedUpdate = evt.Updates[index];
            if (reportedUpdate.OperationTime == 0 && GetUpdateQueue().All(queued => queued.Id != reportedUpdate.Id))
            {
                evt.Updates.RemoveAt(index);
                changed = true;
            }
        }

        return changed;
    }
}
