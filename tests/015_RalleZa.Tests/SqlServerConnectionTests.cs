using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading;
using RalleZa.Types;
using Xunit;

namespace RalleZa.Service.Configuration.Tests
{
    /// <summary>
    /// The agent's SQL Server requests and checks through DbSQLServerConnection, against the SQL Server
    /// stand-in (stubs/sql-server, its data.json instance or the one a test gives) on 127.0.0.1.
    /// </summary>
    public class SqlServerConnectionTests
    {
        private static readonly Guid Backup = new Guid("6f1a2b3c-0000-4000-8000-000000000001");
        private static readonly Guid Rebuild = new Guid("6f1a2b3c-0000-4000-8000-000000000002");

        private static DbSQLServerConnection Connect(StandInServer server, string password = "Sql-Test-1", Func<string, bool> isNotificationBlocked = null)
        {
            return new DbSQLServerConnection("127.0.0.1," + server.Port, "", "monitor", password, false, null, isNotificationBlocked);
        }

        [Fact]
        public void ServerDatabasesQueriesLogsAndAgentJobsAreAdministered()
        {
            using (var server = new StandInServer("sql-server", "sql_server_stub.py"))
            {
                DbSQLServerConnection sql = Connect(server);
                DbServer info = sql.GetServerInfo();
                Assert.Equal(new object[] { "SQL1", 2 }, new object[] { info.Name, info.Logs.Count });
                Assert.Equal(new[] { "Sales", "Archive" }, sql.GetDatabases(false).Select(d => d.Name));
                DbTable orders = sql.GetTables("Sales").Single();
                Assert.Equal(new object[] { "dbo", "Orders", 3L, 4 }, new object[] { orders.Schema, orders.Name, orders.RowCount, orders.Columns.Count });
                Assert.Contains("Database backed up", sql.GetServerLogData(1));

                SqlQueryResult open = sql.RunQuery("Sales", "SELECT Customer, Total FROM dbo.Orders WHERE Status = 'open' ORDER BY Id");
                Assert.Equal(new[] { "Customer", "Total" }, open.Columns);
                Assert.Equal(new[] { "Contoso|120.5", "Northwind|990.0" }, open.Rows.Select(row => string.Join("|", row)));
                Assert.Equal(1, sql.RunQuery("Sales", "UPDATE Orders SET Status = 'shipped' WHERE Id = 3").RowsAffected);
                Assert.Equal("1", sql.RunQuery("Sales", "SELECT COUNT(*) FROM [dbo].[Orders] WHERE Status = 'open'").Rows.Single().Single());
                Assert.NotNull(sql.RunQuery("Sales", "SELECT * FROM Customers").Error);
                // The manager's query filter dialog runs its queries with T-SQL session options first.
                DataTable table = sql.GetQueryDataTable("Sales", "set nocount on;SELECT Id FROM Orders");
                Assert.Equal(3, table.Rows.Count);
                Assert.Equal(new[] { "Sales", "Archive" }, sql.TestConnectionString("SELECT name FROM sys.databases WHERE database_id > 1").Rows.Cast<DataRow>().Select(row => row["name"]));

                SqlServerAgent agent = sql.GetSqlServerAgentData();
                Assert.True(agent.Info.IsRunning);
                Assert.Equal(SqlServerAgentJob.SQLJobRunStatus.Succeeded, agent.Jobs.Single(job => job.Name == "Nightly backup").LastRunOutcome);
                Assert.Contains("successfully started", sql.GetSqlServerAgentLogData(0));
                SqlServerAgentJobInfo rebuild = sql.GetSqlServerAgentJobData(Rebuild);
                Assert.Equal(SqlServerAgentJobStep.SQLJobStepType.TransactSql, rebuild.Steps.Single().Type);

                // A job runs once at a time and ends as the server's agent ends it; a stopped run is canceled.
                Assert.True(sql.RunSqlServerAgentJob(Rebuild));
                Assert.False(sql.RunSqlServerAgentJob(Rebuild));
                Assert.True(sql.GetSqlServerAgentJobData(Rebuild).IsRunning);
                Thread.Sleep(1500);
                Assert.Equal(SqlServerAgentJob.SQLJobRunStatus.Failed, sql.GetSqlServerAgentJobData(Rebuild).LastRunOutcome);
                Assert.Contains("Lock request time out", sql.GetSqlServerAgentJobHistory(Rebuild));
                Assert.True(sql.RunSqlServerAgentJob(Backup));
                Assert.True(sql.StopSqlServerAgentJob(Backup));
                Assert.False(sql.StopSqlServerAgentJob(Backup));
                Assert.Equal(SqlServerAgentJob.SQLJobRunStatus.Canceled, sql.GetSqlServerAgentJobData(Backup).LastRunOutcome);

                Assert.Throws<UnauthorizedAccessException>(() => Connect(server, "wrong").GetServerInfo());
                Assert.Throws<InvalidOperationException>(() => new DbSQLServerConnection("127.0.0.1," + server.Port, "SQLEXPRESS", "monitor", "Sql-Test-1", false, 5, null).GetServerInfo());
            }
        }

        [Fact]
        public void ChecksReportLongQueriesFullDatabasesAndQueryFiltersOnce()
        {
            string started = DateTime.Now.AddHours(-2).ToString("s");
            string json = @"{""logins"": [{""name"": ""monitor"", ""password"": ""Sql-Test-1""}], ""server"": {},
                ""databases"": [
                  {""name"": ""Sales"", ""sizeMB"": 2048, ""spaceAvailableMB"": 61.5, ""tables"": {""dbo.Orders"": {
                    ""columns"": [[""Id"", ""int""], [""Total"", ""decimal""], [""Status"", ""nvarchar""]],
                    ""rows"": [[1, 120.5, ""open""], [2, 80, ""open""], [3, 990, ""shipped""]]}}},
                  {""name"": ""Archive"", ""sizeMB"": 512, ""spaceAvailableMB"": 400}],
                ""requests"": [
                  {""sessionId"": 53, ""userId"": 1, ""status"": ""running"", ""startTime"": """ + started + @""", ""text"": ""UPDATE dbo.Orders SET Status = 'archived'""},
                  {""sessionId"": 61, ""userId"": 5, ""status"": ""running"", ""startTime"": """ + DateTime.Now.ToString("s") + @""", ""text"": ""SELECT 1""}],
                ""agent"": {""jobs"": [], ""history"": []}}";
            var openAndLarge = new SqlServerQueryFilter
            {
                DisplayName = "Large open orders", DatabaseName = "Sales", Query = "SELECT Id, Total, Status FROM Orders", IntervalInMinutes = 5, NotifyWhenAllFieldsMatch = true,
                Conditions = new List<SqlServerQueryFilterCondition>
                {
                    new SqlServerQueryFilterCondition { ColumnName = "status", Sign = SqlServerQueryFilterConditionSign.EQUALS, Value = "OPEN" },
                    new SqlServerQueryFilterCondition { ColumnName = "Total", Sign = SqlServerQueryFilterConditionSign.GREATER_THAN, Value = "100" }
                }
            };
            var anyOfTwo = new SqlServerQueryFilter
            {
                DisplayName = "Orders 2 or 3", DatabaseName = "Sales", Query = "SELECT Id FROM Orders", IntervalInMinutes = 5,
                Conditions = new List<SqlServerQueryFilterCondition> { new SqlServerQueryFilterCondition { ColumnName = "Id", Sign = SqlServerQueryFilterConditionSign.EQUALS_IN, Value = "2; 3" } }
            };
            var broken = new SqlServerQueryFilter { DisplayName = "Broken", DatabaseName = "Sales", Query = "SELECT * FROM Invoices", NotifyOnError = true, Conditions = new List<SqlServerQueryFilterCondition>() };

            using (var server = new StandInServer("sql-server", "sql_server_stub.py", json))
            {
                var raised = new BlockingCollection<string>();
                using (DbSQLServerConnection sql = Connect(server))
                {
                    sql.OnLongQueryExecution += query => raised.Add("long " + query.SessionId + " " + query.Query);
                    sql.OnHighDatabaseSize += usage => raised.Add("full " + usage.DatabaseName + " " + usage.PercentageUsed);
                    sql.OnQueryFilterMatch += (filter, found) => raised.Add("match " + filter.DisplayName + ": " + string.Join(", ", found.Select(f => f.Condition.ColumnName + "=" + f.ValueFound)));
                    sql.OnQueryFilterError += (filter, error) => raised.Add("error " + filter.DisplayName);
                    sql.LongQueryTimeInMinutes = 30;
                    sql.HighDatabaseSizePercentage = 90;
                    sql.QueryFilters = new List<SqlServerQueryFilter> { openAndLarge, anyOfTwo, broken };
                    sql.NotifyLongQueryExecutionTime = sql.NotifyHighDatabaseSize = sql.NotifyQueryFilters = true;
                    sql.NotificationChecksEnabled = true;
                    var reported = new List<string>();
                    for (int i = 0; i < 5 && raised.TryTake(out string item, TimeSpan.FromSeconds(10)); i++)
                    {
                        reported.Add(item);
                    }
                    Assert.Equal(new[]
                    {
                        "long 53 UPDATE dbo.Orders SET Status = 'archived'",
                        "full Sales 97",
                        "match Large open orders: status=open, Total=120.5",
                        "match Orders 2 or 3: Id=2, Id=3",
                        "error Broken"
                    }, reported);

                    // Checked again at once: nothing new, and the filters wait for their interval.
                    sql.NotificationChecksEnabled = false;
                    sql.NotificationChecksEnabled = true;
                    Assert.False(raised.TryTake(out _, TimeSpan.FromSeconds(2)));
                }

                // While the agent blocks these notifications their checks do not run.
                using (DbSQLServerConnection sql = Connect(server, isNotificationBlocked: type => true))
                {
                    sql.OnHighDatabaseSize += usage => raised.Add("full " + usage.DatabaseName);
                    sql.HighDatabaseSizePercentage = 90;
                    sql.NotifyHighDatabaseSize = true;
                    sql.NotificationChecksEnabled = true;
                    Assert.False(raised.TryTake(out _, TimeSpan.FromSeconds(2)));
                }
            }
        }
    }
}
