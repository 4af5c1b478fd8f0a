/*
 * Handles "REQUEST_DATA_COLLECTING" actions by passing them to the injected connector operations.
 * A request that carries a connection id targets that one connector, and any other request
 * refreshes all of them.
 */
using System.Diagnostics.CodeAnalysis;
using System.Threading;
using System.Threading.Tasks;
using JetBrains.Annotations;
using RalleZa.Common.Integrations.Virtualization.Handlers;
using RalleZa.Types.Integrations.Virtualization;

[ActionHandlerRegistration("REQUEST_DATA_COLLECTING", ActionHandlerRegistrationAttribute.RegistrationScopes.Default)]
internal sealed class StartDataCollectingHandler : PacketHandlerBase<StartDataCollectingRequestData>
{
    private readonly IConnectorOperations _virtualizationProcessHandler;

    public StartDataCollectingHandler([NotNull] IConnectorOperations virtualizationProcessHandler,
        [NotNull] HandlerContext handlerContext): base(handlerContext)
    {
        _virtualizationProcessHandler = virtualizationProcessHandler;
    }

    protected sealed override Task ProcessRequestAsync(StartDataCollectingRequestData requestData, CancellationToken token)
    {
        // A null ConnectionId means the request covers every connection.
        if (requestData.ConnectionId != null)
        {
            // The operation's task is returned without awaiting, so its failures reach whoever
            // awaits ProcessRequestAsync.
            return _virtualizationProcessHandler.GetConnectorAsync(requestData.ConnectionId.Value,
                token);
        }
        return _virtualizationProcessHandler.RefreshAllAsync(token);
    }
}
