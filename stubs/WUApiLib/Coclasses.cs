// Stand-in for the Windows Update Agent (see UpdateCatalogue.cs): the classes behind the
// coclasses of the interop file, working over UpdateCatalogue.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Runtime.InteropServices;

namespace WUApiLib
{
    public class UpdateSessionClass : UpdateSession
    {
        public uint UserLocale { get; set; }

        public IUpdateSearcher CreateUpdateSearcher()
        {
            return new UpdateSearcherClass();
        }
    }

    public class UpdateSearcherClass : IUpdateSearcher
    {
        public bool IncludePotentiallySupersededUpdates { get; set; }
        public bool Online { get; set; } = true;

        public ISearchResult Search(string criteria)
        {
            var result = new UpdateCollection();
            UpdateCatalogue.Search(criteria).ForEach(u => result.Add(u));
            return new SearchResult(result);
        }

        public int GetTotalHistoryCount()
        {
            return UpdateCatalogue.History().Count;
        }

        public IUpdateHistoryEntryCollection QueryHistory(int startIndex, int Count)
        {
            var entries = UpdateCatalogue.History();
            int start = Math.Min(Math.Max(startIndex, 0), entries.Count);
            return new HistoryEntryCollection(entries.GetRange(start, Math.Min(Count, entries.Count - start)));
        }
    }

    public class AutomaticUpdatesClass : AutomaticUpdates
    {
        public IAutomaticUpdatesSettings Settings => new AutomaticUpdatesSettings();

        public bool ServiceEnabled => UpdateCatalogue.ServiceEnabled;

        public void EnableService()
        {
            UpdateCatalogue.ServiceEnabled = true;
        }

        private class AutomaticUpdatesSettings : IAutomaticUpdatesSettings2
        {
            public bool IncludeRecommendedUpdates
            {
                get => UpdateCatalogue.IncludeRecommendedUpdates;
                set => UpdateCatalogue.IncludeRecommendedUpdates = value;
            }
        }
    }

    public class SystemInformationClass : SystemInformation
    {
        public bool RebootRequired => UpdateCatalogue.RebootRequired;
    }

    /// <summary>
    /// The update services registered with the agent (UpdateCatalogue.Services).
    /// </summary>
    public class UpdateServiceManagerClass : UpdateServiceManager
    {
        private const int WU_E_DS_UNKNOWNSERVICE = unchecked((int)0x80248014);

        public object AddService2(string serviceID, int flags, string authorizationCabPath)
        {
            lock (UpdateCatalogue.Sync)
            {
                if (!UpdateCatalogue.Services.Contains(serviceID))
                {
                    UpdateCatalogue.Services.Add(serviceID);
                }
                return serviceID;
            }
        }

        public void RemoveService(string serviceID)
        {
            lock (UpdateCatalogue.Sync)
            {
                if (!UpdateCatalogue.Services.Remove(serviceID))
                {
                    throw new COMException("The service is not registered.", WU_E_DS_UNKNOWNSERVICE);
                }
            }
        }
    }

    public class UpdateCollectionClass : UpdateCollection
    {
        private readonly List<IUpdate> items = new List<IUpdate>();

        public IUpdate this[int index] => items[index];

        public int Count => items.Count;

        public int Add(IUpdate value)
        {
            items.Add(value);
            return items.Count - 1;
        }

        public IEnumerator GetEnumerator()
        {
            return items.GetEnumerator();
        }
    }

    public class StringCollectionClass : StringCollection
    {
        private readonly List<string> items = new List<string>();

        public string this[int index] => items[index];

        public int Count => items.Count;

        public int Add(string value)
        {
            items.Add(value);
            return items.Count - 1;
        }

        public IEnumerator GetEnumerator()
        {
            return items.GetEnumerator();
        }
    }

    public class UpdateDownloaderClass : UpdateDownloader
    {
        public DownloadPriority Priority { get; set; } = DownloadPriority.dpNormal;
        public UpdateCollection Updates { get; set; }

        public IDownloadResult Download()
        {
            if (Updates == null || Updates.Count == 0)
            {
                throw new COMException("No updates to download.", UpdateCatalogue.WU_E_NO_UPDATE);
            }
            var results = new List<OperationResult>();
            lock (UpdateCatalogue.Sync)
            {
                foreach (IUpdate update in Updates)
                {
                    var entry = (CatalogueUpdate)update;
                    if (entry.DownloadHResult != 0)
                    {
                        results.Add(new OperationResult(OperationResultCode.orcFailed, entry.DownloadHResult, false));
                        continue;
                    }
                    entry.IsDownloaded = true;
                    results.Add(new OperationResult(OperationResultCode.orcSucceeded, 0, false));
                }
            }
            return new BatchResult(results);
        }
    }

    public class UpdateInstallerClass : UpdateInstaller
    {
        public UpdateCollection Updates { get; set; }

        /// <summary>
        /// The history names this client for every installation; like the service, it takes the
        /// caller's process name when none is set.
        /// </summary>
        public string ClientApplicationID { get; set; } = Process.GetCurrentProcess().ProcessName;

        public IInstallationResult Install()
        {
            if (Updates == null || Updates.Count == 0)
            {
                throw new COMException("No updates to install.", UpdateCatalogue.WU_E_NO_UPDATE);
            }
            var results = new List<OperationResult>();
            lock (UpdateCatalogue.Sync)
            {
                foreach (IUpdate update in Updates)
                {
                    results.Add(Install((CatalogueUpdate)update));
                }
            }
            return new BatchResult(results);
        }

        private OperationResult Install(CatalogueUpdate entry)
        {
            if (entry.IsInstalled)
            {
                return new OperationResult(OperationResultCode.orcSucceeded, UpdateCatalogue.WU_S_ALREADY_INSTALLED, false);
            }
            int failure = !entry.IsDownloaded ? UpdateCatalogue.WU_E_UH_NEEDANOTHERDOWNLOAD
                : !entry.EulaAccepted ? UpdateCatalogue.WU_E_EULAS_DECLINED
                : entry.InstallHResult;
            if (failure != 0)
            {
                UpdateCatalogue.RecordInstall(entry, OperationResultCode.orcFailed, failure, false, ClientApplicationID);
                return new OperationResult(OperationResultCode.orcFailed, failure, false);
            }
            entry.IsInstalled = true;
            UpdateCatalogue.RecordInstall(entry, OperationResultCode.orcSucceeded, 0, entry.RequiresReboot, ClientApplicationID);
            return new OperationResult(OperationResultCode.orcSucceeded, 0, entry.RequiresReboot);
        }

        /// <summary>
        /// Installations are final as soon as Install returns, so there is nothing left to commit.
        /// </summary>
        public void Commit(uint dwFlags)
        {
        }
    }

    /// <summary>
    /// The update services registered on the machine, kept for the process: AddService2 registers
    /// an id, RemoveService drops it and refuses an id that is not registered, as the service does.
    /// </summary>
}
