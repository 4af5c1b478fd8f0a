/*
 * Device source with asynchronous start and stop, plus a cancellable fetch of a Device array.
 */
using System.Threading;
using System.Threading.Tasks;
using RalleZa.Types.Integrations.Virtualization;

internal interface IDeviceSource
{
    Task StartAsync(CancellationToken cancellationToken);

    Task StopAsync(CancellationToken cancellationToken);

    Task<Device[]> GetDevicesAsync(CancellationToken cancellationToken);
}
