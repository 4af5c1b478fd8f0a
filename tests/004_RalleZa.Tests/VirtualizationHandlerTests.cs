using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Runtime.Caching;
using System.Runtime.Serialization;
using System.Threading;
using Microsoft.Win32;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using RalleZa;
using RalleZa.Service.Configuration;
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
using SnapshotData = RalleZa.Types.Integrations.Virtualization.VMware.SnapshotData;
using XenSettings = RalleZa.Types.Integrations.Virtualization.Xen.ConnectionSettings;

namespace PCMonitorSrv.Tests
{
    /// <summary>
    /// The server's virtualization requests as the agent handles them: a ClientRequest carrying a
    /// data packet goes through MonitorService.DispatchRequest to the handlers of the service's own
    /// container, which work on 015's connections to the stand-ins (vCenter, this computer's
    /// Hyper-V from hyperv-wmi.json beside the tests, a XenServer pool master) and send their
    /// replies to the management server's stand-in, which also answers for the connectors.
    /// </summary>
    public class VirtualizationHandlerTests : IDisposable
    {
        private const string VCenterUser = "administrator@vsphere.local";
        private readonly string publisher = "RalleZaVirtualization" + Guid.NewGuid().ToString("N");
        private readonly StandInServer vcenter = new StandInServer("vsphere", "vsphere_stub.py");
        private readonly StandInServer server;
        private readonly MonitorService service;
        private int requests;

        public VirtualizationHandlerTests()
        {
            GlobalBrandConfig.AddBrandConfig(new TestBrand(publisher), true);

            // The server knows a VMware connector (7) on the vCenter stand-in, a Hyper-V one (8)
            // and the virtual devices it has the agent monitor.
            JObject data = JObject.Parse(File.ReadAllText(Path.Combine(Path.GetDirectoryName(GetType().Assembly.Location), "management-server", "data.json")));
            var vmware = new VMwareSettings { Server = "http://" + vcenter.Address + "/sdk", UserName = VCenterUser, Password = "vc-secret" };
            data["connectors"] = JArray.FromObject(new[]
            {
                new ConnectorDetails { ConnectorId = 7, ConnectorType = ConnectorType.VMware, IsActive = true, Settings = JsonConvert.SerializeObject(vmware) },
                new ConnectorDetails { ConnectorId = 8, ConnectorType = ConnectorType.HyperV, IsActive = true, Settings = "{}" }
            });
            data["virtualDevices"] = JObject.FromObject(new[] { ("host-10", 7, VirtualizationItemType.VMwareHost), ("host-11", 7, VirtualizationItemType.VMwareHost), ("HV-HOST", 8, VirtualizationItemType.HyperVHost), ("0002-db", 8, VirtualizationItemType.HyperVVirtualMachine) }
                .ToDictionary(device => device.Item1, device => new DeviceEnrollmentData { Identifier = device.Item1, ConnectorId = device.Item2, ItemType = device.Item3 }));
            server = new StandInServer("management-server", "management_server_stub.py", data.ToString());

            // The agent as its start leaves it: signed in at the server's stand-in, the server's
            // VMware module installed, no connector cached yet.
            AgentSignIn.At(server.Address);
            RuntimeSettings.InstalledServerModules = new[] { new InstalledServerModule { Name = ServerModuleType.VMware.Name, Version = 1 } };
            Directory.CreateDirectory(Path.Combine(LegacyModuleChecks.MODULES_DIR, ServerModuleType.VMware.Name));
            foreach (string key in MemoryCache.Default.Select(entry => entry.Key).ToList())
            {
                MemoryCache.Default.Remove(key);
            }

            service = (MonitorService)FormatterServices.GetUninitializedObject(typeof(MonitorService));
            Set("cancellationSource", new CancellationTokenSource());
            Set("eventLog", new EventLogWriter());
            Set("requestManager", new CommunicationRequestManager(new RuntimeSettingsAdapter(), null, CancellationToken.None));
        }

        public void Dispose()
        {
            vcenter.Dispose();
            server.Dispose();
            Registry.LocalMachine.DeleteSubKeyTree(@"Software\" + publisher, false);
        }

        [Fact]
        public void VMwareRequestsWorkOnVCenterAndTheirDataReachesTheServer()
        {
            var settings = new VMwareSettings { Server = "http://" + vcenter.Address + "/sdk", UserName = VCenterUser, Password = "vc-secret" };
            var test = Reply<UniqueData<TestConnectionResult>>("TEST_VMWARE_CONNECTION", new UniqueData<VMwareSettings> { UniqueId = "t1", Data = settings });
            Assert.Equal("t1", test.UniqueId);
            Assert.True(test.Data.IsSuccess);
            // Over HTTPS with its self-signed certificate, which the user has the agent trust.
            settings.Server = "https://" + vcenter.Address + "/sdk";
            settings.TrustRemoteCertificate = true;
            Assert.True(Reply<UniqueData<TestConnectionResult>>("TEST_VMWARE_CONNECTION", new UniqueData<VMwareSettings> { Data = settings }).Data.IsSuccess);

            Assert.Equal("7.0.3", Reply<ConnectorBasedData<VMwareServerInfo>>("SYNC_VMWARE_SERVER_INFO", new ConnectorBasedData { ConnectorId = 7 }, StringResolver.GetString(-3861448)).Data.Version);

            var command = Reply<UniqueData<CommandExecutionResult>>("EXECUTE_VMWARE_MACHINE_COMMAND", new UniqueData<ItemBasedData<VMwareVirtualMachineCommand>>
            {
                UniqueId = "c1",
                Data = new ItemBasedData<VMwareVirtualMachineCommand> { ConnectorId = 7, Identifier = "vm-31", Data = VMwareVirtualMachineCommand.PowerOn }
            });
            Assert.Equal("c1", command.UniqueId);
            Assert.Null(command.Data.Error);
            Assert.Equal(VMwareVirtualMachineState.PoweredOn, Reply<ItemBasedData<VMwareVirtualMachineDetails>>("SYNC_VMWARE_VM_DETAILS", new ItemBasedData { ConnectorId = 7, Identifier = "vm-31" }, StringResolver.GetString(-3864046)).Data.State);

            // A monitored host is online unless it is not responding or disconnected.
            Assert.True(IsOnline("host-10"));
            Assert.False(IsOnline("host-11"));
        }

        [Fact]
        public void ASnapshotDeletionIsLoggedAsADeletion()
        {
            var eventLog = new EventLogEntries();
            Set("eventLog", eventLog);
            Assert.Null(Reply<UniqueData<CommandExecutionResult>>("DELETE_VMWARE_MACHINE_SNAPSHOT", new UniqueData<SnapshotData>
            {
                Data = new SnapshotData { ConnectorId = 7, Identifier = "vm-30", SnapshotId = "snapshot-2" }
            }).Data.Error);
            Assert.Equal("Delete snapshot \"vm-30/snapshot-2\"", Assert.Single(eventLog));
        }

        [Fact]
        public void VMwareConnectionTestTellsAWrongPasswordFromAnUnreachableServer()
        {
            var settings = new VMwareSettings { Server = "http://" + vcenter.Address + "/sdk", UserName = VCenterUser, Password = "VC-SECRET" };
            Assert.Equal(ErrorReasons.FailedToLogin, Reply<UniqueData<TestConnectionResult>>("TEST_VMWARE_CONNECTION", new UniqueData<VMwareSettings> { Data = settings }).Data.Error.Reason);

            vcenter.Dispose();
            settings.Password = "vc-secret";
            Assert.Equal(ErrorReasons.ConnectionError, Reply<UniqueData<TestConnectionResult>>("TEST_VMWARE_CONNECTION", new UniqueData<VMwareSettings> { Data = settings }).Data.Error.Reason);
        }

        [Fact]
        public void HyperVRequestsWorkOnTheLocalHyperVAndTheirDataReachesTheServer()
        {
            Assert.True(Reply<UniqueData<TestConnectionResult>>("TEST_HYPERV_CONNECTION", new UniqueData<ConnectionSettings> { UniqueId = "t2", Data = new ConnectionSettings() }).Data.IsSuccess);
            Assert.Equal(new[] { "HV-HOST" }, Reply<ConnectorBasedData<HyperVHosts>>("SYNC_HYPERV_HOSTS", new ConnectorBasedData { ConnectorId = 8 }, StringResolver.GetString(-3864304)).Data.Hosts.Select(host => host.Identifier));

            var command = Reply<UniqueData<CommandExecutionResult>>("EXECUTE_HYPERV_MACHINE_COMMAND", new UniqueData<ItemBasedData<VirtualMachineCommand>>
            {
                UniqueId = "c2",
                Data = new ItemBasedData<VirtualMachineCommand> { ConnectorId = 8, Identifier = "0002-db", Data = VirtualMachineCommand.Start }
            });
            Assert.Null(command.Data.Error);
            Assert.Equal(VirtualMachineState.Running, Reply<ItemBasedData<VirtualMachineDetails>>("SYNC_HYPERV_VM_DETAILS", new ItemBasedData { ConnectorId = 8, Identifier = "0002-db" }, StringResolver.GetString(-3864200)).Data.State);

            // A host is online while Hyper-V lists it, a machine while it runs.
            Assert.True(IsOnline("HV-HOST"));
            Assert.True(IsOnline("0002-db"));
        }

        [Fact]
        public void XenConnectionTestAnswersWhetherThePoolMasterTakesTheLogin()
        {
            using (var master = new StandInServer("xenserver", "xenserver_stub.py"))
            {
                var accepted = Reply<UniqueData<TestConnectionResult>>("TEST_XEN_CONNECTION", new UniqueData<XenSettings>
                {
                    UniqueId = "x1",
                    Data = new XenSettings { Server = "127.0.0.1", UserName = "root", Password = "xen-secret", Port = master.Port }
                });
                Assert.Equal("x1", accepted.UniqueId);
                Assert.True(accepted.Data.IsSuccess);

                Assert.Equal(ErrorReasons.HasErrors, Reply<UniqueData<TestConnectionResult>>("TEST_XEN_CONNECTION", new UniqueData<XenSettings>
                {
                    Data = new XenSettings { Server = "127.0.0.1", UserName = "root", Password = "wrong", Port = master.Port }
                }).Data.Error.Reason);
            }
        }

        [Fact]
        public void TheServicesXenServerConnectionListsThePoolsMachines()
        {
            using (var master = new StandInServer("xenserver", "xenserver_stub.py"))
            {
                RuntimeSettings.MonitorXenServer = true;
                RuntimeSettings.XenServerName = "127.0.0.1";
                RuntimeSettings.XenServerUsername = "root";
                RuntimeSettings.XenServerPassword = "xen-secret";
                RuntimeSettings.XenServerPort = master.Port;
                Invoke("ApplyXenServerSettings");
                Invoke("DispatchRequest", new Request(RuntimeSettings.ComputerIdentifier, "1", Command.XenServerVMs, null));
                Call("SetXenServerVMs", call => call.ToString().Contains("web-01"));
                Invoke("DisposeXenServerConnection");
            }
        }

        [Fact]
        public void TheKeptMonitorsNotifyVMwareAlarmsAndHyperVReplicationHealth()
        {
            Invoke("CreateNotificationManager", "virtualization-test");
            RuntimeSettings.MonitorVMware = true;
            RuntimeSettings.VMwareServerName = "http://" + vcenter.Address + "/sdk";
            RuntimeSettings.VMwareServerUsername = VCenterUser;
            RuntimeSettings.VMwareServerPassword = "vc-secret";
            RuntimeSettings.SendNotificationOnVMwareAlerts = true;
            Invoke("ApplyVMwareSettings");
            Call("SendNotification", call => call.ToString().Contains("VMWARE_ALARMS_TRIGGERED"));
            Invoke("DisposeVMwareConnection");

            // The replication check that the manager's timer makes every five minutes.
            RuntimeSettings.MonitorHyperV = true;
            RuntimeSettings.SendNotificationOnHyperVReplicationCritical = true;
            Invoke("UpdateHyperVMonitoring");
            object manager = Invoke("GetHyperVManager", false);
            manager.GetType().GetMethod("CheckReplicationHealth", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(manager, null);
            Call("SendNotification", call => call.ToString().Contains("HYPERV_REPLICATION_CRITICAL"));
            Invoke("StopHyperVMonitoring");
        }

        /// <summary>
        /// Sends the server's packet to the agent and gives the payload of the packet under
        /// replyKey (the request's own action key unless given) that the agent sends back in the
        /// work area of the request (its correlation id leads).
        /// </summary>
        private T Reply<T>(string actionKey, object data, string replyKey = null)
        {
            string correlationId = "request-" + ++requests + "-" + actionKey;
            var packet = new DataPacketDto { ActionKey = actionKey, CorrelationId = correlationId, SystemIdentifier = "server", Payload = JsonConvert.SerializeObject(data) };
            Invoke("DispatchRequest", new Request(RuntimeSettings.ComputerIdentifier, "1", Command.ClientRequest, JsonConvert.SerializeObject(packet)));
            JToken reply = Call("SendAgentData", call => (string)call["dataPacket"]["ActionKey"] == (replyKey ?? actionKey) && ((string)call["dataPacket"]["CorrelationId"]).StartsWith(correlationId));
            return JsonConvert.DeserializeObject<T>((string)reply["dataPacket"]["Payload"]);
        }

        /// <summary>The parameters of the last call of the operation that the server's stand-in got and that matches; waits for it.</summary>
        private JToken Call(string operation, Func<JToken, bool> matches)
        {
            using (var client = new WebClient())
            {
                for (DateTime end = DateTime.UtcNow.AddSeconds(30); DateTime.UtcNow < end; Thread.Sleep(100))
                {
                    JToken call = JArray.Parse(client.DownloadString($"http://{server.Address}/admin/received/{operation}")).Select(received => received["parameters"]).LastOrDefault(matches);
                    if (call != null)
                    {
                        return call;
                    }
                }
            }
            throw new TimeoutException("No such " + operation + " call reached the server.");
        }

        /// <summary>The state of a monitored virtual device as the network monitoring polls it.</summary>
        private bool? IsOnline(string identifier)
        {
            RemoteDeviceBase device = ((IVirtualizationDeviceFactory)Invoke("GetVirtualizationDeviceFactory")).Create(new NetworkDeviceConfigurationForAgent { Identifier = identifier });
            device.UpdateState(CancellationToken.None);
            return device.IsOnline;
        }

        private sealed class EventLogEntries : System.Collections.Generic.List<string>, IEventLogWriter
        {
            public void WriteEntry(string source, string message, System.Diagnostics.EventLogEntryType entryType) => Add(message);
            public void WriteAuditEntry(string source, string message, System.Diagnostics.EventLogEntryType entryType) => Add(message);
            public string GetSource() => "test";
        }

        private object Invoke(string method, params object[] arguments)
        {
            return typeof(MonitorService).GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, arguments.Select(argument => argument.GetType()).ToArray(), null).Invoke(service, arguments);
        }

        private void Set(string field, object value)
        {
            typeof(MonitorService).GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(service, value);
        }
    }
}
