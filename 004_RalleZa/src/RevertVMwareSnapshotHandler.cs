/*
 * Reverts a VMware virtual machine to a snapshot for a registered action and returns a result
 * tagged with the request's UniqueId. The connector for the request's ConnectorId is looked up and
 * asked to revert; its boolean outcome becomes an error or none, and any exception is logged and
 * returned as an unexpected error rather than thrown.
 */
using RalleZa.Common.Integrations.Virtualization.Handlers;
using RalleZa.Common.Logging;
using RalleZa.Types.Integrations.Virtualization;
using RalleZa.Types.Integrations.Virtualization.Errors;
using RalleZa.Types.Integrations.Virtualization.VMware;
using System;
using System.Threading;
using System.Threading.Tasks;

/// <summary>
/// Handles the request to revert a VMware machine snapshot.
/// </summary>
[ActionHandlerRegistration( "REVERT_VMWARE_MACHINE_SNAPSHOT" )]
internal sealed class RevertVMwareSnapshotHandler : ActionHandlerBase2<UniqueData<SnapshotData>, UniqueData<CommandExecutionResult>>
{
	private readonly ConnectorLookup<IVMwareClient> connectorMap;
	private readonly ILogger logger;

	public RevertVMwareSnapshotHandler( ILogger logger, ConnectorLookup<IVMwareClient> connectorMap, IHttpApiClient apiClient, ActionContext context )
		: base( apiClient, context )
	{
		this.logger = logger;
		this.connectorMap = connectorMap;
	}

	protected override async Task<UniqueData<CommandExecutionResult>> ExecuteAsync( UniqueData<SnapshotData> task, CancellationToken cancellationToken )
	{
		try
		{
			// Lookup and revert exceptions both reach the catch below and yield the same
			// UnexpectedError result.
			var connector = await connectorMap.GetAsync( task.Data.ConnectorId, cancellationToken );
			var isSuccessful = await connector.RevertToVirtualMachineSnapshotAsync( task.Data.SnapshotId, cancellationToken );
			// A false result means the revert did not happen, reported as SnapshotRevertFailed
			// with no message; true leaves Error null.
			return new UniqueData<CommandExecutionResult>
			{
				UniqueId = task.UniqueId,
				Data = new CommandExecutionResult
				{
					Error = isSuccessful ? null : new ErrorDetails( ErrorReasons.SnapshotRevertFailed )
				}
			};
		}
		catch( Exception ex )
		{
			logger.LogError( "Error executing REVERT_VMWARE_MACHINE_SNAPSHOT Command.", ex );
			// UniqueId is still echoed so the caller can match this failure to its request.
			return new UniqueData<CommandExecutionResult>
			{
				UniqueId = task.UniqueId,
				Data = new CommandExecutionResult
				{
					Error = new ErrorDetails( ErrorReasons.UnexpectedError, ex.Message )
				}
			};
		}
	}
}
