/*
 * Turns an incoming data packet into a typed handler call: HandleAsync validates the packet,
 * deserializes its input, awaits the subclass's ProcessAsync, then serializes the output into a
 * reply packet.
 */
using RalleZa.Types;
using System;
using System.Threading;
using System.Threading.Tasks;

abstract class AsyncDataPacketHandler<THandlerInput, THandlerOutput> : PacketHandlerBase<THandlerInput>
{
    protected AsyncDataPacketHandler(ActionContext actionContext) : base(actionContext) { }

    protected abstract Task<THandlerOutput> ProcessAsync(THandlerInput input, CancellationToken cancellationToken);

    public sealed override async Task<DataPacketDto> HandleAsync(DataPacketDto parameters, CancellationToken cancellationToken)
    {
        ValidatePacket(parameters);

        var handlerInput = DeserializeInput(parameters);

        var handlerOutput =
            await ProcessAsync(handlerInput, cancellationToken);

        // The reply reuses the request's CorrelationId, ActionKey and SystemIdentifier; only
        // Payload comes from the handler output.
        return new DataPacketDto
        {
            CorrelationId = parameters.CorrelationId,
            ActionKey = parameters.ActionKey,
            SystemIdentifier = parameters.SystemIdentifier,
            Payload = ((ISerializer)GetSerializer()).Serialize(handlerOutput)
        };
    }
}
