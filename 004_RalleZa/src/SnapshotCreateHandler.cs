/*
 * Handles SYNC_VMWARE_VM_SNAPSHOTS packets. It gets a VMware client for the packet's connector,
 * reads the snapshots of the machine named by the packet's identifier and publishes them under the
 * same connector. The steps run in order, each awaited with the same cancellation token. No
 * exception is caught here.
 */
using System.Threading;
using System.Threading.Tasks;
using Task = System.Threading.Tasks.Task;
using RalleZa.Common.Integrations.Virtualization.Handlers;
using RalleZa.Types;
using RalleZa.Types.Integrations.Virtualization;

[ActionHandlerRegistration("SYNC_VMWARE_VM_SNAPSHOTS", ActionHandlerRegistrationAttribute.RegistrationScopes.Default)]
internal sealed class SnapshotCreateHandler : PacketHandlerBase<ItemBasedData>
{
	private readonly IAsyncResultSource<IVMwareClient> clientSource;
	private readonly IVMwareDataPublisher publisher;

	public SnapshotCreateHandler(IVMwareDataPublisher publisher, IAsyncResultSource<IVMwareClient> clientSource, HandlerContext context)
		: base(context)
	{
		this.publisher = publisher;
		this.clientSource = clientSource;
	}

	protected override async Task ProcessRequestAsync(ItemBasedData data, CancellationToken cancellationToken)
	{
		// The machine object carries only the identifier, which is all the snapshot query
		// receives.
		VMwareVirtualMachine virtualMachine = new VMwareVirtualMachine { Identifier = data.Identifier };
		IVMwareClient client = await clientSource.FetchAsync(data.ConnectorId, cancellationToken);
		VMwareVirtualMachineSnapshots snapshots = await client.GetVirtualMachineSnapshotsAsync(virtualMachine, cancellationToken);
		await publisher.PublishVirtualMachineSnapshots(data.ConnectorId, virtualMachine, snapshots, cancellationToken);
	}
}
