using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.Caching;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using System.Threading;
using Autofac;
using HyperVWmi;
using Microsoft.Win32;
using Newtonsoft.Json;
using RalleZa;
using RalleZa.Common.Logging;
using RalleZa.Service.Configuration;
using RalleZa.Service.Configuration.Communication;
using RalleZa.Service.Configuration.Management.VM;
using RalleZa.Service.Configuration.Networking;
using RalleZa.Service.Configuration.Networking.Virtualization;
using RalleZa.Service.Configuration.Tests;
using RalleZa.Types;
using RalleZa.Types.Integrations.Virtualization;
using RalleZa.Types.Integrations.Virtualization.Errors;
using RalleZa.Types.Integrations.Virtualization.HyperV;
using RalleZa.Types.NetworkMonitoring;
using Xunit;
using VMwareSettings = RalleZa.Types.Integrations.Virtualization.VMware.ConnectionSettings;
using XenSettings = RalleZa.Types.Integrations.Virtualization.Xen.ConnectionSettings;

namespace PCMonitorSrv.Tests
{
    /// <summary>
    /// The server's virtualization requests as the agent handles them: a ClientRequest carrying a
    /// data packet goes to the IRequestProcessor of a container wired as MonitorService's
    /// ContainerHost wires its own, the handlers work on 015's connections to the stand-ins, and
    /// what they send reaches the server through the request manager.
    /// </summary>
    public class VirtualizationHandlerTests : IDisposable
    {
        private const string VCenterUser = "administrator@vsphere.local";
        private static readonly string Publisher = "RalleZaTests" + Guid.NewGuid().ToString("N");
        private readonly AgentServer server = new AgentServer();
        private readonly AgentEventLog eventLog = new AgentEventLog();

        static VirtualizationHandlerTests()
        {
            GlobalBrandConfig.AddBrandConfig(new TestBrand(Publisher), true);
        }

        public void Dispose()
        {
            Registry.LocalMachine.DeleteSubKeyTree(@"Software\" + Publisher, false);
        }

        [Fact]
        public void VMwareRequestsWorkOnVCenterAndTheirDataReachesTheServer()
        {
            InstallVMwareModule();
            using (var vcenter = new StandInServer("vsphere", "vsphere_stub.py"))
            using (IContainer container = Container())
            {
                var settings = new VMwareSettings { Server = "http://" + vcenter.Address + "/sdk", UserName = VCenterUser, Password = "vc-secret" };
                server.Connectors[7] = new ConnectorDetails { ConnectorId = 7, ConnectorType = ConnectorType.VMware, IsActive = true, Settings = JsonConvert.SerializeObject(settings) };

                Handle(container, "TEST_VMWARE_CONNECTION", new UniqueData<VMwareSettings> { UniqueId = "t1", Data = settings });
                var test = Reply<UniqueData<TestConnectionResult>>("TEST_VMWARE_CONNECTION");
                Assert.Equal("t1", test.UniqueId);
                Assert.True(test.Data.IsSuccess);

                Handle(container, "SYNC_VMWARE_SERVER_INFO", new ConnectorBasedData { ConnectorId = 7 });
                Assert.Equal("7.0.3", Reply<ConnectorBasedData<VMwareServerInfo>>(StringResolver.GetString(-3861448)).Data.Version);

                Handle(container, "EXECUTE_VMWARE_MACHINE_COMMAND", new UniqueData<ItemBasedData<VMwareVirtualMachineCommand>>
                {
                    UniqueId = "c1",
                    Data = new ItemBasedData<VMwareVirtualMachineCommand> { ConnectorId = 7, Identifier = "vm-31", Data = VMwareVirtualMachineCommand.PowerOn }
                });
                Assert.Null(Reply<UniqueData<CommandExecutionResult>>("EXECUTE_VMWARE_MACHINE_COMMAND").Data.Error);
                // The reply is sent in the work area of the request: its correlation id leads.
                Assert.StartsWith("request-EXECUTE_VMWARE_MACHINE_COMMAND", server.Received.Last(packet => packet.ActionKey == "EXECUTE_VMWARE_MACHINE_COMMAND").CorrelationId);
                Assert.Contains(eventLog.Entries, entry => entry == "PowerOn");

                Handle(container, "SYNC_VMWARE_VM_DETAILS", new ItemBasedData { ConnectorId = 7, Identifier = "vm-31" });
                Assert.Equal(VMwareVirtualMachineState.PoweredOn, Reply<ItemBasedData<VMwareVirtualMachineDetails>>(StringResolver.GetString(-3864046)).Data.State);

                // A monitored host is online unless it is not responding or disconnected.
                server.Devices["host-10"] = new DeviceEnrollmentData { ConnectorId = 7, Identifier = "host-10", ItemType = VirtualizationItemType.VMwareHost };
                server.Devices["host-11"] = new DeviceEnrollmentData { ConnectorId = 7, Identifier = "host-11", ItemType = VirtualizationItemType.VMwareHost };
                Assert.True(IsOnline(container, "host-10"));
                Assert.False(IsOnline(container, "host-11"));
            }
        }

        [Fact]
        public void VMwareConnectionTestTellsAWrongPasswordFromAnUnreachableServer()
        {
            InstallVMwareModule();
            using (var vcenter = new StandInServer("vsphere", "vsphere_stub.py"))
            using (IContainer container = Container())
            {
                Handle(container, "TEST_VMWARE_CONNECTION", new UniqueData<VMwareSettings>
                {
                    Data = new VMwareSettings { Server = "http://" + vcenter.Address + "/sdk", UserName = VCenterUser, Password = "VC-SECRET" }
                });
                Assert.Equal(ErrorReasons.FailedToLogin, Reply<UniqueData<TestConnectionResult>>("TEST_VMWARE_CONNECTION").Data.Error.Reason);

                int closedPort = vcenter.Port;
                vcenter.Dispose();
                Handle(container, "TEST_VMWARE_CONNECTION", new UniqueData<VMwareSettings>
                {
                    Data = new VMwareSettings { Server = "http://127.0.0.1:" + closedPort + "/sdk", UserName = VCenterUser, Password = "vc-secret" }
                });
                Assert.Equal(ErrorReasons.ConnectionError, Reply<UniqueData<TestConnectionResult>>("TEST_VMWARE_CONNECTION").Data.Error.Reason);
            }
        }

        [Fact]
        public void HyperVRequestsWorkOnTheLocalHyperVAndTheirDataReachesTheServer()
        {
            var wmi = new HyperVWmiStub("HV-HOST");
            wmi.AddMachine("0001-web", "web", enabledState: 2);
            wmi.AddMachine("0002-db", "db", enabledState: 3);
            using (IContainer container = Container(builder => builder.RegisterInstance<IHyperVClientFactory>(new LocalHyperV(wmi))))
            {
                server.Connectors[8] = new ConnectorDetails { ConnectorId = 8, ConnectorType = ConnectorType.HyperV, IsActive = true, Settings = "{}" };

                Handle(container, "TEST_HYPERV_CONNECTION", new UniqueData<ConnectionSettings> { UniqueId = "t2", Data = new ConnectionSettings() });
                Assert.True(Reply<UniqueData<TestConnectionResult>>("TEST_HYPERV_CONNECTION").Data.IsSuccess);

                Handle(container, "SYNC_HYPERV_HOSTS", new ConnectorBasedData { ConnectorId = 8 });
                Assert.Equal(new[] { "HV-HOST" }, Reply<ConnectorBasedData<HyperVHosts>>(StringResolver.GetString(-3864304)).Data.Hosts.Select(host => host.Identifier));

                Handle(container, "EXECUTE_HYPERV_MACHINE_COMMAND", new UniqueData<ItemBasedData<VirtualMachineCommand>>
                {
                    UniqueId = "c2",
                    Data = new ItemBasedData<VirtualMachineCommand> { ConnectorId = 8, Identifier = "0002-db", Data = VirtualMachineCommand.Start }
                });
                Assert.Null(Reply<UniqueData<CommandExecutionResult>>("EXECUTE_HYPERV_MACHINE_COMMAND").Data.Error);

                Handle(container, "SYNC_HYPERV_VM_DETAILS", new ItemBasedData { ConnectorId = 8, Identifier = "0002-db" });
                Assert.Equal(VirtualMachineState.Running, Reply<ItemBasedData<VirtualMachineDetails>>(StringResolver.GetString(-3864200)).Data.State);

                // A host is online while Hyper-V lists it, a machine while it runs.
                server.Devices["HV-HOST"] = new DeviceEnrollmentData { ConnectorId = 8, Identifier = "HV-HOST", ItemType = VirtualizationItemType.HyperVHost };
                server.Devices["0002-db"] = new DeviceEnrollmentData { ConnectorId = 8, Identifier = "0002-db", ItemType = VirtualizationItemType.HyperVVirtualMachine };
                Assert.True(IsOnline(container, "HV-HOST"));
                Assert.True(IsOnline(container, "0002-db"));
            }
        }

        [Fact]
        public void XenConnectionTestAnswersWhetherThePoolMasterTakesTheLogin()
        {
            using (var master = new StandInServer("xenserver", "xenserver_stub.py"))
            using (IContainer container = Container())
            {
                Handle(container, "TEST_XEN_CONNECTION", new UniqueData<XenSettings>
                {
                    UniqueId = "x1",
                    Data = new XenSettings { Server = "127.0.0.1", UserName = "root", Password = "xen-secret", Port = master.Port }
                });
                var accepted = Reply<UniqueData<TestConnectionResult>>("TEST_XEN_CONNECTION");
                Assert.Equal("x1", accepted.UniqueId);
                Assert.True(accepted.Data.IsSuccess);

                Handle(container, "TEST_XEN_CONNECTION", new UniqueData<XenSettings>
                {
                    Data = new XenSettings { Server = "127.0.0.1", UserName = "root", Password = "wrong", Port = master.Port }
                });
                Assert.Equal(ErrorReasons.HasErrors, Reply<UniqueData<TestConnectionResult>>("TEST_XEN_CONNECTION").Data.Error.Reason);
            }
        }

        /// <summary>
        /// The registrations of MonitorService.ContainerHost that the virtualization requests use;
        /// the service's own objects (request manager, event log, mobile devices) are the test's.
        /// </summary>
        private IContainer Container(Action<ContainerBuilder> more = null)
        {
            // The agent's caches live in the process-wide MemoryCache; the keys of the connectors
            // are hidden strings, which here are the same placeholder for every connector.
            foreach (string key in MemoryCache.Default.Select(entry => entry.Key).ToList())
            {
                MemoryCache.Default.Remove(key);
            }

            var builder = new ContainerBuilder();
            builder.RegisterModule<ComponentRegistrationModule>();
            builder.RegisterType<CacheStore>().As<ICacheStore>().SingleInstance();
            builder.RegisterType<VMwareSessionProvider>().As<IVMwareClientFactory>();
            builder.RegisterType<ConnectorDetailsCache>().As<IConnectorRepository>();
            builder.RegisterType<DataPacketRequestHandler>().As<IRequestProcessor>();
            builder.RegisterDataPacketHandlers(false);
            builder.RegisterType<HyperVConnectionTester>().As<ITestConnectionRunner>();
            builder.RegisterType<VMwareConnectionTester>().As<IVmwareConnectionTester>();
            builder.RegisterType<XenConnectionTester>().As<ITestXenConnection>();
            builder.RegisterType<ConnectorResolver>().As<IConnectorProvider>();
            builder.RegisterType<CommandDispatcher>();
            builder.RegisterType<CachedConnectorDetailsProvider>().As<IConnectorLookup>();
            builder.Register(ctx => new ConnectorDetailsProvider(ctx.Resolve<CommandDispatcher>(), ctx.Resolve<IConnectorRepository>())).As<IConnectorDetailsSource>();
            builder.Register(ctx => new MobileDeviceResolver(identifier => null)).As<IMobileDeviceLookup>();
            builder.RegisterType<DataPacketDispatcher>().InstancePerLifetimeScope();
            builder.Register(ctx => ctx.Resolve<DataPacketDispatcher>()).As<IMessageTransport>();
            builder.Register(ctx => ctx.Resolve<DataPacketDispatcher>()).As<IServerModuleLocator>();
            builder.Register(ctx => ctx.Resolve<DataPacketDispatcher>()).As<IDeviceEnrollmentClient>();
            builder.Register(ctx => new ThrottledNotifier(ctx.Resolve<DataPacketDispatcher>(), ctx.Resolve<ICacheStore>(), ctx.Resolve<ILogger>())).As<IDeviceStateSetter>();
            builder.RegisterType<VMwareDataSender>().As<IVMwareDataPublisher>();
            builder.RegisterType<VirtualizationDataSubmitter>().As<IVirtualizationSyncClient>();
            builder.Register(ctx => new RequestProcessorFactory(() => server.Manager, ctx.Resolve<ILogger>())).As<IPolicyProvider2>();
            builder.RegisterType<VMwareConnectionFactory>();
            builder.Register(ctx => new ConnectionRetryProxy(ctx.Resolve<VMwareConnectionFactory>(), ctx.Resolve<IVMwareClientFactory>())).AsImplementedInterfaces();
            builder.RegisterType<ConfigReader>().AsImplementedInterfaces();
            builder.RegisterType<VirtualizationConnectorBinding>();
            builder.Register(ctx => new DecoratedEntityProvider(ctx.Resolve<VirtualizationConnectorBinding>(), ctx.Resolve<IDeviceStateSetter>())).AsImplementedInterfaces();
            builder.RegisterType<VMwareConnector>();
            builder.Register(ctx => new ConnectorDataProvider2(ctx.Resolve<VMwareConnector>(), ctx.Resolve<IDeviceStateSetter>())).AsImplementedInterfaces();
            builder.RegisterType<RuntimeSettingsProvider>().As<IVirtualizationStore>();
            builder.RegisterType<ConnectorSyncService>().As<IConnectorOperations>();
            builder.RegisterType<ServerModuleInstaller>().As<IServerModuleSink>();
            builder.RegisterType<DataPacketEventLogger>().As<IEventLogWriter2>();
            builder.RegisterInstance<IEventLogWriter>(eventLog);
            builder.RegisterType<TestLogger>().As<ILogger>();
            builder.RegisterType<JsonHelper>().SingleInstance();
            builder.Register(ctx => new FormatterProxy(ctx.Resolve<JsonHelper>())).As<HandlerContext>().SingleInstance();
            builder.Register(ctx => new ResolverWrapper(ctx.Resolve<JsonHelper>())).As<IBeyService>().SingleInstance();
            builder.Register(ctx => new VirtualizationItemAvailabilityChecker(new CachedDeviceEnrollmentProvider(ctx.Resolve<IDeviceEnrollmentClient>(), ctx.Resolve<ICacheStore>()), ctx.Resolve<IVirtualizationItemMapper>(), ctx.Resolve<ILogger>())).As<IOptionalFlagChecker>();
            builder.Register(ctx => new VirtualizationProviderFactory(ctx.Resolve<VMwareConnector>(), ctx.Resolve<VirtualizationConnectorBinding>(), ctx.Resolve<ILogger>())).As<IVirtualizationItemMapper>();
            builder.RegisterType<CommandResolver>().As<IArcProvider>();
            builder.RegisterType<VirtualizationDeviceFactory>().As<IVirtualizationDeviceFactory>();
            more?.Invoke(builder);
            return builder.Build();
        }

        private static void Handle(IContainer container, string actionKey, object data)
        {
            var packet = new DataPacketDto { ActionKey = actionKey, CorrelationId = "request-" + actionKey, SystemIdentifier = "server", Payload = JsonConvert.SerializeObject(data) };
            container.Resolve<IRequestProcessor>().ProcessRequestAsync(new Request("computer", "1", Command.ClientRequest, JsonConvert.SerializeObject(packet)), CancellationToken.None).Wait();
        }

        /// <summary>The state of a monitored virtual device as the network monitoring polls it.</summary>
        private static bool? IsOnline(IContainer container, string identifier)
        {
            RemoteDeviceBase device = container.Resolve<IVirtualizationDeviceFactory>().Create(new NetworkDeviceConfigurationForAgent { Identifier = identifier });
            device.UpdateState(CancellationToken.None);
            return device.IsOnline;
        }

        private T Reply<T>(string actionKey)
        {
            return JsonConvert.DeserializeObject<T>(server.Received.Last(packet => packet.ActionKey == actionKey).Payload);
        }

        /// <summary>The VMware module that the agent installs from the server before it connects.</summary>
        private static void InstallVMwareModule()
        {
            RuntimeSettings.InstalledServerModules = new[] { new InstalledServerModule { Name = ServerModuleType.VMware.Name, Version = 1 } };
            Directory.CreateDirectory(Path.Combine(LegacyModuleChecks.MODULES_DIR, ServerModuleType.VMware.Name));
        }

        /// <summary>
        /// The management server as the request manager reaches it: it keeps the packets the
        /// agent sends and answers the agent's questions about its connectors and devices.
        /// </summary>
        private sealed class AgentServer : RealProxy
        {
            public readonly List<DataPacketDto> Received = new List<DataPacketDto>();
            public readonly Dictionary<long, ConnectorDetails> Connectors = new Dictionary<long, ConnectorDetails>();
            public readonly Dictionary<string, DeviceEnrollmentData> Devices = new Dictionary<string, DeviceEnrollmentData>();

            public AgentServer()
                : base(typeof(IRequestManager))
            {
            }

            public IRequestManager Manager => (IRequestManager)GetTransparentProxy();

            public override IMessage Invoke(IMessage message)
            {
                var call = (IMethodCallMessage)message;
                object result = null;
                if (call.MethodName == nameof(IRequestManager.SendAgentData))
                {
                    lock (Received)
                    {
                        Received.Add((DataPacketDto)call.Args[0]);
                    }
                }
                else if (call.MethodName == nameof(IRequestManager.GetVirtualizationData))
                {
                    var packet = (DataPacketDto)call.Args[0];
                    object answer = packet.ActionKey == "GET_CONNECTOR_DETAILS"
                        ? Connectors[JsonConvert.DeserializeObject<ConnectorBasedData>(packet.Payload).ConnectorId]
                        : (object)Devices[JsonConvert.DeserializeObject<string>(packet.Payload)];
                    result = new DataPacketDto { ActionKey = packet.ActionKey, CorrelationId = packet.CorrelationId, Payload = JsonConvert.SerializeObject(answer) };
                }
                return new ReturnMessage(result, null, 0, call.LogicalCallContext, call);
            }
        }

        /// <summary>This computer's Hyper-V, here the WMI namespace stand-in.</summary>
        private sealed class LocalHyperV : IHyperVClientFactory
        {
            private readonly HyperVWmiStub wmi;

            public LocalHyperV(HyperVWmiStub wmi)
            {
                this.wmi = wmi;
            }

            public IVirtualMachineService CreateClient(ConnectionSettings settings)
            {
                return new HyperVTasks(new HyperVManager(wmi));
            }
        }

        private sealed class AgentEventLog : IEventLogWriter
        {
            public readonly List<string> Entries = new List<string>();

            public void WriteEntry(string source, string message, EventLogEntryType entryType) => Entries.Add(message);

            public void WriteAuditEntry(string source, string message, EventLogEntryType entryType) => Entries.Add(message);

            public string GetSource() => "test";
        }

        private sealed class TestLogger : ILogger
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
            public bool IsEnabled(LogLevels logLevel) => false;
        }
    }
}
