/*
 * Marks each update whose lowercased id and revision appear in otherUpdates as installed, appends
 * otherUpdates, and drops entries with a repeated exact id and revision pair.
 */
using System.Collections.Generic;
using System.Linq;
using RalleZa.Common.Extensions;
using RalleZa.Types.Addons.OSPatch.WindowsUpdates;

internal static class UpdateDeduplicator
{
    public static AvailableUpdate[] DeduplicateUpdates(IEnumerable<AvailableUpdate> updates, AvailableUpdate[] otherUpdates)
    {
        HashSet<string> seenKeys = otherUpdates.ToHashSet(update => GetUpdateKey(update));
        return updates.Select(update =>
        {
            // This match ignores id case but the later de-duplication does not, so a case-only
            // difference is marked installed yet both entries stay.
            if (seenKeys.Contains(GetUpdateKey(update)))
            {
                update.Status = AvailableUpdateStatus.Installed;
            }
            return update;
        }).Concat(otherUpdates).DistinctBy(update => new Pair<string, int>(update.UpdateId, update.RevisionNumber), null).ToArray();
    }

    private static string GetUpdateKey(AvailableUpdate update)
    {
        return string.Format(StringResolver.GetString(-3817415), update.UpdateId?.ToLowerInvariant(), update.RevisionNumber);
    }
}
