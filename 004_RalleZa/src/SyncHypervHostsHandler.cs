/*
 * Handles SYNC_HYPERV_HOSTS actions for a connector. It fetches that connector's virtual machine
 * service, lists all its virtual machines and sends them to the sync client as the Hosts of a
 * HyperVHosts. The three awaits run in order and share the one cancellation token. A failure or
 * cancellation in any step propagates out of ProcessRequestAsync, and no sync is sent.
 */
using System;
using RalleZa.Common.Integrations.Virtualization.Handlers;
using RalleZa.Types.Integrations.Virtualization;
using RalleZa.Types.Integrations.Virtualization.HyperV;
using System.Threading;
using System.Threading.Tasks;
using Task = System.Threading.Tasks.Task;
using RalleZa.Types;
using RalleZa.Common.Integrations.Virtualization;

/// <summary>
/// Registers this handler under the action name SYNC_HYPERV_HOSTS in the default scope.
/// </summary>
[ActionHandlerRegistration("SYNC_HYPERV_HOSTS", ActionHandlerRegistrationAttribute.RegistrationScopes.Default)]
internal sealed class SyncHypervHostsHandler : PacketHandlerBase<ConnectorBasedData>
{
	private readonly IAsyncResultSource<IVirtualMachineService> _virtualMachineServiceSource;
	private readonly IVirtualizationSyncClient _syncClient;

	public SyncHypervHostsHandler(IVirtualizationSyncClient syncClient,IAsyncResultSource<IVirtualMachineService> virtualMachineServiceSource,HandlerContext context) : base(context)
	{
		_syncClient = syncClient;
        _virtualMachineServiceSource = virtualMachineServiceSource;
    }

	protected sealed override async Task ProcessRequestAsync(ConnectorBasedData action, CancellationToken token)
	{
        var virtualMachineService =  await _virtualMachineServiceSource.FetchAsync(action.ConnectorId,token);
        var virtualMachines = await virtualMachineService.ListAllVirtualMachinesAsync(token);
        // The same ConnectorId that chose the service also names the target of the sync.
        await _syncClient.SyncHyperVHosts(action.ConnectorId, new HyperVHosts() { Hosts = virtualMachines},token);
    }
}
