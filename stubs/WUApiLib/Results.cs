// Stand-in for the Windows Update Agent (see UpdateCatalogue.cs): the result, identity and
// history objects that searches, downloads and installations hand back.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace WUApiLib
{
    internal class UpdateIdentity : IUpdateIdentity
    {
        public UpdateIdentity(string updateId, int revisionNumber)
        {
            UpdateID = updateId;
            RevisionNumber = revisionNumber;
        }

        public int RevisionNumber { get; }
        public string UpdateID { get; }
    }

    internal class InstallationBehavior : IInstallationBehavior
    {
        public InstallationBehavior(InstallationImpact impact, InstallationRebootBehavior rebootBehavior)
        {
            Impact = impact;
            RebootBehavior = rebootBehavior;
        }

        public bool CanRequestUserInput => false;
        public InstallationImpact Impact { get; }
        public InstallationRebootBehavior RebootBehavior { get; }
    }

    internal class CategoryCollection : ICategoryCollection
    {
        private readonly List<Category> items;

        public CategoryCollection(IEnumerable<Category> items)
        {
            this.items = items.ToList();
        }

        public ICategory this[int index] => items[index];
        public int Count => items.Count;

        public IEnumerator GetEnumerator()
        {
            return items.GetEnumerator();
        }
    }

    internal class SearchResult : ISearchResult
    {
        public SearchResult(UpdateCollection updates)
        {
            Updates = updates;
        }

        public UpdateCollection Updates { get; }
    }

    /// <summary>The result of one update in a download or an installation.</summary>
    internal class OperationResult : IUpdateDownloadResult, IUpdateInstallationResult
    {
        public OperationResult(OperationResultCode resultCode, int hResult, bool rebootRequired)
        {
            ResultCode = resultCode;
            HResult = hResult;
            RebootRequired = rebootRequired;
        }

        public int HResult { get; }
        public OperationResultCode ResultCode { get; }
        public bool RebootRequired { get; }
    }

    /// <summary>
    /// The result of a whole download or installation: succeeded when every update did, failed
    /// when none did (with the first failure's code), succeeded with errors otherwise.
    /// </summary>
    internal class BatchResult : IDownloadResult, IInstallationResult
    {
        private readonly List<OperationResult> results;

        public BatchResult(List<OperationResult> results)
        {
            this.results = results;
            var failed = results.Where(r => r.ResultCode == OperationResultCode.orcFailed).ToList();
            ResultCode = failed.Count == 0 ? OperationResultCode.orcSucceeded
                : failed.Count == results.Count ? OperationResultCode.orcFailed
                : OperationResultCode.orcSucceededWithErrors;
            HResult = failed.Count == results.Count ? failed[0].HResult : 0;
        }

        public int HResult { get; }
        public OperationResultCode ResultCode { get; }
        public bool RebootRequired => results.Any(r => r.RebootRequired);

        IUpdateDownloadResult IDownloadResult.GetUpdateResult(int updateIndex) => results[updateIndex];

        IUpdateInstallationResult IInstallationResult.GetUpdateResult(int updateIndex) => results[updateIndex];
    }

    internal class HistoryEntry : IUpdateHistoryEntry
    {
        public HistoryEntry(IUpdateIdentity identity, string title, string description, DateTime date, OperationResultCode resultCode, int hResult, string clientApplicationId)
        {
            UpdateIdentity = identity;
            Title = title;
            Description = description;
            Date = date;
            ResultCode = resultCode;
            HResult = hResult;
            ClientApplicationID = clientApplicationId;
        }

        public OperationResultCode ResultCode { get; }
        public int HResult { get; }
        public DateTime Date { get; }
        public IUpdateIdentity UpdateIdentity { get; }
        public string Title { get; }
        public string Description { get; }
        public string ClientApplicationID { get; }
    }

    internal class HistoryEntryCollection : IUpdateHistoryEntryCollection
    {
        private readonly List<IUpdateHistoryEntry> items;

        public HistoryEntryCollection(List<IUpdateHistoryEntry> items)
        {
            this.items = items;
        }

        public int Count => items.Count;

        public IEnumerator GetEnumerator()
        {
            return items.GetEnumerator();
        }
    }
}
