/*
 * Wraps another IDeviceStateSetter and drops calls that repeat the last requested enabled state
 * for the same id within five minutes. A cache entry keyed by the id holds the last requested
 * state. A call with a different state, or with no entry, updates the entry and forwards; a
 * failure while forwarding is logged, not thrown. A repeated state is only logged at debug level.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using RalleZa.Common.Logging;

internal sealed class ThrottledNotifier : IDeviceStateSetter
{
  private readonly ICacheStore cache;
  private readonly ILogger logger;
  private readonly IDeviceStateSetter bashIntegrationsRunner;

  public ThrottledNotifier(IDeviceStateSetter bashIntegrationsRunner, ICacheStore cache, ILogger logger)
  {
    this.bashIntegrationsRunner = bashIntegrationsRunner;
    this.cache = cache;
    this.logger = logger;
  }

  public async Task SetDeviceEnabledAsync(long bashIntegrationId, bool isBashIntegrationEnabled, CancellationToken cancellationToken)
  {
    string lockKey = string.Format(StringResolver.GetString(-3866344), (object) bashIntegrationId);
    object lockValue = (object) isBashIntegrationEnabled;
    // A missing entry casts to null and counts as different, so the first call for an id, or the
    // first after expiry, is forwarded.
    bool? nullable1 = (bool?) this.cache.Get(lockKey);
    bool flag = isBashIntegrationEnabled;
    if (!(nullable1.GetValueOrDefault() == flag & nullable1.HasValue))
    {
      // The expiry is absolute, five minutes after this call, and after that the same state is
      // forwarded again.
      this.cache.Set(lockKey, lockValue, new DateTimeOffset(DateTime.UtcNow).Add(TimeSpan.FromMinutes(5.0)));
      // This compares references against the boxed lockValue this call created. Forwarding happens
      // only when Get returns that same instance; otherwise control falls through to the debug
      // log.
      if (this.cache.Get(lockKey) == lockValue)
      {
        try
        {
          await this.bashIntegrationsRunner.SetDeviceEnabledAsync(bashIntegrationId, isBashIntegrationEnabled, cancellationToken);
        }
        catch (Exception ex)
        {
          // The cache entry is kept after a failure, so a retry with the same state within five
          // minutes is dropped.
          this.logger.LogError(string.Format(StringResolver.GetString(-3866363), isBashIntegrationEnabled ? (object) StringResolver.GetString(-3866180) : (object) StringResolver.GetString(-3866302), (object) bashIntegrationId), ex);
        }
        // Returning here keeps the forwarded path from also writing the debug message.
        return;
      }
    }
    this.logger.LogDebug(string.Format(StringResolver.GetString(-3866193), (object) bashIntegrationId, isBashIntegrationEnabled ? (object) StringResolver.GetString(-3866180) : (object) StringResolver.GetString(-3866302)));
  }
}
