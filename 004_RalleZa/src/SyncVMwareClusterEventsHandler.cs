/*
 * Handles the SYNC_VMWARE_CLUSTER_EVENTS action. It builds a cluster reference from the request's
 * identifier and obtains the VMware client for the request's connector. It then reads the
 * cluster's events from the requested start time and publishes them under the same connector id.
 * Each step awaits the one before it and receives the same cancellation token.
 */
using System.Threading;
using System.Threading.Tasks;
using Task = System.Threading.Tasks.Task;

using RalleZa.Common.Integrations.Virtualization.Handlers;
using RalleZa.Types;
using RalleZa.Types.Integrations.Virtualization.VMware;

/// <summary>
/// The get VMware Cluster events action handler.
/// </summary>
[ActionHandlerRegistration("SYNC_VMWARE_CLUSTER_EVENTS")]
internal sealed class SyncVMwareClusterEventsHandler : PacketHandlerBase<GetEventsRequestData>
{
    #region Private Fields

    private readonly IAsyncResultSource<IVMwareClient> clientSource;

    private readonly IVMwareDataPublisher dataPublisher;

    #endregion

    #region Constructors and Destructors

    public SyncVMwareClusterEventsHandler(
        IVMwareDataPublisher dataPublisher,
        IAsyncResultSource<IVMwareClient> clientSource,
        HandlerContext context)
        : base(context)
    {
        this.dataPublisher = dataPublisher;
        this.clientSource = clientSource;
    }

    #endregion

    #region Methods

    protected sealed override async Task ProcessRequestAsync(
        GetEventsRequestData requestData,
        CancellationToken cancellationToken)
    {
        // Only the identifier is filled in, and this same object is passed to both the client and
        // the publisher.
        VMwareCluster
            cluster = new VMwareCluster
            {
                Identifier = requestData.Identifier
            };

        IVMwareClient
            client = await clientSource.FetchAsync(requestData.ConnectorId, cancellationToken);

        VMwareEvents
            events = await client.GetClusterEventsAsync(cluster, requestData.StartTime, cancellationToken);

        await dataPublisher.PublishClusterEvents(requestData.ConnectorId, cluster, events, cancellationToken);
    }

    #endregion
}
