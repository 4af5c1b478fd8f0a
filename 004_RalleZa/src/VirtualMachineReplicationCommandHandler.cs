/*
 * Handles the replication-command action. It resolves the connector named in the input, asks it to
 * run the command against the identified virtual machine, and wraps the outcome with the input's
 * UniqueId. A false result becomes a CommandFailed error with no message. Any exception, including
 * one from the connector lookup or from cancellation, is logged and returned as UnexpectedError
 * carrying the exception message instead of propagating.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using RalleZa.Common.Integrations.Virtualization.Handlers;
using RalleZa.Common.Logging;
using RalleZa.Types;
using RalleZa.Types.Integrations.Virtualization;
using RalleZa.Types.Integrations.Virtualization.Errors;

[ActionHandlerRegistration("EXECUTE_HYPERV_VM_REPLICATION_COMMAND", ActionHandlerRegistrationAttribute.RegistrationScopes.Default)]
internal sealed class VirtualMachineReplicationCommandHandler : ActionHandlerBase2<UniqueData<ItemBasedData<VirtualMachineReplicationCommand>>, UniqueData<CommandExecutionResult>>
{
  private readonly ConnectorLookup<ConnectorInfo> connectorLookup;

  private readonly ILogger logger;

  public VirtualMachineReplicationCommandHandler(ILogger logger, ConnectorLookup<ConnectorInfo> connectorLookup, IHttpApiClient apiClient, ActionContext context) : base(apiClient, context)
  {
    this.logger = logger;
    this.connectorLookup = connectorLookup;
  }

  protected sealed override async Task<UniqueData<CommandExecutionResult>> ExecuteAsync(UniqueData<ItemBasedData<VirtualMachineReplicationCommand>> input, CancellationToken cancellationToken)
  {
    try
    {
      // Lookup failure lands in the catch below, so an unknown connector id still produces a
      // result rather than a fault.
      ConnectorInfo connector = await this.connectorLookup.GetConnectorAsync(input.Data.ConnectorId, cancellationToken);
      bool succeeded = await connector.ExecuteReplicationCommandAsync(input.Data.Identifier, input.Data.Data, cancellationToken);
      // A null Error means success; the UniqueId is echoed so the caller can match the reply to
      // its request.
      return new UniqueData<CommandExecutionResult>
      {
        UniqueId = input.UniqueId,
        Data = new CommandExecutionResult
        {
          Error = succeeded ? null : new ErrorDetails(ErrorReasons.CommandFailed, (string)null)
        }
      };
    }
    catch (Exception exception)
    {
      // Logged before conversion because the returned error keeps only the message, not the stack
      // trace.
      this.logger.LogError(StringLookup.GetString(-629698704), exception);
      return new UniqueData<CommandExecutionResult>
      {
        UniqueId = input.UniqueId,
        Data = new CommandExecutionResult
        {
          Error = new ErrorDetails(ErrorReasons.UnexpectedError, exception.Message)
        }
      };
    }
  }
}
