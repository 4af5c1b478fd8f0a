/*
 * Hyper-V connector provider. It reports the HyperV connector type and turns a connector's
 * settings string into a client by deserializing it as ConnectionSettings and passing the result
 * to the Hyper-V client factory.
 */
using RalleZa.Types.Integrations.Virtualization;
using RalleZa.Types.Integrations.Virtualization.HyperV;

internal sealed class VirtualizationConnectorBinding : ConnectorDataProvider<IVirtualMachineService>
{
    private readonly IBeyService _beyService;
    private readonly IHyperVClientFactory _hyperVClientFactory;

    public VirtualizationConnectorBinding(IConnectorLookup connectorLookup, IHyperVClientFactory hyperVClientFactory, IBeyService beyService) : base(connectorLookup)
    {
        _hyperVClientFactory = hyperVClientFactory;
        _beyService = beyService;
    }

    public sealed override ConnectorType ConnectorType
    {
        get { return ConnectorType.HyperV; }
    }

    /// <summary>
    /// A deserialization failure surfaces here, before the client factory is called.
    /// </summary>
    protected override IVirtualMachineService CreateClient(string settings)
    {
        return _hyperVClientFactory.CreateClient(_beyService.Deserialize<ConnectionSettings>(settings));
    }
}
