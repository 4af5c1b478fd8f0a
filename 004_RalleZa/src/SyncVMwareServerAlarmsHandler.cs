/*
 * Handles the SYNC_VMWARE_SERVER_ALARMS action. It resolves the VMware client for the request's
 * connector, asks it for alarms matching a filter built from the request, and publishes them
 * tagged with the request's unique id. The steps run strictly in sequence, each awaited with the
 * same cancellation token, so a failure or cancellation at any step stops the later ones and
 * nothing is published.
 */
using System.Threading;
using System.Threading.Tasks;
using Task = System.Threading.Tasks.Task;
using RalleZa.Common.Integrations.Virtualization.Handlers;
using RalleZa.Types;
using RalleZa.Types.Integrations.Virtualization;
using RalleZa.Types.Integrations.Virtualization.VMware;

[ActionHandlerRegistration("SYNC_VMWARE_SERVER_ALARMS")]
internal sealed class SyncVMwareServerAlarmsHandler : PacketHandlerBase<GetAlarmsRequestData>
{
    private readonly IAsyncResultSource<IVMwareClient> m_connectorProvider;
    private readonly IVMwareDataPublisher m_cacheUpdater;

    public SyncVMwareServerAlarmsHandler(IVMwareDataPublisher cacheUpdater, IAsyncResultSource<IVMwareClient> connectorProvider, HandlerContext actionUtility)
        : base(actionUtility)
    {
        m_cacheUpdater = cacheUpdater;
        m_connectorProvider = connectorProvider;
    }

    protected override sealed async Task ProcessRequestAsync(GetAlarmsRequestData actionParams, CancellationToken cancellationToken)
    {
        IVMwareClient connector = await m_connectorProvider.FetchAsync(actionParams.ConnectorId, cancellationToken);
        VMwareAlarmFilterHolder alarmFilter = new VMwareAlarmFilterHolder();
        // The filter type and last identifier come straight from the request, and the last
        // identifier is stored as the filter name.
        alarmFilter.SetAlarmFilter(actionParams.FilterType);
        alarmFilter.SetFilterName(actionParams.LastIdentifier);
        VMwareAlarms alarms = await connector.GetSelectedTopologyAlarmsAsync(alarmFilter, cancellationToken);
        UniqueData<VMwareAlarms> uniqueDataVMWareAlarm = new UniqueData<VMwareAlarms>();
        uniqueDataVMWareAlarm.Data = alarms;
        uniqueDataVMWareAlarm.UniqueId = actionParams.UniqueId;
        await m_cacheUpdater.PublishAlarms(actionParams.ConnectorId, uniqueDataVMWareAlarm, cancellationToken);
    }
}
