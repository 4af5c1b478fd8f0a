using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using Microsoft.Win32;
using RalleZa.Common.Scheduling;
using RalleZa.Service.Configuration;
using RalleZa.Service.Configuration.Communication;
using RalleZa.Service.Configuration.Interfaces;
using RalleZa.Service.Configuration.Models;
using RalleZa.Service.Configuration.Tests;
using RalleZa.Types;
using RalleZa.Types.Addons.OSPatch;
using RalleZa.Types.Addons.OSPatch.WindowsUpdates;
using Xunit;
using Rule = RalleZa.Types.Addons.OSPatch.Rule;

namespace RalleZa.Agent.Tests
{
    /// <summary>
    /// The OS patch add-on's rule matching, its Windows Update policy written to the registry
    /// (Mono's file-backed registry, the machine hive in a temporary folder), its patch history and
    /// its schedule.
    /// </summary>
    [Collection("registry")]
    public sealed class OsPatchTests
    {
        static OsPatchTests()
        {
            if (Environment.GetEnvironmentVariable("MONO_REGISTRY_PATH") == null)
            {
                Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Path.Combine(Path.GetTempPath(), "rz-registry-" + Guid.NewGuid().ToString("N")));
            }
        }

        [Fact]
        public void RulesOfThePolicyThenOfTheGlobalPolicyDecideEachUpdate()
        {
            var policy = new Policy();
            policy.Rules.Add(new Rule { Field = Rule.Types.Field.Severity, Severity = Rule.Types.Severity.High, Action = Rule.Types.Action.Allow });
            policy.Rules.Add(new Rule { Field = Rule.Types.Field.Title, Operator = Rule.Types.Operator.DoesntContain, Contains = "Cumulative", Action = Rule.Types.Action.Block });
            policy.Rules.Add(new Rule { Field = Rule.Types.Field.CvssScore, Operator = Rule.Types.Operator.GreaterThan, Contains = "7", Action = Rule.Types.Action.Allow });
            var global = new GlobalPolicy();
            global.Rules.Add(new Rule { Field = Rule.Types.Field.Category, Category = "Windows11", Action = Rule.Types.Action.Allow });
            global.Rules.Add(new Rule { Field = Rule.Types.Field.DaysSinceRelease, Operator = Rule.Types.Operator.GreaterThan, DaysSinceRelease = 30, Action = Rule.Types.Action.Block });

            var updates = new List<WUUpdate>
            {
                Update("critical", "Cumulative Update", WUUpdateSeverity.Critical, "Security Updates", 1),
                Update("no-cumulative", "Defender definitions", WUUpdateSeverity.Moderate, "Definition Updates", 1),
                Update("scored", "Cumulative Update for .NET", WUUpdateSeverity.Moderate, "Updates", 1, "5011"),
                Update("windows11", "Cumulative Update for Windows 11", WUUpdateSeverity.Low, "Windows 11", 1),
                Update("old", "Cumulative Update old", WUUpdateSeverity.Low, "Updates", 40),
                Update("none", "Cumulative Update new", WUUpdateSeverity.Low, "Updates", 2)
            };
            var cves = new[] { new KbArticleCVEInfo { KbArticle = 5011, Cves = new[] { "CVE-2024-1" }, CvssScore = 8.1 } };
            var evaluator = new UpdateEvaluator(() => RequestManagerAnswering(cves));

            Dictionary<string, UpdateEvaluationResult> results = evaluator.Evaluate(global, policy, updates).ToDictionary(r => r.UpdateId);

            Assert.Equal(ApprovalStatus.ApprovalPending, results["critical"].ApprovalStatus);
            Assert.Equal(ApprovalType.Rule, results["critical"].ApprovalType);
            Assert.Equal(ApprovalStatus.ApprovalRejected, results["no-cumulative"].ApprovalStatus);
            Assert.Equal(ApprovalStatus.ApprovalPending, results["scored"].ApprovalStatus);
            Assert.Same(policy.Rules[2], results["scored"].MatchedRule);
            Assert.Equal(ApprovalStatus.ApprovalPending, results["windows11"].ApprovalStatus);
            Assert.Equal(ApprovalType.Policy, results["windows11"].ApprovalType);
            Assert.Equal(ApprovalStatus.ApprovalRejected, results["old"].ApprovalStatus);
            Assert.Equal(ApprovalStatus.NotApplicable, results["none"].ApprovalStatus);
            Assert.Null(results["none"].MatchedRule);
        }

        [Fact]
        public void ThePolicyIsWrittenToTheRegistryAndTakenBackWhenItEnds()
        {
            var general = new General
            {
                AutomaticUpdate = General.Types.AutomaticUpdate.AUTOMATIC_UPDATE_INSTALL,
                ActiveHours = new ActiveHoursConfiguration { Enable = true, StartActiveHours = 22, ActiveHoursDuration = 6 },
                DeferQualityUpdates = true,
                QualityUpdatesDeferPeriod = 10,
                IncludeDriversUpdate = false,
                InstallOtherMicrosoftProductsUpdates = new InstallOtherMicrosoftProductUpdatesConfiguration { ActivationStatus = ConfigurationState.Enabled }
            };
            var settings = new PolicySettings(new Policy { General = general });
            ISessionObserver writer = PolicyWriter();

            writer.OnSessionStarted(settings);

            Assert.Equal(4, Value(-3814366, -3809363));
            Assert.Equal(0, Value(-3814366, -3809379));
            Assert.Equal(22, Value(-3814255, -3810108));
            Assert.Equal(4, Value(-3814255, -3809491));
            Assert.Equal(1, Value(-3814255, -3809575));
            Assert.Equal(10, Value(-3814255, -3809593));
            Assert.Equal(1, Value(-3814255, -3811047));
            Assert.Contains(StringResolver.GetString(-3810984), WUApiLib.UpdateCatalogue.Services);

            writer.OnSessionEnded(settings);

            Assert.Null(Value(-3814255, -3810108));
            Assert.Null(Value(-3814255, -3809575));
            Assert.Null(Value(-3814255, -3811047));
            Assert.DoesNotContain(StringResolver.GetString(-3810984), WUApiLib.UpdateCatalogue.Services);

            general.AutomaticUpdate = General.Types.AutomaticUpdate.AUTOMATIC_UPDATE_CONTROL_DISABLED;
            writer.OnSessionStarted(new PolicySettings(new Policy { General = general }));
            Assert.Equal(1, Value(-3814366, -3809379));
        }

        [Fact]
        public void AFailedInstallIsReportedOnceAndAPendingRestartUntilItsInstallIs()
        {
            GlobalBrandConfig.AddBrandConfig(new TestBrand("RalleZaTests" + Guid.NewGuid().ToString("N")), true);
            var store = new FileIoAdapter();
            var history = new PatchHistoryManager(store, new ServerAt("https://server.example"), new StartedAt(DateTime.Now.AddHours(-1)), new RuntimeSettingsAdapter());
            history.Initialize();
            history.CleanupData();
            DateTime start = DateTime.Now;
            history.SaveInstallationsToReport(7, start, start.AddMinutes(1), new[]
            {
                new InstallResult("FAILED-ID", InstallResultStatus.INSTALL_FAILED, 0x80070005) { RevisionNumber = 1 },
                new InstallResult("PENDING-ID", InstallResultStatus.INSTALLED_REBOOT_REQUIRED) { RevisionNumber = 2, Title = "Pending", Description = string.Empty },
                new InstallResult("DONE-ID", InstallResultStatus.INSTALL_FAILED, (uint)RalleZa.Service.Configuration.Enums.WUErrorCodes.UpdateAlreadyInstalled)
            });

            ReportingData data = history.GetDataToReport();
            WindowsUpdateFailureModel failure = Assert.Single(data.Failures);
            Assert.Equal("failed-id", failure.UpdateId);
            Assert.Equal(7, failure.AgentSettingId);
            Assert.Equal("pending-id", Assert.Single(data.AvailableRebootPending).UpdateId);

            var installations = new List<InstallationDetails> { new InstallationDetails { UpdateId = "PENDING-ID", RevisionNumber = 2 } };
            Assert.Single(history.GetInstallationsToReport(installations));
            history.MarkDataAsReported(data, installations);

            ReportingData next = history.GetDataToReport();
            Assert.Empty(next.Failures);
            Assert.Empty(next.AvailableRebootPending);
            Assert.Empty(history.GetInstallationsToReport(installations));

            // The same failure read back from Windows Update's history is not reported again.
            history.ProcessHistoryItems(new[]
            {
                new UpdateHistoryEntryModel
                {
                    UpdateIdentity = new RalleZa.Service.Configuration.Models.WindowsUpdateIdentity("failed-id", 1),
                    Status = UpdateHistoryEntryStatus.Failed,
                    InstallationDate = start.AddSeconds(30),
                    ResultCode = 0x80070005,
                    InstalledByAgent = true
                }
            });
            Assert.Empty(history.GetDataToReport().Failures);
            history.CleanupData();
        }

        [Fact]
        public void SchedulesRunOnTheirNextDay()
        {
            var monday = new DateTime(2024, 1, 1, 3, 0, 0, DateTimeKind.Utc);
            var weekly = new ScheduleObject
            {
                Frequency = 2,
                FrequencyInterval = ScheduleFrequencyIntervalType.WEEKLY.Id,
                FrequencySubinterval = (int)(ScheduleFrequencySubIntervalType.MONDAY | ScheduleFrequencySubIntervalType.THURSDAY),
                StartDate = monday
            };
            Assert.Equal(monday.AddDays(3), SchedulingUtil.ComputeNextExecution(weekly, monday.AddHours(1)));
            Assert.Equal(monday.AddDays(14), SchedulingUtil.ComputeNextExecution(weekly, monday.AddDays(4)));

            var lastDay = new ScheduleObject
            {
                Frequency = 1,
                FrequencyInterval = ScheduleFrequencyIntervalType.MONTHLY.Id,
                FrequencySubinterval = (int)ScheduleFrequencySubIntervalType.LAST_DAY_OF_THE_MONTH,
                StartDate = monday,
                Timezone = "UTC"
            };
            Assert.Equal(new DateTime(2024, 2, 29, 3, 0, 0, DateTimeKind.Utc), SchedulingUtil.ComputeNextExecution(lastDay, new DateTime(2024, 2, 1, 0, 0, 0, DateTimeKind.Utc)));
        }

        /// <summary>
        /// The writers as the OS patch add-on composes them.
        /// </summary>
        private static ISessionObserver PolicyWriter()
        {
            IProcessorFactory collector = new CompositeRuleCollector(new RegistrySettingsProvider(), new WindowsUpdateRegistrySettings(), new RegistryValueSet(), new RegistryEntryFactory(), new RegistryValueProvider(), new UpdatePolicyProvider(), new RegistryEntryProvider(), new UpdateSettingsProvider());
            IProcessorProvider providers = new CompositeProviderRegistry(new RegistrySettingsProvider(), new WindowsUpdateRegistrySettings(), new RegistryValueSet(), new RegistryEntryFactory(), new RegistryValueProvider(), new UpdatePolicyProvider(), new RegistryEntryProvider(), new UpdateSettingsProvider());
            IHandleResolver keys = new RegistryKeyFactory();
            IIdentityProvider identity = new AssemblyTypeIdentity();
            var writers = new Dictionary<ConfigurationState, IMessageRouter>
            {
                { ConfigurationState.NotConfigured, new CommandProcessor(keys, identity) },
                { ConfigurationState.Disabled, new RegistryConfigWriter(keys, identity) },
                { ConfigurationState.Enabled, new RegistryPolicyWriter(keys, identity) }
            };
            return new ItemUpdateHandler(collector, providers, new OperationCollection(), new DeviceBatchProcessor(new RegistryPolicyDispatcher(writers), new ServiceFactory()));
        }

        private static int? Value(int keyId, int valueId)
        {
            using (RegistryKey key = Registry.LocalMachine.OpenSubKey(StringResolver.GetString(keyId)))
            {
                return (int?)key?.GetValue(StringResolver.GetString(valueId));
            }
        }

        private static WUUpdate Update(string id, string title, WUUpdateSeverity severity, string category, int ageDays, string kbArticle = null)
        {
            return new WUUpdate { Id = id, RevisionNumber = 1, Title = title, SeverityType = severity, Category = category, ReleaseDate = DateTime.UtcNow.Date.AddDays(-ageDays), KbArticle = kbArticle };
        }

        /// <summary>
        /// A request manager that answers the CVE lookup with the given data.
        /// </summary>
        private static IRequestManager RequestManagerAnswering(KbArticleCVEInfo[] cves)
        {
            return (IRequestManager)new AnsweringProxy(typeof(IRequestManager), cves).GetTransparentProxy();
        }

        private sealed class AnsweringProxy : RealProxy
        {
            private readonly object answer;

            public AnsweringProxy(Type type, object answer) : base(type)
            {
                this.answer = answer;
            }

            public override IMessage Invoke(IMessage msg)
            {
                var call = (IMethodCallMessage)msg;
                return new ReturnMessage(call.MethodName == nameof(IRequestManager.GetCveInfoForKbArticles) ? answer : null, null, 0, call.LogicalCallContext, call);
            }
        }

        private sealed class ServerAt : IServerConfigurationResolver
        {
            private readonly string url;

            public ServerAt(string url)
            {
                this.url = url;
            }

            public ServerSupportedFeatures GetSupportedFeatures()
            {
                return new ServerSupportedFeatures { SupportsPatchHistoryDetails = true };
            }

            public string GetServerUrl()
            {
                return url;
            }
        }

        private sealed class StartedAt : IComputerDetailsService
        {
            private readonly DateTime time;

            public StartedAt(DateTime time)
            {
                this.time = time;
            }

            public DateTime GetStartupTime()
            {
                return time;
            }
        }
    }
}
