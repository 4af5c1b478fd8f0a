/*
 * Base for handlers that read typed parameters from a data packet, process them asynchronously and
 * build a reply packet. The sealed HandleAsync fixes the order: action check, request reading,
 * then the subclass's ProcessAsync.
 */
using System.Threading;
using System.Threading.Tasks;

using RalleZa.Types;

internal abstract class PacketHandler<T0, T1> : ContextHandlerBase<T0>
{
    protected abstract Task<T1> ProcessAsync(T0 parameters, CancellationToken cancellationToken);

    protected PacketHandler(HandlerContext context)
        : base(context)
    {
    }

    public sealed override async Task<DataPacketDto> HandleAsync(DataPacketDto packet, CancellationToken cancellationToken)
    {
        EnsureActionAllowed(packet);
        var parameters = ReadRequest(packet);
        var result = await ProcessAsync(parameters, cancellationToken);
        // The reply echoes the request's correlation id, action key and system identifier; the
        // handler context is cast to ISerializer to serialize the result.
        return new DataPacketDto
        {
            CorrelationId = packet.CorrelationId,
            ActionKey = packet.ActionKey,
            SystemIdentifier = packet.SystemIdentifier,
            Payload = ((ISerializer)GetHandlerContext()).Serialize(result)
        };
    }
}
