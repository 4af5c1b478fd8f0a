using System;
using System.Threading;
using System.Threading.Tasks;
using RalleZa.Common.Logging;
using RalleZa.Types;

internal sealed class VmwarePowerStateChecker : IDeviceOperationRunner
{
	private readonly IAsyncResultSource<IVMwareClient> clientSource;

	private readonly ILogger logger;

	public VmwarePowerStateChecker(IAsyncResultSource<IVMwareClient> clientSource, ILogger logger)
	{
		this.clientSource = clientSource;
		this.logger = logger;
	}

	public async Task<bool> RunDeviceOperationAsync(long connectorId, string vmId, CancellationToken cancellationToken)
	{
		VMwareVirtualMachine vm = new VMwareVirtualMachine
		{
			Identifier = vmId
		};
		IVMwareClient client = await clientSource.FetchAsync(connectorId, cancellationToken);
		try
		{
			VMwareVirtualMachineState state = (await client.GetVirtualMachineDetailsAsync(vm, cancellationToken)).State;
			return state == VMwareVirtualMachineState.PoweredOn;
		}
		catch (Exception ex)
		{
			logger.LogError("Failed to get virtual machine state for \"" + vmId + "\".", ex);
			return false;
		}
	}
}
