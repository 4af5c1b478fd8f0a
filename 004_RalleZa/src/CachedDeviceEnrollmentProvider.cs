/*
 * Wraps another enrollment client with a cache store, so the wrapped client is queried only when
 * the store has no valid entry for the identifier. Cached entries are keyed by a resolved prefix
 * joined to the identifier.
 */
using RalleZa.Types.Integrations.Virtualization;
using System;
using System.Threading;
using System.Threading.Tasks;

internal sealed class CachedDeviceEnrollmentProvider : IDeviceEnrollmentClient {
    private readonly ICacheStore cachedClient;
    private readonly IDeviceEnrollmentClient client;
    /// <summary>
    /// Entry lifetime: changed enrollment data can be served from the cache for up to two hours.
    /// </summary>
    private static readonly TimeSpan CacheValidity = TimeSpan.FromHours(2);

    public CachedDeviceEnrollmentProvider(IDeviceEnrollmentClient client, ICacheStore cachedClient) {
        this.client = client;
        this.cachedClient = cachedClient;
    }

    public async Task<DeviceEnrollmentData> GetEnrollmentDataAsync(string identifier, CancellationToken token) {
        // The store hands back an object, so this cast relies on only DeviceEnrollmentData being
        // stored under this key prefix.
        return (DeviceEnrollmentData)
            await this.cachedClient.GetOrCreateAsync(StringResolver.GetString(-3863780) + identifier, CacheValidity, async () => await this.client.GetEnrollmentDataAsync(identifier, token));
    }
}
