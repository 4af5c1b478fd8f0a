using System;
using System.Collections.Generic;
using System.Linq;
using RalleZa.Service.Configuration.Models;
using RalleZa.Types.Addons.OSPatch;
using WUApiLib;

namespace RalleZa.Service.Configuration.Extensions
{
    public static class UpdateExtensions
    {
        /// <summary>
        /// The result carries the update's id, revision, title and description with the given
        /// status and Windows Update result code.
        /// </summary>
        public static InstallResult ToInstallResult(this IUpdate update, InstallResultStatus status, uint resultCode)
        {
            return new InstallResult(update.Identity.UpdateID, status, resultCode)
            {
                RevisionNumber = update.Identity.RevisionNumber,
                Title = update.Title,
                Description = update.Description
            };
        }

        /// <summary>
        /// Keeps the successful entries and, of those, the latest one for each update revision.
        /// </summary>
        public static UpdateHistoryEntryModel[] TakeLatestSuccessful(this IEnumerable<UpdateHistoryEntryModel> items)
        {
            return items
                .Where(x => x.Status == UpdateHistoryEntryStatus.Success)
                .GroupBy(x => x.UpdateIdentity)
                .Select(g => g.OrderByDescending(x => x.InstallationDate).First())
                .ToArray();
        }

        /// <summary>
        /// Keeps the first element for each key, in the order of the source.
        /// </summary>
        public static IEnumerable<T> DistinctBy<T, TKey>(this IEnumerable<T> source, Func<T, TKey> keySelector)
        {
            var seen = new HashSet<TKey>();
            return source.Where(x => seen.Add(keySelector(x)));
        }
    }
}
