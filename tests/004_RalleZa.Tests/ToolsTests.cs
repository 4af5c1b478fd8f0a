using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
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
    private readonly StandInServer server;
    private readonly int port;
    private readonly MonitorService service;
    private readonly string folder = Path.Combine(Path.GetTempPath(), "rz-tools-" + Guid.NewGuid().ToString("N"));

    public ToolsTests()
    {
        RalleZa.Agent.Tests.RegistryEditorTests.UseTemporaryMachineStore();
        GlobalBrandConfig.AddBrandConfig(new TestBrand("RalleZaTools" + Guid.NewGuid().ToString("N")), true);
        server = new StandInServer("management-server", "management_server_stub.py");
        port = server.Port;
        AgentSignIn.At(server.Address);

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
        Set("requestManager", new CommunicationRequestManager(new RuntimeSettingsAdapter(), null, CancellationToken.None));
        Set("LazyScanner", new Lazy<FileTransferManager>(() => new FileTransferManager(new FileTransferEventReporter())));
        Directory.CreateDirectory(folder);
    }

    public void Dispose()
    {
        server.Dispose();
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

    [Fact]
    public void FileTransfersGoThroughTheRelayAndAFailedOneIsReported()
    {
        string dir = Path.Combine(Path.GetDirectoryName(typeof(ToolsTests).Assembly.Location), "file-transfer-relay");
        using (Process relay = Process.Start(new ProcessStartInfo("python3", $"\"{Path.Combine(dir, "relay_stub.py")}\" --port 0") { UseShellExecute = false, RedirectStandardOutput = true }))
        using (var client = new WebClient())
        {
            try
            {
                string url = relay.StandardOutput.ReadLine().Substring("listening ".Length).TrimEnd('/');
                client.UploadString(url + "/admin/t/in", "PUT", "from the browser");
                File.WriteAllText(Path.Combine(folder, "a.txt"), "to the browser");
                string tail = "|127.0.0.1|7|browser";
                Dispatch(Command.FileTransfer, $"Download|{url}/t/in|key-in|1|{folder}/in/got.txt|{folder}" + tail);
                Dispatch(Command.FileTransfer, $"Upload|{url}/t/out|key-out|1|{folder}/a.txt|" + tail);
                Dispatch(Command.FileTransfer, $"Upload|{url}/t/none|key-none|1|{folder}/none.txt|" + tail);
                Assert.Contains("\"EventType\": \"Failed\", \"OperationType\": \"Download\", \"Paths\": {\"string\": \"" + folder + "/none.txt\"}", Received("ReportFileTransferEvent", "Failed"));
                string transfers = null;
                // The download and the upload run side by side: wait for both.
                for (int i = 0; i < 50 && (!(transfers = client.DownloadString(url + "/admin/transfers")).Contains("/t/out\": {\"name\": \"a.txt\"") || !File.Exists(Path.Combine(folder, "in", "got.txt"))); i++)
                {
                    Thread.Sleep(200);
                }
                Assert.Contains("\"/t/out\": {\"name\": \"a.txt\", \"size\": 14}", transfers);
                Assert.Equal("from the browser", File.ReadAllText(Path.Combine(folder, "in", "got.txt")));
            }
            finally
            {
                relay.Kill();
            }
        }
    }

    [Fact]
    public void PluginPagesAndInputsReachTheLoadedPlugin()
    {
        var plugin = new PluginInfo { Name = "Tools", ClassName = typeof(ToolsPlugin).FullName, FileName = typeof(ToolsPlugin).Assembly.Location };
        Assert.True((bool)Invoke("LoadPluginFromInfo", plugin));
        // A plug-in file that is not there is not loaded.
        Assert.False((bool)Invoke("LoadPluginFromInfo", new PluginInfo { Name = "None", ClassName = "None.Plugin", FileName = Path.Combine(folder, "none.dll") }));

        // The hidden separator is 14 characters where the agent reads the arguments.
        string separator = StringResolver.GetString(-3878514).PadRight(14, '.');
        Dispatch(Command.PluginTextBoxInput, plugin.ClassName + separator + "text" + separator + "from the server");
        Dispatch(Command.PluginPage, plugin.ClassName + separator + "1");
        Assert.Contains("from the server", Received("SetPluginPageDetails", "1"));
    }

    [Fact]
    public void UpdateInstallsTheUpdaterOfAPackageWhoseChecksumMatches()
    {
        string package = Path.Combine(folder, "update.zip"), updater = Path.Combine(Path.GetDirectoryName(typeof(MonitorService).Assembly.Location), "AgentSelfUpdate.exe");
        using (var zip = new Ionic.Zip.ZipFile())
        {
            zip.AddEntry("AgentSelfUpdate.exe", "the new updater");
            zip.Save(package);
        }
        string md5 = BitConverter.ToString(System.Security.Cryptography.MD5.Create().ComputeHash(File.ReadAllBytes(package))).Replace("-", "").ToLowerInvariant();
        try
        {
            // The server's update check answers the package and its checksum; a package that does
            // not match its checksum is not installed.
            foreach (string checksum in new[] { "0" + md5.Substring(1), md5 })
            {
                var data = Newtonsoft.Json.Linq.JObject.Parse(File.ReadAllText(Path.Combine(Path.GetDirectoryName(typeof(ToolsTests).Assembly.Location), "management-server", "data.json")));
                data["update"] = Newtonsoft.Json.Linq.JObject.FromObject(new { UpdateUrl = new Uri(package).AbsoluteUri, UpdateMD5 = checksum, UpdateVersion = 1 });
                using (var updateServer = new StandInServer("management-server", "management_server_stub.py", data.ToString()))
                {
                    RuntimeSettings.CustomServerAddress = updateServer.Address;
                    Dispatch(Command.Update, null);
                    // The update timer connects to the server itself when the package was not installed.
                    RuntimeSettings.AutoUpdate = true;
                    if (checksum != md5)
                        Assert.False((bool)typeof(MonitorService).GetMethod("TryAutoUpdate", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(service, null));
                }
                Assert.Equal(checksum == md5, File.Exists(updater));
            }
            Assert.Equal("the new updater", File.ReadAllText(updater));
        }
        finally
        {
            File.Delete(updater);
        }
    }

    [Fact]
    public void AnArchiveSavedBackToItsOwnFileKeepsEveryEntry()
    {
        string path = Path.Combine(folder, "archive.zip");
        using (var archive = new SecureZipArchive(null))
        {
            archive.AddBytesEntry("one", new byte[] { 1 });
            archive.SaveArchive(path);
            archive.AddBytesEntry("two", new byte[] { 2 });
            archive.SaveArchive(path);
        }
        using (var archive = new SecureZipArchive(path))
        {
            archive.AddBytesEntry("three", new byte[] { 3 });
            archive.SaveArchive(path);
        }
        using (var archive = new SecureZipArchive(path))
        {
            Assert.Equal(new byte[] { 1 }, archive.ReadEntryBytes("one"));
            Assert.Equal(new byte[] { 2 }, archive.ReadEntryBytes("two"));
            Assert.Equal(new byte[] { 3 }, archive.ReadEntryBytes("three"));
        }
    }

    [Fact]
    public void TheFipsProxyHostStoppedBeforeAnInitializeListensAgain()
    {
        RuntimeSettings.AgentCommunicationData = new AgentCommunicationData { IsFipsCompliantEnabled = true };
        var host = new FipsProxyService(() => null, CancellationToken.None);
        host.Start();
        host.Stop();
        // A proxy settings change re-initializes the host, which stops it again first.
        host.Initialize();
        using (var client = new TcpClient())
        {
            client.Connect(IPAddress.Loopback, (int)typeof(FipsProxyService).GetField("tcpListenerPort", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(host));
        }
        host.Dispose();
    }

    [Fact]
    public void AdHocScriptsRunTheServersScriptAndSendItsOutput()
    {
        var data = Newtonsoft.Json.Linq.JObject.Parse(File.ReadAllText(Path.Combine(Path.GetDirectoryName(typeof(ToolsTests).Assembly.Location), "management-server", "data.json")));
        data["adHocScripts"] = Newtonsoft.Json.Linq.JObject.Parse("{\"script-1\": {\"Contents\": {\"Text\": \"echo ad hoc $((6*7))\", \"Type\": {\"Id\": 1, \"Name\": \"Batch\"}}}}");
        using (var scriptServer = new StandInServer("management-server", "management_server_stub.py", data.ToString()))
        {
            RuntimeSettings.CustomServerAddress = scriptServer.Address;
            RuntimeSettings.DisplayScripts = true;
            Set("runtimeSettings", new RuntimeSettingsAdapter());
            // A script the server does not know is not run.
            Dispatch(Command.StartAdHocScript, "{\"ScriptUUID\": \"script-2\", \"AccountId\": 7, \"ExecutionId\": \"run-2\"}");
            Dispatch(Command.StartAdHocScript, "{\"ScriptUUID\": \"script-1\", \"AccountId\": 7, \"ExecutionId\": \"run-1\"}");
            using (var client = new WebClient())
            {
                string results = "";
                for (int i = 0; i < 100 && !results.Contains("ad hoc 42"); i++)
                {
                    Thread.Sleep(200);
                    results = client.DownloadString($"http://{scriptServer.Address}/admin/received/SetAutomationAdHocExecutionResult");
                }
                Assert.Contains("\"ExecutionId\": \"run-1\"", results);
                Assert.Contains("\"ScriptExitCode\": \"0\", \"ScriptOutput\": \"ad hoc 42\"", results);
                Assert.DoesNotContain("run-2", results);
            }
        }
    }

    [Fact]
    public void DiagnosticLogsPackAFileNamedByBothListsAndSendIt()
    {
        // A file that both the include list (its extension) and the pattern list name.
        string file = Path.Combine(RuntimeSettings.StartPath, Guid.NewGuid().ToString("N") + ".rzbundle");
        File.WriteAllText(file, "agent log");
        string working = RuntimeSettings.WorkingPath;
        Directory.CreateDirectory(working);
        try
        {
            Set("archiveBuilder", new SupportBundleBuilder(new IIdentifierFormatter[0]));
            Invoke("SendDiagnosticLogs", new Request(RuntimeSettings.ComputerIdentifier, "1", Command.FileTransfer, "100000|bundle-1|.rzbundle||*.rzbundle|5|5|50"));
            Assert.Contains("bundle-1", Received("SendDiagnosticLogsPackage", "bundle-1"));
        }
        finally
        {
            File.Delete(file);
            Directory.Delete(working, true);
        }
    }

    /// <summary>A plug-in whose page shows the last text the server put in.</summary>
    public sealed class ToolsPlugin : RalleZa.Client.ClientPlugin
    {
        private volatile string text = "";

        public override void TextInputValueChanged(string inputId, string inputValue) => text = inputValue;

        public override RalleZa.Client.Groups GetPageDetails(int pageId)
        {
            SpinWait.SpinUntil(() => text.Length > 0, 5000);
            var group = new RalleZa.Client.Group("Page " + pageId);
            group.Items.Add(new RalleZa.Client.TextInputItem("text", text, null, text));
            var groups = new RalleZa.Client.Groups();
            groups.Add(group);
            return groups;
        }
    }

    private object Invoke(string method, params object[] arguments)
    {
        return typeof(MonitorService).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(service, arguments);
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
