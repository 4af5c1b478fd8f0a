using System;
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
  /// Looks up the handler keyed by the request name and awaits it inside a log scope that tags
  /// entries with the request name.
  /// </summary>
  public async Task ProcessRequestAsync(Request request, CancellationToken ct)
  {
    // When the lazily resolved logger is not an IContextLogger, the using statement receives null
    // and no scope is opened; the handler still runs.
    using ((this._loggerLazyService.Value as IContextLogger)?.Context.BeginMembers(("MonitorApiService.Post", this._logger), ("RequestName", request.Name)))
    {
      // IIndex lookup throws when no handler is registered under request.Name, so unknown names
      // fail the request.
      await this._dataPacketHandlers[request.Name].Handle(new DataPackage(request.Name, ct));
    }
  }
}
