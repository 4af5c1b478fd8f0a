/*
 * Hands out VMware clients from a shared SessionCache keyed by the connection settings.
 * ConnectWithFactory gives the cache the factory and a two-hour lifetime; GetClient looks up the
 * same key with neither.
 */
using RalleZa.Types.Integrations.Virtualization.VMware;
using System;
using System.Text;

sealed class VMwareSessionProvider : IVMwareConnector
{
    readonly SessionCache sessionCache;
    readonly TimeSpan sessionLifetime = TimeSpan.FromHours(2);

    public VMwareSessionProvider(SessionCache sessionCache)
    {
        this.sessionCache = sessionCache;
    }

    public IVMwareClient GetClient(ConnectionSettings connectionSettings)
    {
        return (IVMwareClient)sessionCache.GetInstance(BuildCacheKey(connectionSettings));
    }

    public IVMwareClient ConnectWithFactory(ConnectionSettings connectionSettings, Func<IVMwareClient> factory)
    {
        return (IVMwareClient)sessionCache.GetInstance(BuildCacheKey(connectionSettings), sessionLifetime, factory);
    }

    private static string BuildCacheKey(ConnectionSettings connectionSettings)
    {
        // Server, user name, password and trust flag are joined with underscores, lowercased, then
        // Base64-encoded as UTF-8, so settings differing only in letter case map to one key.
        var key = string.Format("{0}_{1}_{2}_{3}", connectionSettings.Server, connectionSettings.UserName, connectionSettings.Password, connectionSettings.TrustRemoteCertificate).ToLowerInvariant();
        return Convert.ToBase64String(Encoding.UTF8.GetBytes(key));
    }
}
