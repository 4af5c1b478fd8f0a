/*
 * Fetches enrollment data for a device identified by its string id, asynchronously and
 * cancellably.
 */
using System.Threading;
using System.Threading.Tasks;
using RalleZa.Types.Integrations.Virtualization;

internal interface IDeviceEnrollmentClient
{
    Task<DeviceEnrollmentData> GetEnrollmentDataAsync(string deviceId, CancellationToken cancellationToken);
}
