/*
 * Asynchronously enrolls a device by its id and yields its enrollment data.
 */
using System.Threading;
using System.Threading.Tasks;

using RalleZa.Types.Integrations.Virtualization;

internal interface IDeviceEnroller
{
    Task<DeviceEnrollmentData> EnrollDeviceAsync(
        string deviceId,
        CancellationToken cancellationToken);
}
