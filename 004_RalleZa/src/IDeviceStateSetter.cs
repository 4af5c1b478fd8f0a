using System.Threading;
using System.Threading.Tasks;
using Task = System.Threading.Tasks.Task;

internal interface IDeviceStateSetter
{
    Task SetDeviceEnabledAsync(long deviceId, bool enabled, CancellationToken cancellationToken);
}
