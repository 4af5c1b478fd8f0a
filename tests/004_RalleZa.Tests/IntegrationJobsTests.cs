using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Security;
using System.Reflection;
using System.Runtime.Serialization;
using System.Security.Cryptography.X509Certificates;
using System.Threading;
using RalleZa;
using RalleZa.CloudManagement.Azure;
using RalleZa.Service.Configuration;
using RalleZa.Service.Configuration.Management.SecurityCenter;
using RalleZa.Service.Configuration.Tests;
using RalleZa.Types;
using RalleZa.WSB;
using Xunit;

/// <summary>
/// The integration jobs of the agent from its dispatch: a server command runs through
/// MonitorService.DispatchRequest and the family's manager against the family's stand-in, and the
/// reply reaches the management server's stand-in (stubs/management-server), as do the
/// notifications the managers' events raise.
/// </summary>
public class IntegrationJobsTests : IDisposable
{
    private readonly StandInServer server;
    private readonly int port;
    private readonly MonitorService service;

    public IntegrationJobsTests()
    {
        if (Environment.GetEnvironmentVariable("MONO_REGISTRY_PATH") == null)
        {
            Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Path.Combine(Path.GetTempPath(), "rz-registry-" + Guid.NewGuid().ToString("N")));
        }
        GlobalBrandConfig.AddBrandConfig(new TestBrand("RalleZaIntegrations" + Guid.NewGuid().ToString("N")), true);
        server = new StandInServer("management-server", "management_server_stub.py");
        port = server.Port;

        // The agent as its start leaves it: signed in with an account at the server (its stand-in).
        AgentSignIn.At(server.Address);
        service = (MonitorService)FormatterServices.GetUninitializedObject(typeof(MonitorService));
        typeof(MonitorService).GetField("instance", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, service);
        Set("cancellationSource", new CancellationTokenSource());
        Set("eventLog", new EventLogWriter());
        Set("requestManager", new CommunicationRequestManager(new RuntimeSettingsAdapter(), null, CancellationToken.None));
        Invoke("CreateNotificationManager", "integration-test");
    }

    public void Dispose()
    {
        server.Dispose();
    }

    [Fact]
    public void SecurityCenterReport()
    {
        WindowsSecurityCenter.SetEntries(new[]
        {
            new SecurityCenterEntry { Kind = SecurityCenterEntryKind.Antivirus, DisplayName = "Test Antivirus", ProductState = 0x61110 },
            new SecurityCenterEntry { Kind = SecurityCenterEntryKind.Firewall, DisplayName = "Test Firewall", ProductState = 0x40000 }
        });
        Dispatch(Command.Security);
        Assert.Contains("Enabled; Outdated", Received("SetSecurity"));
    }

    [Fact]
    public void WindowsServerBackupCommands()
    {
        WindowsServerBackup.Data = new WindowsServerBackupData
        {
            Installed = true,
            Jobs = { new BackupJobRecord { JobType = "Backup", JobState = "Completed", StartTime = DateTime.Now.AddHours(-2), EndTime = DateTime.Now.AddHours(-1) } }
        };
        Dispatch(Command.WindowsBackupOverview);
        Assert.Contains("\"BackupJobCount\": \"1\"", Received("SetWindowsBackupOverview"));
        Dispatch(Command.WindowsBackupJobs);
        Assert.Contains("Completed", Received("SetWindowsBackupJobs"));
    }

    [Fact]
    public void AzureCommands()
    {
        using (var azure = new StandInServer("azure-management", "azure_management_stub.py"))
        {
            // The stand-in's certificate is self-signed: trusted here as a machine running the agent
            // against it trusts it (the agent trusts what the machine trusts).
            string dir = Path.Combine(Path.GetDirectoryName(typeof(IntegrationJobsTests).Assembly.Location), "azure-management");
            string stub = new X509Certificate2(Path.Combine(dir, "server.pem")).GetCertHashString();
            ServicePointManager.ServerCertificateValidationCallback = (sender, certificate, chain, errors) =>
                errors == SslPolicyErrors.None || (certificate != null && certificate.GetCertHashString() == stub);
            var settings = new AzureSettings();
            settings.SetClientCertificateFromBytes(File.ReadAllBytes(Path.Combine(dir, "client.pfx")), "test");
            RuntimeSettings.AzureSubscriptions = new List<AzureSubscriptionSettings>
            {
                new AzureSubscriptionSettings { Name = "Production", SubscriptionId = "11111111-2222-3333-4444-555555555555", Certificate = settings.GetClientCertificateBytes("CERTIFICATE_PASSWORD") }
            };
            RuntimeSettings.AzureServiceUrl = "https://" + azure.Address;
            Dispatch(Command.AzureVirtualMachineInstances, "11111111-2222-3333-4444-555555555555");
            Assert.Contains("web-vm1", Received("SetAzureVirtualMachinesInstances"));
        }
    }

    [Fact]
    public void AmazonCommandsAndAlarmNotification()
    {
        using (var amazon = new StandInServer("amazon", "amazon_stub.py"))
        {
            Environment.SetEnvironmentVariable("AWS_ENDPOINT_URL", "http://" + amazon.Address);
            RuntimeSettings.AmazonAccessKeyID = "AKIDEXAMPLE";
            RuntimeSettings.AmazonSecretAccessKey = "secret";
            Installed(ServerModuleType.Amazon);
            Dispatch(Command.AmazonVirtualMachineInstances, "eu-west-1");
            Assert.Contains("\"Name\": \"web-01\", \"Status\": \"Running\"", Received("SetAmazonVirtualMachinesInstances"));

            // The upkeep's alarm check: the alarm newly in alarm state becomes a notification.
            RuntimeSettings.MonitorAmazon = true;
            RuntimeSettings.SendNotificationOnAmazonAlarmsTriggered = true;
            Invoke("ApplyAmazonSettings");
            Assert.Contains("AMAZON_ALARMS_TRIGGERED", Received("SendNotification"));
        }
    }

    [Fact]
    public void StorageCraftJobsAndFailedBackupNotification()
    {
        StorageCraftService.BackupService.Load(new StorageCraftService.ServiceData
        {
            Version = "5.2.7",
            License = new StorageCraftService.ProductLicense { ProductName = "ShadowProtect", Activated = true, ExpirationDate = DateTime.Today.AddYears(1) },
            Jobs = { new StorageCraftService.BackupJob { Id = "job-1", Name = "System volume", RunSeconds = 0.5, FailWith = "The destination is not reachable." } },
            History = { Run("run-a"), Run("run-b"), Run("run-c") }
        });
        RuntimeSettings.MonitorStorageCraft = true;
        RuntimeSettings.SendNotificationOnStorageCraftFailedBackups = true;
        Installed(ServerModuleType.StorageCraft);
        Dispatch(Command.StorageCraftBackupJobs);
        Assert.Contains("System volume", Received("SetStorageCraftBackupJobs"));
        // The next page after the last entry the server has (newest first): only the older run.
        Dispatch(Command.StorageCraftBackupHistory, "job-1@@@@run-b");
        string history = Received("SetStorageCraftBackupHistory");
        Assert.Contains("run-a", history);
        Assert.DoesNotContain("run-c", history);
        Dispatch(Command.StorageCraftTask, "job-1");
        Thread.Sleep(1500);
        // The manager's check (each minute) finds the failed run.
        RunCheck("storageCraftManager", "Check");
        Assert.Contains("STORAGECRAFT_FAILED_BACKUPS", Received("SendNotification"));
    }

    [Fact]
    public void WsusSynchronizationAndItsNotification()
    {
        UpdateServices.UpdateServer.Load(new UpdateServices.UpdateServerData
        {
            Name = "WSUS1",
            UpstreamUpdates = { new UpdateServices.Update { Id = "u-2", Title = "2026-12 Update", ReleaseDate = DateTime.Today } },
            SynchronizationSeconds = 0.5
        });
        RuntimeSettings.MonitorWSUS = true;
        RuntimeSettings.SendNotificationOnWSUSSynchronization = true;
        Installed(ServerModuleType.WSUS);
        Dispatch(Command.WsusSynchronize);
        Assert.Contains("\"NewUpdates\": \"1\"", Received("SetWSUSSynchronizationFinished"));
        RunCheck("wsusManager", "CheckSynchronizations");
        Assert.Contains("WSUS_SYNCHRONIZATION_FINISHED", Received("SendNotification"));
    }

    [Theory]
    [InlineData("exchange-shell", "exchange_shell_stub.py", Command.ExchangeServers, null, "SetExchangeServers", "EX2")]
    [InlineData("operations-manager", "operations_manager_stub.py", Command.ScomOverview, null, "SetSCOMOverview", "\"MonitoredObjects\": \"3\"")]
    [InlineData("antivirus-console", "antivirus_console_stub.py", Command.EraClients, "0|10", "SetERAClients", "PC-002")]
    [InlineData("sql-server", "sql_server_stub.py", Command.SqlServerDatabases, null, "SetSqlServerDatabases", "Sales")]
    public void ServerProductCommandsReachTheServer(string folder, string script, Command command, string arguments, string operation, string expected)
    {
        using (var host = new StandInServer(folder, script))
        {
            // The settings the manager saves for each product, with the stand-in's accounts.
            RuntimeSettings.MonitorExchange = true;
            RuntimeSettings.ExchangeServerVersion = ExchangeServerVersion.Ex2013;
            RuntimeSettings.ExchangeServerName = host.Address;
            RuntimeSettings.ExchangeServerUsername = @"CONTOSO\exadmin";
            RuntimeSettings.ExchangeServerPassword = "Exchange-Test-1";
            RuntimeSettings.SCOMServerName = host.Address;
            RuntimeSettings.SCOMDomain = "CONTOSO";
            RuntimeSettings.SCOMUsername = "scomadmin";
            RuntimeSettings.SCOMPassword = "Scom-Test-1";
            RuntimeSettings.MonitorERA = true;
            RuntimeSettings.ERAServerName = "127.0.0.1";
            RuntimeSettings.ERAPort = host.Port;
            RuntimeSettings.ERAUsername = "eraadmin";
            RuntimeSettings.ERAPassword = "Era-Test-1";
            RuntimeSettings.SqlServerServerName = "127.0.0.1," + host.Port;
            RuntimeSettings.SqlServerUsername = "monitor";
            RuntimeSettings.SqlServerPassword = "Sql-Test-1";
            Installed(ServerModuleType.ERA);
            Installed(ServerModuleType.SQLServer);
            Dispatch(command, arguments);
            Assert.Contains(expected, Received(operation));
        }
    }

    /// <summary>A finished run of job-1 in the StorageCraft service's history.</summary>
    private static StorageCraftService.BackupRun Run(string id)
    {
        return new StorageCraftService.BackupRun { Id = id, JobId = "job-1", StartTime = DateTime.Today, EndTime = DateTime.Today, State = "Succeeded" };
    }

    /// <summary>Runs the check that a manager of the service runs on its timer.</summary>
    private void RunCheck(string managerField, string check)
    {
        object manager = typeof(MonitorService).GetField(managerField, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(service);
        manager.GetType().GetMethod(check, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(manager, new object[] { null });
    }

    /// <summary>The server module as the module downloader leaves it installed.</summary>
    private void Installed(ServerModuleType type)
    {
        Directory.CreateDirectory(LegacyModuleChecks.GetServerModuleConfigurations().Find(module => module.Type == type).InstallationPath);
        var installed = new List<InstalledServerModule>(RuntimeSettings.InstalledServerModules) { new InstalledServerModule { Name = type.Name, Version = 1 } };
        RuntimeSettings.InstalledServerModules = installed;
    }

    private void Dispatch(Command command, string arguments = null)
    {
        Invoke("DispatchRequest", new Request(RuntimeSettings.ComputerIdentifier, "1", command, arguments));
    }

    /// <summary>The calls of one operation that the server's stand-in kept, as JSON; waits for the first.</summary>
    private string Received(string operation)
    {
        using (var client = new WebClient())
        {
            DateTime end = DateTime.UtcNow.AddSeconds(30);
            string calls;
            while ((calls = client.DownloadString($"http://127.0.0.1:{port}/admin/received/{operation}")) == "[]" && DateTime.UtcNow < end)
            {
                Thread.Sleep(200);
            }
            return calls == "[]" ? "none; the calls: " + client.DownloadString($"http://127.0.0.1:{port}/admin/received") : calls;
        }
    }

    private object Invoke(string method, params object[] arguments)
    {
        foreach (MethodInfo candidate in typeof(MonitorService).GetMethods(BindingFlags.Instance | BindingFlags.NonPublic))
        {
            if (candidate.Name == method && candidate.GetParameters().Length == arguments.Length
                && (arguments.Length == 0 || candidate.GetParameters()[0].ParameterType.IsInstanceOfType(arguments[0])))
            {
                return candidate.Invoke(service, arguments);
            }
        }
        throw new MissingMethodException(method);
    }

    private void Set(string field, object value)
    {
        typeof(MonitorService).GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(service, value);
    }
}
