/*
 * Acknowledges a VMware alarm for a dispatched action and turns the outcome into a command result.
 * The connector id selects the client, and the alarm identifier is passed to that client. The
 * request's UniqueId is copied into every result, on success and on failure, so the reply can be
 * matched to its request.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using RalleZa.Common.Integrations.Virtualization.Handlers;
using RalleZa.Common.Logging;
using RalleZa.Types.Integrations.Virtualization;
using RalleZa.Types.Integrations.Virtualization.Errors;
using RalleZa.Types.Integrations.Virtualization.VMware;

[ActionHandlerRegistration("ACKNOWLEDGE_VMWARE_ALARM")]
internal sealed class AcknowledgeVMwareAlarmHandler : ActionDispatchHandler<AcknowledgeAlarmRequestData, CommandExecutionResult>
{
    private readonly IAsyncResultSource<IVMwareClient> _connectorApis;
    private readonly ILogger _logger;
    public AcknowledgeVMwareAlarmHandler(ILogger logger, IAsyncResultSource<IVMwareClient> connectorApis, IMessageTransport transport, HandlerContext context) :base(transport, context)
    {
        _logger = logger;
        _connectorApis = connectorApis;
    }

    protected sealed override async Task<CommandExecutionResult> LoadResultAsync(AcknowledgeAlarmRequestData data,
        CancellationToken cancellationToken)
    {
        try
        {
            var vmApi = await _connectorApis.FetchAsync(data.ConnectorId, cancellationToken);
            // The client reports success as a bool: true leaves Error null, and false yields a
            // GenericError with no message.
            var isAcknowledgeSuccess = await vmApi.AcknowledgeAlarmAsync(data.AlarmIdentifier, cancellationToken);

            return new CommandExecutionResult()
            {
                UniqueId = data.UniqueId,
                Error = isAcknowledgeSuccess ? null :  new ErrorDetails(ErrorReasons.GenericError)
            };
        }
        catch(Exception ex)
        {
            // Any exception is logged and returned as an UnhandledError carrying the exception
            // message, not rethrown; this includes a cancellation raised by the fetch or the
            // acknowledge call.
            _logger.LogError("[Acknowledge_Vmware_Alarm::ExecuteAction]: ", ex);
            return new CommandExecutionResult()
            {
                UniqueId = data.UniqueId,
                Error = new ErrorDetails(ErrorReasons.UnhandledError, ex.Message)
            };
        }
    }
}
