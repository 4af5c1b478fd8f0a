using System;
using System.Linq;
using RalleZa.Service.Configuration.Models;
using RalleZa.Types;
using RalleZa.Types.Addons.OSPatch.WindowsUpdates;
using WUApiLib;

namespace RalleZa.Service.Configuration.Mappers
{
    /// <summary>
    /// Converts Windows Update Agent objects into the types the agent reports.
    /// </summary>
    public static class WindowsUpdateMappers
    {
        private const string LogSource = "Windows Updates";

        /// <summary>
        /// Returns null, after logging, when the update cannot be read.
        /// </summary>
        public static WUUpdate ExtractWUUpdateFromIUpdate(this IUpdate update, bool includeRecommended)
        {
            try
            {
                return new WUUpdate
                {
                    Id = update.Identity.UpdateID,
                    RevisionNumber = update.Identity.RevisionNumber,
                    Title = update.Title,
                    Description = update.Description,
                    KbArticle = GetKbArticle(update),
                    IsHidden = update.IsHidden,
                    IsMandatory = update.IsMandatory,
                    IsRecommended = IsRecommended(update),
                    SeverityType = GetSeverity(update, includeRecommended),
                    Severity = update.MsrcSeverity,
                    Category = GetCategory(update),
                    ReleaseDate = update.LastDeploymentChangeTime,
                    RebootBehavior = (int)update.InstallationBehavior.RebootBehavior,
                    UninstallNotes = update.UninstallationNotes
                };
            }
            catch (Exception ex)
            {
                TraceLog.Trace(LogSource, ex);
                return null;
            }
        }

        /// <summary>
        /// The id is lower-cased, as in the patch history. Returns null, after logging, when the
        /// update cannot be read.
        /// </summary>
        public static AvailableUpdate ExtractAvailableUpdateFromIUpdate(this IUpdate update, AvailableUpdateStatus status, bool includeRecommended)
        {
            WUUpdate wuUpdate = update.ExtractWUUpdateFromIUpdate(includeRecommended);
            if (wuUpdate == null)
            {
                return null;
            }
            return new AvailableUpdate
            {
                UpdateId = wuUpdate.Id?.ToLowerInvariant(),
                RevisionNumber = wuUpdate.RevisionNumber,
                Title = wuUpdate.Title,
                Description = wuUpdate.Description,
                KbArticle = wuUpdate.KbArticle,
                IsHidden = wuUpdate.IsHidden,
                IsMandatory = wuUpdate.IsMandatory,
                IsRecommended = wuUpdate.IsRecommended,
                Severity = wuUpdate.SeverityType,
                MsrcSeverity = wuUpdate.Severity,
                Category = wuUpdate.Category,
                ReleaseDate = wuUpdate.ReleaseDate,
                RebootBehavior = wuUpdate.RebootBehavior,
                UninstallNotes = wuUpdate.UninstallNotes,
                Status = status
            };
        }

        public static InstallationDetails ToInstallationDetails(this UpdateHistoryEntryModel entry)
        {
            return new InstallationDetails
            {
                UpdateId = entry.UpdateId,
                RevisionNumber = entry.RevisionNumber,
                Title = entry.Title,
                Description = entry.Description,
                InstalledByAgent = entry.InstalledByAgent,
                InstallationTime = entry.InstallationDate
            };
        }

        private static string GetKbArticle(IUpdate update)
        {
            StringCollection ids = update.KBArticleIDs;
            return ids != null && ids.Count > 0 ? ids[0] : null;
        }

        /// <summary>
        /// The update classification (for example "Security Updates"), else the first category.
        /// </summary>
        private static string GetCategory(IUpdate update)
        {
            var categories = update.Categories?.OfType<ICategory>().ToList();
            if (categories == null || categories.Count == 0)
            {
                return null;
            }
            return (categories.FirstOrDefault(c => c.Type == "UpdateClassification") ?? categories[0]).Name;
        }

        /// <summary>
        /// Recommended updates are those Windows Update neither selects by itself nor lists as
        /// optional.
        /// </summary>
        private static bool IsRecommended(IUpdate update)
        {
            return !update.AutoSelectOnWebSites && !(update is IUpdate3 update3 && update3.BrowseOnly);
        }

        /// <summary>
        /// The security bulletin rating where there is one. Otherwise an update that Windows Update
        /// selects by itself counts as important, and so does a recommended one when Automatic
        /// Updates treats recommended updates like important ones.
        /// </summary>
        private static WUUpdateSeverity GetSeverity(IUpdate update, bool includeRecommended)
        {
            switch (update.MsrcSeverity)
            {
                case "Critical":
                    return WUUpdateSeverity.Critical;
                case "Important":
                    return WUUpdateSeverity.Important;
                case "Moderate":
                    return WUUpdateSeverity.Moderate;
                case "Low":
                    return WUUpdateSeverity.Low;
            }
            if (update.AutoSelectOnWebSites || (includeRecommended && IsRecommended(update)))
            {
                return WUUpdateSeverity.Important;
            }
            return default(WUUpdateSeverity);
        }
    }
}
