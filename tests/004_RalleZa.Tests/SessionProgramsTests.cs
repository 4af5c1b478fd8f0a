using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Text.RegularExpressions;
using System.Threading;
using Google.Protobuf;
using Newtonsoft.Json.Linq;
using RalleZa.Service.Configuration.Tests;
using RalleZa.Types.Addons.OSPatch;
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
    [Collection("registry")]
    public sealed class SessionProgramsTests : IDisposable
    {
        private readonly string settings = Path.Combine(Path.GetTempPath(), "rz-session-" + Guid.NewGuid().ToString("N"));
        private readonly StandInServer server = new StandInServer("management-server", "management_server_stub.py", ServerData());
        private readonly string values;
        private readonly Process agent;
        private Process helper;

        public SessionProgramsTests()
        {
            values = AgentProcess.Values(settings);
            agent = AgentProcess.Start(settings, "DebugLog", "secret1", server.Address);
        }

        public void Dispose()
        {
            foreach (Process process in new[] { helper, agent }.Where(p => p != null && !p.HasExited))
            {
                process.Kill();
            }
            server.Dispose();
        }

        /// <summary>
        /// The stand-in's data, with the configuration the server sends on ReloadConfiguration:
        /// user chat on (the agent takes a user's chat message only then), the debug log kept.
        /// </summary>
        private static string ServerData()
        {
            JObject data = JObject.Parse(File.ReadAllText(Path.Combine(AgentProcess.Folder, "management-server", "data.json")));
            data["configuration"] = new JObject { ["EnableUserChat"] = "True", ["DebugLog"] = "True" };
            return data.ToString();
        }

        /// <summary>The tray helper in the agent's settings, as a user's session starts it.</summary>
        internal static Process RunHelper(string settings, string arguments)
        {
            Process process = Process.Start(AgentProcess.StartInfo(settings, "mono", "PCMonitorTask.exe " + arguments));
            process.OutputDataReceived += (sender, e) => { };
            process.ErrorDataReceived += (sender, e) => { };
            process.BeginOutputReadLine();
            process.BeginErrorReadLine();
            return process;
        }

        private string Admin(string path, string body = null)
        {
            return AgentProcess.Admin(server, path, body).ToString();
        }

        /// <summary>The first window whose name is the text, or null.</summary>
        internal static string Window(string name)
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

        internal static string WaitFor(Func<string> found, string what)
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

        [Fact]
        public void TheTrayHelperShowsTheServersChatMessageAndCarriesTheUsersAnswerToTheServer()
        {
            helper = RunHelper(settings, string.Empty);
            string identifier = WaitFor(() => Regex.Match(AgentProcess.Log(), @"User agent (\S+) registered").Groups[1].Value is var id && id.Length > 0 ? id : null, "the helper's registration");
            // The agent takes the commands of its first poll in its restricted mode, which drops chats.
            WaitFor(() => Admin("received").Contains("RegisterOnline") ? "" : null, "the agent's second poll");
            Admin("commands", "{\"command\": \"ReloadConfiguration\", \"arguments\": \"\"}");
            WaitFor(() => Admin("received").Contains("GetPCConfigurationXmlToReload") ? "" : null, "the configuration with user chat on");

            // The separator is a hidden string: its placeholder is 9 characters where the agent
            // skips 14, so the 5 characters after it are not part of the message.
            Admin("commands", "{\"command\": \"ChatMessage\", \"arguments\": \"" + identifier + "#-3878514-----Is the printer on?\"}");
            string send = WaitFor(() => Window("Send"), "the chat window");
            Xdotool($"mousemove --window {send} -- -100 10");
            Xdotool("click 1");
            Xdotool("type --delay 30 \"It is now\"");
            Xdotool("key Return");
            Thread.Sleep(2000);
            Admin("commands", "{\"command\": \"UserChat\", \"arguments\": \"" + identifier + "\"}");
            string chat = WaitFor(() => Admin("received").Contains("SetUserChatDetails") ? Admin("received/SetUserChatDetails") : null, "the chat sent to the server");
            Assert.Contains("Is the printer on?", chat);
            Assert.Contains("It is now", chat);
        }

        [Fact]
        public void TheSupportFormRefusesEmptyFieldsAndSendsTheRequestToTheAgent()
        {
            // Before its first poll the agent has no notification manager to take the request.
            WaitFor(() => Admin("received").Contains("RegisterOnline") ? "" : null, "the agent's second poll");
            helper = RunHelper(settings, "#972454880");
            string send = WaitFor(() => Window("#972455368"), "the support form");

            Xdotool($"mousemove --window {send} 5 5 click 1");
            WaitFor(() => Window("#972452824"), "the refusal");
            Assert.DoesNotContain("LocalServer.UserRequestSupport", AgentProcess.Log());
            Xdotool("key Return");
            // The e-mail check's pattern is a hidden string; its placeholder passes an address
            // that contains it.
            Xdotool($"mousemove --window {Window("#972455797")} 100 8 click 1");
            Xdotool("type --delay 30 \"Ann\tLee\tann#972452531\t555 0100\tThe printer jams\"");
            Xdotool($"mousemove --window {send} 5 5 click 1");
            // The agent queues it as a notification; the queue's type names are hidden strings
            // (NotificationParametersConverter), so it goes no further here.
            WaitFor(() => AgentProcess.Log().Contains("LocalServer.UserRequestSupport") ? "" : null, "the support request at the agent");
        }
    }

    /// <summary>
    /// The agent's reboot prompt in the tray helper: the OS patch add-on's policy from the server
    /// asks for it (prompt behaviour Force, a reboot 20 minutes from now, the prompt from an hour
    /// before), on a machine whose last patch run left a reboot pending. In the collection of the
    /// other tests that start the agent: one agent at a time (fixed local ports).
    /// </summary>
    [Collection("registry")]
    public sealed class RebootPromptFromTheAgentTests : IDisposable
    {
        private readonly string settings = Path.Combine(Path.GetTempPath(), "rz-reboot-" + Guid.NewGuid().ToString("N"));
        private readonly StandInServer server = new StandInServer("management-server", "management_server_stub.py", ServerData());
        private readonly Process agent;
        private readonly Process helper;

        public RebootPromptFromTheAgentTests()
        {
            Directory.CreateDirectory(Path.Combine(settings, "registry", "LocalMachine", "software", "microsoft", "windows", "currentversion", "component based servicing", "rebootpending"));
            // The server grants the OS patch add-on its quota (the stand-in answers every add-on over it).
            AgentProcess.Admin(server, "quota", new JObject { ["addonTypeId"] = 2 }.ToString());
            agent = AgentProcess.Start(settings, "PatchingCanRebootOnSchedule", "secret1", server.Address);
            helper = SessionProgramsTests.RunHelper(settings, string.Empty);
        }

        public void Dispose()
        {
            foreach (Process process in new[] { helper, agent }.Where(p => !p.HasExited))
            {
                process.Kill();
            }
            server.Dispose();
        }

        private static string ServerData()
        {
            var general = new General
            {
                PromptBehavior = General.Types.PromptBehavior.Force,
                RebootSchedule = new Schedule { Frequency = 1, StartDate = (long)(DateTime.Now.AddMinutes(20) - new DateTime(1970, 1, 1)).TotalSeconds },
                RebootPromptHoursBeforeReboot = 1
            };
            JObject data = JObject.Parse(File.ReadAllText(Path.Combine(AgentProcess.Folder, "management-server", "data.json")));
            data["addons"]["settings"]["2"]["Settings"] = Convert.ToBase64String(new Policy { General = general, Type = PatchPolicyType.ThirdpartytAgentOnly }.ToByteArray());
            return data.ToString();
        }

        [Fact]
        public void ThePolicysRebootPromptShowsInTheTrayHelper()
        {
            // The title is a resource label and the product name (a hidden string).
            SessionProgramsTests.WaitFor(() => SessionProgramsTests.Window("AnErrorOccured - .*"), "the reboot prompt");
        }
    }
}
