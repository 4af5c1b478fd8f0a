/*
 * Handles the SYNC_VMWARE_VM_ALARMS action. A virtual machine reference built from the request
 * identifier and a filter built from the request are sent to the VMware client for the connector.
 * The alarms returned are published with the request's unique id. The steps run in order, each
 * awaited with the same cancellation token.
 */
using System.Threading;
using System.Threading.Tasks;
using Task = System.Threading.Tasks.Task;

using RalleZa.Common.Integrations.Virtualization.Handlers;
using RalleZa.Types;
using RalleZa.Types.Integrations.Virtualization;
using RalleZa.Types.Integrations.Virtualization.VMware;

/// <summary>
/// The get VMware VM alarms action handler.
/// </summary>
[ActionHandlerRegistration("SYNC_VMWARE_VM_ALARMS")]
internal sealed class SyncVMwareVmAlarmsHandler : PacketHandlerBase<GetAlarmsRequestData>
{
    #region Private Fields

    private readonly IAsyncResultSource<IVMwareClient> clientSource;

    private readonly IVMwareDataPublisher dataPublisher;

    #endregion

    #region Constructors and Destructors

    public SyncVMwareVmAlarmsHandler(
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
        GetAlarmsRequestData requestData,
        CancellationToken cancellationToken)
    {
        VMwareVirtualMachine
            virtualMachine = new VMwareVirtualMachine
            {
                Identifier = requestData.Identifier
            };

        IVMwareClient
            client = await clientSource.FetchAsync(requestData.ConnectorId, cancellationToken);

        VMwareAlarmFilterHolder
            filter = new VMwareAlarmFilterHolder();

        // The request's filter type becomes the alarm filter, and its LastIdentifier is passed as
        // the filter name.
        filter.SetAlarmFilter(requestData.FilterType);
        filter.SetFilterName(requestData.LastIdentifier);

        VMwareAlarms
            alarms =
                await client.GetVirtualMachineAlarmsAsync(
                    virtualMachine,
                    filter,
                    cancellationToken);

        // The alarms are wrapped in UniqueData carrying the request's UniqueId, unlike the cluster
        // events handler, which publishes its result unwrapped.
        await dataPublisher.PublishVirtualMachineAlarms(requestData.ConnectorId, virtualMachine, new UniqueData<VMwareAlarms> { Data = alarms, UniqueId = requestData.UniqueId }, cancellationToken);
    }

    #endregion
}
