using System;
using System.Linq;
using System.Net;
using System.Text;
using RalleZa.Types;
using Xunit;

namespace RalleZa.Autotask.Tests
{
    public class AutotaskManagerTests
    {
        [Fact]
        public void CreatesATestTicketInTheZoneFoundByTheLookup()
        {
            using (var stub = new PsaStub())
            {
                var manager = stub.Manager();

                manager.TestCreateTicket();

                Assert.Equal(stub.ZoneUrl, manager.Url);
                var ticket = Assert.Single(stub.Tickets("Test ticket"));
                Assert.Equal("101", ticket.AccountID);
                Assert.Equal("8", ticket.QueueID);
                Assert.Equal("Low", ticket.Priority);
                Assert.Equal("New", ticket.Status);
                Assert.Equal("Service Desk", ticket.Source);
                Assert.StartsWith("This is a test ticket <br><br>(This ticket was generated", (string)ticket.Description);
                Assert.InRange((DateTime)ticket.DueDateTime, DateTime.Now.AddHours(23), DateTime.Now.AddHours(25));
            }
        }

        [Fact]
        public void CreatesAnAlertTicketInTheBackground()
        {
            using (var stub = new PsaStub())
            {
                stub.Manager().CreateTicket("Disk C: is full", " ", NotificationPriority.Critical);

                var ticket = Assert.Single(stub.Tickets("Disk C: is full"));
                Assert.Equal("Critical", ticket.Priority);
                // A blank body is replaced by the subject.
                Assert.StartsWith("Disk C: is full <br><br>", (string)ticket.Description);
            }
        }

        [Fact]
        public void ABackgroundTicketTheServiceRefusesIsTracedNotThrown()
        {
            string failure = null;
            var traced = new System.Threading.ManualResetEventSlim();
            Action<string, string> handler = (source, message) =>
            {
                if (source == "Autotask Manager" && message.StartsWith("Failed to create ticket"))
                {
                    failure = message;
                    traced.Set();
                }
            };
            TraceLog.OnTrace += handler;
            try
            {
                using (var stub = new PsaStub())
                {
                    stub.Manager("wrong").CreateTicket("Disk C: is full", "", NotificationPriority.Critical);

                    Assert.True(traced.Wait(TimeSpan.FromSeconds(30)), "the failure was not traced");
                    Assert.Contains("System.Net.WebException", failure);
                }
            }
            finally
            {
                TraceLog.OnTrace -= handler;
            }
        }

        [Fact]
        public void ListsActiveAccountsPageByPage()
        {
            // 1203 active accounts take three queries of at most 500 rows; inactive ones are left out.
            using (var stub = new PsaStub(json =>
            {
                var accounts = new StringBuilder();
                for (int i = 1; i <= 1210; i++)
                    accounts.Append($"{{ \"id\": {1000 + i}, \"AccountName\": \"Account {i:D4}\", \"Active\": {(i % 150 == 0 ? "false" : "true")} }},");
                return json.Replace("{ \"id\": 101,", accounts + "{ \"id\": 101,");
            }))
            {
                var accounts = stub.Manager().GetAccounts();

                Assert.Equal(1210 - 8 + 2, accounts.Count);
                Assert.Equal("Account 0001", accounts.First().Name);
                Assert.Equal("1001", accounts.First().Id);
                Assert.DoesNotContain(accounts, a => a.Name == "Account 0150" || a.Name == "Closed Ltd");
                Assert.Equal(accounts.OrderBy(a => a.Name).Select(a => a.Name), accounts.Select(a => a.Name));
            }
        }

        [Fact]
        public void ListsTheTicketQueues()
        {
            using (var stub = new PsaStub())
            {
                var queues = stub.Manager().GetQueues();

                // Sorted by label; a value without a label is shown by its value.
                Assert.Equal(new[] { "9", "Client Portal", "Monitoring Alert" }, queues.Select(q => q.Label));
                Assert.Equal(new[] { "9", "6", "8" }, queues.Select(q => q.Value));
            }
        }

        [Fact]
        public void ServiceErrorsReachTheCaller()
        {
            using (var stub = new PsaStub(json => json.Replace("{ \"Name\": \"Source\", \"Label\": \"Source\" }", "{ \"Name\": \"Source\", \"Label\": \"Source\" }, { \"Name\": \"ContractID\", \"IsRequired\": true }")))
            {
                var ex = Assert.Throws<Exception>(() => stub.Manager().TestCreateTicket());
                Assert.Equal("Missing required field(s) ContractID in the Ticket entity. (Response code: -1)", ex.Message);

                var denied = Assert.Throws<WebException>(() => stub.Manager("wrong").TestCreateTicket());
                Assert.Equal(HttpStatusCode.Unauthorized, ((HttpWebResponse)denied.Response).StatusCode);

                var manager = stub.Manager();
                manager.Username = "nobody@example.com";
                ex = Assert.Throws<Exception>(() => manager.GetQueues());
                Assert.Equal("Error code -1 received while examining zone URL", ex.Message);
            }
        }
    }
}
