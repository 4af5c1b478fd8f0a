/*
 * Handles the revert-snapshot action. It looks up the VMware client for the request's connector,
 * asks it to revert the machine to the given snapshot, and reports the outcome, which the base
 * class sends back over the transport. Every path returns a result carrying the request's unique
 * id, so the caller can match the reply to its request.
 */
using System;
using System.Threading;
using System.Threading.Tasks;

using RalleZa.Common.Integrations.Virtualization.Handlers;
using RalleZa.Common.Logging;
using RalleZa.Types.Integrations.Virtualization;
using RalleZa.Types.Integrations.Virtualization.Errors;
using RalleZa.Types.Integrations.Virtualization.VMware;

[ActionHandlerRegistration("REVERT_VMWARE_MACHINE_SNAPSHOT", ActionHandlerRegistrationAttribute.RegistrationScopes.Default)]
sealed class RevertVMwareSnapshotHandler : ActionDispatchHandler<UniqueData<SnapshotData>, UniqueData<CommandExecutionResult>>
{
	readonly IAsyncResultSource<IVMwareClient> _clientSource;
	readonly ILogger _logger;

	public RevertVMwareSnapshotHandler(
		ILogger logger,
		IAsyncResultSource<IVMwareClient> clientSource,
		IMessageTransport transport,
		HandlerContext context)
		: base(transport, context)
	{
		_logger = logger;
		_clientSource = clientSource;
	}

	protected sealed override async Task<UniqueData<CommandExecutionResult>> LoadResultAsync(UniqueData<SnapshotData> data, CancellationToken cancellationToken)
	{
		try
		{
			var connectorConnection = await _clientSource.FetchAsync(data.Data.ConnectorId, cancellationToken);
			var success = await connectorConnection.RevertToVirtualMachineSnapshotAsync(data.Data.SnapshotId, cancellationToken);

			// A false return from the revert call is reported as a command error without a
			// message; true leaves Error null.
			return new UniqueData<CommandExecutionResult>
			{
				UniqueId = data.UniqueId,
				Data = new CommandExecutionResult
				{
					Error = success ? null : new ErrorDetails(ErrorReasons.CommandError, null)
				}
			};
		}
		catch (Exception exception)
		{
			// Any exception, including cancellation, is logged and turned into an error result
			// carrying the exception message instead of being rethrown.
			_logger.LogError(nameof(RevertVMwareSnapshotHandler) + "::" + nameof(LoadResultAsync) + "::Exception", exception);

			return new UniqueData<CommandExecutionResult>
			{
				UniqueId = data.UniqueId,
				Data = new CommandExecutionResult
				{
					Error = new ErrorDetails(ErrorReasons.ErrorOccurred, exception.Message)
				}
			};
		}
	}
}
