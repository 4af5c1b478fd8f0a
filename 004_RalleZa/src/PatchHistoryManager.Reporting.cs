using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using RalleZa.Service.Addons.PatchManagement.OSPatch.Models;
using RalleZa.Service.Configuration.Models;
using RalleZa.Types.Addons.OSPatch.WindowsUpdates;
using WindowsUpdateIdentity = RalleZa.Service.Addons.PatchManagement.OSPatch.Models.WindowsUpdateIdentity;

/// <summary>
/// What the server has been told: reported installations are remembered by identity, reported
/// failures leave tracking for the reported list, and tracked installs end once their outcome is
/// in the history.
/// </summary>
internal sealed partial class PatchHistoryManager
{
    public void MarkDataAsReported(ReportingData reportingData, ICollection<InstallationDetails> installations)
    {
        lock (_lockObject)
        {
            var installed = new HashSet<WindowsUpdateIdentity>();
            foreach (var installation in installations ?? new InstallationDetails[0])
            {
                var identity = new WindowsUpdateIdentity { UpdateId = installation.UpdateId.ToLowerInvariant(), RevisionNumber = installation.RevisionNumber };
                _updateIdentities.Add(identity);
                installed.Add(identity);
            }

            var failures = reportingData?.Failures ?? new WindowsUpdateFailureModel[0];
            var remaining = new List<WindowsUpdateInstall>();
            foreach (var tracked in _trackingUpdates)
            {
                var identity = new WindowsUpdateIdentity { UpdateId = tracked.UpdateId, RevisionNumber = tracked.RevisionNumber };

                // A reboot-pending install ends once its installation has been reported.
                if (tracked.Status == WindowsInstallStatus.RebootPending && installed.Contains(identity))
                {
                    continue;
                }

                if (tracked.Status == WindowsInstallStatus.Failed && failures.Any(f => IsReportedFailure(f, tracked)))
                {
                    _reportedFailures.Add(new WindowsUpdateInstallFailure
                    {
                        UpdateId = tracked.UpdateId,
                        RevisionNumber = tracked.RevisionNumber,
                        InstallationDate = tracked.InstallationDate ?? tracked.PatchRunEndDate,
                        ResultCode = tracked.ResultCode
                    });
                    continue;
                }

                remaining.Add(tracked);
            }

            _trackingUpdates = new ConcurrentBag<WindowsUpdateInstall>(remaining);
            SaveLocalData();
        }
    }

    /// <summary>
    /// An entry of the history is known when its installation was reported, or when the same
    /// install is tracked already.
    /// </summary>
    private bool IsHistoryItemExistsInLocalCache(UpdateHistoryEntryModel historyItem)
    {
        var identity = new WindowsUpdateIdentity { UpdateId = historyItem.UpdateId, RevisionNumber = historyItem.RevisionNumber };
        if (_updateIdentities.Contains(identity))
        {
            return true;
        }

        return _trackingUpdates.Any(e => e.UpdateId == historyItem.UpdateId && e.RevisionNumber == historyItem.RevisionNumber && IsSameInstallation(e, historyItem));
    }

    /// <summary>
    /// Drops from tracking the failures already reported and the installs that waited for a
    /// restart which has happened since: the history holds their outcome from then on.
    /// </summary>
    private void PickReportedFailures()
    {
        var remaining = _trackingUpdates
            .Where(e => !IsWindowsUpdateInstallInProgress(e))
            .Where(e => e.Status != WindowsInstallStatus.Failed || !_reportedFailures.Any(f => f.UpdateId == e.UpdateId && f.RevisionNumber == e.RevisionNumber && f.ResultCode == e.ResultCode && f.InstallationDate == e.InstallationDate))
            .ToArray();

        _trackingUpdates = new ConcurrentBag<WindowsUpdateInstall>(remaining);
    }

    private static bool IsReportedFailure(WindowsUpdateFailureModel failure, WindowsUpdateInstall tracked)
    {
        return failure.UpdateId == tracked.UpdateId && failure.RevisionNumber == tracked.RevisionNumber && failure.HResult == tracked.ResultCode;
    }
}
