/*
 * Handles DELETE_VMWARE_MACHINE_SNAPSHOT requests. It deletes one snapshot through the connector's
 * VMware client and replies with a result tagged with the request's UniqueId. Exceptions are
 * caught and turned into an error result, so any run that returns yields a reply.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using RalleZa.Common.Integrations.Virtualization.Handlers;
using RalleZa.Common.Logging;
using RalleZa.Types.Integrations.Virtualization;
using RalleZa.Types.Integrations.Virtualization.Errors;
using RalleZa.Types.Integrations.Virtualization.VMware;

[ActionHandlerRegistration("DELETE_VMWARE_MACHINE_SNAPSHOT", ActionHandlerRegistrationAttribute.RegistrationScopes.Default)]
internal sealed class SnapshotDeleteHandler : ActionDispatchHandler<UniqueData<SnapshotData>, UniqueData<CommandExecutionResult>>
{
	private readonly IAsyncResultSource<IVMwareClient> clientSource;
	private readonly ILogger logger;

	public SnapshotDeleteHandler(ILogger logger, IAsyncResultSource<IVMwareClient> clientSource, IMessageTransport transport, HandlerContext context)
		: base(transport, context)
	{
		this.logger = logger;
		this.clientSource = clientSource;
	}

	protected override async Task<UniqueData<CommandExecutionResult>> LoadResultAsync(UniqueData<SnapshotData> request, CancellationToken cancellationToken)
	{
		try
		{
			IVMwareClient client = await clientSource.FetchAsync(request.Data.ConnectorId, cancellationToken);
			bool succeeded = await client.DeleteVirtualMachineSnapshotAsync(request.Data.Identifier, request.Data.SnapshotId, cancellationToken);
			// True from the client gives a null Error. False gives OperationFailed with no detail
			// text.
			return new UniqueData<CommandExecutionResult>
			{
				UniqueId = request.UniqueId,
				Data = new CommandExecutionResult
				{
					Error = succeeded ? null : new ErrorDetails(ErrorReasons.OperationFailed, null)
				}
			};
		}
		catch (Exception e)
		{
			// Every exception, cancellation included, is logged and reported as UnexpectedError
			// carrying the exception message.
			logger.LogError(StringResolver.GetString(-3861438), e);
			return new UniqueData<CommandExecutionResult>
			{
				UniqueId = request.UniqueId,
				Data = new CommandExecutionResult
				{
					Error = new ErrorDetails(ErrorReasons.UnexpectedError, e.Message)
				}
			};
		}
	}
}
