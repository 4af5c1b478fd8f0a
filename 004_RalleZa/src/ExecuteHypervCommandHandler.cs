using System;
using System.Threading;
using System.Threading.Tasks;
using RalleZa.Common.Integrations.Virtualization.Handlers;
using RalleZa.Common.Logging;
using RalleZa.Types;
using RalleZa.Types.Integrations.Virtualization;
using RalleZa.Types.Integrations.Virtualization.Errors;

[ActionHandlerRegistration("EXECUTE_HYPERV_MACHINE_COMMAND", ActionHandlerRegistrationAttribute.RegistrationScopes.Default)]
internal sealed class ExecuteHypervCommandHandler : ActionDispatchHandler<UniqueData<ItemBasedData<VirtualMachineCommand>>, UniqueData<CommandExecutionResult>>
{
	private readonly IAsyncResultSource<IVirtualMachineService> serviceSource;

	private readonly ILogger logger;

	public ExecuteHypervCommandHandler(ILogger logger, IAsyncResultSource<IVirtualMachineService> serviceSource, IMessageTransport transport, HandlerContext context) : base(transport, context)
	{
		this.logger = logger;
		this.serviceSource = serviceSource;
	}

	protected sealed override async Task<UniqueData<CommandExecutionResult>> LoadResultAsync(UniqueData<ItemBasedData<VirtualMachineCommand>> request, CancellationToken cancellationToken)
	{
		try
		{
			IVirtualMachineService service = await serviceSource.FetchAsync(((ConnectorBasedData)request.Data).ConnectorId, cancellationToken);
			bool executionResult = await service.ExecuteVirtualMachineCommandAsync(((ItemBasedData)request.Data).Identifier, request.Data.Data, cancellationToken);
			return new UniqueData<CommandExecutionResult>
			{
				UniqueId = request.UniqueId,
				Data = new CommandExecutionResult
				{
					Error = (executionResult ? null : new ErrorDetails(ErrorReasons.VsphereActionDidntSucceed, null))
				}
			};
		}
		catch (Exception ex)
		{
			logger.LogError(StringResolver.GetString(-3864229), ex);
			return new UniqueData<CommandExecutionResult>
			{
				UniqueId = request.UniqueId,
				Data = new CommandExecutionResult
				{
					Error = new ErrorDetails(ErrorReasons.UnexpectedError, ex.Message)
				}
			};
		}
	}
}
