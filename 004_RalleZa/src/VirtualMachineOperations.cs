/*
 * Gives one connector's Hyper-V inventory a single facade. Listing and detail calls go to the
 * virtual machine service, while results are pushed through the sync client, tagged with the
 * connector id fixed at construction. Each method returns the underlying task directly without
 * awaiting it, so exceptions and cancellation come straight from those services.
 */
using RalleZa.Types;
using RalleZa.Types.Integrations.Virtualization.HyperV;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Task = System.Threading.Tasks.Task;

internal sealed class VirtualMachineOperations
{
    /// <summary>
    /// Every sync call carries this id. HyperVDeviceSyncHandler builds a fresh instance for each
    /// connector it syncs.
    /// </summary>
    private readonly long connectorId;

    private readonly IVirtualMachineService virtualMachineService;

    private readonly IVirtualizationSyncClient syncClient;

    internal VirtualMachineOperations(
        long _connectorId,
        IVirtualizationSyncClient _syncClient,
        IVirtualMachineService _virtualMachineService)
    {
        this.connectorId = _connectorId;
        this.syncClient = _syncClient;
        this.virtualMachineService = _virtualMachineService;
    }

    public Task<List<VirtualMachine>> ListVirtualMachines(CancellationToken cancellationToken)
    {
        return virtualMachineService.ListAllVirtualMachinesAsync(cancellationToken);
    }

    public Task<List<VirtualMachine>> ListHostedVirtualMachines(VirtualMachine parent, CancellationToken cancellationToken)
    {
        return virtualMachineService.ListChildVirtualMachinesAsync(parent, cancellationToken);
    }

    public Task<VirtualMachineDetails> GetVirtualMachineDetails(VirtualMachine parentContainer, CancellationToken cancellationToken)
    {
        return virtualMachineService.GetVirtualMachineDetailsAsync(parentContainer, cancellationToken);
    }

    /// <summary>
    /// The summary and its details are sent together in one sync call under this connector.
    /// </summary>
    public Task UpdateVirtualMachine(VirtualMachine vmSummary, VirtualMachineDetails virtualMachineDetails, CancellationToken cancellationToken)
    {
        return syncClient.SyncVirtualMachine(connectorId, vmSummary, virtualMachineDetails, cancellationToken);
    }

    /// <summary>
    /// The whole topology, starting from its root, is pushed in a single call.
    /// </summary>
    public Task ApplyHyperVTopology(HyperVTopology vmTopologyRoot, CancellationToken cancellationToken)
    {
        return syncClient.SyncTopology(connectorId, vmTopologyRoot, cancellationToken);
    }
}
