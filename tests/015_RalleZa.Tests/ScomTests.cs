using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security;
using RalleZa.Service.Configuration.Management.SCOM;
using RalleZa.Service.Configuration.Management.SCOM.Types;
using RalleZa.Types;
using Xunit;

namespace RalleZa.Service.Configuration.Tests
{
    /// <summary>
    /// The operations console jobs of the agent and the manager, run through Management.SCOM.Manager
    /// against the management server stand-in (stubs/operations-manager and its data.json) on 127.0.0.1.
    /// </summary>
    public class ScomTests
    {
        private static StandInServer StartServer(string json = null) => new StandInServer("operations-manager", "operations_manager_stub.py", json);

        private static ConnectionDetails Login(StandInServer server, string password = "Scom-Test-1")
        {
            var secure = new SecureString();
            foreach (char c in password)
                secure.AppendChar(c);
            return new ConnectionDetails(server.Address, "CONTOSO", "scomadmin", secure);
        }

        private static Manager Connect(StandInServer server, string favoritesFile = null) =>
            new Manager(Login(server), new FavoritesPersister(favoritesFile ?? Path.GetTempFileName()));

        [Fact]
        public void ConnectionTestPassesOnlyWithAnAccountTheServerKnows()
        {
            using (var server = StartServer())
            {
                Manager.TestConnection(Login(server));
                Assert.Throws<UnauthorizedAccessException>(() => Manager.TestConnection(Login(server, "wrong")));
                // This organization does not let Windows accounts in.
                Assert.Throws<UnauthorizedAccessException>(() => Manager.TestConnection(new ConnectionDetails(server.Address)));
            }
            using (var server = StartServer(File.ReadAllText(Path.Combine(Path.GetDirectoryName(typeof(ScomTests).Assembly.Location), "operations-manager", "data.json")).Replace("\"windowsAuthentication\": false", "\"windowsAuthentication\": true")))
            {
                Manager.TestConnection(new ConnectionDetails(server.Address));
            }
        }

        [Fact]
        public void AlertsAreListedCountedAndClosed()
        {
            using (var server = StartServer())
            {
                Manager manager = Connect(server);
                Assert.Equal(new[] { "alert-2" }, manager.GetAlerts(new DateTime(2024, 5, 2), "").Alerts.Select(a => a.Id));
                Assert.Equal(new[] { "alert-1", "alert-2" }, manager.GetAlerts("obj-web1", "").Alerts.Select(a => a.Id));
                Assert.Equal(new[] { "alert-1" }, manager.GetAlerts("", "free space").Alerts.Select(a => a.Id));

                SCOMOverview overview = manager.GetOverview();
                Assert.Equal(new[] { 2, 1, 1, 3 }, new[] { overview.OpenAlerts, overview.ErrorAlerts, overview.WarningAlerts, overview.MonitoredObjects });
                manager.CloseAlert("alert-1");
                overview = manager.GetOverview();
                Assert.Equal(new[] { 1, 0, 1 }, new[] { overview.OpenAlerts, overview.ErrorAlerts, overview.WarningAlerts });
            }
        }

        [Fact]
        public void AlertChecksReportEachNewOpenAlertOnceBySeverity()
        {
            using (var server = StartServer())
            {
                Manager manager = Connect(server);
                var raised = new BlockingCollection<Tuple<List<Alert>, List<Alert>>>();
                manager.AlertsTriggered += (alerts, warnings) => raised.Add(Tuple.Create(alerts, warnings));
                manager.NotifyAlertSeverity = true;
                manager.NotifyWarningSeverity = false;
                manager.StartAlertChecks();
                manager.StartAlertChecks();
                Assert.True(raised.TryTake(out Tuple<List<Alert>, List<Alert>> first, TimeSpan.FromSeconds(20)));
                Assert.Equal(new[] { "Logical disk free space is low" }, first.Item1.Select(a => a.Name));
                Assert.Empty(first.Item2);

                // A second check finds nothing new: the warning was seen (and not wanted) the first time.
                manager.StopAlertChecks();
                manager.NotifyWarningSeverity = true;
                manager.StartAlertChecks();
                Assert.False(raised.TryTake(out _, TimeSpan.FromSeconds(2)));
                manager.StopAlertChecks();
            }
        }

        [Fact]
        public void ObjectsAreSearchedShownAndKeptAsFavorites()
        {
            using (var server = StartServer())
            {
                string favorites = Path.GetTempFileName();
                new FavoritesPersister(favorites).Save(new[] { "obj-sql1", "obj-gone" });
                Manager manager = Connect(server, favorites);
                Assert.Equal(new[] { "obj-sql1" }, manager.GetFavorites().MonitoredObjects.Select(o => o.Id));

                SCOMSearchResult all = manager.Search("web1", SCOMSearchFilter.All);
                Assert.Equal(new[] { "obj-web1" }, all.MonitoredObjects.Select(o => o.Id));
                Assert.Empty(all.Tasks);
                SCOMSearchResult tasksOnly = manager.Search("ping", SCOMSearchFilter.Tasks);
                Assert.Empty(tasksOnly.MonitoredObjects);
                Assert.Equal(new[] { "task-ping" }, tasksOnly.Tasks.Select(t => t.Id));
                Assert.Throws<ArgumentOutOfRangeException>(() => manager.Search("web1", (SCOMSearchFilter)9));

                Assert.Equal("Error", manager.GetMonitoredObjectDetails("obj-web1", SCOMMonitoredObjectType.Computer).HealthState);
                Assert.Null(manager.GetMonitoredObjectDetails("obj-web1", SCOMMonitoredObjectType.Group));
                File.Delete(favorites);
            }
        }

        [Fact]
        public void TasksRunOnTheirObjectsAndTheirResultsAreCancelledOrRerun()
        {
            using (var server = StartServer())
            {
                Manager manager = Connect(server);
                Assert.Equal(new[] { "task-ping", "task-ipconfig" }, manager.GetMonitoredObjectTasks("obj-web1", null).Tasks.Select(t => t.Id));
                Assert.Equal(new[] { "task-members" }, manager.SearchMonitoredObjectTasks("list", "Computer Group").Tasks.Select(t => t.Id));
                Assert.Equal("Windows Computer", manager.GetMonitoredObjectTaskDetails("task-ping").Target);
                Assert.Throws<InvalidOperationException>(() => manager.StartMonitoredObjectTask("obj-servers", "task-ping"));

                manager.StartMonitoredObjectTask("obj-web1", "task-ping");
                SCOMMonitoredObjectTaskResultDetails ping = manager.GetLatestMonitoredObjectTaskResultDetails("obj-web1", "task-ping");
                Assert.Equal(SCOMMonitoredObjectTaskStatus.Succeeded, ping.Status);
                Assert.Equal("Reply from web1: time<1ms", ping.Output);
                Assert.Equal(ping.Output, manager.GetMonitoredObjectTaskResultDetails("obj-web1", "task-ping", ping.Id).Output);
                Assert.Throws<InvalidOperationException>(() => manager.ExecuteMonitoredObjectTaskResultCommand(ping.Id, SCOMMonitoredObjectTaskResultCommand.Cancel));

                manager.ExecuteMonitoredObjectTaskResultCommand(ping.Id, SCOMMonitoredObjectTaskResultCommand.Rerun);
                Assert.Equal(2, manager.GetMonitoredObjectTaskResults("obj-web1", "task-ping", null).Results.Count);
                Assert.Empty(manager.GetMonitoredObjectTaskResults("obj-web1", "task-ping", new DateTime(2000, 1, 1)).Results);

                manager.StartMonitoredObjectTask("obj-web1", "task-ipconfig");
                SCOMMonitoredObjectTaskResultDetails running = manager.GetLatestMonitoredObjectTaskResultDetails("obj-web1", "task-ipconfig");
                Assert.Equal(SCOMMonitoredObjectTaskStatus.Started, running.Status);
                manager.ExecuteMonitoredObjectTaskResultCommand(running.Id, SCOMMonitoredObjectTaskResultCommand.Cancel);
                Assert.Equal(SCOMMonitoredObjectTaskStatus.Cancelled, manager.GetLatestMonitoredObjectTaskResultDetails("obj-web1", "task-ipconfig").Status);
            }
        }
    }
}
