using System;
using System.Collections.Generic;
using RalleZa.Service.Configuration.Models;
using RalleZa.Types.Addons.OSPatch.WindowsUpdates;

namespace RalleZa.Service.Configuration.Interfaces
{
    /// <summary>
    /// Keeps track of the agent's patch installations between the Windows Update history and the
    /// reports sent to the server.
    /// </summary>
    public interface IPatchManagementHistoryService
    {
        void ProcessHistoryItems(UpdateHistoryEntryModel[] historyItems);

        ReportingData GetDataToReport();

        void SaveInstallationsToReport(long? policyId, DateTime start, DateTime end, IEnumerable<InstallResult> installResults);

        ICollection<InstallationDetails> GetInstallationsToReport(ICollection<InstallationDetails> updates);

        void MarkDataAsReported(ReportingData reportingData, ICollection<InstallationDetails> installations);
    }
}
