using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Runtime.Serialization;
using System.Threading;
using Microsoft.Win32;
using Newtonsoft.Json.Linq;
using RalleZa.Service.Configuration;
using RalleZa.Service.Configuration.Tests;
using RalleZa.Types;
using Xunit;

namespace RalleZa.Agent.Tests
{
    /// <summary>
    /// The server's inventory and control commands as the agent joins them: the agent as users
    /// start it (mono-service) against the management-server stand-in, which queues the commands
    /// and receives the answers; and ProcessRequests' restricted mode, which dispatches only the
    /// commands of its list.
    /// </summary>
    [Collection("registry")]
    public sealed class InventoryCommandTests : IDisposable
    {
        private readonly string settings = Path.Combine(Path.GetTempPath(), "rz-inventory-" + Guid.NewGuid().ToString("N"));
        private readonly Process sleep = Process.Start("sleep", "120");
        private StandInServer server;
        private Process agent;

        public void Dispose()
        {
            foreach (Process process in new[] { sleep, agent })
            {
                if (process != null && !process.HasExited)
                {
                    process.Kill();
                }
            }
            server?.Dispose();
        }

        [Fact]
        public void CommandsFromTheServerAreAnsweredAndAnUnknownProcessIsReportedAsAFailure()
        {
            server = new StandInServer("management-server", "management_server_stub.py");
            agent = AgentProcess.Start(settings, "ErrorReporting", "secret1", server.Address);
            AgentProcess.WaitFor(() => Admin("computers").HasValues, "the agent's registration");

            foreach (string command in new[] { "ComputerDetails", "PerformanceCounters|Processor;;_Total", "KillProcess|" + sleep.Id, "KillProcess|999999" })
            {
                string[] parts = command.Split('|');
                Admin("commands", new JObject { ["command"] = parts[0], ["arguments"] = parts.Length > 1 ? parts[1] : null }.ToString());
            }

            Assert.EndsWith(" MB", (string)Received("SetComputerDetails")["details"]["TotalMemory"]);
            JToken counters = Received("SetPerformanceCounters");
            Assert.Equal("_Total", (string)counters["instanceName"]);
            Assert.Contains("% Processor Time", counters["counters"]["Counters"].Values<string>());
            Assert.True(sleep.WaitForExit(30000));
            JToken error = Received("ReportErrors")["error"];
            Assert.Equal((int)ErrorCode.GeneralFailure, (int)error["EventId"]);
            Assert.Contains("999999", (string)error["Description"]);
        }

        [Fact]
        public void RestrictedModeDropsEveryCommandOutsideItsList()
        {
            string publisher = "RalleZaTests" + Guid.NewGuid().ToString("N");
            GlobalBrandConfig.AddBrandConfig(new TestBrand(publisher), true);
            var service = (MonitorService)FormatterServices.GetUninitializedObject(typeof(MonitorService));
            MethodInfo processRequests = typeof(MonitorService).GetMethod("ProcessRequests", BindingFlags.Instance | BindingFlags.NonPublic);
            var kill = new[] { new Request(RuntimeSettings.ComputerIdentifier, "1", Command.KillProcess, sleep.Id.ToString()) };

            processRequests.Invoke(service, new object[] { kill, true });
            Assert.False(sleep.WaitForExit(2000));
            processRequests.Invoke(service, new object[] { kill, false });
            Assert.True(sleep.WaitForExit(10000));
            Registry.LocalMachine.DeleteSubKeyTree(@"Software\" + publisher, false);
        }

        /// <summary>The parameters of the first call of the operation the stand-in received, once it came.</summary>
        private JToken Received(string operation)
        {
            AgentProcess.WaitFor(() => Admin("received")[operation] != null, operation);
            return Admin("received/" + operation)[0]["parameters"];
        }

        private JToken Admin(string path, string body = null) => AgentProcess.Admin(server, path, body);
    }
}
