/*
 * Thread-safe get-or-create cache. Hits are read from a ConcurrentDictionary without locking, and
 * only misses take a single-slot semaphore, so no more than one factory runs at a time.
 */
using System;
using System.Collections.Concurrent;
using System.Threading;

internal sealed class GetOrAddCache<TKey, TValue>
{
    private readonly ConcurrentDictionary<TKey, TValue> _items = new ConcurrentDictionary<TKey, TValue>();
    private readonly SemaphoreSlim _lock = new SemaphoreSlim(1, 1);

    public TValue GetOrAdd(TKey key, Func<TValue> factory, CancellationToken cancellationToken)
    {
        TValue value;
        if (_items.TryGetValue(key, out value))
        {
            return value;
        }

        // Wait throws if the token is cancelled before the lock is taken. The second lookup below
        // catches a value that another thread added while this one was waiting.
        _lock.Wait(cancellationToken);
        try
        {
            if (_items.TryGetValue(key, out value))
            {
                return value;
            }

            // If the factory throws, the finally block still releases the lock and nothing is
            // stored, so a later call tries again.
            value = factory();
            if (!_items.TryAdd(key, value))
            {
                throw new Exception(StringResolver.GetString(-3863491));
            }
            return value;
        }
        finally
        {
            _lock.Release();
        }
    }
}
