using RalleZa.Types.Integrations.Virtualization;

/// <summary>
/// Connector data provider for VMware clients. The lookup goes to the base class, and the client
/// factory and beyService are kept for use when the connector runs.
/// </summary>
internal sealed class VMwareConnector : ConnectorDataProvider<IVMwareClient>
{
	private readonly IBeyService beyService;

	private readonly IVmwareClientFactory clientFactory;

	public VMwareConnector(IConnectorLookup connectorLookup, IVmwareClientFactory clientFactory, IBeyService beyService)
		: base(connectorLookup)
	{
		this.clientFactory = clientFactory;
		this.beyService = beyService;
	}

	/// <summary>
	/// Marks this provider as the VMware connector type.
	/// </summary>
	public sealed override ConnectorType __n3405e652e71e08adeb12ac3d() => ConnectorType.VMware;
}
