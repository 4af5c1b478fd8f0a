using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Security;
using System.Threading;
using RalleZa.Service.Configuration.Management;
using RalleZa.Types;
using Xunit;

namespace RalleZa.Service.Configuration.Tests
{
    /// <summary>
    /// The Exchange jobs of the agent and the manager, run through Management.Exchange against the
    /// management shell stand-in (stubs/exchange-shell and its data.json) on 127.0.0.1.
    /// </summary>
    public class ExchangeTests
    {
        private const string User = @"CONTOSO\exadmin";
        private const string Password = "Exchange-Test-1";

        private static StandInServer StartShell() => new StandInServer("exchange-shell", "exchange_shell_stub.py");

        private static SecureString Secure(string text)
        {
            var secure = new SecureString();
            foreach (char c in text)
                secure.AppendChar(c);
            return secure;
        }

        private static Exchange Connect(StandInServer shell, ExchangeServerVersion version = ExchangeServerVersion.Ex2013) =>
            new Exchange(version, shell.Address, User, Secure(Password));

        [Fact]
        public void ConnectionTestPassesOnlyWithTheAdministratorLoginOfAReachableServer()
        {
            using (var shell = StartShell())
            {
                Connect(shell).TestConnectivity();

                var exchange = new Exchange(ExchangeServerVersion.Ex2013, shell.Address, User, Secure("wrong"));
                Assert.Throws<UnauthorizedAccessException>(() => exchange.TestConnectivity());
                exchange.UpdateCredentials(User, Secure(Password));
                exchange.TestConnectivity();
            }
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int closedPort = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            var unreachable = new Exchange(ExchangeServerVersion.Ex2013, "127.0.0.1:" + closedPort, User, Secure(Password));
            Assert.Throws<WebException>(() => unreachable.TestConnectivity());
        }

        [Fact]
        public void MailboxesAreFoundAndTheirVisibilityAndProtocolsChanged()
        {
            using (var shell = StartShell())
            {
                Exchange exchange = Connect(shell);
                Assert.Equal(new[] { "EX1", "EX2" }, exchange.GetServersInfo().Select(s => s.Name));
                Assert.Equal("alice@contoso.test", exchange.GetMailbox("alice").UserPrincipalName);
                Assert.Null(exchange.GetMailbox("nobody"));
                Assert.Equal(new[] { "bob" }, exchange.SearchMailboxes("bak").Select(m => m.Identity));
                Assert.Equal(new[] { "alice", "bob" }, exchange.GetMonitorableMailboxes().Select(m => m.Identifier));
                Assert.Equal("1520", exchange.GetMailboxStatistics("alice").ItemCount);
                Assert.Equal("Success", exchange.GetMailboxMAPIConnectivity("alice").Result);

                exchange.SetGALVisibility("alice", false);
                Assert.True(exchange.GetMailbox("alice").HiddenFromAddressListsEnabled);

                Assert.False(exchange.GetMailboxProtocols("alice").POPEnabled);
                exchange.SetMailboxProtocolState("alice", ExchangeProtocol.POP, true);
                exchange.SetMailboxProtocolState("alice", ExchangeProtocol.OWA, false);
                ExchangeMailboxProtocols protocols = exchange.GetMailboxProtocols("alice");
                Assert.True(protocols.POPEnabled);
                Assert.False(protocols.OWAEnabled);
            }
        }

        [Fact]
        public void QueuesAreListedSuspendedResumedAndRetried()
        {
            using (var shell = StartShell())
            {
                Exchange exchange = Connect(shell);
                Assert.Equal(3, exchange.GetQueues(0).Count);
                Assert.Equal(2, exchange.GetQueues(2).Count);

                exchange.SuspendQueue(@"EX1\Submission");
                Assert.Equal("Suspended", exchange.GetQueue(@"EX1\Submission").Status);
                exchange.ResumeQueue(@"EX1\Submission");
                Assert.Equal("Ready", exchange.GetQueue(@"EX1\Submission").Status);
                exchange.RetryQueue(@"EX1\Submission");
                Assert.Equal("Retry", exchange.GetQueue(@"EX1\Submission").Status);
                Assert.Throws<InvalidOperationException>(() => exchange.SuspendQueue(@"EX9\1"));
            }
        }

        [Fact]
        public void DatabasesAreListedMountedDismountedAndMoved()
        {
            using (var shell = StartShell())
            {
                Exchange exchange = Connect(shell);
                Assert.Equal(new[] { "DB1" }, exchange.GetDatabases("EX1").Select(d => d.Name));
                Assert.Equal(2, exchange.GetDatabases(null).Count);

                exchange.ExecuteDatabaseCommand("DB2", ExchangeDatabaseCommand.Mount, null);
                Assert.True(exchange.GetDatabase("DB2").Mounted);
                exchange.ExecuteDatabaseCommand("DB1", ExchangeDatabaseCommand.Dismount, null);
                Assert.False(exchange.GetDatabase("DB1").Mounted);
                exchange.ExecuteDatabaseCommand("DB1", ExchangeDatabaseCommand.Move, "EX2");
                Assert.Equal("EX2", exchange.GetDatabase("DB1").Server);

                Assert.Throws<ArgumentException>(() => exchange.ExecuteDatabaseCommand("DB1", ExchangeDatabaseCommand.Move, " "));
                Assert.Throws<ArgumentOutOfRangeException>(() => exchange.ExecuteDatabaseCommand("DB1", (ExchangeDatabaseCommand)42, null));
            }
        }

        [Fact]
        public void ServerHealthReplicationAndTransportLimitsAreReadAndSet()
        {
            using (var shell = StartShell())
            {
                Exchange exchange = Connect(shell);
                ExchangeServiceHealth clientAccess = exchange.TestServiceHealth("EX1").Single(h => !h.RequiredServicesRunning);
                Assert.Equal(new[] { "MSExchangeIMAP4" }, clientAccess.ServicesNotRunning);
                Assert.Equal("Failed", exchange.GetReplicationHealth("EX1").Single(r => r.Check == "ReplayService").Result);

                Assert.Equal("20", exchange.GetServerTransportLimits("EX1").MaxPerDomainOutboundConnections);
                exchange.ExecuteServerTransportLimitCommand("EX1", ExchangeServerTransportLimitCommand.SetMaxPerDomainOutboundConnections, "40");
                Assert.Equal("40", exchange.GetServerTransportLimits("EX1").MaxPerDomainOutboundConnections);
                Assert.Throws<ArgumentException>(() => exchange.ExecuteServerTransportLimitCommand("EX1", ExchangeServerTransportLimitCommand.SetMaxOutboundConnections, ""));
                // The 2007/2010 shell names the same settings TransportServer, which this organization lacks.
                Assert.Throws<InvalidOperationException>(() => Connect(shell, ExchangeServerVersion.Ex2007).GetServerTransportLimits("EX1"));
            }
        }

        [Fact]
        public void ConnectorsAreListedEnabledAndDisabled()
        {
            using (var shell = StartShell())
            {
                Exchange exchange = Connect(shell);
                Assert.Equal(new[] { @"EX2\Client Proxy EX2" }, exchange.GetReceiveConnectors("EX2").Select(c => c.Identity));
                exchange.ExecuteReceiveConnectorCommand(@"EX2\Client Proxy EX2", ExchangeReceiveConnectorCommand.Disable, null);
                Assert.False(exchange.GetReceiveConnector(@"EX2\Client Proxy EX2").Enabled);

                exchange.ExecuteSendConnectorCommand("Internet", ExchangeSendConnectorCommand.Disable, null);
                Assert.False(exchange.GetSendConnectors().Single().Enabled);
                exchange.ExecuteSendConnectorCommand("Internet", ExchangeSendConnectorCommand.Enable, null);
                Assert.True(exchange.GetSendConnector("Internet").Enabled);
            }
        }

        [Fact]
        public void MonitorReportsDismountedThenRemountedDatabasesFullQueuesAndLargeMailboxes()
        {
            using (var shell = StartShell())
            {
                Exchange exchange = Connect(shell);
                var dismounted = new BlockingCollectionOf<ICollection<ExchangeDatabase>>();
                var mounted = new BlockingCollectionOf<ICollection<ExchangeDatabase>>();
                var queues = new BlockingCollectionOf<ExchangeQueue>();
                var mailboxes = new BlockingCollectionOf<Tuple<ExchangeMonitoredMailbox, string, decimal>>();
                exchange.OnDatabasesDismounted += dismounted.Add;
                exchange.OnDatabasesMounted += mounted.Add;
                exchange.OnHighQueueSize += queues.Add;
                exchange.OnHighMailboxSize += (mailbox, server, size) => mailboxes.Add(Tuple.Create(mailbox, server, size));
                exchange.NotifyDatabaseDismounted = true;
                exchange.NotifyDatabaseMounted = true;
                exchange.NotifyHighQueueSize = true;
                exchange.NotifyHighQueueSizeThreshold = 100;
                exchange.MonitorMailboxes = true;
                exchange.MonitoredMailboxes = new List<ExchangeMonitoredMailbox>
                {
                    new ExchangeMonitoredMailbox { Identifier = "alice", DisplayName = "Alice Archer", SizeThreshold = 2m },
                    new ExchangeMonitoredMailbox { Identifier = "bob", DisplayName = "Bob Baker", SizeThreshold = 2m }
                };

                exchange.MonitorEnabled = true;
                Assert.Equal(new[] { "DB2" }, dismounted.Take().Select(d => d.Name));
                Assert.Equal(@"EX1\3", queues.Take().Identity);
                Tuple<ExchangeMonitoredMailbox, string, decimal> large = mailboxes.Take();
                Assert.Equal("alice", large.Item1.Identifier);
                Assert.Equal("EX1", large.Item2);
                Assert.Equal(3.5m, large.Item3);

                exchange.MonitorEnabled = false;
                exchange.ExecuteDatabaseCommand("DB2", ExchangeDatabaseCommand.Mount, null);
                exchange.MonitorEnabled = true;
                Assert.Equal(new[] { "DB2" }, mounted.Take().Select(d => d.Name));
                exchange.MonitorEnabled = false;
                Assert.True(dismounted.IsEmpty);
            }
        }

        /// <summary>Collects what the monitor's thread raises; Take waits for the next item.</summary>
        private sealed class BlockingCollectionOf<T>
        {
            private readonly System.Collections.Concurrent.BlockingCollection<T> items = new System.Collections.Concurrent.BlockingCollection<T>();

            public void Add(T item) => items.Add(item);

            public T Take()
            {
                Assert.True(items.TryTake(out T item, TimeSpan.FromSeconds(20)), "nothing was raised");
                return item;
            }

            public bool IsEmpty => items.Count == 0;
        }
    }
}
