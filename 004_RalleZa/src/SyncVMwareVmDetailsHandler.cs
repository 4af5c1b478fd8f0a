/*
 * Handles the SYNC_VMWARE_VM_DETAILS action by reading details for one virtual machine through the
 * connector's VMware client. It then publishes them together with the machine object and the
 * connector id. The three awaits run in order under one cancellation token, so any failure or
 * cancellation leaves nothing published.
 */
using System.Threading;
using System.Threading.Tasks;
using Task = System.Threading.Tasks.Task;
using RalleZa.Common.Integrations.Virtualization.Handlers;
using RalleZa.Types;
using RalleZa.Types.Integrations.Virtualization;

[ActionHandlerRegistration("SYNC_VMWARE_VM_DETAILS")]
internal sealed class SyncVMwareVmDetailsHandler : PacketHandlerBase<ItemBasedData>
{
    private readonly IAsyncResultSource<IVMwareClient> m_connectorProvider;
    private readonly IVMwareDataPublisher m_cacheUpdater;

    public SyncVMwareVmDetailsHandler(IVMwareDataPublisher cacheUpdater, IAsyncResultSource<IVMwareClient> connectorProvider, HandlerContext actionUtility)
        : base(actionUtility)
    {
        m_cacheUpdater = cacheUpdater;
        m_connectorProvider = connectorProvider;
    }

    protected override sealed async Task ProcessRequestAsync(ItemBasedData actionParams, CancellationToken cancellationToken)
    {
        // Only the identifier is set on this minimal machine object, which both selects the VM to
        // query and is published alongside its details.
        VMwareVirtualMachine vmwareVirtualMachine = new VMwareVirtualMachine();
        vmwareVirtualMachine.Identifier = actionParams.Identifier;
        IVMwareClient connector = await m_connectorProvider.FetchAsync(actionParams.ConnectorId, cancellationToken);
        VMwareVirtualMachineDetails details = await connector.GetVirtualMachineDetailsAsync(vmwareVirtualMachine, cancellationToken);
        await m_cacheUpdater.PublishVirtualMachineDetails(actionParams.ConnectorId, vmwareVirtualMachine, details, cancellationToken);
    }
}
