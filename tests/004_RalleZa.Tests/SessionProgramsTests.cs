using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using System.Threading;
using Newtonsoft.Json.Linq;
using RalleZa.Service.Configuration.Tests;
using Xunit;

namespace PCMonitorSrv.Tests
{
    /// <summary>
    /// The programs that talk to the running agent, started as users start them beside it: the
    /// CLI (RalleZa.Service.CLI.exe) against the agent's CLI host, and the tray helper
    /// (PCMonitorTask.exe, on the display xvfb-run gives the tests) against its local server,
    /// driven with xdotool. The agent runs under mono-service against the management-server
    /// stand-in, in settings of its own.
    /// </summary>
    public sealed class SessionProgramsTests : IDisposable
    {
        private static readonly string AgentFolder = Path.GetDirectoryName(typeof(MonitorService).Assembly.Location);
        private readonly string registry = Path.Combine(Path.GetTempPath(), "rz-session-" + Guid.NewGuid().ToString("N"));
        private readonly StandInServer server = new StandInServer("management-server", "management_server_stub.py");
        private readonly string values;
        private readonly Process agent;
        private Process helper;

        public SessionProgramsTests()
        {
            string key = Path.Combine(registry, "LocalMachine", "software", StringResolver.GetString(-3808342), "pcmonitor");
            Directory.CreateDirectory(key);
            values = Path.Combine(key, "values.xml");
            File.WriteAllText(values, "<values>\n<value name=\"DebugLog\"\ntype=\"string\">True</value>\n</values>\n");
            File.Delete(Path.Combine(AgentFolder, "PCMonitorSRV.log"));
            agent = Run("mono-service", $"--no-daemon -l:{registry}/agent.lock -d:{AgentFolder} PCMonitorSrv.exe -username=tester -password=secret1 -server={server.Address}");
        }

        public void Dispose()
        {
            foreach (Process process in new[] { helper, agent }.Where(p => p != null && !p.HasExited))
            {
                process.Kill();
            }
            server.Dispose();
        }

        private Process Run(string program, string arguments, bool wait = false)
        {
            var start = new ProcessStartInfo(program, arguments) { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true, WorkingDirectory = AgentFolder };
            start.EnvironmentVariables["MONO_REGISTRY_PATH"] = registry;
            start.EnvironmentVariables["MONO_EVENTLOG_TYPE"] = "local:" + registry + "/eventlog";
            start.EnvironmentVariables["MM_ENGINE_PIPENAME"] = "engine";
            Process process = Process.Start(start);
            if (wait)
            {
                Assert.True(process.WaitForExit(60000));
                return process;
            }
            process.OutputDataReceived += (sender, e) => { };
            process.ErrorDataReceived += (sender, e) => { };
            process.BeginOutputReadLine();
            process.BeginErrorReadLine();
            return process;
        }

        private static string Log()
        {
            string log = Path.Combine(AgentFolder, "PCMonitorSRV.log");
            if (!File.Exists(log))
            {
                return string.Empty;
            }
            using (var reader = new StreamReader(new FileStream(log, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)))
            {
                return reader.ReadToEnd();
            }
        }

        private string Admin(string path, string body = null)
        {
            using (var client = new WebClient())
            {
                string url = "http://" + server.Address + "/admin/" + path;
                return body == null ? client.DownloadString(url) : client.UploadString(url, body);
            }
        }

        /// <summary>The first window whose name is the text, or null.</summary>
        private static string Window(string name)
        {
            Process xdotool = Process.Start(new ProcessStartInfo("xdotool", $"search --name \"^{name}$\"") { UseShellExecute = false, RedirectStandardOutput = true });
            string found = xdotool.StandardOutput.ReadToEnd().Split('\n')[0].Trim();
            xdotool.WaitForExit();
            return found.Length == 0 ? null : found;
        }

        private static void Xdotool(string arguments)
        {
            Process.Start(new ProcessStartInfo("xdotool", arguments) { UseShellExecute = false }).WaitForExit();
            Thread.Sleep(500);
        }

        private static string WaitFor(Func<string> found, string what)
        {
            string result = null;
            Assert.True(SpinWait.SpinUntil(() => { Thread.Sleep(500); return (result = found()) != null; }, 120000), "timed out waiting for " + what);
            return result;
        }

        [Fact]
        public void TheCliSetsAndGetsAVariableThroughTheAgentsHost()
        {
            WaitFor(() => File.ReadAllText(values).Contains("CLIServerDynamicPort") ? "" : null, "the CLI host's port");
            string cli = Path.Combine(AgentFolder, "RalleZa.Service.CLI.exe");

            Assert.Equal(0, Run("mono", $"\"{cli}\" setvar Foo \"bar baz\"", true).ExitCode);
            Process getvar = Run("mono", $"\"{cli}\" getvar Foo", true);
            Assert.Equal(0, getvar.ExitCode);
            Assert.Equal("bar baz", getvar.StandardOutput.ReadToEnd());
        }
    }
}
