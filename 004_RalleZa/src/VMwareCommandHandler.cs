/*
 * Handles the registered virtual machine command action. It fetches a client for the request's
 * connector, runs the command on the identified machine and replies with a result carrying the
 * request's UniqueId. A false return from the client becomes a MACHINE_NOT_FOUND error. Any
 * exception in that work, including from fetching the client, is logged and returned as a FAILURE
 * error with its message instead of being thrown.
 */
using RalleZa.Common.Integrations.Virtualization.Handlers;
using RalleZa.Common.Logging;
using RalleZa.Types;
using RalleZa.Types.Integrations.Virtualization;
using RalleZa.Types.Integrations.Virtualization.Errors;
using System;
using System.Threading;
using System.Threading.Tasks;

[ActionHandlerRegistration("EXECUTE_VMWARE_MACHINE_COMMAND", ActionHandlerRegistrationAttribute.RegistrationScopes.Default)]
internal sealed class VMwareCommandHandler : ActionDispatchHandler<UniqueData<ItemBasedData<VMwareVirtualMachineCommand>>, UniqueData<CommandExecutionResult>>
{
    private readonly IAsyncResultSource<IVMwareClient> clientSource;
    private readonly ILogger logger;

    public VMwareCommandHandler(ILogger logger, IAsyncResultSource<IVMwareClient> clientSource, IMessageTransport transport, HandlerContext context) : base(transport, context)
    {
        this.logger = logger;
        this.clientSource = clientSource;
    }

    /// <summary>
    /// Cancellation is not treated specially: an OperationCanceledException from either await is
    /// caught and reported as FAILURE.
    /// </summary>
    protected override async Task<UniqueData<CommandExecutionResult>> LoadResultAsync(UniqueData<ItemBasedData<VMwareVirtualMachineCommand>> request, CancellationToken cancellationToken)
    {
        UniqueData<CommandExecutionResult> result;
        try
        {
            IVMwareClient client = await this.clientSource.FetchAsync(request.Data.ConnectorId, cancellationToken);
            // Success is a result with no Error; false means the machine was not found.
            if (!await client.ExecuteVirtualMachineCommand(request.Data.Identifier, request.Data.Data, cancellationToken))
                result = new UniqueData<CommandExecutionResult>
                {
                    UniqueId = request.UniqueId,
                    Data = new CommandExecutionResult
                    {
                        Error = new ErrorDetails(ErrorReasons.MACHINE_NOT_FOUND, null)
                    }
                };
            else
                result = new UniqueData<CommandExecutionResult>
                {
                    UniqueId = request.UniqueId,
                    Data = new CommandExecutionResult()
                };
        }
        catch (Exception ex)
        {
            this.logger.LogError(StringResolver.GetString(-3861265), ex);
            result = new UniqueData<CommandExecutionResult>
            {
                UniqueId = request.UniqueId,
                Data = new CommandExecutionResult
                {
                    Error = new ErrorDetails(ErrorReasons.FAILURE, ex.Message)
                }
            };
        }
        return result;
    }
}
