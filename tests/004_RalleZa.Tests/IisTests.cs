using System;
using System.Collections.Generic;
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
    /// The agent as users start it on a computer where IIS is set up (IIS setup's values in the
    /// agent's own Mono registry, windir holding applicationHost.config, IIS monitoring and the
    /// stopped-pool alert on in its settings), against the management-server stand-in.
    /// </summary>
    [Collection("registry")]
    public sealed class IisTests : IDisposable
    {
        private readonly string settings = Path.Combine(Path.GetTempPath(), "rz-iis-" + Guid.NewGuid().ToString("N"));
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

        [Fact]
        public void ThePoolsAreAnsweredAndAPoolThatStopsIsAlerted()
        {
            string software = Path.Combine(settings, "registry", "LocalMachine", "software");
            Directory.CreateDirectory(Path.Combine(software, "microsoft", "inetstp"));
            File.WriteAllText(Path.Combine(software, "microsoft", "inetstp", "values.xml"), "<values>\n<value name=\"MajorVersion\"\ntype=\"int\">10</value>\n</values>\n");
            string config = Path.Combine(settings, "windir", "System32", "inetsrv", "config");
            Directory.CreateDirectory(config);
            File.WriteAllText(Path.Combine(config, "applicationHost.config"), "<configuration><system.applicationHost><applicationPools><add name=\"DefaultAppPool\" /></applicationPools><sites /></system.applicationHost></configuration>");

            agent = AgentProcess.Start(settings, new[] { "MonitorIIS", "SendNotificationOnIISAppPoolStop" }, "secret1", server.Address, new Dictionary<string, string> { ["windir"] = Path.Combine(settings, "windir") });
            AgentProcess.WaitFor(() => Admin("computers").HasValues, "the agent's registration", 150000);

            Admin("commands", "{\"command\": \"SetPcConfiguration\"}");
            Admin("commands", "{\"command\": \"IisApplicationPools\"}");
            AgentProcess.WaitFor(() => Admin("received")["SetIISApplicationPools"] != null && Admin("received")["SetPCConfigurationXml"] != null, "the pools and the configuration", 150000);
            Assert.Contains("<IsIISModuleAvailable>true</IsIISModuleAvailable>", (string)Admin("received/SetPCConfigurationXml")[0]["parameters"]["pcConfigurationXml"]);
            JToken pool = Admin("received/SetIISApplicationPools")[0]["parameters"]["iisApplicationPools"]["ApplicationPools"]["IISApplicationPool"];
            Assert.Equal("DefaultAppPool Started", (string)pool["Name"] + " " + (string)pool["Status"]);

            // IIS stops the pool by itself; the monitoring cycle (each 15 s) alerts once it saw it running, so
            // the pool's state is held 20 s each way until the alert comes.
            AgentProcess.WaitFor(() =>
            {
                foreach (string state in new[] { "Started", "Stopped" })
                {
                    File.WriteAllText(Path.Combine(config, "runstate.xml"), "<runState><applicationPool name=\"DefaultAppPool\" state=\"" + state + "\" /></runState>");
                    Thread.Sleep(20000);
                }
                return Admin("received")["SendNotification"] != null
                    && Admin("received/SendNotification").Any(call => (string)call["parameters"]["notification"]["Identifier"] == "IIS_APP_POOL_STOPPED>DefaultAppPool");
            }, "the stopped pool's alert", 150000);
        }

        private JToken Admin(string path, string body = null) => AgentProcess.Admin(server, path, body);
    }
}
