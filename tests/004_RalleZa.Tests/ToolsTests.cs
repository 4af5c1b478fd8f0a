using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Reflection;
using System.Runtime.Serialization;
using System.Threading;
using Autofac;
using RalleZa;
using RalleZa.CommandHandlers;
using RalleZa.Service.Configuration;
using RalleZa.Service.Configuration.Tests;
using RalleZa.Types;
using Xunit;

/// <summary>
/// The agent's tools from its dispatch: the registry editor's, the file actions' and the file
/// commands' requests run through MonitorService.DispatchRequest to the handlers the service
/// builds, whose answers reach the management server's stand-in (stubs/management-server).
/// </summary>
[Collection("registry")]
public sealed class ToolsTests : IDisposable
{
    private readonly Process server;
    private readonly int port;
    private readonly MonitorService service;
    private readonly string folder = Path.Combine(Path.GetTempPath(), "rz-tools-" + Guid.NewGuid().ToString("N"));

    public ToolsTests()
    {
        RalleZa.Agent.Tests.RegistryEditorTests.UseTemporaryMachineStore();
        // The agent's configuration (its server endpoint) as this process's.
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
        }
        GlobalBrandConfig.AddBrandConfig(new TestBrand("RalleZaTools" + Guid.NewGuid().ToString("N")), true);
        string dir = Path.Combine(Path.GetDirectoryName(typeof(ToolsTests).Assembly.Location), "management-server");
        server = Process.Start(new ProcessStartInfo("python3", $"\"{Path.Combine(dir, "management_server_stub.py")}\" --data \"{Path.Combine(dir, "data.json")}\"")
        {
            UseShellExecute = false,
            RedirectStandardOutput = true
        });
        port = new Uri(server.StandardOutput.ReadLine().Substring("listening ".Length)).Port;
        RuntimeSettings.AccountUsername = "tester";
        RuntimeSettings.AccountPassword = "secret1";
        RuntimeSettings.UseCustomServer = true;
        RuntimeSettings.CustomServerAddress = "127.0.0.1:" + port;
        RuntimeSettings.Secure = false;

        // The service with the handlers its constructor builds: one registry utilities, result
        // forwarder and lock for the registry editor, the file action handler with its checks.
        service = (MonitorService)FormatterServices.GetUninitializedObject(typeof(MonitorService));
        typeof(MonitorService).GetField("instance", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, service);
        var builder = new ContainerBuilder();
        builder.RegisterType<RuntimeSettingsAdapter>().As<IRuntimeSettings>();
        Set("lifetimeScope", builder.Build());
        Set("cancellationSource", new CancellationTokenSource());
        Set("eventLog", new EventLogWriter());
        var utilities = new RegistryUtilities();
        var forwarder = new RegistryResultForwarder();
        var registryLock = new ReaderWriterLockGuard();
        Set("LazyChecker", new Lazy<RegistryReader>(() => new RegistryReader(utilities, forwarder, registryLock)));
        Set("LazyNotifier", new Lazy<RegistryActionHandler>(() => new RegistryActionHandler(utilities, forwarder, registryLock)));
        Set("LazyCounter", new Lazy<RegistrySearcher>(() => new RegistrySearcher(utilities, forwarder, registryLock, 100)));
        Set("LazyPublisher", new Lazy<FileActionHandler>(() => new FileActionHandler(new FileActionValidator(), new FileActionReporter())));
        Directory.CreateDirectory(folder);
    }

    public void Dispose()
    {
        server.Kill();
        server.WaitForExit();
        Directory.Delete(folder, true);
    }

    [Fact]
    public void RegistryEditorRequestsAreAnsweredToTheServer()
    {
        string key = @"HKEY_LOCAL_MACHINE\SOFTWARE\RzTools" + Guid.NewGuid().ToString("N");
        Dispatch(Command.RegistryAction, "create|{\"Action\": \"KeyCreate\", \"KeyPath\": \"" + key.Replace(@"\", @"\\") + "\"}");
        Assert.Contains("\"operationId\": \"create\", \"result\": {\"ErrorCode\": \"OK\"", Received("ReportRegistryActionResult", "create"));
        Dispatch(Command.RegistrySearch, "search|{\"RootKeyPath\": \"Computer\", \"SearchTerm\": \"" + key.Substring(key.LastIndexOf('\\') + 1) + "\", \"SearchInKeys\": true}");
        Assert.Contains(key.Substring(key.LastIndexOf('\\') + 1).ToLowerInvariant(), Received("ReportRegistrySearchResult", "search").ToLowerInvariant());
        Dispatch(Command.RegistryRead, "read|Computer|False|True|True|10|0");
        Assert.Contains("\"KeyPath\": \"Computer\\\\", Received("ReportRegistryReadResult", "read"));
        // A key that is not there: the server hears it was not found.
        Dispatch(Command.RegistryAction, "missing|{\"Action\": \"KeyDelete\", \"KeyPath\": \"" + key.Replace(@"\", @"\\") + "\\\\Missing\"}");
        Assert.Contains("\"operationId\": \"missing\", \"result\": {\"ErrorCode\": \"NotFound\"", Received("ReportRegistryActionResult", "missing"));
    }

    [Fact]
    public void FileActionsAndDeletionFollowTheSettingsTheManagerWrites()
    {
        File.WriteAllText(Path.Combine(folder, "a.txt"), "a");
        Dispatch(Command.FileAction, "copy|{\"ActionType\": \"Copy\", \"SourcePaths\": [\"" + folder + "/a.txt\"], \"TargetPath\": \"" + folder + "\", \"NewNames\": [\"b.txt\"]}|127.0.0.1|7|browser");
        Assert.Contains("\"OperationId\": \"copy\", \"PreCheckSuccess\": \"true\"", Received("ReportFileActionPrecheckStatus", "copy"));
        Dispatch(Command.FileAction, "none|{\"ActionType\": \"Copy\", \"SourcePaths\": [\"" + folder + "/none.txt\"], \"TargetPath\": \"" + folder + "\"}|127.0.0.1|7|browser");
        Assert.Contains("{\"ErrorType\": \"SourcePathNotExisted\", \"OperationId\": \"none\"", Received("ReportFileActionPrecheckStatus", "none"));

        // The manager's setting (FileDeleteEnabled) lets the server delete a file.
        RuntimeSettings.FileBrowsingEnabled = true;
        RuntimeSettings.FileDeleteEnabled = false;
        Dispatch(Command.DeleteFile, Path.Combine(folder, "a.txt"));
        Thread.Sleep(1000);
        Assert.True(File.Exists(Path.Combine(folder, "a.txt")));
        RuntimeSettings.FileDeleteEnabled = true;
        Dispatch(Command.DeleteFile, Path.Combine(folder, "a.txt"));
        for (int i = 0; i < 50 && File.Exists(Path.Combine(folder, "a.txt")); i++)
        {
            Thread.Sleep(200);
        }
        Assert.False(File.Exists(Path.Combine(folder, "a.txt")));
        Assert.True(File.Exists(Path.Combine(folder, "b.txt")));
    }

    private void Dispatch(Command command, string arguments)
    {
        typeof(MonitorService).GetMethod("DispatchRequest", BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { typeof(Request) }, null)
            .Invoke(service, new object[] { new Request(RuntimeSettings.ComputerIdentifier, "1", command, arguments) });
    }

    /// <summary>The calls of one operation that the server's stand-in kept, as JSON, once one names the text.</summary>
    private string Received(string operation, string text)
    {
        using (var client = new WebClient())
        {
            DateTime end = DateTime.UtcNow.AddSeconds(30);
            string calls;
            while (!(calls = client.DownloadString($"http://127.0.0.1:{port}/admin/received/{operation}")).Contains("\"" + text + "\"") && DateTime.UtcNow < end)
            {
                Thread.Sleep(200);
            }
            return calls;
        }
    }

    private void Set(string field, object value)
    {
        typeof(MonitorService).GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(service, value);
    }
}
