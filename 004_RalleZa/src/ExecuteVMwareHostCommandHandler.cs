/*
 * Handles the EXECUTE_VMWARE_HOST_COMMAND action: it fetches the client for the request's
 * connector id, runs the command on the item named by Identifier, and replies under the request's
 * UniqueId. A false result becomes a CommandExecutionFailed error, and any exception is logged and
 * returned as an UnexpectedError carrying its message, so no exception escapes.
 */
using System;
using RalleZa.Common.Integrations.Virtualization.Handlers;
using RalleZa.Types.Integrations.Virtualization;
using RalleZa.Types;
using RalleZa.Types.Integrations.Virtualization.Errors;
using System.Threading.Tasks;
using System.Threading;
using RalleZa.Common.Logging;

[ActionHandlerRegistration("EXECUTE_VMWARE_HOST_COMMAND")]
internal sealed class ExecuteVMwareHostCommandHandler : ActionDispatchHandler<UniqueData<ItemBasedData<VMwareHostCommand>>, UniqueData<CommandExecutionResult>>
{
    private readonly ILogger logger;
    private readonly IAsyncResultSource<IVMwareClient> connectorPool;

    public ExecuteVMwareHostCommandHandler(ILogger logger, IAsyncResultSource<IVMwareClient> connectorPool, IMessageTransport transport, HandlerContext context)
        : base(transport, context)
    {
        this.logger = logger;
        this.connectorPool = connectorPool;
    }

    protected sealed override async Task<UniqueData<CommandExecutionResult>> LoadResultAsync(UniqueData<ItemBasedData<VMwareHostCommand>> request, CancellationToken cancellationToken)
    {
        try
        {
            // Failure to obtain a client lands in the catch below and is reported as an unexpected
            // error.
            IVMwareClient apiClient = await this.connectorPool.FetchAsync(request.Data.ConnectorId, cancellationToken);

            bool operationStatus = await apiClient.ExecuteHostCommand(request.Data.Identifier, request.Data.Data, cancellationToken);

            return new UniqueData<CommandExecutionResult>()
            {
                UniqueId = request.UniqueId,
                Data = new CommandExecutionResult()
                {
                    Error = operationStatus ?
                        null
                        : new ErrorDetails(ErrorReasons.CommandExecutionFailed)
                }
            };
        }
        catch (Exception ex)
        {
            // The reply still reuses the request's UniqueId so the failure can be matched to its
            // request.
            this.logger.LogError(LoggingConstants.ExecuteVMwareHostCommandHandlingError, ex);

            return new UniqueData<CommandExecutionResult>()
            {
                UniqueId = request.UniqueId,
                Data = new CommandExecutionResult()
                {
                    Error = new ErrorDetails(ErrorReasons.UnexpectedError, ex.Message)
                }
            };
        }
    }
}
