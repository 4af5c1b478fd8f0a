using System.Threading;
using System.Threading.Tasks;
using Task = System.Threading.Tasks.Task;
using RalleZa.Common.Integrations.Virtualization.Handlers;
using RalleZa.Types;
using RalleZa.Types.Integrations.Virtualization;
using RalleZa.Types.Integrations.Virtualization.VMware;

/// <summary>
/// Synchronizes the alarms of a VMware host.
/// </summary>
[ActionHandlerRegistration("SYNC_VMWARE_HOST_ALARMS", ActionHandlerRegistrationAttribute.RegistrationScopes.Default)]
internal sealed class VMwareAlarmSyncHandler : PacketHandlerBase<GetAlarmsRequestData>
{
    // The source of the VMware clients.
    private readonly IAsyncResultSource<IVMwareClient> _clientSource;

    // The publisher of the VMware data.
    private readonly IVMwareDataPublisher _dataPublisher;

    public VMwareAlarmSyncHandler(IVMwareDataPublisher dataPublisher, IAsyncResultSource<IVMwareClient> clientSource, HandlerContext context) : base(context)
    {
        _dataPublisher = dataPublisher;
        _clientSource = clientSource;
    }

    protected sealed override async Task ProcessRequestAsync(GetAlarmsRequestData request, CancellationToken cancellationToken)
    {
        // The host is identified only by the request identifier; no other host fields are set.
        var host = new VMwareHost { Identifier = request.Identifier };

        // Retrieve the client of the connector.
        IVMwareClient client = await _clientSource.FetchAsync(request.ConnectorId, cancellationToken);

        // Query the host alarms.
        var filter = new VMwareAlarmFilterHolder();
        filter.SetAlarmFilter(request.FilterType);
        // The last identifier from the request is passed as the filter name, alongside the filter
        // type.
        filter.SetFilterName(request.LastIdentifier);
        VMwareAlarms alarms = await client.GetHostAlarmsAsync(host, filter, cancellationToken);

        // Publish the host alarms.
        var data = new UniqueData<VMwareAlarms> { Data = alarms, UniqueId = request.UniqueId };
        // The request's UniqueId is copied into the published data so the reply can be matched to
        // its request. The cancellation token is passed to every awaited call.
        await _dataPublisher.PublishHostAlarms(request.ConnectorId, host, data, cancellationToken);
    }
}
