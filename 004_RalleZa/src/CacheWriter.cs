/*
 * Writes an item into an ICacheStore under a key derived from the item, and skips the write when
 * the comparer finds the cached entry equal. When a write is needed, the caller's onAdd callback
 * runs first. The item is then stored with either a sliding interval or an absolute time taken
 * from the time provider.
 */
using System;
using System.Collections.Generic;

using RalleZa.Common.Logging;

internal sealed class CacheWriter<T0> : IRetryAction<T0> where T0 : class
{
    private readonly Func<T0, string> keyBuilder;

    private readonly ICacheStore cacheService;

    private readonly IEqualityComparer<T0> objectComparer;

    private readonly ITimeProvider timeProvider;

    private readonly ILogger logger;

    /// <summary>
    /// Every dependency is required; a null argument throws ArgumentNullException at construction.
    /// </summary>
    public CacheWriter(Func<T0, string> keySelector, ICacheStore cacheStore, IEqualityComparer<T0> comparer, ITimeProvider expirationProvider, ILogger log)
    {
        keyBuilder = keySelector ?? throw new ArgumentNullException(nameof(keySelector));
        cacheService = cacheStore ?? throw new ArgumentNullException(nameof(cacheStore));
        objectComparer = comparer ?? throw new ArgumentNullException(nameof(comparer));
        timeProvider = expirationProvider ?? throw new ArgumentNullException(nameof(expirationProvider));
        logger = log ?? throw new ArgumentNullException(nameof(log));
    }

    public void Run(T0 item, Action<T0> onAdd, ExpirationMode mode)
    {
        var key = keyBuilder(item);
        // The as cast turns a missing entry, or one of another type, into null, so the comparer
        // receives null as its first argument in those cases.
        var cached = cacheService.Get(key) as T0;
        if (objectComparer.Equals(cached, item))
        {
            logger.LogInfo("The cache element does not need to be updated: " + key);
            return;
        }

        // The store action is chosen before any side effect, so an unsupported mode throws before
        // onAdd runs or the cache changes.
        Action<string, T0> store;
        switch (mode)
        {
            case ExpirationMode.Sliding:
                store = (cacheKey, value) => cacheService.Set(cacheKey, value, timeProvider.GetInterval());
                break;
            case ExpirationMode.Absolute:
                store = (cacheKey, value) => cacheService.Set(cacheKey, value, timeProvider.GetNowOffset());
                break;
            default:
                throw new NotSupportedException(string.Format("The cache key expiration strategy {0} is not supported.", mode));
        }

        // onAdd runs before the store, so if it throws, the cache keeps its previous entry.
        onAdd(item);
        store(key, item);
    }
}
