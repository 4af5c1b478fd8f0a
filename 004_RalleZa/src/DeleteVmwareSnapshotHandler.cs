/*
 * Handles the "DELETE_VMWARE_MACHINE_SNAPSHOT" action. It looks up a VMware connector by the
 * payload's ConnectorId, asks it to delete the given snapshot of the given machine, and returns
 * the outcome tagged with the request's UniqueId. A false result from the connector becomes an
 * UnexpectedClientError. Exceptions from the lookup or the delete are logged and returned as an
 * ExceptionRaised error carrying the exception message.
 */
using RalleZa.Common.Integrations.Virtualization.Handlers;
using RalleZa.Common.Logging;
using RalleZa.Types.Integrations.Virtualization;
using RalleZa.Types.Integrations.Virtualization.VMware;
using RalleZa.Types.Integrations.Virtualization.Errors;
using System;
using System.Threading.Tasks;

[ActionHandlerRegistration("DELETE_VMWARE_MACHINE_SNAPSHOT")]
internal sealed class DeleteVmwareSnapshotHandler : ActionHandlerBase2<UniqueData<SnapshotData>, UniqueData<CommandExecutionResult>>
{
    private readonly ILogger _logger;
    private readonly ConnectorLookup<IVMwareClient> _connectorFactory;

    public DeleteVmwareSnapshotHandler(ILogger logger, ConnectorLookup<IVMwareClient> connectorFactory, IHttpApiClient apiClient, ActionContext actionContext) : base(apiClient, actionContext)
    {
        _logger = logger;
        _connectorFactory = connectorFactory;
    }

    protected sealed override async Task<UniqueData<CommandExecutionResult>> ExecuteAsync(UniqueData<SnapshotData> payload, System.Threading.CancellationToken ct)
    {
        try
        {
            // If cancellation through ct surfaces as an exception here or in the delete call, the
            // catch below reports it as ExceptionRaised instead of rethrowing it.
            var connector = await _connectorFactory.GetConnector(payload.Data.ConnectorId, ct);
            var commandResult = await connector.DeleteMachineSnapshot(payload.Data.Identifier, payload.Data.SnapshotId, ct);

            return new UniqueData<CommandExecutionResult>
            {
                UniqueId = payload.UniqueId,
                Data = new CommandExecutionResult
                {
                    Error = commandResult ? null : new ErrorDetails(ErrorReasons.UnexpectedClientError, null)
                }
            };
        }
        catch (Exception e)
        {
            _logger.LogError("Error handing DeleteVmwareMachineSnapshot", e);
            // The request's UniqueId is echoed on the error path too, so the caller can match the
            // failure to its request.
            return new UniqueData<CommandExecutionResult>
            {
                UniqueId = payload.UniqueId,
                Data = new CommandExecutionResult
                {
                    Error = new ErrorDetails(ErrorReasons.ExceptionRaised, e.Message)
                }
            };
        }
    }
}
