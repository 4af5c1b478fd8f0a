using System;
using System.Diagnostics;
using System.Threading;
using System.Threading.Tasks;
using Task = System.Threading.Tasks.Task;
using Autofac.Features.Indexed;
using RalleZa.Common.Integrations.Virtualization;
using RalleZa.Common.Integrations.Virtualization.Handlers;
using RalleZa.Common.Logging;
using RalleZa.Common.Threading;
using RalleZa.Types;

internal sealed class DataPacketRequestHandler : IRequestProcessor
{
  private readonly ILogScopeProvider _logScopeProvider;
  private readonly IIndex<string, IDataPacketHandler> _dataPacketHandlers;
  private readonly HandlerContext _handlerContext;
  private readonly IEventLogWriter2 _eventLogWriter;
  private readonly IAsyncContextService<ILogger> _loggerLazyService;
  private readonly ILogger _logger;

  public DataPacketRequestHandler(
    ILogScopeProvider logScopeProvider,
    IIndex<string, IDataPacketHandler> dataPacketHandlers,
    HandlerContext handlerContext,
    IEventLogWriter2 eventLogWriter,
    IAsyncContextService<ILogger> loggerLazyService,
    ILogger logger)
  {
    this._logScopeProvider = logScopeProvider;
    this._dataPacketHandlers = dataPacketHandlers;
    this._handlerContext = handlerContext;
    this._eventLogWriter = eventLogWriter;
    this._loggerLazyService = loggerLazyService;
    this._logger = logger;
  }

  /// <summary>
  /// The request's arguments are the data packet. The handler keyed by the packet's action key
  /// runs in a work area named by the packet's correlation id, with this logger bound to the
  /// flow; the packet is written to the event log first.
  /// </summary>
  public async Task ProcessRequestAsync(Request request, CancellationToken ct)
  {
    DataPacketDto packet = ((ISerializer)this._handlerContext).Deserialize<DataPacketDto>(request.Arguments);
    using (this._logScopeProvider.BeginScope(packet.CorrelationId))
    using (this._loggerLazyService.UseContext(this._logger))
    {
      this._eventLogWriter.WriteEntry(request, packet, EventLogEntryType.Information);
      // IIndex lookup throws when no handler is registered under the action key, so unknown
      // actions fail the request.
      await this._dataPacketHandlers[packet.ActionKey].HandleAsync(packet, ct);
    }
  }
}
