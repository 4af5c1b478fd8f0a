using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Task = System.Threading.Tasks.Task;

using RalleZa.Types.Integrations.Virtualization;

internal sealed partial class DeviceInventoryService
{
    /// <summary>
    /// Starts listing the machines and each one's hosted machines; StopAsync then applies their
    /// details.
    /// </summary>
    public Task StartAsync(CancellationToken ct)
    {
        return GetVmHolders(ct).GetTaskList();
    }

    /// <summary>
    /// The devices of every listed machine and its hosted machines, once the listings finish.
    /// </summary>
    public async Task<Device[]> GetDevicesAsync(CancellationToken ct)
    {
        var holders = await GetVmHolders(ct).GetTaskList();
        var hierarchies = await Task.WhenAll(holders.Select(BuildHierarchyAsync));
        return hierarchies.SelectMany(ToDevices).ToArray();
    }
}
