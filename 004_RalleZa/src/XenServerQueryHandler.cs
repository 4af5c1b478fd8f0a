/*
 * Serves five XenServer query action names with one handler: each request only looks up the
 * connector named by its ConnectorId and passes the cancellation token along, without reading
 * anything else from the request.
 */
using System.Threading;
using System.Threading.Tasks;
using RalleZa.Common.Integrations.Virtualization.Handlers;
using RalleZa.Types.Integrations.Virtualization;

/// <summary>
/// Handles the XenServer query requests.
/// </summary>
[ActionHandlerRegistration("GET_XENSERVER_HOSTS", ActionHandlerRegistrationAttribute.RegistrationScopes.Default)]
[ActionHandlerRegistration("GET_XENSERVER_HOST_DETAILS", ActionHandlerRegistrationAttribute.RegistrationScopes.Default)]
[ActionHandlerRegistration("GET_XENSERVER_VMS", ActionHandlerRegistrationAttribute.RegistrationScopes.Default)]
[ActionHandlerRegistration("GET_XENSERVER_VM_DETAILS", ActionHandlerRegistrationAttribute.RegistrationScopes.Default)]
[ActionHandlerRegistration("GET_XENSERVER_VM_SNAPSHOTS", ActionHandlerRegistrationAttribute.RegistrationScopes.Default)]
internal sealed class XenServerQueryHandler : PacketHandlerBase<ItemBasedData>
{
    // The connector operations.
    private readonly IConnectorOperations _connectorOperations;

    public XenServerQueryHandler(IConnectorOperations connectorOperations, HandlerContext context) : base(context)
    {
        _connectorOperations = connectorOperations;
    }

    /// <summary>
    /// The returned task is the connector lookup itself; which of the five actions was requested
    /// makes no difference here, and this method publishes no data.
    /// </summary>
    protected sealed override Task ProcessRequestAsync(ItemBasedData request, CancellationToken cancellationToken)
    {
        // Returning the task without awaiting it lets any fault or cancellation from
        // GetConnectorAsync reach the base class caller unchanged.
        return _connectorOperations.GetConnectorAsync(request.ConnectorId, cancellationToken);
    }
}
