using System.Threading;
using System.Threading.Tasks;
using Task = System.Threading.Tasks.Task;
using RalleZa.Types;
using RalleZa.Common.Integrations.Virtualization.Handlers;
using RalleZa.Types.Integrations.Virtualization;

/// <summary>
/// The action handler to process an item of kind <see cref="VMwareDatacenter"/>
/// with the action that syncs the VMware datacenter details.
/// </summary>
[ActionHandlerRegistration("SYNC_VMWARE_DATACENTER_DETAILS")]
internal sealed class VMwareDatacenterSyncHandler : PacketHandlerBase<ItemBasedData>
{
    #region Data

    private readonly IAsyncResultSource<IVMwareClient> _connectorPool;

    private readonly IVMwareDataPublisher _vmwareConnector;

    #endregion

    #region Public members

    /// <summary>
    /// Creates an instance of <see cref="VMwareDatacenterSyncHandler"/>.
    /// </summary>
    /// <param name="vmwareDataPublisher">Publisher of the fetched datacenter details.</param>
    /// <param name="connectorPool">Source used for obtaining the connector.</param>
    /// <param name="context">Handler context passed to the base handler.</param>
    public VMwareDatacenterSyncHandler(IVMwareDataPublisher vmwareDataPublisher,
        IAsyncResultSource<IVMwareClient> connectorPool, HandlerContext context)
        : base(context)
    {
        _vmwareConnector = vmwareDataPublisher;
        _connectorPool = connectorPool;
    }

    /// <inheritdoc />
    protected sealed override async Task ProcessRequestAsync(ItemBasedData item, CancellationToken cancellationToken)
    {
        // Only the identifier is filled; the same object is passed to the fetch and to the
        // publisher.
        var vmwareDatacenter = new VMwareDatacenter
        {
            Identifier = item.Identifier
        };
        // The connector is looked up by the item's connector id; cancellation passes to every
        // awaited step.
        var connector = await _connectorPool.FetchAsync(item.ConnectorId, cancellationToken);
        var fetchedVmwareDatacenterDetails = await connector.GetDatacenterDetailsAsync(vmwareDatacenter, cancellationToken);
        // The details are published under the same connector id they were fetched with.
        await _vmwareConnector.PublishDatacenterDetails(item.ConnectorId, vmwareDatacenter,
            fetchedVmwareDatacenterDetails, cancellationToken);
    }

    #endregion
}
