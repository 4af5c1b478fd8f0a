/*
 * Synchronizes the devices of one Hyper-V connector. It creates a client from the connection
 * settings and wraps it, together with the device-state setter and the sync client, in
 * VirtualMachineOperations inside a DeviceInventoryService. It then runs that inventory and passes
 * the resulting devices to the device receiver, tagged as Hyper-V.
 */
using RalleZa.Types.Integrations.Virtualization;
using RalleZa.Types.Integrations.Virtualization.HyperV;
using System.Threading;
using System.Threading.Tasks;

[ConnectorTypeAttribute(ConnectorType.HyperV)]
internal sealed class HyperVDeviceSyncHandler : AbstractRequestHandler<ConnectionSettings>
{
    private readonly IHyperVClientFactory _hyperVClientFactory;
    private readonly IVirtualizationSyncClient _syncClient;
    private readonly IConnectorDeviceReceiver _deviceReceiver;
    private readonly IDeviceStateSetter _deviceStateSetter;

    public HyperVDeviceSyncHandler(
        IHyperVClientFactory hyperVClientFactory,
        IVirtualizationSyncClient syncClient,
        IDeviceStateSetter deviceStateSetter,
        HandlerContext context,
        IConnectorDeviceReceiver deviceReceiver)
        : base(context)
    {
        this._syncClient = syncClient;
        this._deviceStateSetter = deviceStateSetter;
        this._hyperVClientFactory = hyperVClientFactory;
        this._deviceReceiver = deviceReceiver;
    }

    protected sealed override async Task UpdateDeviceAsync(long connectorId, ConnectionSettings ConnectorBasedRequestData, CancellationToken cancellationToken)
    {
        // A new client and service chain is built on every call, so this handler keeps nothing
        // between syncs and the same instance can serve different connectors.
        var inventory = new DeviceInventoryService(
            new VirtualMachineOperations(
                connectorId,
                _syncClient,
                new VirtualMachineClient(connectorId, _hyperVClientFactory.CreateClient(ConnectorBasedRequestData), _deviceStateSetter)));
        // The inventory is started and then stopped, each step awaited, before its devices are
        // read. Reading the devices before StopAsync completes would break this sequence.
        await inventory.StartAsync(cancellationToken);
        await inventory.StopAsync(cancellationToken);

        var devices = await inventory.GetDevicesAsync(cancellationToken);
        _deviceReceiver.SubmitDevices(connectorId, ConnectorType.HyperV, devices);
    }
}
