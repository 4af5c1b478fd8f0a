using System.Threading;
using System.Threading.Tasks;
using Task = System.Threading.Tasks.Task;

internal interface IAsyncDeviceUpdater
{
    Task UpdateDeviceAsync(long deviceId, string data, CancellationToken cancellationToken);
}
