using RalleZa.Types.Integrations.Virtualization;
using RalleZa.Types.Integrations.Virtualization.VMware;

/// <summary>
/// Connector data provider for VMware clients. The lookup goes to the base class; the client
/// factory and beyService build the client from the connector's settings.
/// </summary>
internal sealed class VMwareConnector : ConnectorDataProvider<IVMwareClient>
{
	private readonly IBeyService beyService;

	private readonly IVMwareConnectionFactory clientFactory;

	public VMwareConnector(IConnectorLookup connectorLookup, IVMwareConnectionFactory clientFactory, IBeyService beyService)
		: base(connectorLookup)
	{
		this.clientFactory = clientFactory;
		this.beyService = beyService;
	}

	/// <summary>
	/// Marks this provider as the VMware connector type.
	/// </summary>
	public sealed override ConnectorType ConnectorType => ConnectorType.VMware;

	protected override IVMwareClient CreateClient(string settings)
	{
		return this.clientFactory.CreateVmwareClient(this.beyService.Deserialize<ConnectionSettings>(settings));
	}
}
