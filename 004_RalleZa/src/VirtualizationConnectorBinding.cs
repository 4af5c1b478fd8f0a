using RalleZa.Types.Integrations.Virtualization;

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
}
