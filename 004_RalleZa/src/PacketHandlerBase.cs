/*
 * Base for handlers that consume a request packet and reply with nothing. HandleAsync checks that
 * the action is allowed, parses the packet into T, awaits the subclass's ProcessRequestAsync and
 * returns null. An exception from any step propagates to the caller.
 */
using RalleZa.Types;
using System.Threading;
using System.Threading.Tasks;
using Task = System.Threading.Tasks.Task;

internal abstract class PacketHandlerBase<T> : ContextHandlerBase<T>
{
    protected abstract Task ProcessRequestAsync(T request, CancellationToken cancellationToken);

    protected PacketHandlerBase(HandlerContext context) : base(context)
    {
    }

    public sealed override async Task<DataPacketDto> HandleAsync(DataPacketDto packet, CancellationToken cancellationToken)
    {
        EnsureActionAllowed(packet);
        T request = ReadRequest(packet);
        await ProcessRequestAsync(request, cancellationToken);
        return null;
    }
}
