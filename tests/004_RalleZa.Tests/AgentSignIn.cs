using System;
using System.IO;
using System.Reflection;
using RalleZa.Service.Configuration;

/// <summary>
/// The agent as its start leaves it, in the test process: the agent's configuration file (its
/// server endpoint) is the process's, read again at its next use, and the agent is signed in with
/// an account at the server's stand-in.
/// </summary>
internal static class AgentSignIn
{
    public static void At(string serverAddress)
    {
        object setup = typeof(AppDomain).GetProperty("SetupInformationNoCopy", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(AppDomain.CurrentDomain);
        ((AppDomainSetup)setup).ConfigurationFile = Path.Combine(Path.GetDirectoryName(typeof(MonitorService).Assembly.Location), "PCMonitorSrv.exe.config");
        object configuration = typeof(System.Configuration.ConfigurationManager).GetField("configSystem", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
        configuration.GetType().GetField("cfg", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(configuration, null);
        try
        {
            new RalleZa.Service.ServerService.ServerClient().Abort();
        }
        catch (ReflectionTypeLoadException)
        {
            // Mono's WCF finds the endpoint's contract by scanning the loaded assemblies; one of the
            // test host's fails to list its types the first time.
        }
        RuntimeSettings.AccountUsername = "tester";
        RuntimeSettings.AccountPassword = "secret1";
        RuntimeSettings.UseCustomServer = true;
        RuntimeSettings.CustomServerAddress = serverAddress;
        RuntimeSettings.Secure = false;
    }
}
