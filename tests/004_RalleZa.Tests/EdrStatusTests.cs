using System;
using System.Collections.Generic;
using System.IO;
using Microsoft.Win32;
using Newtonsoft.Json;
using RalleZa.Common.Logging;
using RalleZa.Service.Configuration;
using RalleZa.Service.Configuration.Tests;
using RalleZa.Types.Integrations.Obvenia.Edr;
using Xunit;

namespace RalleZa.Agent.Tests
{
    /// <summary>
    /// The EDR agent's status as the agent's refresh reads it (its id in the registry, its status
    /// file, the services) and reports it, composed as ServiceRegistrationModule2 composes it.
    /// </summary>
    [Collection("registry")]
    public sealed class EdrStatusTests
    {
        static EdrStatusTests()
        {
            if (Environment.GetEnvironmentVariable("MONO_REGISTRY_PATH") == null)
            {
                Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Path.Combine(Path.GetTempPath(), "rz-registry-" + Guid.NewGuid().ToString("N")));
            }
        }

        [Fact]
        public void TheAgentsStatusFileIsReportedWhileTheIntegrationIsOn()
        {
            GlobalBrandConfig.AddBrandConfig(new TestBrand("RalleZaTests" + Guid.NewGuid().ToString("N")), true);
            string statusFile = Path.Combine(Path.GetTempPath(), "EventMonitor-" + Guid.NewGuid().ToString("N") + ".json");
            RuntimeSettings.ObveniaEdrAgentLocation = statusFile;
            RuntimeSettings.ObveniaEdrAgentFileUpdateInterval = TimeSpan.FromMinutes(10);
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(StringResolver.GetString(-3850318)))
            {
                key.SetValue(StringResolver.GetString(-3850343), "agent-uuid-1");
            }

            var reports = new List<ObveniaEdrAgentDataDto>();
            var statusService = new ObveniaEdrAgentStatusService(new Lazy<ILogger>(() => new NoLogger()));
            DataRefreshJob job = RefreshJob(statusService, reports);
            try
            {
                File.WriteAllText(statusFile, JsonConvert.SerializeObject(new { LastStatusUpdated = DateTime.UtcNow, IsIsolated = true, ObveniaEdrPolicyId = "edr-1", ObveniaEdrPolicyName = "EDR policy" }));
                statusService.SetRunning(false);
                job.InitializeAsync(default).Wait();
                Assert.Empty(reports);

                statusService.SetRunning(true);
                job.InitializeAsync(default).Wait();
                ObveniaEdrAgentDataDto report = Assert.Single(reports);
                Assert.Equal("agent-uuid-1", report.AgentUuid);
                Assert.Equal(IsolationLevel.IsolatedAndAllowLogin, report.IsolationLevel);
                Assert.Equal(InstallationStatus.Installed, report.EdrAgentInstallStatus);
                Assert.Equal("EDR policy", report.ObveniaEdrPolicyName);
                Assert.Equal(InstallationStatus.MissingPolicy, report.AvAgentInstallStatus);

                // A file the agent last updated longer ago than the interval says nothing.
                File.WriteAllText(statusFile, JsonConvert.SerializeObject(new { LastStatusUpdated = DateTime.UtcNow.AddHours(-1), IsIsolated = true }));
                job.InitializeAsync(default).Wait();
                Assert.Equal(IsolationLevel.Unknown, reports[1].IsolationLevel);
                Assert.Equal(InstallationStatus.Unknown, reports[1].EdrAgentInstallStatus);
            }
            finally
            {
                File.Delete(statusFile);
                Registry.LocalMachine.DeleteSubKeyTree(StringResolver.GetString(-3850318), false);
            }
        }

        private static DataRefreshJob RefreshJob(ObveniaEdrAgentStatusService statusService, List<ObveniaEdrAgentDataDto> reports)
        {
            ILogger logger = new NoLogger();
            var settings = new ObveniaEdrSettings();
            var state = new CombinedDataProvider(
                new SystemInfoDataProvider(new RegistryValueReader()),
                new ObveniaEdrJsonFileProvider(settings, new FileSystemAdapter(), logger),
                new ServiceStateDataProvider(new ServiceInventory(), new ProcessInfoSource(), logger));
            var checker = new ObveniaEdrStatusService(new Lazy<ICacheStore>(() => new CacheStore()), new Lazy<RalleZa.Types.Common.Interfaces.IDataProvider<ObveniaEdrState>>(() => state),
                new Lazy<ITimeProvider>(() => new TimeSpanSchedule(settings.GetTimeout())), new Lazy<RalleZa.Service.Configuration.Integration.Obvenia.Edr.IObveniaEdrAgentStatusProvider>(() => statusService),
                new Lazy<IObveniaEdrAgentStatusSetter>(() => statusService));
            return new DataRefreshJob(statusService, new UpdateGate(), new Lazy<RalleZa.Types.Common.Interfaces.IDataProvider<ObveniaEdrState>>(() => state),
                new Lazy<IAcknowledgementSink>(() => new ObveniaEdrStatusReporter(new RecordingClient(reports))), new Lazy<IObveniaEdrAgentChecker>(() => checker), logger);
        }

        private sealed class RecordingClient : IObveniaApiClient
        {
            private readonly List<ObveniaEdrAgentDataDto> reports;

            public RecordingClient(List<ObveniaEdrAgentDataDto> reports)
            {
                this.reports = reports;
            }

            public void OnAgentData(ObveniaEdrAgentDataDto data)
            {
                reports.Add(data);
            }
        }

        private sealed class NoLogger : ILogger
        {
            public void LogDebug(string message) { }
            public void LogDebug(string message, Exception exception) { }
            public void LogTrace(string message) { }
            public void LogTrace(string message, Exception exception) { }
            public void LogInfo(string message) { }
            public void LogInfo(string message, Exception exception) { }
            public void LogWarning(string message) { }
            public void LogWarning(string message, Exception exception) { }
            public void LogError(string message) { }
            public void LogError(string message, Exception e) { }
            public bool IsEnabled(LogLevels logLevel) { return false; }
        }
    }
}
