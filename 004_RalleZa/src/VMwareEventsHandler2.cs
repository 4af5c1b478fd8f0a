/*
 * Handles datacenter event sync requests by fetching a VMware client for the request's connector,
 * reading that datacenter's events since the given start time, and publishing them. Each awaited
 * step feeds the next and shares one cancellation token.
 */
using RalleZa.Common.Integrations.Virtualization.Handlers;
using RalleZa.Types;
using RalleZa.Types.Integrations.Virtualization.VMware;
using System.Threading;
using System.Threading.Tasks;
using Task = System.Threading.Tasks.Task;

[ActionHandlerRegistration("SYNC_VMWARE_DATACENTER_EVENTS")]
internal sealed class VMwareEventsHandler2 : PacketHandlerBase<GetEventsRequestData>
{
    private readonly IAsyncResultSource<IVMwareClient> clientSource;
    private readonly IVMwareDataPublisher vMwareEventService;

    public VMwareEventsHandler2(
        IVMwareDataPublisher eventService,
        IAsyncResultSource<IVMwareClient> clientSource,
        HandlerContext context)
        : base(context)
    {
        this.vMwareEventService = eventService;
        this.clientSource = clientSource;
    }

    protected sealed override async Task ProcessRequestAsync(GetEventsRequestData data, CancellationToken cancellationToken)
    {
        // Only the identifier comes from the request; this same instance is passed to both the
        // event query and the publish call.
        var datacenter = new VMwareDatacenter { Identifier = data.Identifier };

        var connectorService = await this.clientSource
            .FetchAsync(data.ConnectorId, cancellationToken);

        var results = await connectorService
            .GetDatacenterEventsAsync(datacenter, data.StartTime, cancellationToken);

        // Publishing runs only after both fetches succeed, so a failure fetching the client or the
        // events means nothing is published.
        await this.vMwareEventService
            .PublishDatacenterEvents(data.ConnectorId, datacenter, results, cancellationToken);
    }
}
