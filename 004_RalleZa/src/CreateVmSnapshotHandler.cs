/*
 * Handles the CREATE_VMWARE_MACHINE_SNAPSHOT action. It looks up the VMware client for the
 * request's connector, asks that client to snapshot the identified machine with the given name and
 * description, and turns the outcome into a CommandExecutionResult that carries the request's
 * UniqueId. A false result from the client becomes an UnknownReason error. An exception becomes an
 * ExceptionReason error holding its message, so the method returns a result instead of throwing.
 */
using System.Threading;
using System.Threading.Tasks;

using RalleZa.Common.Integrations.Virtualization.Handlers;
using RalleZa.Common.Logging;
using RalleZa.Types.Integrations.Virtualization;
using RalleZa.Types.Integrations.Virtualization.VMware;

[ActionHandlerRegistration("CREATE_VMWARE_MACHINE_SNAPSHOT")]
internal sealed class CreateVmSnapshotHandler : ActionDispatchHandler<CreateSnapshotRequestData, CommandExecutionResult>
{
    private readonly IAsyncResultSource<IVMwareClient> connectorsService;
    private readonly ILogger traceLogger;

    public CreateVmSnapshotHandler(
        ILogger traceLogger,
        IAsyncResultSource<IVMwareClient> connectorsService,
        IMessageTransport resultTransmitter,
        HandlerContext jsonSerializer)
        : base(resultTransmitter, jsonSerializer)
    {
        IAsyncResultSource<IVMwareClient> _connectorsService = connectorsService;
        ILogger _traceLogger = traceLogger;
        this.connectorsService = _connectorsService;
        this.traceLogger = _traceLogger;
    }

    protected sealed override async Task<CommandExecutionResult> LoadResultAsync(CreateSnapshotRequestData requestData, CancellationToken cancellationToken)
    {
        try
        {
            // The connector lookup is inside the try too, so a failure there is reported the same
            // way as a failed snapshot. A cancellation is also caught and comes back as
            // ExceptionReason.
            var connector = await connectorsService.FetchAsync(requestData.ConnectorId, cancellationToken);

            bool jobResult = await connector.CreateVirtualMachineSnapshotAsync(requestData.Identifier, requestData.Name, requestData.Description, cancellationToken);

            // Error is null only when the client returned true, so a null Error marks success.
            return new CommandExecutionResult
            {
                UniqueId = requestData.UniqueId,
                Error = jobResult ? null : new RalleZa.Types.Integrations.Virtualization.Errors.ErrorDetails(RalleZa.Types.Integrations.Virtualization.Errors.ErrorReasons.UnknownReason)
            };
        }
        catch (System.Exception ex)
        {
            traceLogger.LogError("AuditVirtualMachinesRequestHandler::HandleRequestDataAsync", ex);
            return new CommandExecutionResult
            {
                UniqueId = requestData.UniqueId,
                Error = new RalleZa.Types.Integrations.Virtualization.Errors.ErrorDetails(RalleZa.Types.Integrations.Virtualization.Errors.ErrorReasons.ExceptionReason, ex.Message)
            };
        }
    }
}
