/*
 * Stores ConnectorDetails in an ICacheStore under a key derived from the connector id, with each
 * entry expiring two hours after it is saved. Save, get and delete all build the key through
 * BuildCacheKey, so for a given id they address the same entry.
 */
using System;
using RalleZa.Types.Integrations.Virtualization;

internal sealed class ConnectorDetailsCache : IConnectorRepository
{
  private readonly ICacheStore cache;
  private readonly TimeSpan cacheDuration = TimeSpan.FromHours(2.0);

  public ConnectorDetailsCache(ICacheStore cache)
  {
    this.cache = cache;
  }

  public void SaveConnector(ConnectorDetails connectorDetails)
  {
    // The id comes from the ConnectorBasedData base, reached through a cast, and saving again
    // under the same id replaces the entry.
    this.cache.Set(ConnectorDetailsCache.BuildCacheKey(((ConnectorBasedData) connectorDetails).ConnectorId), (object) connectorDetails, this.cacheDuration);
  }

  public ConnectorDetails GetConnector(long connectorId)
  {
    return (ConnectorDetails) this.cache.Get(ConnectorDetailsCache.BuildCacheKey(connectorId));
  }

  public void DeleteConnector(long connectorId)
  {
    this.cache.Remove2(ConnectorDetailsCache.BuildCacheKey(connectorId));
  }

  private static string BuildCacheKey(long connectorId)
  {
    return string.Format(StringResolver.GetString(-3865048), (object) connectorId);
  }
}
