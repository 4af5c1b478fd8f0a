/*
 * Fixes the handling order for packets whose work is loading a result and then acting on it: check
 * that the action is allowed, read the request, load, then process. Subclasses supply only the
 * load and process steps.
 */
using System.Threading;
using System.Threading.Tasks;
using Task = System.Threading.Tasks.Task;
using RalleZa.Types;

/// <summary>
/// A packet handler that loads a result for the request and then processes it.
/// </summary>
internal abstract class PacketHandlerBase2<TRequest, TResult> : ContextHandlerBase<TRequest>
{
    protected PacketHandlerBase2(HandlerContext context) : base(context)
    {
    }

    protected abstract Task ProcessResultAsync(TResult result, DataPacketDto packet, CancellationToken cancellationToken);

    protected abstract Task<TResult> LoadResultAsync(TRequest request, CancellationToken cancellationToken);

    public sealed override async Task<DataPacketDto> HandleAsync(DataPacketDto packet, CancellationToken cancellationToken)
    {
        EnsureActionAllowed(packet);
        var request = ReadRequest(packet);
        var result = await LoadResultAsync(request, cancellationToken);
        await ProcessResultAsync(result, packet, cancellationToken);
        // HandleAsync always returns null, so any output has to come from ProcessResultAsync.
        return null;
    }
}
