/*
 * Handles a VMware inventory search request: it resolves a client for the request's connector,
 * runs the search with the request's search string, and publishes the result wrapped with the
 * request's unique id. The steps run in sequence, each awaited, and all share one cancellation
 * token.
 */
using RalleZa.Types;
using RalleZa.Types.Integrations.Virtualization;
using RalleZa.Types.Integrations.Virtualization.VMware;
using System.Threading;
using System.Threading.Tasks;
using Task = System.Threading.Tasks.Task;

namespace RalleZa.Common.Integrations.Virtualization.Handlers
{
    [ActionHandlerRegistration("SEARCH_VMWARE_INVENTORY")]
    internal sealed class SearchVMwareInventoryHandler : PacketHandlerBase<SearchInventoryRequestData>
    {
        private readonly IAsyncResultSource<IVMwareClient> _connectionProvider;
        private readonly IVMwareDataPublisher _dataSender;

        public SearchVMwareInventoryHandler(IVMwareDataPublisher dataSender, IAsyncResultSource<IVMwareClient> connectionProvider, HandlerContext executionContext) : base(executionContext)
        {
            _dataSender = dataSender;
            _connectionProvider = connectionProvider;
        }

        /// <summary>
        /// A failure or cancellation in any step ends the method before anything is published.
        /// </summary>
        protected override async Task ProcessRequestAsync(SearchInventoryRequestData requestData, CancellationToken cancellationToken)
        {
            // The client is looked up per request by ConnectorId, so each search runs against its
            // own connector.
            IVMwareClient vmWareConn = await _connectionProvider.FetchAsync(requestData.ConnectorId, cancellationToken);
            var response = await vmWareConn.SearchAsync(requestData.SearchString, cancellationToken);
            // The results are published under the same ConnectorId and carry the request's
            // UniqueId along with the search response.
            await _dataSender.PublishSearchResults(requestData.ConnectorId, new UniqueData<VMwareSearchResult>()
            {
                UniqueId = requestData.UniqueId,
                Data = response
            }, cancellationToken);
        }
    }
}
