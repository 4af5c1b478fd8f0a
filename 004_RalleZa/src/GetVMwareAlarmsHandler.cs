/*
 * Handles the alarms sync action for one VMware cluster. It builds a cluster reference from the
 * request's identifier, fetches a client for the request's connector, asks that client for the
 * cluster's alarms under a filter, and publishes the result tagged with the request's unique id.
 * The base class checks the action and parses the packet before ProcessRequestAsync runs, and no
 * reply packet is produced.
 */
using RalleZa.Common.Integrations.Virtualization.Handlers;
using RalleZa.Types;
using RalleZa.Types.Integrations.Virtualization;
using RalleZa.Types.Integrations.Virtualization.VMware;
using System.Threading;
using System.Threading.Tasks;
using Task = System.Threading.Tasks.Task;

[ActionHandlerRegistration("SYNC_VMWARE_CLUSTER_ALARMS", ActionHandlerRegistrationAttribute.RegistrationScopes.Default)]
internal sealed class GetVMwareAlarmsHandler : PacketHandlerBase<GetAlarmsRequestData>
{
    private readonly IAsyncResultSource<IVMwareClient> _clientSource;
    private readonly IVMwareDataPublisher _publisher;

    public GetVMwareAlarmsHandler(IVMwareDataPublisher publisher, IAsyncResultSource<IVMwareClient> clientSource, HandlerContext context) : base(context)
    {
        _publisher = publisher;
        _clientSource = clientSource;
    }

    protected sealed override async Task ProcessRequestAsync(GetAlarmsRequestData requestData, CancellationToken cancellationToken)
    {
        var cluster = new VMwareCluster
        {
            Identifier = requestData.Identifier
        };

        IVMwareClient client = await _clientSource.FetchAsync(requestData.ConnectorId, cancellationToken);

        // The filter carries two values from the request: the filter type, and the last
        // identifier, which is passed to the client as the filter name.
        var filter = new VMwareAlarmFilterHolder();
        filter.SetAlarmFilter(requestData.FilterType);
        filter.SetFilterName(requestData.LastIdentifier);

        VMwareAlarms alarms = await client.GetClusterAlarmsAsync(cluster, filter, cancellationToken);

        var data = new UniqueData<VMwareAlarms>
        {
            UniqueId = requestData.UniqueId,
            Data = alarms
        };

        await _publisher.PublishClusterAlarms(requestData.ConnectorId, cluster, data, cancellationToken);
    }
}
