using System.Threading;
using System.Threading.Tasks;

internal interface IDeviceOperationRunner
{
    Task<bool> RunDeviceOperationAsync(long deviceId, string operation, CancellationToken cancellationToken);
}
