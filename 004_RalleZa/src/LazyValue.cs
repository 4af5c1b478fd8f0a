/*
 * Computes a value on first request and returns the same value afterwards, using a volatile flag
 * checked before and after taking a one-slot semaphore so only one caller runs the factory.
 */
using System;
using System.Threading;

internal sealed class LazyValue<T0>
{
    private volatile bool loaded;

    private T0 value;

    private readonly SemaphoreSlim gate = new SemaphoreSlim(1, 1);

    public T0 GetOrLoad(Func<T0> factory, CancellationToken cancellationToken)
    {
        if (loaded)
        {
            return value;
        }

        // Cancellation throws here, before the try block, so no release happens for a semaphore
        // that was never taken.
        gate.Wait(cancellationToken);
        try
        {
            if (loaded)
            {
                return value;
            }

            value = factory();
            // The flag is set only after the value is stored, and if the factory throws it stays
            // false, so a later call retries.
            loaded = true;
            return value;
        }
        finally
        {
            gate.Release();
        }
    }
}
