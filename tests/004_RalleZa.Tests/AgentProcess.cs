using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;
using Newtonsoft.Json.Linq;
using RalleZa.Service.Configuration.Tests;
using Xunit;

/// <summary>
/// The agent as users start it (mono-service with -username/-password/-server), in settings of its
/// own under a folder (Mono's registry and the event log), with one value of its settings on from
/// the start (DebugLog: its log file beside the program tells what it did).
/// </summary>
internal static class AgentProcess
{
    public static readonly string Folder = Path.GetDirectoryName(typeof(MonitorService).Assembly.Location);

    /// <summary>The file that holds the agent's settings values.</summary>
    public static string Values(string settings)
    {
        return Path.Combine(settings, "registry", "LocalMachine", "software", StringResolver.GetString(-3808342), "pcmonitor", "values.xml");
    }

    /// <summary>A program run from the agent's folder in the agent's settings.</summary>
    public static ProcessStartInfo StartInfo(string settings, string program, string arguments)
    {
        var start = new ProcessStartInfo(program, arguments) { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true, WorkingDirectory = Folder };
        start.EnvironmentVariables["MONO_REGISTRY_PATH"] = Path.Combine(settings, "registry");
        start.EnvironmentVariables["MONO_EVENTLOG_TYPE"] = "local:" + Path.Combine(settings, "eventlog");
        return start;
    }

    public static Process Start(string settings, string value, string password, string serverAddress)
    {
        return Start(settings, new[] { value }, password, serverAddress, new Dictionary<string, string>());
    }

    /// <summary>The agent with these values of its settings on and these variables in its environment.</summary>
    public static Process Start(string settings, string[] values, string password, string serverAddress, IDictionary<string, string> environment)
    {
        Directory.CreateDirectory(Path.GetDirectoryName(Values(settings)));
        File.WriteAllText(Values(settings), "<values>\n" + string.Concat(values.Select(value => "<value name=\"" + value + "\"\ntype=\"string\">True</value>\n")) + "</values>\n");
        File.Delete(Path.Combine(Folder, "PCMonitorSRV.log"));
        // The OS patch add-on's settings that an earlier agent beside the tests saved (its policy) are not this start's.
        File.Delete(Path.Combine(Folder, Path.GetFileName(new AddonPathResolver().GetAddonDisplayName(RalleZa.Types.Addons.AddonType.OS_PATCH))));
        ProcessStartInfo start = StartInfo(settings, "mono-service", $"--no-daemon -l:{settings}/agent.lock -d:{Folder} PCMonitorSrv.exe -username=tester -password={password} -server={serverAddress}");
        foreach (KeyValuePair<string, string> variable in environment)
        {
            start.EnvironmentVariables[variable.Key] = variable.Value;
        }
        Process agent = Process.Start(start);
        agent.OutputDataReceived += (sender, e) => { };
        agent.ErrorDataReceived += (sender, e) => { };
        agent.BeginOutputReadLine();
        agent.BeginErrorReadLine();
        return agent;
    }

    /// <summary>The agent's log file beside the program; empty before the agent wrote one.</summary>
    public static string Log()
    {
        try
        {
            using (var reader = new StreamReader(new FileStream(Path.Combine(Folder, "PCMonitorSRV.log"), FileMode.Open, FileAccess.Read, FileShare.ReadWrite)))
            {
                return reader.ReadToEnd();
            }
        }
        catch (FileNotFoundException)
        {
            return string.Empty;
        }
    }

    /// <summary>Waits, looking each half second, until the condition holds; fails the test after the time given.</summary>
    public static void WaitFor(Func<bool> condition, string what, int milliseconds = 120000)
    {
        Assert.True(SpinWait.SpinUntil(() => { Thread.Sleep(500); return condition(); }, milliseconds), "timed out waiting for " + what);
    }

    /// <summary>The management-server stand-in's admin interface: what it holds (GET), or a command queued (POST).</summary>
    public static JToken Admin(StandInServer server, string path, string body = null)
    {
        using (var client = new WebClient())
        {
            string url = "http://" + server.Address + "/admin/" + path;
            return JToken.Parse(body == null ? client.DownloadString(url) : client.UploadString(url, body));
        }
    }
}
