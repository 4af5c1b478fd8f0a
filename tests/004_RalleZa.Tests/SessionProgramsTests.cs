using System;
using System.Diagnostics;
using System.IO;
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
        private readonly string settings = Path.Combine(Path.GetTempPath(), "rz-session-" + Guid.NewGuid().ToString("N"));
        private readonly StandInServer server = new StandInServer("management-server", "management_server_stub.py");
        private readonly string values;
        private readonly Process agent;

        public SessionProgramsTests()
        {
            values = AgentProcess.Values(settings);
            agent = AgentProcess.Start(settings, "DebugLog", "secret1", server.Address);
        }

        public void Dispose()
        {
            if (!agent.HasExited)
            {
                agent.Kill();
            }
            server.Dispose();
        }

        /// <summary>Runs the CLI in the agent's settings (as a task script would: MM_ENGINE_PIPENAME set) until it exits.</summary>
        private Process RunCli(string arguments)
        {
            ProcessStartInfo start = AgentProcess.StartInfo(settings, "mono", $"\"{Path.Combine(AgentProcess.Folder, "RalleZa.Service.CLI.exe")}\" {arguments}");
            start.EnvironmentVariables["MM_ENGINE_PIPENAME"] = "engine";
            Process process = Process.Start(start);
            Assert.True(process.WaitForExit(60000));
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

            Process setvar = RunCli("setvar Foo \"bar baz\"");
            Assert.True(setvar.ExitCode == 0, "setvar: " + setvar.StandardOutput.ReadToEnd() + setvar.StandardError.ReadToEnd());
            Process getvar = RunCli("getvar Foo");
            Assert.Equal(0, getvar.ExitCode);
            Assert.Equal("bar baz", getvar.StandardOutput.ReadToEnd());
        }
    }
}
