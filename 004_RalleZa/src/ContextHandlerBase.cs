using RalleZa.Common;
using RalleZa.Common.AgentEngine.Dispatcher.Handlers;
using RalleZa.Types;

/// <summary>
/// Holds the context passed at construction; GetHandlerContext returns that same instance.
/// </summary>
internal abstract class ContextHandlerBase<T> : DataPacketHandlerBase
{
  private readonly HandlerContext _context;

  protected ContextHandlerBase(HandlerContext context)
  {
    this._context = context;
  }

  protected HandlerContext GetHandlerContext()
  {
    return this._context;
  }

  /// <summary>
  /// The request is the packet's payload, read by the context's serializer.
  /// </summary>
  protected T ReadRequest(DataPacketDto packet)
  {
    return ((ISerializer)this._context).Deserialize<T>(packet.Payload);
  }
}
