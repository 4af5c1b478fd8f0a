/*
 * Base class for operations that record device health: ExecuteAsync runs the given action, then
 * marks the device enabled on success, or disabled on any exception before rethrowing it.
 */
using System;
using System.Threading;
using System.Threading.Tasks;

internal abstract class ResilientOperation {
    private readonly long deviceId;
    private readonly IDeviceStateSetter stateSetter;

    protected ResilientOperation(long deviceId, IDeviceStateSetter stateSetter) {
        this.deviceId = deviceId;
        this.stateSetter = stateSetter;
    }

    protected async Task<T> ExecuteAsync<T>(Func<CancellationToken, Task<T>> action, CancellationToken token) {
        T result;
        try {
            result = await action(token);

            // This call is inside the try, so if setting the device enabled throws, the catch
            // marks the device disabled and rethrows that exception.
            await stateSetter.SetDeviceEnabledAsync(this.deviceId, true, token);
        } catch (Exception) {
            await stateSetter.SetDeviceEnabledAsync(this.deviceId, false, token);

            // A bare throw keeps the original exception and its stack trace.
            throw;
        }

        return result;
    }
}
