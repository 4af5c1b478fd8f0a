// Stand-in for the Windows Update Agent (the WUA COM server in wuapi.dll, type library WUApiLib),
// which Linux and Mono lack. It answers the coclasses that 015's interop file names (UpdateSession,
// AutomaticUpdates, SystemInformation, UpdateCollection, StringCollection, UpdateDownloader,
// UpdateInstaller, UpdateServiceManager) over an in-process catalogue of updates that a test or a
// start fills in: searches filter it by their criteria, downloads and installs change its state and
// write its history, and hidden flags stay set for later searches, as on the real service; update
// services are registered and removed by id.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using System.Xml.Serialization;
using Microsoft.Win32;

namespace WUApiLib
{
    /// <summary>
    /// The machine's update catalogue, history and service state, shared by every session of the
    /// process.
    /// </summary>
    public static class UpdateCatalogue
    {
        internal const int WU_E_NO_UPDATE = unchecked((int)0x80240024);
        internal const int WU_E_INVALID_CRITERIA = unchecked((int)0x80240032);
        internal const int WU_E_EULAS_DECLINED = unchecked((int)0x80240023);
        internal const int WU_E_UH_NEEDANOTHERDOWNLOAD = unchecked((int)0x8024200D);
        internal const int WU_E_UH_POSTREBOOTSTILLPENDING = unchecked((int)0x80242014);
        internal const int WU_S_ALREADY_INSTALLED = 0x00240006;

        /// <summary>
        /// The key that the servicing stack creates while an installation waits for a restart.
        /// </summary>
        internal const string RebootPendingKey = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Component Based Servicing\RebootPending";

        internal static readonly object Sync = new object();
        private static readonly List<CatalogueUpdate> updates = new List<CatalogueUpdate>();
        private static readonly List<HistoryEntry> history = new List<HistoryEntry>();

        /// <summary>
        /// A program started with wua-catalogue.xml beside it finds those updates in the catalogue.
        /// </summary>
        static UpdateCatalogue()
        {
            string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "wua-catalogue.xml");
            if (File.Exists(path))
            {
                Load(path);
            }
        }

        public static bool ServiceEnabled { get; set; } = true;

        /// <summary>The ids of the update services registered (IUpdateServiceManager2).</summary>
        public static List<string> Services { get; } = new List<string>();

        /// <summary>
        /// Adds the updates of an XML file: an ArrayOfCatalogueUpdate element holding one
        /// CatalogueUpdate element per update, with child elements named like its properties.
        /// </summary>
        public static void Load(string path)
        {
            using (var stream = File.OpenRead(path))
            {
                var loaded = (List<CatalogueUpdate>)new XmlSerializer(typeof(List<CatalogueUpdate>)).Deserialize(stream);
                loaded.ForEach(Add);
            }
        }
        public static bool IncludeRecommendedUpdates { get; set; }
        public static bool RebootRequired { get; set; }

        public static void Add(CatalogueUpdate update)
        {
            lock (Sync)
            {
                updates.Add(update);
            }
        }

        /// <summary>
        /// Adds a history entry as an earlier installation would have left it. The result code is
        /// the service's number: 1 in progress, 2 succeeded, 3 succeeded with errors, 4 failed,
        /// 5 aborted (the interop enum is embedded, so other assemblies cannot name it).
        /// </summary>
        public static void AddHistory(string updateId, int revisionNumber, string title, string description, DateTime date, int resultCode, int hResult, string clientApplicationId)
        {
            lock (Sync)
            {
                history.Add(new HistoryEntry(new UpdateIdentity(updateId, revisionNumber), title, description, date, (OperationResultCode)resultCode, hResult, clientApplicationId));
            }
        }

        /// <summary>
        /// Empties the catalogue and the history, and clears the restart flag and its registry key.
        /// </summary>
        public static void Reset()
        {
            lock (Sync)
            {
                updates.Clear();
                history.Clear();
                Services.Clear();
                ServiceEnabled = true;
                IncludeRecommendedUpdates = false;
                RebootRequired = false;
                try
                {
                    Registry.LocalMachine.DeleteSubKeyTree(RebootPendingKey, false);
                }
                catch (Exception)
                {
                }
            }
        }

        internal static List<IUpdate> Search(string criteria)
        {
            var terms = ParseCriteria(criteria);
            lock (Sync)
            {
                return updates.Where(u => terms.All(t => t(u))).Cast<IUpdate>().ToList();
            }
        }

        internal static List<IUpdateHistoryEntry> History()
        {
            lock (Sync)
            {
                return history.OrderByDescending(h => h.Date).Cast<IUpdateHistoryEntry>().ToList();
            }
        }

        internal static void RecordInstall(CatalogueUpdate update, OperationResultCode resultCode, int hResult, bool rebootRequired, string clientApplicationId)
        {
            lock (Sync)
            {
                // An installation that waits for a restart stays in progress in the history.
                var code = rebootRequired ? OperationResultCode.orcInProgress : resultCode;
                var result = rebootRequired ? WU_E_UH_POSTREBOOTSTILLPENDING : hResult;
                history.Add(new HistoryEntry(new UpdateIdentity(update.UpdateID, update.RevisionNumber), update.Title, update.Description, DateTime.UtcNow, code, result, clientApplicationId));
                if (rebootRequired)
                {
                    RebootRequired = true;
                    Registry.LocalMachine.CreateSubKey(RebootPendingKey)?.Dispose();
                }
            }
        }

        /// <summary>
        /// Criteria are terms joined by "and": IsInstalled, IsHidden (0 or 1), Type ('Software' or
        /// 'Driver'), UpdateID ('id'), RevisionNumber and DeploymentAction ('Installation' or *).
        /// Without a DeploymentAction term only updates for installation match.
        /// </summary>
        private static List<Func<CatalogueUpdate, bool>> ParseCriteria(string criteria)
        {
            var terms = new List<Func<CatalogueUpdate, bool>>();
            bool anyDeploymentAction = false;
            bool deploymentActionGiven = false;
            foreach (string term in Regex.Split(criteria ?? string.Empty, @"\s+and\s+", RegexOptions.IgnoreCase))
            {
                Match m = Regex.Match(term, @"^\s*(\w+)\s*=\s*(\*|'[^']*'|\d+)\s*$");
                if (!m.Success)
                {
                    throw new COMException("Invalid search criteria: " + criteria, WU_E_INVALID_CRITERIA);
                }
                string name = m.Groups[1].Value;
                string value = m.Groups[2].Value.Trim('\'');
                switch (name)
                {
                    case "IsInstalled":
                        terms.Add(u => u.IsInstalled == (value == "1"));
                        break;
                    case "IsHidden":
                        terms.Add(u => u.IsHidden == (value == "1"));
                        break;
                    case "Type":
                        terms.Add(u => string.Equals(u.Type, value, StringComparison.OrdinalIgnoreCase));
                        break;
                    case "UpdateID":
                        terms.Add(u => string.Equals(u.UpdateID, value, StringComparison.OrdinalIgnoreCase));
                        break;
                    case "RevisionNumber":
                        terms.Add(u => u.RevisionNumber.ToString() == value);
                        break;
                    case "DeploymentAction":
                        deploymentActionGiven = true;
                        anyDeploymentAction = value == "*";
                        if (!anyDeploymentAction)
                        {
                            terms.Add(u => string.Equals(value, u.Deployment, StringComparison.OrdinalIgnoreCase));
                        }
                        break;
                    default:
                        throw new COMException("Invalid search criteria: " + criteria, WU_E_INVALID_CRITERIA);
                }
            }
            if (!deploymentActionGiven)
            {
                terms.Add(u => string.Equals(u.Deployment, "Installation", StringComparison.OrdinalIgnoreCase));
            }
            return terms;
        }
    }
}
