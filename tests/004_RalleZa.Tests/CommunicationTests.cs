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

        private static string Log()
        {
            try
            {
                using (var reader = new StreamReader(new FileStream(Path.Combine(AgentProcess.Folder, "PCMonitorSRV.log"), FileMode.Open, FileAccess.Read, FileShare.ReadWrite)))
                {
                    return reader.ReadToEnd();
                }
            }
            catch (FileNotFoundException)
            {
                return string.Empty;
            }
        }

        private JToken Admin(string path, string body = null) => AgentProcess.Admin(server, path, body);

        private static void WaitFor(Func<bool> condition, string what)
        {
            Assert.True(SpinWait.SpinUntil(() => { Thread.Sleep(500); return condition(); }, 120000), "timed out waiting for " + what);
        }

        [Fact]
        public void TheAgentRegistersTakesAQueuedCommandAnswersItAndStopsOnSigterm()
        {
            Start("secret1", server.Address);
            WaitFor(() => Admin("computers").Children().Any(), "the agent's registration");
            string computer = ((JProperty)Admin("computers").First).Name;

            Admin("commands", "{\"command\": \"Processes\"}");
            WaitFor(() => Admin("received")["SetProcesses"] != null, "the process list");
            JToken sent = Admin("received/SetProcesses")[0]["parameters"];
            Assert.Equal(computer, (string)sent["computerIdentifier"]);
            Assert.NotEmpty(sent["processes"]["Processes"]);
            Assert.True((int)Admin("received")["RegisterOnline"] >= 1);

            Stop();
            Assert.Contains("Stopping LocalServer", Log());
        }

        [Fact]
        public void APasswordUnderSixCharactersStopsTheStartWithItsMessage()
        {
            Start("abc", server.Address);
            string eventLog = Path.Combine(settings, "eventlog");
            WaitFor(() => Directory.Exists(eventLog) && Directory.GetFiles(eventLog, "*.log", SearchOption.AllDirectories)
                .Any(f => File.ReadAllText(f).Contains("has not been properly installed")), "the installation message");
            WaitFor(() => Log().Contains("Stopping service ..."), "the stop");
            Assert.Null(Admin("received")["RegisterComputer"]);
        }

        [Fact]
        public void WhenTheServerGoesDownThePollIntervalGrows()
        {
            Start("secret1", server.Address);
            WaitFor(() => Admin("received")["RegisterOnline"] != null, "the first poll");
            server.Dispose();
            WaitFor(() => Log().Contains("Increased update interval to"), "the longer poll interval");
        }
    }
}
