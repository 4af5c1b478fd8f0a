using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Autofac;
using HyperVWmi;
using RalleZa.Service.Configuration.Management.VM;
using RalleZa.Types;
using RalleZa.Types.Integrations.Virtualization;
using RalleZa.Types.Integrations.Virtualization.HyperV;
using Xunit;
using Task = System.Threading.Tasks.Task;

namespace RalleZa.Service.Configuration.Tests
{
    /// <summary>The Hyper-V connector's data collecting, the updater the agent finds for <c>ConnectorType.HyperV</c>.</summary>
    public class HyperVDataCollectingTests
    {
        [Fact]
        public void SubmitsTheHostAndItsMachinesAndSyncsEachMachine()
        {
            var wmi = new HyperVWmiStub("HV-HOST");
            wmi.AddMachine("0001-web", "web", enabledState: 2);
            wmi.AddMachine("0002-db", "db", enabledState: 3);
            var server = new SyncClient();
            var receiver = new DeviceReceiver();
            // The updater the agent finds for ConnectorType.HyperV when the server asks for data collecting.
            IAsyncDeviceUpdater updater = new HyperVDeviceSyncHandler(new LocalHyperV(wmi), server, new StateSetter(), new FormatterProxy(new JsonHelper()), receiver);

            updater.UpdateDeviceAsync(8, "{}", CancellationToken.None).Wait();

            Assert.Equal(8, receiver.ConnectorId);
            Assert.Equal(new[] { "0001-web/HV-HOST", "0002-db/HV-HOST", "HV-HOST/" },
                receiver.Devices.Select(device => device.Identifier + "/" + device.ParentIdentifier).OrderBy(text => text));
            Assert.Equal(new[] { "0001-web", "0002-db" }, server.Synced.OrderBy(id => id));
        }

        [Fact]
        public void AConnectorWhoseUpdaterCouldNotStartIsHandledOnTheNextRequest()
        {
            var receiver = new DeviceReceiver();
            var updaters = new ContainerBuilder();
            updaters.RegisterInstance<IAsyncDeviceUpdater>(new HyperVDeviceSyncHandler(new LocalHyperV(new HyperVWmiStub("HV-HOST")), new SyncClient(), new StateSetter(), new FormatterProxy(new JsonHelper()), receiver)).Named<IAsyncDeviceUpdater>(ConnectorType.HyperV.ToString());
            // The server first gives the connector a type the agent has no updater for, then Hyper-V.
            var server = new ConnectorAnswers(new ConnectorDetails { ConnectorId = 8401, ConnectorType = (ConnectorType)99, IsActive = true, Settings = "{}" },
                new ConnectorDetails { ConnectorId = 8401, ConnectorType = ConnectorType.HyperV, IsActive = true, Settings = "{}" });
            IConnectorOperations connectors = new ConnectorSyncService(server, new ConnectorResolver(updaters.Build()), new CommandHandlerStub(null));

            connectors.GetConnectorAsync(8401, CancellationToken.None).Wait();
            connectors.GetConnectorAsync(8401, CancellationToken.None).Wait();

            Assert.Equal(8401, receiver.ConnectorId);
        }

        private sealed class ConnectorAnswers : IConnectorDetailsSource
        {
            private readonly Queue<ConnectorDetails> answers;

            public ConnectorAnswers(params ConnectorDetails[] answers)
            {
                this.answers = new Queue<ConnectorDetails>(answers);
            }

            public Task<ConnectorDetails> GetConnectorAsync(long connectorId, CancellationToken cancellationToken) => Task.FromResult(answers.Dequeue());
            public Task<IEnumerable<ConnectorDetails>> GetAllConnectorsAsync(CancellationToken cancellationToken) => Task.FromResult<IEnumerable<ConnectorDetails>>(answers);
        }

        private sealed class LocalHyperV : IHyperVClientFactory
        {
            private readonly HyperVWmiStub wmi;

            public LocalHyperV(HyperVWmiStub wmi)
            {
                this.wmi = wmi;
            }

            public IVirtualMachineService CreateClient(ConnectionSettings settings) => new HyperVTasks(new HyperVManager(wmi));
        }

        private sealed class DeviceReceiver : IConnectorDeviceReceiver
        {
            public long ConnectorId;
            public Device[] Devices;

            public void SubmitDevices(long connectorId, ConnectorType connectorType, Device[] devices)
            {
                ConnectorId = connectorId;
                Devices = devices;
            }
        }

        private sealed class SyncClient : IVirtualizationSyncClient
        {
            public readonly List<string> Synced = new List<string>();

            public Task SyncVirtualMachine(long connectorId, VirtualMachine virtualMachine, VirtualMachineDetails details, CancellationToken cancellationToken)
            {
                lock (Synced) Synced.Add(virtualMachine.Identifier);
                return Task.FromResult(0);
            }

            public Task SyncVirtualServer(long connectorId, string serverId, VirtualServer virtualServer, CancellationToken cancellationToken) => Task.FromResult(0);
            public Task SyncReplicationStatuses(long connectorId, VirtualMachine virtualMachine, VirtualMachineReplicationStatuses statuses, CancellationToken cancellationToken) => Task.FromResult(0);
            public Task SyncTopology(long connectorId, HyperVTopology topology, CancellationToken cancellationToken) => Task.FromResult(0);
            public Task SyncHyperVHosts(long connectorId, HyperVHosts hosts, CancellationToken cancellationToken) => Task.FromResult(0);
        }

        private sealed class StateSetter : IDeviceStateSetter
        {
            public Task SetDeviceEnabledAsync(long deviceId, bool enabled, CancellationToken cancellationToken) => Task.FromResult(0);
        }
    }
}
