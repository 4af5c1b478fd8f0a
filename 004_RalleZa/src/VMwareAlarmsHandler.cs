/*
 * Handles the SYNC_VMWARE_DATACENTER_ALARMS action for one datacenter. It builds a datacenter
 * reference from the request, gets the VMware client for the request's connector, and sets up a
 * filter from the filter type and last identifier. It then fetches the datacenter's alarms and
 * publishes them under the same connector with the request's UniqueId. The steps run strictly in
 * sequence with one cancellation token, and nothing here catches their exceptions.
 */
using System.Threading;
using System.Threading.Tasks;
using Task = System.Threading.Tasks.Task;
using RalleZa.Common.Integrations.Virtualization.Handlers;
using RalleZa.Types;
using RalleZa.Types.Integrations.Virtualization;
using RalleZa.Types.Integrations.Virtualization.VMware;

[ActionHandlerRegistration("SYNC_VMWARE_DATACENTER_ALARMS", ActionHandlerRegistrationAttribute.RegistrationScopes.Default)]
internal sealed class VMwareAlarmsHandler(
    IVMwareDataPublisher dataPublisher,
    IAsyncResultSource<IVMwareClient> clientSource,
    HandlerContext context)
    : PacketHandlerBase<GetAlarmsRequestData>(context)
{
    protected sealed override async Task ProcessRequestAsync(
        GetAlarmsRequestData requestData,
        CancellationToken cancellationToken)
    {
        var datacenter = new VMwareDatacenter
        {
            Identifier = requestData.Identifier
        };

        // The client is looked up for each request by connector id, so different connectors can
        // use different clients.
        var client = await clientSource
            .FetchAsync(requestData.ConnectorId, cancellationToken);

        var filter = new VMwareAlarmFilterHolder();
        filter.SetAlarmFilter(requestData.FilterType);
        // The request's LastIdentifier is passed into the filter as its filter name.
        filter.SetFilterName(requestData.LastIdentifier);

        var alarms = await client
            .GetDatacenterAlarmsAsync(datacenter, filter, cancellationToken);

        // The alarms are wrapped together with the request's UniqueId, so the published data
        // carries the same id as the request that asked for it.
        await dataPublisher.PublishDatacenterAlarms(
                requestData.ConnectorId,
                datacenter,
                new UniqueData<VMwareAlarms>
                {
                    UniqueId = requestData.UniqueId,
                    Data = alarms
                },
                cancellationToken);
    }
}
