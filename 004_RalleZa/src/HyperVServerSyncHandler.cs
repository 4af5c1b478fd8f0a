/*
 * Handles the "SYNC_HYPERV_SERVER" action for one item. It resolves a virtual machine service for
 * the item's connector, asks that service for the virtual server with the item's identifier, and
 * passes the connector id, identifier and server to the sync client. The three awaits run strictly
 * in sequence, each needing the previous result, and they all share one cancellation token.
 */
using System.Threading;
using System.Threading.Tasks;
using Task = System.Threading.Tasks.Task;
using RalleZa.Common.Integrations.Virtualization.Handlers;
using RalleZa.Types;
using RalleZa.Types.Integrations.Virtualization;

[ActionHandlerRegistration("SYNC_HYPERV_SERVER", 0)]
internal sealed class HyperVServerSyncHandler : PacketHandlerBase<ItemBasedData>
{
  private readonly IAsyncResultSource<IVirtualMachineService> connectionDrivenConnector;
  private readonly IVirtualizationSyncClient eventQueue;

  public HyperVServerSyncHandler(
    IVirtualizationSyncClient eventQueue,
    IAsyncResultSource<IVirtualMachineService> connectionDrivenConnector,
    HandlerContext loggingHelpers)
    : base(loggingHelpers)
  {
    this.eventQueue = eventQueue;
    this.connectionDrivenConnector = connectionDrivenConnector;
  }

  /// <summary>
  /// No exception is caught here, so a failed fetch, lookup or sync propagates to the
  /// PacketHandlerBase caller.
  /// </summary>
  protected override sealed async Task ProcessRequestAsync(ItemBasedData data, CancellationToken cancellationToken)
  {
    IVirtualMachineService connector = await this.connectionDrivenConnector.FetchAsync(data.ConnectorId, cancellationToken);
    VirtualServer server = await connector.GetVirtualServerAsync(data.Identifier, cancellationToken);
    await this.eventQueue.SyncVirtualServer(data.ConnectorId, data.Identifier, server, cancellationToken);
  }
}
