/*
 * Base for action handlers whose computed response is sent back over the message transport. The
 * reply is addressed to the action key of the packet that carried the request, and the override is
 * sealed so every derived handler replies the same way.
 */
using System.Threading;
using System.Threading.Tasks;
using Task = System.Threading.Tasks.Task;

using RalleZa.Types;

abstract class ActionDispatchHandler<TRequest, TResponse> : PacketHandlerBase2<TRequest, TResponse>
{
	readonly IMessageTransport _transport;

	protected ActionDispatchHandler(IMessageTransport transport, HandlerContext context) : base(context)
	{
		_transport = transport;
	}

	protected sealed override Task ProcessResultAsync(TResponse result, DataPacketDto packet, CancellationToken cancellationToken)
	{
		return _transport.SendAsync2(packet.ActionKey, result, cancellationToken);
	}
}
