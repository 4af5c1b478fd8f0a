/*
 * Lists why a cache entry left the cache, with explicit values 0 to 4. Inside this namespace the
 * name refers to this enum rather than to the imported System.Runtime.Caching one.
 */
using System.Runtime.Caching;

namespace ELLEDEX.Framework.Utils.Cache
{
    #region Cache
    public enum CacheEntryRemovedReason
    {
        Removed = 0,

        Expired = 1,

        Evicted = 2,

        ChangeMonitorChanged = 3,

        CacheSpecificEviction = 4
    }
    #endregion
}
