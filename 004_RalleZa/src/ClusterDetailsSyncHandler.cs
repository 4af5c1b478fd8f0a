/*
 * Handles "SYNC_VMWARE_CLUSTER_DETAILS" requests. Each request item becomes a cluster that carries
 * only the item's identifier. A client is fetched for the item's connector, the cluster's details
 * are queried, and they are published under that same connector. The awaited steps run strictly in
 * order, each using the previous result.
 */
using RalleZa.Common;
using RalleZa.Common.AgentEngine.Dispatcher.Handlers;
using RalleZa.Common.Integrations.Virtualization.Handlers;
using RalleZa.Types;
using RalleZa.Types.Integrations.Virtualization;
using System.Threading.Tasks;
using Task = System.Threading.Tasks.Task;
using System.Threading;

[ActionHandlerRegistration("SYNC_VMWARE_CLUSTER_DETAILS", default(ActionHandlerRegistrationAttribute.RegistrationScopes))]
internal sealed class ClusterDetailsSyncHandler : PacketHandlerBase<ItemBasedData>
{
  private readonly IAsyncResultSource<IVMwareClient> clients;
  private readonly IVMwareDataPublisher publisher;

  public ClusterDetailsSyncHandler(IVMwareDataPublisher publisher, IAsyncResultSource<IVMwareClient> clients, HandlerContext context)
    : base(context)
  {
    this.publisher = publisher;
    this.clients = clients;
  }

  protected sealed override async Task ProcessRequestAsync(ItemBasedData item, CancellationToken token)
  {
    // Only Identifier is filled in. The same bare instance is both queried and published beside
    // the details.
    VMwareCluster cluster = new VMwareCluster();
    cluster.Identifier = item.Identifier;
    IVMwareClient client = await this.clients.FetchAsync(item.ConnectorId, token);
    VMwareClusterDetails details = await client.GetClusterDetailsAsync(cluster, token);
    await this.publisher.PublishClusterDetails(item.ConnectorId, cluster, details, token);
  }
}
