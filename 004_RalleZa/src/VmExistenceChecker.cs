/*
 * Checks whether a virtual machine with a given name exists on the service fetched for a key; any
 * failure while listing is reported as false.
 */
using RalleZa.Common.Logging;
using RalleZa.Types;
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

internal sealed class VmExistenceChecker : IDeviceOperationRunner
{
    private readonly IAsyncResultSource<IVirtualMachineService> client;
    private readonly ILogger logger;
    public VmExistenceChecker(IAsyncResultSource<IVirtualMachineService> client, ILogger logger)
    {
        this.client = client;
        this.logger = logger;
    }


    public async Task<bool> RunDeviceOperationAsync(Int64 vmKey, string vmName, System.Threading.CancellationToken cancellationToken)
    {
        // Fetching is outside the try, so its exceptions, including cancellation, reach the
        // caller.
        var virtualMachineService = await client.FetchAsync(vmKey, cancellationToken);

        try
        {
            var availableVMs = await virtualMachineService.ListAllVirtualMachinesAsync(cancellationToken);

            // Names must match exactly, using case-sensitive ordinal comparison.
            return availableVMs.Any(e => e.Name == vmName);
        }
        catch (Exception ex)
        {
            // Listing errors, cancellation included, are logged and answered as not found.
            logger.LogError("OpenWindowAction: PriorityChannel not currently available for " + vmName + ". Skipping request to send changes to this Virtual Machine", ex);
            return false;
        }
    }
}
