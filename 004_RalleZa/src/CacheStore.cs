/*
 * Wraps the process-wide MemoryCache.Default with get, remove and set operations using either
 * sliding or absolute expiration, plus get-or-create helpers. The helpers read the cache first and
 * run the factory only on a miss. They then insert with AddOrGetExisting, so a value another
 * caller stored in the meantime wins and is returned instead of the new one.
 */
using System;
using System.Runtime.Caching;
using System.Threading.Tasks;

internal sealed class CacheStore : ICacheStore
{
    /// <summary>
    /// MemoryCache.Default is shared by the whole process, so keys stored here share one space with
    /// any other code using the default cache.
    /// </summary>
    private readonly MemoryCache cache = MemoryCache.Default;

    public void Remove2(string key)
    {
        cache.Remove(key);
    }

    public void Set(string key, object value, TimeSpan slidingExpiration)
    {
        cache.Set(new CacheItem(key, value), new CacheItemPolicy { SlidingExpiration = slidingExpiration });
    }

    public void Set(string key, object value, DateTimeOffset absoluteExpiration)
    {
        cache.Set(new CacheItem(key, value), new CacheItemPolicy { AbsoluteExpiration = absoluteExpiration });
    }

    public object Get(string key)
    {
        return cache.Get(key);
    }

    public object GetOrCreate(string key, TimeSpan slidingExpiration, Func<object> factory)
    {
        var value = Get(key);
        if (value == null)
        {
            // AddOrGetExisting returns the entry already stored under the key, or null when this
            // call inserted the value; a factory result that loses this race is discarded.
            value = cache.AddOrGetExisting(key, factory(),
                                           new CacheItemPolicy { SlidingExpiration = slidingExpiration });
            if (value == null)
            {
                // Null means this call's value was inserted, so it is read back from the cache.
                value = Get(key);
            }
        }

        return value;
    }

    public async Task<object> GetOrCreateAsync(string key, TimeSpan slidingExpiration, Func<Task<object>> factory)
    {
        var value = Get(key);
        if (value == null)
        {
            // No lock is held while awaiting, so concurrent misses on one key may each run the
            // factory.
            value = await factory();
            // A null factory result is returned uncached, so the next call runs the factory again.
            if (value != null)
            {
                var existing = cache.AddOrGetExisting(key, value, new CacheItemPolicy { SlidingExpiration = slidingExpiration });
                if (existing == null)
                {
                    existing = Get(key);
                }

                value = existing;
            }
        }

        return value;
    }
}
