using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using RalleZa.Service.Configuration.Management.WSUS;
using Microsoft.Win32;
using RalleZa.Types;
using UpdateServices;
using Xunit;

namespace RalleZa.Service.Configuration.Tests
{
    /// <summary>
    /// The agent's WSUS requests through Management.WSUS.WSUSManager, against the update server
    /// stand-in (stubs/wsus-administration) holding the data each test gives it.
    /// </summary>
    public class WsusManagerTests : IDisposable
    {
        private readonly string publisher = "RalleZaTests" + Guid.NewGuid().ToString("N");

        public WsusManagerTests()
        {
            // Whether computers of downstream servers count is a setting.
            GlobalBrandConfig.AddBrandConfig(new TestBrand(publisher), true);
        }

        public void Dispose()
        {
            Registry.LocalMachine.DeleteSubKeyTree(@"Software\" + publisher, false);
        }

        private static void GiveServer(string synchronizationError = null)
        {
            UpdateServer.Load(new UpdateServerData
            {
                Name = "wsus1", Version = "10.0.17763.1", SynchronizationSeconds = 0.3, SynchronizationError = synchronizationError,
                Groups = { new ComputerGroup { Id = "g-srv", Name = "Servers" }, new ComputerGroup { Id = "g-ws", Name = "Workstations" } },
                Updates =
                {
                    new Update { Id = "u1", Revision = 1, Title = "Cumulative Update for Windows Server", KBArticle = "5034127", Classification = "Security Updates" },
                    new Update { Id = "u2", Revision = 1, Title = "Servicing Stack Update", KBArticle = "5034863", Classification = "Critical Updates" },
                    new Update { Id = "u3", Revision = 1, Title = "Old Definition Update", KBArticle = "2267602", Classification = "Definition Updates" }
                },
                Computers =
                {
                    new Computer { Id = "c1", Name = "srv1.corp.test", IPAddress = "10.0.0.5", GroupIds = { "g-srv" }, LastReportedStatusTime = new DateTime(2024, 5, 1),
                        Updates = { new UpdateState { UpdateId = "u1", Status = "NotInstalled" }, new UpdateState { UpdateId = "u2", Status = "Installed" } } },
                    new Computer { Id = "c2", Name = "pc7.corp.test", IPAddress = "10.0.1.7", GroupIds = { "g-ws" }, LastReportedStatusTime = new DateTime(2024, 5, 1),
                        Updates = { new UpdateState { UpdateId = "u1", Status = "Failed" }, new UpdateState { UpdateId = "u2", Status = "Installed" } } },
                    new Computer { Id = "c3", Name = "branch-pc.corp.test", IPAddress = "10.9.0.3", GroupIds = { "g-ws" }, Downstream = true }
                },
                UpstreamUpdates =
                {
                    new Update { Id = "u2", Revision = 2, Title = "Servicing Stack Update (revised)", KBArticle = "5034863", Classification = "Critical Updates" },
                    new Update { Id = "u4", Revision = 1, Title = "Security Update for .NET", KBArticle = "5033909", Classification = "Security Updates" }
                },
                UpstreamExpired = { "u3" }
            });
        }

        [Fact]
        public void ComputersUpdatesApprovalsAndSynchronizationAreAdministered()
        {
            GiveServer();
            RuntimeSettings.WSUSIncludeDownstreamComputers = false;
            var wsus = new WSUSManager(TimeSpan.FromMilliseconds(100));

            WSUSOverview overview = wsus.GetOverview();
            Assert.Equal(new[] { 2, 1, 1, 3, 3 }, new[] { overview.ComputerCount, overview.ComputersNeedingUpdates, overview.ComputersWithErrors, overview.UpdateCount, overview.UnapprovedUpdates });
            RuntimeSettings.WSUSIncludeDownstreamComputers = true;
            Assert.Equal(3, wsus.GetOverview().ComputerCount);
            Assert.Equal(WSUSComputerStatus.NotReported, wsus.SearchComputers("BRANCH").Computers.Single().Status);
            RuntimeSettings.WSUSIncludeDownstreamComputers = false;

            Assert.Equal(new[] { "pc7.corp.test" }, wsus.GetComputers(WSUSGetComputersParameters.Parse("{\"GroupId\":\"g-ws\"}")).Computers.Select(c => c.Name));
            Assert.Equal(new[] { "c2" }, wsus.GetComputers(new WSUSGetComputersParameters { Status = WSUSComputerStatus.HasErrors }).Computers.Select(c => c.Id));
            WSUSComputerDetails srv1 = wsus.GetComputerDetails("c1");
            Assert.Equal(new[] { "Servers" }, srv1.Groups.Select(g => g.Name));
            Assert.Equal(WSUSUpdateStatus.NotInstalled, srv1.Updates.Single(u => u.Id == "u1").Status);
            Assert.Equal(new[] { "g-ws" }, wsus.GetComputerGroups("c2").Groups.Select(g => g.Id));

            Assert.Equal(new[] { "u2" }, wsus.GetUpdates(new WSUSUpdateListParameters { Preset = WSUSUpdatePreset.CriticalUpdates }).Updates.Select(u => u.Id));
            Assert.Equal(new[] { "u1" }, wsus.GetUpdates(new WSUSUpdateListParameters { Status = WSUSUpdateStatusFilter.Failed }).Updates.Select(u => u.Id));
            Assert.Equal(new[] { "u3" }, wsus.SearchUpdates(new WSUSSearchUpdatesParameters { Text = "2267602" }).Updates.Select(u => u.Id));

            // Approved for one group, taken back, approved for two; a declined update counts for no computer.
            wsus.ExecuteApproveUpdateCommand(WSUSUpdateApprovalParameters.Parse("{\"UpdateId\":\"u1\",\"GroupId\":\"g-srv\",\"Action\":0}"));
            Assert.Equal(WSUSUpdateApprovalState.Approved, wsus.GetUpdateDetails("u1").ApprovalState);
            wsus.ExecuteApproveUpdateCommand(new WSUSUpdateApprovalParameters { UpdateId = "u1", GroupId = "g-srv", Action = WSUSUpdateApprovalAction.NotApproved });
            Assert.Equal(WSUSUpdateApprovalState.NotApproved, wsus.GetUpdateDetails("u1").ApprovalState);
            wsus.ExecuteApproveUpdatesCommand(new WSUSUpdatesApprovalParameters { UpdateIds = new List<string> { "u1", "u2" }, GroupId = "g-ws", Action = WSUSUpdateApprovalAction.Install });
            WSUSUpdateDetails u1 = wsus.GetUpdateDetails("u1");
            Assert.Equal(new object[] { "Workstations", 1, 1 }, new object[] { u1.ApprovedGroups.Single().Name, u1.NeededCount, u1.FailedCount });
            wsus.ExecuteDeclineUpdateCommand("u1");
            Assert.Equal(new object[] { WSUSUpdateApprovalState.Declined, 0 }, new object[] { wsus.GetUpdateDetails("u1").ApprovalState, wsus.GetUpdateDetails("u1").NeededCount });
            Assert.Equal(WSUSComputerStatus.UpToDate, wsus.GetComputerDetails("c2").Status);
            Assert.Throws<InvalidOperationException>(() => wsus.ExecuteApproveUpdateCommand(new WSUSUpdateApprovalParameters { UpdateId = "u1", GroupId = "g-ws" }));
            Assert.Throws<ArgumentException>(() => wsus.ExecuteApproveUpdateCommand(new WSUSUpdateApprovalParameters { UpdateId = "u2", GroupId = "nope" }));

            // The synchronization brings the new and the revised update, and declines the expired one, once.
            WSUSSynchronizationDetails details = wsus.RunSynchronizationNow();
            Assert.Equal(new object[] { WSUSSynchronizationResult.Succeeded, 1, 1, 1 }, new object[] { details.Result, details.NewUpdates, details.RevisedUpdates, details.ExpiredUpdates });
            Assert.Equal("Servicing Stack Update (revised)", wsus.GetUpdateDetails("u2").Title);
            Assert.Equal(WSUSUpdateApprovalState.Approved, wsus.GetUpdateDetails("u2").ApprovalState);
            Assert.Equal(WSUSUpdateApprovalState.Declined, wsus.GetUpdateDetails("u3").ApprovalState);
            Assert.Equal(0, wsus.RunSynchronizationNow().NewUpdates);
            WSUSSynchronizationHistoryItem last = wsus.GetSynchronizationHistoryItems("1").Items.Single();
            Assert.Equal(0, wsus.GetSynchronizationHistoryItemDetails(last.Id).RevisedUpdates);
            Assert.Equal(2, wsus.GetSynchronizationHistoryItems(null).Items.Count);

            // A synchronization stopped while it runs ends canceled.
            wsus.ExecuteSynchronizationCommand(WSUSSynchronizationCommand.Start);
            Assert.Equal(WSUSSynchronizationStatus.Running, wsus.GetSynchronizationInfo().Status);
            Assert.Throws<InvalidOperationException>(() => wsus.RunSynchronizationNow());
            wsus.ExecuteSynchronizationCommand(WSUSSynchronizationCommand.Stop);
            for (int i = 0; i < 50 && wsus.GetSynchronizationInfo().Status == WSUSSynchronizationStatus.Running; i++)
            {
                System.Threading.Thread.Sleep(100);
            }
            Assert.Equal(WSUSSynchronizationResult.Canceled, wsus.GetSynchronizationInfo().LastSynchronizationResult);
        }

        [Fact]
        public void EachSynchronizationThatEndsIsReportedOnceWithItsError()
        {
            GiveServer("The upstream server is not reachable.");
            var finished = new BlockingCollection<WSUSSynchronizationFinishedArguments>();
            using (var wsus = new WSUSManager(TimeSpan.FromMilliseconds(100)))
            {
                wsus.RunSynchronizationNow();
                wsus.SynchronizationFinished += finished.Add;
                wsus.EnableSynchronizationFinishedNotification = true;
                Assert.False(finished.TryTake(out _, TimeSpan.FromSeconds(1)));

                wsus.ExecuteSynchronizationCommand(WSUSSynchronizationCommand.Start);
                Assert.True(finished.TryTake(out WSUSSynchronizationFinishedArguments failed, TimeSpan.FromSeconds(10)));
                Assert.Equal(WSUSSynchronizationResult.Failed, failed.SynchronizationDetails.Result);
                Assert.Equal("The upstream server is not reachable.", failed.ErrorText);
                Assert.False(finished.TryTake(out _, TimeSpan.FromSeconds(1)));
            }
        }
    }
}
