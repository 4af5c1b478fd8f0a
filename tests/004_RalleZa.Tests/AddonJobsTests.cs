using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using System.ServiceModel;
using System.Threading;
using Google.Protobuf;
using Microsoft.Win32;
using RalleZa.Service.Configuration;
using RalleZa.Service.Configuration.Communication;
using RalleZa.Service.Configuration.Tests;
using RalleZa.Types;
using RalleZa.Types.Addons;
using RalleZa.Types.Addons.OSPatch;
using RalleZa.Types.Addons.OSPatch.WindowsUpdates;
using RalleZa.Types.Integrations.BCDR;
using RalleZa.Types.Integrations.Obvenia;
using WUApiLib;
using Xunit;
using IMessage = System.Runtime.Remoting.Messaging.IMessage;

namespace RalleZa.Agent.Tests
{
    /// <summary>
    /// The add-on jobs through AddonManager as the agent joins it: the service and its container
    /// as the agent's start builds them (ContainerBootstrap, then the service's own resolves), and
    /// the server is a stand-in of the request manager. AddonManager is one per process, so every
    /// test here shares the add-ons it loaded at the start.
    /// </summary>
    [Collection("registry")]
    public sealed class AddonJobsTests : IClassFixture<AddonJobsTests.Agent>
    {
        private static readonly TimeSpan Patience = TimeSpan.FromSeconds(20);

        /// <summary>What the agent traced, shown when a test waits in vain.</summary>
        private static readonly ConcurrentQueue<string> Traces = new ConcurrentQueue<string>();

        private readonly Agent agent;

        public AddonJobsTests(Agent agent)
        {
            this.agent = agent;
        }

        [Fact]
        public void TheStartGivesEachAddonItsServerStatusAndTheOsPatchAddonItsPolicy()
        {
            Assert.True(AddonManager.IsLoaded());
            Assert.Single(agent.Server.CallsOf(nameof(IRequestManager.GetAgentAddons)));

            // The OS patch add-on is installed on the server: its settings are asked for and its
            // policy written (a first status without a settings id of the agent's own).
            Assert.Contains(agent.Server.CallsOf(nameof(IRequestManager.GetAddonSettings)), args => (int)args[0] == AddonType.OS_PATCH.Id);
            WaitFor(() => Value(-3814366, -3809363) == 4);
        }

        [Theory]
        [InlineData(1)]
        [InlineData(2)]
        [InlineData(3)]
        [InlineData(4)]
        [InlineData(5)]
        public void StartAddonReadsTheAddonsStatusAndSendsIt(int addonTypeId)
        {
            AddonAgentStatus sent = StatusSentFor(addonTypeId, () => AddonManager.HandleStartCommand(Arguments(addonTypeId)));

            Assert.Equal(addonTypeId, sent.AddonTypeId);
            if (addonTypeId == AddonType.EDR.Id || addonTypeId == AddonType.OS_PATCH.Id)
            {
                Assert.True(((AddonStatus)sent.Status).HasFlag(AddonStatus.Active));
            }
            else
            {
                Assert.Equal(0, sent.Status);
            }
        }

        [Fact]
        public void InstallAndUninstallChangeTheStatusTheAddonSends()
        {
            int edr = AddonType.EDR.Id;

            AddonManager.HandleUpdateCommand(Arguments(edr, AddonCommandType.INSTALL.Id));
            WaitFor(() => Sent(edr, () => AddonManager.HandleStartCommand(Arguments(edr))).Status == (long)(AddonStatus.Active | AddonStatus.PerformedAsEventAction));

            // Uninstalling takes the add-on's work back (the EDR add-on's status becomes only
            // initialised) and forgets the identity it had.
            AddonManager.HandleUpdateCommand(Arguments(edr, AddonCommandType.UNINSTALL.Id));
            AddonAgentStatus sent = null;
            WaitFor(() => (sent = Sent(edr, () => AddonManager.HandleStartCommand(Arguments(edr)))).Status == (long)AddonStatus.Initialised);
            Assert.Null(sent.InstallationId);
            Assert.Equal(0, sent.SettingsId);
        }

        [Fact]
        public void RepairSendsTheAddonActiveAndUnderRepair()
        {
            int edr = AddonType.EDR.Id;

            AddonManager.HandleUpdateCommand(Arguments(edr, AddonCommandType.REPAIR.Id));

            WaitFor(() => Sent(edr, () => AddonManager.HandleStartCommand(Arguments(edr))).Status == (long)(AddonStatus.Active | AddonStatus.Repair));
        }

        /// <summary>
        /// The add-on manager beside the agent (here a program that only waits) is started once and
        /// known as running, though Mono lists it as mono-sgen; a start while it runs starts none.
        /// </summary>
        [Fact]
        public void TheAddonManagerIsStartedOnceAndKnownAsRunningUntilEnded()
        {
            string program = Path.Combine(RuntimeSettings.StartPath, "AddonManager.exe");
            File.WriteAllText(program, "#!/bin/sh\nexec sleep 60\n");
            Process.Start("chmod", "+x " + program).WaitForExit();
            try
            {
                ActionFactory.StartAddonManagerInServiceSession(null, true);
                Assert.True(ActionFactory.IsAddonManagerRunning());
                Assert.False(ActionFactory.StartAddonManagerInServiceSession(null, true));

                ActionFactory.KillAddonManager();
                WaitFor(() => !ActionFactory.IsAddonManagerRunning());
            }
            finally
            {
                File.Delete(program);
            }
        }

        /// <summary>
        /// The backup agent's install: the installer the command names is downloaded and run, each
        /// step is reported; one that cannot run (here: not executable) ends the install in error.
        /// </summary>
        [Fact]
        public void TheBackupAgentInstallDownloadsAndRunsTheInstallerAndReportsEachStep()
        {
            var reported = new ConcurrentQueue<AgentInstallTaskStatus>();
            string installer = Path.GetTempFileName();
            File.WriteAllText(installer, "#!/bin/sh\nexit 0\n");
            MonitorService service = MonitorService.GetInstance();
            typeof(MonitorService).GetField("ConfigStoreField", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(service, new AgentInstallTask(reported.Enqueue, false, null));

            service.InstallObveniaBackupAgent(new Request { Command = Command.InstallObveniaBackupAgent, Arguments = "{\"AgentDownloadUrl\": \"" + new Uri(installer).AbsoluteUri + "\", \"PotentialBCDRDevices\": []}" });

            WaitFor(() => reported.Any(s => s.Status == ObveniaAgentInstallStatus.ERR_AGENT_KEYTAG_ERROR));
            Assert.Equal(new[] { ObveniaAgentInstallStatus.INF_AGENT_FILE_DOWNLOADING, ObveniaAgentInstallStatus.INF_AGENT_INSTALLING, ObveniaAgentInstallStatus.ERR_AGENT_KEYTAG_ERROR }, reported.Select(s => s.Status).ToArray());
            File.Delete(installer);
        }

        [Fact]
        public void ChangeSettingsAppliesThePolicyTheServerHoldsNowAndUninstallTakesItBack()
        {
            int osPatch = AddonType.OS_PATCH.Id;
            agent.Server.SettingsOfOsPatch = Settings(41, 3, new Policy
            {
                Type = PatchPolicyType.WindowsUpdates,
                General = new General
                {
                    AutomaticUpdate = General.Types.AutomaticUpdate.AUTOMATIC_UPDATE_INSTALL,
                    ActiveHours = new ActiveHoursConfiguration { Enable = true, StartActiveHours = 20, ActiveHoursDuration = 8 }
                }
            });

            AddonManager.HandleUpdateCommand(Arguments(osPatch, AddonCommandType.CHANGE_SETTINGS.Id));

            WaitFor(() => Value(-3814255, -3810108) == 20);
            Assert.Equal(4, Value(-3814366, -3809363));
            AddonAgentStatus sent = null;
            WaitFor(() => (sent = Sent(osPatch, () => AddonManager.HandleStartCommand(Arguments(osPatch)))).SettingsId == 41);
            Assert.Equal(3, sent.SettingsVersion);
            Assert.True(AddonManager.IsOsPatchReady());

            AddonManager.HandleUpdateCommand(Arguments(osPatch, AddonCommandType.UNINSTALL.Id));

            WaitFor(() => Value(-3814255, -3810108) == null);
            Assert.False(AddonManager.IsOsPatchReady());

            // The server installs it again: the policy comes back from the server.
            AddonManager.HandleUpdateCommand(Arguments(osPatch, AddonCommandType.INSTALL.Id));
            WaitFor(() => Value(-3814255, -3810108) == 20);
            WaitFor(AddonManager.IsOsPatchReady);
        }

        [Fact]
        public void ARunInstallsWhatTheServerApprovesAndHidesWhatItRejects()
        {
            int osPatch = AddonType.OS_PATCH.Id;
            UpdateCatalogue.Reset();
            var approved = new CatalogueUpdate { Title = "Security update", Description = "approved", MsrcSeverity = "Critical" };
            approved.KBArticles.Add("5001");
            var rejected = new CatalogueUpdate { Title = "Feature update", Description = "rejected" };
            rejected.KBArticles.Add("5002");
            var undecided = new CatalogueUpdate { Title = "Other update", Description = "not applicable" };
            UpdateCatalogue.Add(approved);
            UpdateCatalogue.Add(rejected);
            UpdateCatalogue.Add(undecided);
            agent.Server.Evaluate = available => available.Select(u => new UpdateEvaluationResult
            {
                UpdateId = u.UpdateId,
                RevisionNumber = u.RevisionNumber,
                ApprovalType = ApprovalType.Rule,
                ApprovalStatus = u.UpdateId == approved.UpdateID ? ApprovalStatus.ApprovalPending
                    : u.UpdateId == rejected.UpdateID ? ApprovalStatus.ApprovalRejected : ApprovalStatus.NotApplicable
            }).ToArray();
            // A policy under which the agent installs (Windows Update's own installing off).
            agent.Server.SettingsOfOsPatch = Settings(42, 1, new Policy
            {
                Type = PatchPolicyType.ThirdpartytAgentOnly,
                General = new General { AutomaticUpdate = General.Types.AutomaticUpdate.AUTOMATIC_UPDATE_CONTROL_DISABLED }
            });
            AddonManager.HandleUpdateCommand(Arguments(osPatch, AddonCommandType.CHANGE_SETTINGS.Id));
            WaitFor(() => Sent(osPatch, () => AddonManager.HandleStartCommand(Arguments(osPatch))).SettingsId == 42);
            int reportsBefore = agent.Server.CallsOf(nameof(IRequestManager.ProcessWindowsUpdatesV2)).Count;

            AddonManager.HandleUpdateCommand(Arguments(osPatch, OSPatchCommandType.RUN.Id));

            WaitFor(() => approved.IsInstalled && rejected.IsHidden);
            Assert.False(undecided.IsInstalled);
            Assert.False(undecided.IsHidden);
            object[] report = agent.Server.CallsOf(nameof(IRequestManager.ProcessWindowsUpdatesV2)).Skip(reportsBefore).First();
            Assert.Equal(3, ((AvailableUpdate[])report[0]).Length);
            UpdateCatalogue.Reset();
        }

        /// <summary>
        /// The package installer client's exit code decides a software operation's outcome: a
        /// restart it asks for is no failure, a resume it asks for fails where the policy leaves the
        /// restart to the user or the operation was resumed once already.
        /// </summary>
        [Theory]
        [InlineData(3010, false, false)]
        [InlineData(4001, false, false)]
        [InlineData(3011, false, true)]
        [InlineData(3011, true, true)]
        public void TheClientsExitCodeDecidesWhetherASoftwareOperationFailed(int exitCode, bool resumed, bool failed)
        {
            var osPatch = (OSPatchAddon)((Dictionary<AddonType, IAddon>)typeof(AddonManager).GetField("addons", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null))[AddonType.OS_PATCH];
            var policy = new Policy { General = new General { RebootOption = General.Types.RebootOption.PromptForReboot } };
            var installer = new SoftwarePatchInstaller(osPatch, policy, () => agent.Server.Manager);
            var operation = SoftwarePatchInstaller.PendingOperation.CreateInstall(new PatchProductInfo { ProductId = "product" });
            operation.Status = resumed ? SoftwarePatchInstaller.PendingOperation.OperationStatus.Started : operation.Status;
            osPatch.UpdateCurrentEvent((addonEvent, events) => { events.SoftwareUpdates.Add(new SoftwareUpdate { Id = "product" }); return true; });

            object reboot = typeof(SoftwarePatchInstaller).GetMethod("HandleExitCode", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(installer, new object[] { operation, (InstallerClient.SMClientExitCode)exitCode, new OperationResult2() });

            Assert.False((bool)reboot);
            Assert.Equal(SoftwarePatchInstaller.PendingOperation.OperationStatus.Done, operation.Status);
            SoftwareUpdate update = null;
            osPatch.UpdateCurrentEvent((addonEvent, events) => { update = events.SoftwareUpdates.Single(); return false; });
            Assert.Equal(failed, update.Failed);
            Assert.Equal((uint)exitCode, update.ErrorCode);
        }

        [Fact]
        public void AnUnknownAddonTypeIsLoggedAndNothingIsAsked()
        {
            int calls = agent.Server.CallsOf(nameof(IRequestManager.GetAddon)).Count + agent.Server.StatusesSent(99).Count;

            AddonManager.HandleUpdateCommand(Arguments(99, AddonCommandType.INSTALL.Id));
            AddonManager.HandleStartCommand(Arguments(99));

            Assert.Equal(2, Traces.Count(t => t.EndsWith(StringResolver.GetString(-3801731) + 99)));
            Assert.Equal(calls, agent.Server.CallsOf(nameof(IRequestManager.GetAddon)).Count + agent.Server.StatusesSent(99).Count);
        }

        [Fact]
        public void WithoutALicenceTheServerGivesNoHashAndOverQuotaForgetsTheIdentity()
        {
            int osPatch = AddonType.OS_PATCH.Id;
            int licences = agent.Server.CallsOf(nameof(IRequestManager.GetAddonLicense)).Count;

            AddonManager.HandleUpdateCommand(Arguments(osPatch, AddonCommandType.UPDATE_LICENSE.Id));

            WaitFor(() => agent.Server.CallsOf(nameof(IRequestManager.GetAddonLicense)).Count > licences);
            Assert.Null(Sent(osPatch, () => AddonManager.HandleStartCommand(Arguments(osPatch))).LicenseHash);

            // The server answers the next status with the add-on over its quota.
            agent.Server.Granted = new[] { AddonType.EDR.Id };
            try
            {
                Sent(osPatch, () => AddonManager.HandleStartCommand(Arguments(osPatch)));
                AddonAgentStatus sent = null;
                WaitFor(() => (sent = Sent(osPatch, () => AddonManager.HandleStartCommand(Arguments(osPatch)))).SettingsId == -1);
                Assert.Null(sent.InstallationId);
                Assert.Equal(-1, sent.SettingsVersion);
            }
            finally
            {
                agent.Server.Granted = new[] { osPatch, AddonType.EDR.Id };
            }
        }

        [Fact]
        public void ARefreshSendsAllStatusesInOneCallAndOneByOneWhereTheServerHasNoBatch()
        {
            MonitorService.GetInstance().SupportedFeatures = new ServerSupportedFeatures { BatchAddonStatus = true };
            int batches = agent.Server.CallsOf(nameof(IRequestManager.SetAddonStatuses)).Count;

            AddonManager.RequestStatusRefresh();

            WaitFor(() => agent.Server.CallsOf(nameof(IRequestManager.SetAddonStatuses)).Count > batches);
            var batch = (AddonAgentStatuses)agent.Server.CallsOf(nameof(IRequestManager.SetAddonStatuses)).Last()[0];
            Assert.True(batch.All);
            Assert.Equal(new[] { 1, 2, 3, 4, 5 }, batch.Statuses.Select(s => s.AddonTypeId).OrderBy(id => id));

            // A server without the batch call: each add-on's status goes on its own, and the batch
            // is not tried again.
            agent.Server.NoBatch = true;
            try
            {
                int single = agent.Server.CallsOf(nameof(IRequestManager.SetAddonStatus)).Count;
                Thread.Sleep(500);
                AddonManager.RequestStatusRefresh();
                WaitFor(() => agent.Server.CallsOf(nameof(IRequestManager.SetAddonStatus)).Count >= single + 5);
                Assert.False(MonitorService.GetInstance().SupportedFeatures.BatchAddonStatus);
            }
            finally
            {
                agent.Server.NoBatch = false;
            }
        }

        /// <summary>
        /// The service's clean-up (its removal): each add-on's persisted settings are read before
        /// the agent's processes end, then each installed add-on takes its work back with them.
        /// </summary>
        [Fact]
        public void TheCleanUpTakesEachInstalledAddonsWorkBack()
        {
            int edr = AddonType.EDR.Id;
            int osPatch = AddonType.OS_PATCH.Id;
            agent.Server.SettingsOfOsPatch = Settings(43, 1, new Policy
            {
                Type = PatchPolicyType.WindowsUpdates,
                General = new General
                {
                    AutomaticUpdate = General.Types.AutomaticUpdate.AUTOMATIC_UPDATE_INSTALL,
                    ActiveHours = new ActiveHoursConfiguration { Enable = true, StartActiveHours = 7, ActiveHoursDuration = 10 }
                }
            });
            AddonManager.HandleUpdateCommand(Arguments(osPatch, AddonCommandType.INSTALL.Id));
            WaitFor(() => Value(-3814255, -3810108) == 7 && AddonManager.IsOsPatchReady());

            Dictionary<AddonType, PersistedAddonSettings> kept = AddonManager.GetAddonSettings();
            Assert.Equal(5, kept.Count);
            AddonManager.ApplySettings(kept);

            // The policy's values are gone, Windows Update's mode is back to its default.
            Assert.False(AddonManager.IsOsPatchReady());
            Assert.Null(Value(-3814255, -3810108));
            Assert.Equal(3, Value(-3814366, -3809363));
            Assert.Equal((long)AddonStatus.Initialised, Sent(edr, () => AddonManager.HandleStartCommand(Arguments(edr))).Status);

            AddonManager.HandleUpdateCommand(Arguments(osPatch, AddonCommandType.INSTALL.Id));
            WaitFor(AddonManager.IsOsPatchReady);
        }

        /// <summary>
        /// Runs the action and returns the next status the agent sends for the add-on.
        /// </summary>
        private AddonAgentStatus StatusSentFor(int addonTypeId, Action action)
        {
            AddonAgentStatus sent = Sent(addonTypeId, action);
            Assert.NotNull(sent);
            return sent;
        }

        private AddonAgentStatus Sent(int addonTypeId, Action action)
        {
            int before = agent.Server.StatusesSent(addonTypeId).Count;
            action();
            AddonAgentStatus sent = null;
            WaitFor(() => (sent = agent.Server.StatusesSent(addonTypeId).Skip(before).FirstOrDefault()) != null);
            return sent;
        }

        private static string Arguments(params int[] values)
        {
            return CommandSettings.EncodeArguments(values.Select(v => (object)v.ToString()).ToArray());
        }

        private static AddonAgentSettingsDetails Settings(long id, int version, Policy policy)
        {
            return new AddonAgentSettingsDetails { Id = id, Version = version, Active = true, Settings = policy.ToByteArray() };
        }

        private static void WaitFor(Func<bool> condition, [CallerLineNumber] int line = 0)
        {
            DateTime end = DateTime.UtcNow + Patience;
            while (!condition())
            {
                if (DateTime.UtcNow > end)
                {
                    throw new TimeoutException("The condition of line " + line + " did not hold within " + Patience + "; the agent's last traces:\n" + string.Join("\n", Traces.Skip(Math.Max(0, Traces.Count - 40))));
                }
                Thread.Sleep(100);
            }
        }

        private static int? Value(int keyId, int valueId)
        {
            using (RegistryKey key = Registry.LocalMachine.OpenSubKey(StringResolver.GetString(keyId)))
            {
                return (int?)key?.GetValue(StringResolver.GetString(valueId));
            }
        }

        /// <summary>
        /// The agent around AddonManager: a brand of its own (so its settings start empty), the
        /// container with the add-ons, the service instance and a started AddonManager.
        /// </summary>
        public sealed class Agent
        {
            public Agent()
            {
                if (Environment.GetEnvironmentVariable("MONO_REGISTRY_PATH") == null)
                {
                    Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Path.Combine(Path.GetTempPath(), "rz-registry-" + Guid.NewGuid().ToString("N")));
                }
                TraceLog.OnTrace += (source, message) => Traces.Enqueue(DateTime.Now.ToString("HH:mm:ss.fff ") + source + ": " + message);
                GlobalBrandConfig.AddBrandConfig(new TestBrand("RalleZaAddons" + Guid.NewGuid().ToString("N")), true);
                UpdateCatalogue.Reset();
                var files = new AddonPathResolver();
                foreach (int id in new[] { 1, 2, 3, 4, 5 })
                {
                    AddonType type = EnumType.Parse<AddonType>(id);
                    File.Delete(files.GetAddonDisplayName(type));
                    File.Delete(files.GetPackageFilePath(type));
                    File.Delete(StringResolver.GetString(-3804292) + id);
                }

                // The service and its container as the agent's start builds them (OnStart).
                var service = new MonitorService();
                ContainerBootstrap.RegisterModules(service);
                typeof(MonitorService).GetMethod("InitializeContainer", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(service, null);
                service.SupportedFeatures = new ServerSupportedFeatures { SupportsPatchHistoryDetails = true };

                Server = new AddonServer();
                // The add-ons these tests run are within their quota.
                Server.Granted = new[] { AddonType.OS_PATCH.Id, AddonType.EDR.Id };
                Server.SettingsOfOsPatch = Settings(40, 1, new Policy
                {
                    Type = PatchPolicyType.WindowsUpdates,
                    General = new General { AutomaticUpdate = General.Types.AutomaticUpdate.AUTOMATIC_UPDATE_INSTALL }
                });
                AddonManager.TryStart(Server.Manager);
                WaitFor(AddonManager.IsLoaded);
            }

            public AddonServer Server { get; }
        }

        /// <summary>
        /// The server's add-on calls as a server without any add-on licence answers them: the EDR
        /// and OS patch add-ons are installed for the agent, the OS patch add-on has the settings
        /// the test gives, licences carry no hash. Every call is recorded.
        /// </summary>
        public sealed class AddonServer : RealProxy
        {
            private readonly ConcurrentQueue<KeyValuePair<string, object[]>> calls = new ConcurrentQueue<KeyValuePair<string, object[]>>();

            public AddonServer() : base(typeof(IRequestManager))
            {
            }

            public IRequestManager Manager => (IRequestManager)GetTransparentProxy();

            public volatile AddonAgentSettingsDetails SettingsOfOsPatch;

            public volatile Func<AvailableUpdate[], UpdateEvaluationResult[]> Evaluate = available => new UpdateEvaluationResult[0];

            /// <summary>The add-on types the test grants a quota; the server answers every other one over its quota.</summary>
            public volatile int[] Granted = new int[0];

            /// <summary>Whether the batch status call is missing on the server.</summary>
            public volatile bool NoBatch;

            public List<object[]> CallsOf(string method)
            {
                return calls.Where(c => c.Key == method).Select(c => c.Value).ToList();
            }

            public List<AddonAgentStatus> StatusesSent(int addonTypeId)
            {
                // In the order the agent sent them, alone or in a batch.
                return calls.SelectMany(c => c.Key == nameof(IRequestManager.SetAddonStatus) ? new[] { (AddonAgentStatus)c.Value[0] }
                        : c.Key == nameof(IRequestManager.SetAddonStatuses) ? ((AddonAgentStatuses)c.Value[0]).Statuses : new AddonAgentStatus[0])
                    .Where(s => s.AddonTypeId == addonTypeId).ToList();
            }

            public override IMessage Invoke(IMessage msg)
            {
                var call = (IMethodCallMessage)msg;
                object[] args = call.Args.ToArray();
                calls.Enqueue(new KeyValuePair<string, object[]>(call.MethodName, args));
                try
                {
                    return new ReturnMessage(Answer(call.MethodName, args), null, 0, call.LogicalCallContext, call);
                }
                catch (Exception e)
                {
                    return new ReturnMessage(e, call);
                }
            }

            private object Answer(string method, object[] args)
            {
                switch (method)
                {
                    case nameof(IRequestManager.GetAgentAddons):
                        return new AgentAddons { Addons = new[] { Installed(AddonType.OS_PATCH.Id), Installed(AddonType.EDR.Id) } };
                    case nameof(IRequestManager.GetAddon):
                        int id = (int)args[0];
                        return id == AddonType.OS_PATCH.Id || id == AddonType.EDR.Id ? Installed(id) : new AddonAgentStatus { AddonTypeId = id, IsOverQuota = true };
                    case nameof(IRequestManager.SetAddonStatus):
                        return Echo((AddonAgentStatus)args[0]);
                    case nameof(IRequestManager.SetAddonStatuses):
                        if (NoBatch)
                        {
                            throw new ActionNotSupportedException("SetAddonStatuses");
                        }
                        var request = (AddonAgentStatuses)args[0];
                        return new AddonAgentStatuses { All = request.All, Statuses = request.Statuses.Select(Echo).ToArray() };
                    case nameof(IRequestManager.SetAddonStatusDetails):
                        return Echo((AddonAgentStatus)args[0]);
                    case nameof(IRequestManager.GetAddonSettings):
                        return (int)args[0] == AddonType.OS_PATCH.Id ? SettingsOfOsPatch : new AddonAgentSettingsDetails { Id = 1, Version = 1, Active = true, Settings = new byte[0] };
                    case nameof(IRequestManager.GetAddonGeneralSettings):
                        return new AddonAgentSettingsDetails { Id = 0, Version = 0, Active = true, Settings = null };
                    case nameof(IRequestManager.GetAddonLicense):
                        return new AddonAgentLicense { Hash = null };
                    case nameof(IRequestManager.ProcessWindowsUpdatesV2):
                        return Evaluate((AvailableUpdate[])args[0]);
                    case nameof(IRequestManager.GetCveInfoForKbArticles):
                        return new KbArticleCVEInfo[0];
                    default:
                        return null;
                }
            }

            private AddonAgentStatus Installed(int addonTypeId)
            {
                AddonAgentSettingsDetails settings = SettingsOfOsPatch;
                bool osPatch = addonTypeId == AddonType.OS_PATCH.Id;
                return new AddonAgentStatus
                {
                    AddonTypeId = addonTypeId,
                    Active = true,
                    Status = (long)(AddonStatus.Active | AddonStatus.Installed),
                    SettingsId = osPatch ? settings.Id : 0,
                    SettingsVersion = osPatch ? settings.Version : 0,
                    LicenseStatus = 1,
                    IsOverQuota = !Granted.Contains(addonTypeId)
                };
            }

            /// <summary>
            /// The server's answer to a status: its own view of the add-on's settings, with the
            /// agent's identity, over quota unless the test granted its type.
            /// </summary>
            private AddonAgentStatus Echo(AddonAgentStatus status)
            {
                AddonAgentStatus answer = Installed(status.AddonTypeId);
                answer.Status = status.Status;
                answer.InstallationId = status.InstallationId;
                if (status.AddonTypeId != AddonType.OS_PATCH.Id && status.AddonTypeId != AddonType.EDR.Id)
                {
                    answer.Active = false;
                    answer.LicenseStatus = 0;
                }
                return answer;
            }
        }
    }
}

