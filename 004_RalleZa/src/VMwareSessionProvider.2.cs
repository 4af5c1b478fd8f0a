using System;
using System.Text;
using RalleZa.Types.Integrations.Virtualization.VMware;

/// <summary>
/// Caches one VMware client per distinct connection, so handlers reuse a session instead of logging
/// in again on each request.
/// </summary>
internal sealed class VMwareSessionProvider : IVMwareClientFactory
{
    private readonly ICacheStore m_cache;
    private readonly TimeSpan m_sessionCacheDuration = TimeSpan.FromHours(2);

    public VMwareSessionProvider(ICacheStore cache)
    {
        m_cache = cache;
    }

    public IVMwareClient CreateClient(ConnectionSettings settings)
    {
        // Returns whatever the cache holds for these settings; no client is created here.
        return (IVMwareClient)m_cache.Get(GetCacheKey(settings));
    }

    public IVMwareClient CreateClient(ConnectionSettings settings, Func<IVMwareClient> initializer)
    {
        // The initializer runs only on a cache miss; the created client is kept for two hours.
        return (IVMwareClient)m_cache.GetOrCreate(GetCacheKey(settings), m_sessionCacheDuration, initializer);
    }

    private static string GetCacheKey(ConnectionSettings settings)
    {
        // The key covers server, user, password and trust flag, so a changed credential maps to a
        // new session. Server and user name are case-insensitive; the password is not.
        return Convert.ToBase64String(Encoding.UTF8.GetBytes(string.Format("{0}-{1}", settings.Server, settings.UserName).ToLowerInvariant() + string.Format("-{0}-{1}", settings.Password, settings.TrustRemoteCertificate)));
    }
}
