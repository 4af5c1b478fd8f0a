/*
 * Handles a device sync request for the connector type given by the attribute. It builds a monitor
 * provider around a client made from the connection settings, and wraps that in a topology service
 * and provider. It then loads inventory and all data, and submits the resulting devices under the
 * operation id. Each await finishes before the next starts, and each async step receives the
 * cancellation token.
 */
using RalleZa.Types.Integrations.Virtualization;
using System;
using System.Threading;
using System.Threading.Tasks;
using RalleZa.Types.Integrations.Virtualization.VMware;

[ConnectorTypeAttribute(ConnectorType.VMware)]
internal sealed class VMwareDeviceSync : AbstractRequestHandler<ConnectionSettings>
{
    private readonly IVMwareConnectionFactory _clientFactory;
    private readonly IVMwareDataPublisher _dataPublisher;
    private readonly IConnectorDeviceReceiver _deviceReceiver;
    private readonly IDeviceStateSetter _deviceStateSetter;

    public VMwareDeviceSync(IVMwareConnectionFactory clientFactory, IVMwareDataPublisher dataPublisher, IDeviceStateSetter deviceStateSetter, HandlerContext context, IConnectorDeviceReceiver deviceReceiver) : base(context)
    {
        _clientFactory = clientFactory;
        _dataPublisher = dataPublisher;
        _deviceStateSetter = deviceStateSetter;
        _deviceReceiver = deviceReceiver;
    }

    protected sealed override async Task UpdateDeviceAsync(long operationId, ConnectionSettings connectionSettings, CancellationToken cancellationToken)
    {
        var connectors = new VMwareMonitorProvider(operationId, _clientFactory.CreateVmwareClient(connectionSettings), _deviceStateSetter);
        var connector = new VMwareTopologyProvider(new VMwareTopologyService(operationId, _dataPublisher, connectors));

        // Inventory is loaded before LoadAllAsync, and devices are read only after both have
        // completed.
        await connector.LoadInventoryAsync(cancellationToken);

        await connector.LoadAllAsync(cancellationToken);

        var devices = await connector.GetDevicesAsync(cancellationToken);

        // Devices are submitted only if no earlier step throws. An exception or cancellation
        // leaves nothing submitted for this operation.
        _deviceReceiver.SubmitDevices(operationId, ConnectorType.VMware, devices);
    }
}
