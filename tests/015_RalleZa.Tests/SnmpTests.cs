using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Microsoft.Win32;
using RalleZa.SNMP;
using RalleZa.SNMP.ValueObjects;
using RalleZa.Types;
using SNMPMonitor = RalleZa.SNMP.Monitor;
using Xunit;

namespace RalleZa.Service.Configuration.Tests
{
    /// <summary>
    /// RalleZa.SNMP's crawler (the manager's agent browser) and monitor (the agent's polling)
    /// against Debian's snmpd on 127.0.0.1 with stubs/snmp-agent/snmpd.conf.
    /// </summary>
    public class SnmpTests : IDisposable
    {
        private const string CustomInteger = "1.3.6.1.4.1.99999.1.0";
        private const string SysName = "1.3.6.1.2.1.1.5.0";
        private readonly string stateDir = Path.Combine(Path.GetTempPath(), "snmpd-" + Guid.NewGuid().ToString("N"));
        private readonly Process snmpd;
        private readonly int port = FreePort(SocketType.Dgram, ProtocolType.Udp);

        public SnmpTests()
        {
            string conf = Path.Combine(Path.GetDirectoryName(typeof(SnmpTests).Assembly.Location), "snmp-agent", "snmpd.conf");
            Directory.CreateDirectory(stateDir);
            string log = Path.Combine(stateDir, "snmpd.log");
            var start = new ProcessStartInfo("snmpd", $"-f -Lf \"{log}\" -C -c \"{conf}\" -p \"{stateDir}/snmpd.pid\" --persistentDir=\"{stateDir}\" udp:127.0.0.1:{port}")
            {
                UseShellExecute = false
            };
            start.EnvironmentVariables["MIBS"] = "";
            snmpd = Process.Start(start);
            // snmpd logs its version once it listens.
            for (int wait = 0; wait < 100 && !(File.Exists(log) && File.ReadAllText(log).Contains("NET-SNMP version")); wait++)
            {
                Thread.Sleep(100);
            }
        }

        public void Dispose()
        {
            if (!snmpd.HasExited)
                snmpd.Kill();
            snmpd.WaitForExit();
            Directory.Delete(stateDir, true);
        }

        private static int FreePort(SocketType type, ProtocolType protocol)
        {
            using (var socket = new Socket(AddressFamily.InterNetwork, type, protocol))
            {
                socket.Bind(new IPEndPoint(IPAddress.Loopback, 0));
                return ((IPEndPoint)socket.LocalEndPoint).Port;
            }
        }

        private SNMPConfigAgent ConfiguredAgent(string community, SNMPConfigAgentVersion version, int agentPort = 0)
        {
            return new SNMPConfigAgent
            {
                Identifier = Guid.NewGuid().ToString(),
                Name = "switch",
                Endpoint = new SNMPConfigAgentEndpoint("127.0.0.1", agentPort == 0 ? port : agentPort),
                Version = version,
                Comunity = community,
                Variables = new List<SNMPConfigAgentVariable>
                {
                    new SNMPConfigAgentVariable { Identifier = SysName, Name = "Name", Type = SNMPConfigVariableType.UNKNOWN },
                    new SNMPConfigAgentVariable { Identifier = CustomInteger, Name = "Temperature", Type = SNMPConfigVariableType.INTEGER },
                    new SNMPConfigAgentVariable { Identifier = "1.3.6.1.4.1.99999.2.0", Name = "Missing", Type = SNMPConfigVariableType.INTEGER }
                }
            };
        }

        /// <summary>Starts the crawler and waits for whichever of its events comes first.</summary>
        private static (List<AgentVariableValue> Variables, Exception Error, string Refusal) Crawl(SNMPConfigAgent agent)
        {
            var crawler = new Crawler(Helper.ConvertFromInternalType(agent));
            var done = new ManualResetEventSlim();
            (List<AgentVariableValue>, Exception, string) result = default;
            crawler.CrawlFinished += (crawled, variables) => { result.Item1 = variables; done.Set(); };
            crawler.ExceptionThrown += (exception, crawled) => { result.Item2 = exception; done.Set(); };
            crawler.AuthenticationFailure += (message, crawled) => { result.Item3 = message; done.Set(); };
            crawler.Start();
            Assert.True(done.Wait(60000));
            Assert.Equal(result.Item1 != null, crawler.HasAgentVariables);
            return result;
        }

        [Fact]
        public void CrawlerWalksEveryVariableOfTheAgent()
        {
            foreach (var version in new[] { SNMPConfigAgentVersion.V1, SNMPConfigAgentVersion.V2C })
            {
                var variables = Crawl(ConfiguredAgent("public-test", version)).Variables;

                Assert.Equal("test-agent", variables.Single(v => v.Oid == SysName).Value);
                Assert.Equal(SNMPConfigVariableType.UNKNOWN, Helper.ConvertVariableType(variables.Single(v => v.Oid == SysName).Type));
                var integer = variables.Single(v => v.Oid == CustomInteger);
                Assert.Equal("42", integer.Value);
                Assert.Equal(SNMPConfigVariableType.INTEGER, Helper.ConvertVariableType(integer.Type));
                Assert.Equal(CustomInteger, variables.Last().Oid);
            }
        }

        [Fact]
        public void CrawlerReportsAWrongCommunityAndRefusesV3()
        {
            Assert.IsType<TimeoutException>(Crawl(ConfiguredAgent("wrong", SNMPConfigAgentVersion.V2C)).Error);
            Assert.Contains("v3", Crawl(ConfiguredAgent("public-test", SNMPConfigAgentVersion.V3)).Refusal);
        }

        [Fact]
        public void MonitorPollsTheConfiguredVariables()
        {
            string publisher = "RalleZaTests" + Guid.NewGuid().ToString("N");
            GlobalBrandConfig.AddBrandConfig(new TestBrand(publisher), true);
            try
            {
                SNMPConfigAgent reachable = ConfiguredAgent("public-test", SNMPConfigAgentVersion.V2C);
                SNMPConfigAgent closed = ConfiguredAgent("public-test", SNMPConfigAgentVersion.V1, FreePort(SocketType.Dgram, ProtocolType.Udp));
                RuntimeSettings.SNMPAgents = new List<SNMPConfigAgent> { reachable, closed };
                var monitor = new SNMPMonitor();
                var updates = new List<SNMPMonitor.AgentVariableValue>();
                monitor.OnAgentVariableUpdated += updates.Add;

                RuntimeSettings.MonitorSNMP = false;
                monitor.UpdateState();
                Assert.Empty(updates);
                Assert.All(monitor.GetDisplayAgents().Agents, agent => Assert.Equal(SNMPAgentState.Unknown, agent.State));

                RuntimeSettings.MonitorSNMP = true;
                monitor.UpdateState();
                Assert.Equal(6, updates.Count);
                Assert.Equal("42", updates.Single(u => u.AgentIdentifier == reachable.Identifier && u.VariableIdentifier == CustomInteger).Value);
                Assert.All(updates.Where(u => u.AgentIdentifier == closed.Identifier), u => Assert.Null(u.Value));

                var agents = monitor.GetDisplayAgents().Agents;
                Assert.Equal(SNMPAgentState.Online, agents.Single(a => a.Identifier == reachable.Identifier).State);
                Assert.Equal(SNMPAgentState.Offline, agents.Single(a => a.Identifier == closed.Identifier).State);
                var variables = monitor.GetDisplayAgentVariables(reachable.Identifier);
                Assert.Equal(new[] { "test-agent", "42", null }, variables.Select(v => v.Value));
                Assert.Equal(new[] { SNMPAgentVariableState.Ok, SNMPAgentVariableState.Ok, SNMPAgentVariableState.NotAvailable }, variables.Select(v => v.State).ToArray());

                monitor.ShutDown();
                monitor.UpdateState();
                Assert.Equal(6, updates.Count);
            }
            finally
            {
                Registry.LocalMachine.DeleteSubKeyTree(@"Software\" + publisher, false);
            }
        }
    }
}
