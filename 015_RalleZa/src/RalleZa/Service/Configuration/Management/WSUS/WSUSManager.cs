using System;
using RalleZa.Types;

namespace RalleZa.Service.Configuration.Management.WSUS
{
    /// <summary>The update server (WSUS) on this computer.</summary>
    public class WSUSManager : IDisposable
    {
        public event Action<WSUSSynchronizationFinishedArguments> SynchronizationFinished;

        public bool EnableSynchronizationFinishedNotification { get; set; }

        public WSUSOverview GetOverview() => throw new NotImplementedException();

        public WSUSSynchronizationInfo GetSynchronizationInfo() => throw new NotImplementedException();

        public WSUSSynchronizationDetails RunSynchronizationNow() => throw new NotImplementedException();

        public void ExecuteSynchronizationCommand(WSUSSynchronizationCommand command) => throw new NotImplementedException();

        public WSUSSynchronizationHistoryItems GetSynchronizationHistoryItems(string arguments) => throw new NotImplementedException();

        public WSUSSynchronizationHistoryItemDetails GetSynchronizationHistoryItemDetails(string id) => throw new NotImplementedException();

        public WSUSComputers GetComputers(WSUSGetComputersParameters parameters) => throw new NotImplementedException();

        public WSUSSearchComputersResult SearchComputers(string text) => throw new NotImplementedException();

        public WSUSComputerDetails GetComputerDetails(string id) => throw new NotImplementedException();

        public WSUSUpdates GetUpdates(WSUSUpdateListParameters parameters) => throw new NotImplementedException();

        public WSUSSearchUpdatesResult SearchUpdates(WSUSSearchUpdatesParameters parameters) => throw new NotImplementedException();

        public WSUSUpdateDetails GetUpdateDetails(string id) => throw new NotImplementedException();

        public WSUSComputerGroups GetComputerGroups(string computerId) => throw new NotImplementedException();

        public void ExecuteApproveUpdateCommand(WSUSUpdateApprovalParameters parameters) => throw new NotImplementedException();

        public void ExecuteApproveUpdatesCommand(WSUSUpdatesApprovalParameters parameters) => throw new NotImplementedException();

        public void ExecuteDeclineUpdateCommand(string updateId) => throw new NotImplementedException();

        public void Dispose() => throw new NotImplementedException();
    }
}
