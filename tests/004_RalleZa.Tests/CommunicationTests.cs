using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using Newtonsoft.Json.Linq;
using RalleZa.Service.Configuration.Tests;
using Xunit;

namespace PCMonitorSrv.Tests
{
    /// <summary>
    /// The agent as users start it (mono-service with -username/-password/-server) against the
    /// management-server stand-in: its start, its request manager and connection to the server, its
    /// poll and dispatch. Each test runs the program in its own settings (Mono's registry, the event
    /// log) with debug logging on, so its log file tells what it did.
    /// </summary>
    [Collection("registry")]
    public sealed class CommunicationTests : IDisposable
    {
        private readonly string settings = Path.Combine(Path.GetTempPath(), "rz-agent-" + Guid.NewGuid().ToString("N"));
        private readonly StandInServer server = new StandInServer("management-server", "management_server_stub.py");
        private Process agent;

        public void Dispose()
        {
            if (agent != null && !agent.HasExited)
            {
                agent.Kill();
            }
            server.Dispose();
        }

        private void Start(string password, string serverAddress)
        {
            agent = AgentProcess.Start(settings, "DebugLog", password, serverAddress);
        }

        private void Stop()
        {
            Process.Start("kill", "-TERM " + agent.Id).WaitForExit();
            Assert.True(agent.WaitForExit(30000), "the agent did not end on SIGTERM");
        }

        private JToken Admin(string path, string body = null) => AgentProcess.Admin(server, path, body);

        [Fact]
        public void TheAgentRegistersTakesAQueuedCommandAnswersItAndStopsOnSigterm()
        {
            Start("secret1", server.Address);
            AgentProcess.WaitFor(() => Admin("computers").Children().Any(), "the agent's registration");
            string computer = ((JProperty)Admin("computers").First).Name;

            Admin("commands", "{\"command\": \"Processes\"}");
            AgentProcess.WaitFor(() => Admin("received")["SetProcesses"] != null, "the process list");
            JToken sent = Admin("received/SetProcesses")[0]["parameters"];
            Assert.Equal(computer, (string)sent["computerIdentifier"]);
            Assert.NotEmpty(sent["processes"]["Processes"]);
            Assert.True((int)Admin("received")["RegisterOnline"] >= 1);

            Stop();
            Assert.Contains("Stopping LocalServer", AgentProcess.Log());
        }

        [Fact]
        public void APasswordUnderSixCharactersStopsTheStartWithItsMessage()
        {
            Start("abc", server.Address);
            string eventLog = Path.Combine(settings, "eventlog");
            AgentProcess.WaitFor(() => Directory.Exists(eventLog) && Directory.GetFiles(eventLog, "*.log", SearchOption.AllDirectories)
                .Any(f => File.ReadAllText(f).Contains("has not been properly installed")), "the installation message");
            AgentProcess.WaitFor(() => AgentProcess.Log().Contains("Stopping service ..."), "the stop");
            Assert.Null(Admin("received")["RegisterComputer"]);
        }

        [Fact]
        public void WhenTheServerGoesDownThePollIntervalGrows()
        {
            Start("secret1", server.Address);
            AgentProcess.WaitFor(() => Admin("received")["RegisterOnline"] != null, "the first poll");
            server.Dispose();
            AgentProcess.WaitFor(() => AgentProcess.Log().Contains("Increased update interval to"), "the longer poll interval");
        }
    }
}
