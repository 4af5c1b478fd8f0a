using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Text.RegularExpressions;
using System.Threading;
using RalleZa.Service.Configuration.Tests;
using Xunit;

namespace PCMonitorSrv.Tests
{
    /// <summary>
    /// The programs that talk to the running agent, started as users start them beside it: the
    /// CLI (RalleZa.Service.CLI.exe) against the agent's CLI host. The agent runs under
    /// mono-service against the management-server stand-in, in settings of its own.
    /// </summary>
    public sealed class SessionProgramsTests : IDisposable
    {
        private static readonly string AgentFolder = Path.GetDirectoryName(typeof(MonitorService).Assembly.Location);
        private readonly string registry = Path.Combine(Path.GetTempPath(), "rz-session-" + Guid.NewGuid().ToString("N"));
        private readonly StandInServer server = new StandInServer("management-server", "management_server_stub.py");
        private readonly string values;
        private readonly Process agent;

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
            foreach (Process process in new[] { agent }.Where(p => !p.HasExited))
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

        private static string Listening(string port)
        {
            try
            {
                using (new TcpClient("127.0.0.1", int.Parse(port)))
                {
                    return port;
                }
            }
            catch (Exception)
            {
                return null;
            }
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
            // The agent keeps the host's port in its settings just before it opens the host.
            WaitFor(() => Listening(Regex.Match(File.ReadAllText(values), "CLIServerDynamicPort\"[^>]*>(\\d+)<").Groups[1].Value), "the CLI host");
            string cli = Path.Combine(AgentFolder, "RalleZa.Service.CLI.exe");

            Assert.Equal(0, Run("mono", $"\"{cli}\" setvar Foo \"bar baz\"", true).ExitCode);
            Process getvar = Run("mono", $"\"{cli}\" getvar Foo", true);
            Assert.Equal(0, getvar.ExitCode);
            Assert.Equal("bar baz", getvar.StandardOutput.ReadToEnd());
        }
    }
}
