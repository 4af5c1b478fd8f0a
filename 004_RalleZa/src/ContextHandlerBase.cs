using RalleZa.Common;
using RalleZa.Common.AgentEngine.Dispatcher.Handlers;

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
}
