/*
 * Reports whether a named virtual machine is running. It fetches the VM service for the id, asks
 * for details of a VirtualMachine that carries only the name, and compares the state with Running.
 */
using RalleZa.Common.Logging;
using RalleZa.CommandHandlers;
using RalleZa.Types;
using System;
using System.Threading;
using System.Threading.Tasks;

/// <summary>
/// Checks whether a virtual machine is running.
/// </summary>
internal sealed class VirtualMachineStateChecker : IDeviceOperationRunner
{
    private readonly IAsyncResultSource<IVirtualMachineService> _serviceSource;
    private readonly ILogger _logger;

    public VirtualMachineStateChecker(IAsyncResultSource<IVirtualMachineService> serviceSource, ILogger logger)
    {
        _serviceSource = serviceSource;
        _logger = logger;
    }

    public async Task<bool> RunDeviceOperationAsync(long id, string vmName, CancellationToken cancellationToken)
    {
        VirtualMachine vm = new VirtualMachine { Identifier = vmName };

        var vmService = await _serviceSource.FetchAsync(id, cancellationToken);
        // Only the details query is guarded. Any exception there, cancellation included, is logged
        // and returned as false. Failures from the fetch above reach the caller.
        try
        {
            var details = await vmService.GetVirtualMachineDetailsAsync(vm, cancellationToken);
            return (details.State == VirtualMachineState.Running);
        }
        catch (Exception e)
        {
            _logger.LogError("Failed to check state of VM " + vmName + ".", e);
            return false;
        }
    }
}
